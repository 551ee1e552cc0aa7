/*
 * Classifies a settings file by validating it against a set of XSD schemas, one per multi-set
 * feature, and returns the features it conforms to. A plain file is checked as is; a .zip is first
 * extracted to the temp directory and each entry is checked on its own. Each candidate file is
 * validated against every feature's schema, which is loaded from an XmlSchemas folder beside the
 * executing assembly together with its includes. If any file matches no feature, the whole result
 * is discarded.
 */
using ICSharpCode.SharpZipLib.Zip;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;

namespace Fenvevo.Device.Services.DeviceMultiSetService
{
    /// <summary>Util-class for xml-file validation with using xml-schemas definitions</summary>
    public static class XMLValidationUtils
    {
        /// <summary>
        /// Values are tested in ascending numeric order by getFeaturesFromFile, so the result lists
        /// features in this order for each file.
        /// </summary>
        public enum MultiSetFeature
        {
            SystemSettings = 0,
            NetworkSettings = 1,
            DefaultSettings = 2,
            AuthSettings = 3,
            UserList = 4,
            AddressBook = 5,
            DocumentBox = 6,
            NetworkGroups = 7,
            RemoteSettings = 8,
            IndividualAddressBook = 9,
        }

        /// <summary>
        /// A file that validates against several schemas adds each of those features, and features
        /// from different files are appended without removing duplicates. Example: a zip holding a
        /// system-settings file and an unknown file yields SystemSettings, and then the second file
        /// clears the list. A zip that fails to extract gives no files, so the loop never runs and
        /// the result is empty.
        /// </summary>
        public static List<MultiSetFeature> getFeaturesFromFile(string filename)
        {
            WriteDebugLog("getFeaturesFromFile() filename = " + filename);
            var result = new List<MultiSetFeature>();
            var files = processFile(filename);
            foreach (var file in files)
            {
                WriteDebugLog("getFeaturesFromFile() file = " + file);
                var matchFound = false;
                foreach (var feature in Enum.GetValues(typeof(MultiSetFeature)))
                {
                    WriteDebugLog("getFeaturesFromFile() feature = " + feature.ToString());
                    if (isFileMatchFeature(file, (MultiSetFeature)feature))
                    {
                        WriteDebugLog("getFeaturesFromFile() isFileMatchFeature = " + true.ToString());
                        result.Add((MultiSetFeature)feature);
                        matchFound = true;
                    }
                }
                // One unmatched file empties the result even if earlier files matched.
                if (!matchFound)
                {
                    WriteDebugLog("getFeaturesFromFile() !matchFound");
                    result.Clear();
                    break;
                }
            }
            WriteDebugLog("getFeaturesFromFile() result.size() = " + result.Count.ToString());
            return result;
        }

        /// <summary>
        /// The schema is looked up relative to the directory of the executing assembly, not the
        /// current working directory. Example: AddressBook resolves to a file named
        /// AddressBookXMLSchema.xsd under that directory's XmlSchemas folder.
        /// </summary>
        private static String GetXSDSchemaPath(MultiSetFeature xsdSchema)
        {
            var dllLocation = Assembly.GetExecutingAssembly().Location;
            WriteDebugLog("GetXSDSchemaPath() dllLocation= " + dllLocation);
            var dllInfo = new FileInfo(dllLocation);
            WriteDebugLog("GetXSDSchemaPath() dllInfo.Directory.FullName= " + dllInfo.Directory.FullName);
            return dllInfo.Directory.FullName + (String.Format(".\\XmlSchemas\\{0}.xsd", GetXSDSchemaString(xsdSchema)));
        }

        /// <summary>
        /// Maps each feature to its schema file's base name; any value outside the ten named
        /// members, such as an integer cast to the enum, throws ArgumentException.
        /// </summary>
        private static String GetXSDSchemaString(MultiSetFeature xsdSchema)
        {
            WriteDebugLog("GetXSDSchemaString() xsdSchema = " + xsdSchema.ToString());
            switch (xsdSchema)
            {
                case XMLValidationUtils.MultiSetFeature.AddressBook:
                    {
                        return "AddressBookXMLSchema";
                    }
                case XMLValidationUtils.MultiSetFeature.AuthSettings:
                    {
                        return "AuthenticationSettingsXMLSchema";
                    }
                case XMLValidationUtils.MultiSetFeature.DefaultSettings:
                    {
                        return "DeviceDefaultSettingsXMLSchema";
                    }
                case XMLValidationUtils.MultiSetFeature.DocumentBox:
                    {
                        return "DeviceDocumentBoxXMLSchema";
                    }
                case XMLValidationUtils.MultiSetFeature.NetworkSettings:
                    {
                        return "DeviceNetworkSettingsXMLSchema";
                    }
                case XMLValidationUtils.MultiSetFeature.SystemSettings:
                    {
                        return "DeviceSystemSettingsXMLSchema";
                    }
                case XMLValidationUtils.MultiSetFeature.NetworkGroups:
                    {
                        return "PACXMLSchema";
                    }
                case XMLValidationUtils.MultiSetFeature.UserList:
                    {
                        return "UserListXMLSchema";
                    }
                case XMLValidationUtils.MultiSetFeature.RemoteSettings:
                    {
                        return "RemoteSettingsXMLSchema";
                    }
                case XMLValidationUtils.MultiSetFeature.IndividualAddressBook:
                    {
                        return "IndvAddressBookXMLSchema";
                    }
                default:
                    {
                        throw new ArgumentException();
                    }
            }
        }

        /// <summary>
        /// Returns true only if the file loads, every schema loads, and validation raises no
        /// error-severity event; warnings are ignored.
        /// </summary>
        private static Boolean isFileMatchFeature(string fileName, MultiSetFeature feature)
        {
            WriteDebugLog("isFileMatchFeature() filename = " + fileName + "; feature = " + feature.ToString());
            var result = true;
            // The lambda captures result, so errors reported while reading schemas or while
            // validating both clear it.
            ValidationEventHandler eventHandler = (object sender1, ValidationEventArgs eventArgs) =>
            {
                if (eventArgs.Severity == XmlSeverityType.Error)
                {
                    WriteDebugLog("isFileMatchFeature() eventArgs.Severity == XmlSeverityType.Error ");
                    result = false;
                }
            };
            var pathToSchema = GetXSDSchemaPath(feature);
            WriteDebugLog("isFileMatchFeature() pathToSchema = " + pathToSchema);
            var document = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities referenced by the
            // file.
            document.XmlResolver = null;
            var schema = new XmlSchema();
            try
            {
                WriteDebugLog("isFileMatchFeature() fileName = " + fileName);
                using (var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    document.Load(fileStream);
                }
                WriteDebugLog("isFileMatchFeature() pathToSchema = " + pathToSchema);
                using (var fileStream = new FileStream(pathToSchema, FileMode.Open, FileAccess.Read))
                {
                    schema = XmlSchema.Read(fileStream, eventHandler);
                }
                document.Schemas.Add(schema);
                // Each xs:include is loaded from the main schema's folder by its SchemaLocation
                // and added to the document's schema set, so types it defines are available at
                // validation time; only one level of includes is followed.
                foreach (XmlSchemaObject importSchema in schema.Includes)
                {
                    // The cast assumes every entry in Includes is an include; another kind of
                    // entry would throw and be caught below, making the match false.
                    var schemaInclude = (XmlSchemaInclude)importSchema;
                    schema = new XmlSchema();
                    var includePath = Path.GetDirectoryName(pathToSchema) + "\\" + schemaInclude.SchemaLocation;
                    WriteDebugLog("isFileMatchFeature() includePath = " + includePath);
                    using (var fileStream = new FileStream(includePath, FileMode.Open, FileAccess.Read))
                    {
                        schema = XmlSchema.Read(fileStream, eventHandler);
                    }
                    document.Schemas.Add(schema);
                }
                // Validation uses every schema added above and reports problems through the same
                // handler rather than throwing.
                document.Validate(eventHandler);
            }
            catch (Exception e)
            {
                // Any failure, such as a missing schema file or malformed XML, is treated as no
                // match rather than propagated.
                WriteDebugLog("isFileMatchFeature() Exception cught");
                WriteDebugLog(e.StackTrace);
                result = false;
            }
            return result;
        }

        private static Boolean IsZipFile(String fileName)
        {
            // The comparison is case-insensitive, so "DATA.ZIP" counts as a zip; only the
            // extension is checked, not the content.
            return Path.GetExtension(fileName).ToLower().Equals(".zip");
        }

        /// <summary>
        /// A non-zip name is returned unchanged in a one-item list without checking that it exists.
        /// </summary>
        private static List<String> processFile(String fileName)
        {
            var fileNameList = new List<String>();
            if (IsZipFile(fileName))
            {
                fileNameList.AddRange(UnpuckZip(fileName));
            }
            else
            {
                fileNameList.Add(fileName);
            }
            return fileNameList;
        }

        /// <summary>
        /// Extracts every entry into the temp directory and returns the written paths; any
        /// exception during extraction returns an empty list instead.
        /// </summary>
        private static List<String> UnpuckZip(String fileName)
        {
            var filePathList = new List<String>();
            var fileStreamIn = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            var zipInStream = new ZipInputStream(fileStreamIn);
            try
            {
                var zipEntry = zipInStream.GetNextEntry();
                while (zipEntry != null)
                {
                    // Only the entry's file name is kept, so folder structure inside the archive
                    // is dropped and entries with the same name in different folders are written
                    // to the same temp file, which is then listed twice.
                    var filePath = Path.GetTempPath() + Path.GetFileName(zipEntry.Name);
                    filePathList.Add(filePath);
                    var fileStreamOut = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                    int size;
                    var buffer = new Byte[4096];
                    // Copies the entry in 4 KB chunks until Read returns 0, which marks the end of
                    // the current entry.
                    do
                    {
                        size = zipInStream.Read(buffer, 0, buffer.Length);
                        fileStreamOut.Write(buffer, 0, size);
                    } while (size > 0);
                    fileStreamOut.Close();
                    zipEntry = zipInStream.GetNextEntry();
                }
            }
            catch
            {
                filePathList.Clear();
            }
            finally
            {
                // The archive streams are closed whether extraction succeeded or failed.
                zipInStream.Close();
                fileStreamIn.Close();
            }
            return filePathList;
        }
        /// <summary>
        /// The logger is looked up by name on each call, and the message is written only when debug
        /// level is enabled; callers still build the string either way.
        /// </summary>
        private static void WriteDebugLog(string message)
        {
            if (LogManager.GetLogger("fenvevo.log").IsDebugEnabled)
            {
                LogManager.GetLogger("fenvevo.log").Debug(message);
            }
        }
    }
}
