/*
 * Checks a chosen XML file, or every file packed in a .zip, against the whole set of multi-set XSD
 * schemas. ValidateFile gets its file list from processFile, which unpacks archives into the temp
 * folder, then runs ValidateXml on each file. ValidateXml tries every AllXSDSchems value in turn,
 * gathers error messages per schema through addMessage, and counts a file as valid when at least
 * one schema produced no message.
 */
using ICSharpCode.SharpZipLib.Zip;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using Fenvevo.Device.Services.DeviceMultiSetService.Services.VMBService;
using Fenvevo.Device.Services.MultiSetService;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace MSTE.MultisetTemplateEditorUtilites
{
    public class XSDValidationHelper
    {
        public static bool ValidateFile(string fileName, out Dictionary<AllXSDSchems, List<string>> validationResults)
        {
            List<string> list = processFile(fileName);
            validationResults = new Dictionary<AllXSDSchems, List<string>>();
            int validCount = 0;
            foreach (string xmlFilename in list)
            {
                Dictionary<AllXSDSchems, List<string>> fileResults;
                if (ValidateXml(xmlFilename, out fileResults))
                {
                    validCount++;
                    continue;
                }
                // Only the messages of the last failing file are kept; if every file passes, the
                // dictionary stays empty.
                validationResults = fileResults;
            }
            // An archive with no extracted entries gives an empty list, so 0 == 0 and the method
            // returns true.
            return validCount == list.Count;
        }

        private static List<string> processFile(string fileName)
        {
            List<string> list = new List<string>();
            if (IsZipFile(fileName))
            {
                list.AddRange(UnpuckZip(fileName));
            }
            else
            {
                list.Add(fileName);
            }
            return list;
        }

        private static bool IsZipFile(string fileName)
        {
            // Only the extension decides, with case folded, so "DATA.ZIP" counts as an archive,
            // while a zip with another extension is validated as a single XML file.
            return Path.GetExtension(fileName).ToLower() == ".zip";
        }

        private static List<string> UnpuckZip(string fileName)
        {
            List<string> list = new List<string>();
            // Full path of the temp folder, used below as the bound that every extracted file must
            // stay within.
            string tempPath = Path.GetFullPath(Path.GetTempPath());
            FileStream baseInputStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            ZipInputStream zipInputStream = new ZipInputStream(baseInputStream);
            try
            {
                ZipEntry nextEntry;
                while ((nextEntry = zipInputStream.GetNextEntry()) != null)
                {
                    // Entry names are appended straight to the temp path and then normalised; a
                    // name such as ..\x resolves outside the folder, so that entry is skipped and
                    // nothing is written for it.
                    string entryPath = Path.GetFullPath(Path.GetTempPath() + nextEntry.Name);
                    if (!entryPath.StartsWith(tempPath, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    list.Add(entryPath);
                    FileStream fileStream = new FileStream(entryPath, FileMode.Create, FileAccess.Write);
                    byte[] buffer = new byte[4096];
                    int bytesRead;
                    do
                    {
                        // Read returns 0 at the end of the current entry; the final zero-length
                        // Write does nothing and the loop ends.
                        bytesRead = zipInputStream.Read(buffer, 0, buffer.Length);
                        fileStream.Write(buffer, 0, bytesRead);
                    }
                    while (bytesRead > 0);
                    fileStream.Close();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Any extraction error is passed on to the caller, so a partial list is never
                // returned.
                zipInputStream.Close();
                baseInputStream.Close();
            }
            return list;
        }

        private static void addMessage(string message, AllXSDSchems schemaName, Dictionary<AllXSDSchems, List<string>> messageContainer)
        {
            // A schema's list is created on its first message, so a key exists only for schemas
            // that reported something, which is what ValidateXml's final check relies on.
            if (!messageContainer.ContainsKey(schemaName) || messageContainer[schemaName] == null)
            {
                messageContainer.Add(schemaName, new List<string>());
            }
            messageContainer[schemaName].Add(message);
        }

        private static bool ValidateXml(string xmlFilename, out Dictionary<AllXSDSchems, List<string>> validationResults)
        {
            Dictionary<AllXSDSchems, List<string>> currentFileValidationResults = new Dictionary<AllXSDSchems, List<string>>();
            try
            {
                foreach (AllXSDSchems currSchema in Enum.GetValues(typeof(AllXSDSchems)))
                {
                    // The foreach variable is new on each pass, so each handler files its messages
                    // under its own schema; warnings are dropped and only errors are recorded.
                    ValidationEventHandler validationEventHandler = delegate (object sender1, ValidationEventArgs eventArgs)
                    {
                        if (eventArgs.Severity == XmlSeverityType.Error)
                        {
                            addMessage(eventArgs.Message, currSchema, currentFileValidationResults);
                        }
                    };
                    // This call sits outside the inner try, so an ArgumentException for an
                    // unmapped value reaches the outer catch and ends the check for the whole
                    // file.
                    string xSDSchemaPath = XSDSchemsEnumManager.GetXSDSchemaPath(currSchema);
                    XmlDocument xmlDocument = new XmlDocument();
                    XmlSchema xmlSchema = new XmlSchema();
                    try
                    {
                        using (FileStream xmlStream = new FileStream(xmlFilename, FileMode.Open, FileAccess.Read))
                        {
                            xmlDocument.Load(xmlStream);
                        }
                        using (FileStream schemaStream = new FileStream(xSDSchemaPath, FileMode.Open, FileAccess.Read))
                        {
                            xmlSchema = XmlSchema.Read(schemaStream, validationEventHandler);
                        }
                        xmlDocument.Schemas.Add(xmlSchema);
                        // foreach read the main schema's Includes once, so assigning xmlSchema
                        // inside the loop does not change what is enumerated; each included file
                        // is looked up beside the main .xsd.
                        foreach (XmlSchemaInclude xmlSchemaInclude in xmlSchema.Includes)
                        {
                            xmlSchema = new XmlSchema();
                            using (FileStream includeStream = new FileStream(Path.GetDirectoryName(xSDSchemaPath) + "\\" + xmlSchemaInclude.SchemaLocation, FileMode.Open, FileAccess.Read))
                            {
                                xmlSchema = XmlSchema.Read(includeStream, validationEventHandler);
                            }
                            xmlDocument.Schemas.Add(xmlSchema);
                        }
                        xmlDocument.Validate(validationEventHandler);
                    }
                    catch (Exception ex)
                    {
                        // These three exception types map to one localized message; any other
                        // failure, such as malformed XML, is stored with its own text.
                        if (ex is SourceCommunicationException || ex is NoSuitableFilesException || ex is DirectoryNotFoundException)
                        {
                            addMessage(LocalizeManager.GetLocalized("msNoAppropriateFiles"), currSchema, currentFileValidationResults);
                        }
                        else
                        {
                            addMessage(ex.Message, currSchema, currentFileValidationResults);
                        }
                    }
                }
                bool isValid = false;
                // One schema without messages is enough: if the first schema has messages and the
                // second has none, the loop stops at the second with true.
                foreach (AllXSDSchems schemaName in Enum.GetValues(typeof(AllXSDSchems)))
                {
                    isValid = !currentFileValidationResults.ContainsKey(schemaName);
                    if (isValid)
                    {
                        break;
                    }
                }
                validationResults = currentFileValidationResults;
                return isValid;
            }
            catch (Exception ex2)
            {
                // Only FileInvalidException leaves this method; any other exception is swallowed,
                // and the caller gets false with null results.
                if (ex2 is FileInvalidException)
                {
                    throw ex2;
                }
            }
            validationResults = null;
            return false;
        }
    }
}
