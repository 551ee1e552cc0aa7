/*
 * Moves media-group and size-profile lists between memory and XML files. The Deserialize methods
 * load a file and pass each child element of its root to the matching object's Deserialize,
 * reporting failure with a false return instead of an exception. The store methods build a
 * DeviceMediaCatalog document with one MediaGroup or SizeProfile element per list entry, write it
 * with FileMode.Create and then call CoperUtilites.AddChecksum on the written file. A separate
 * routine validates a file against Conf\MediaCatalogXMLSchema.xsd and the schemas it includes.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;

using System.Collections.Generic;
using System.Reflection;
using log4net;
using Fenvevo.Device.Services.MultiSetService;

namespace Fenvevo.Device.Controllers.MediaCatalogController
{
    public class XmlReaderWriter
    {
        public static bool IsValidFile(string path)
        {
            return true;
        }
        private static bool isValidXmlFile(string fileName, out List<MediaGroupObj> mediaGroupList)
        {
            bool fileValid = true;
            mediaGroupList = new List<MediaGroupObj>();

            // One handler serves both schema reading and document validation. It logs only Error
            // events but marks the file invalid for warnings too.
            ValidationEventHandler eventHandler = new ValidationEventHandler((sender1, eventArgs) =>
            {
                if (eventArgs.Severity == XmlSeverityType.Error)
                {
                    log.Debug("DocumentController->IsValidFile() validatios schema error ", eventArgs.Exception);
                }

                fileValid = false;
                return;
            });

            System.IO.FileInfo fileInfo = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // The schema is looked up in the Conf folder beside the executing assembly, not beside
            // the file being checked.
            string schemaPath = fileInfo.Directory.FullName + "\\Conf\\MediaCatalogXMLSchema.xsd";

            XmlDocument xmlDocument = new XmlDocument();
            XmlSchema xmlSchema = new XmlSchema();

            try
            {

                using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    xmlDocument.Load(fileStream);                    
                }
                using (FileStream fileStream = new FileStream(schemaPath, FileMode.Open, FileAccess.Read))
                {
                    xmlSchema = XmlSchema.Read(fileStream, eventHandler);                    
                }


                xmlDocument.Schemas.Add(xmlSchema);
                // Each include is read from the main schema's directory joined with its
                // SchemaLocation. Each entry is cast to XmlSchemaInclude; any other kind of entry
                // throws InvalidCastException, which the catch below records by clearing
                // fileValid.
                foreach (XmlSchemaObject schemaInclude in xmlSchema.Includes)
                {
                    XmlSchemaInclude sch = (XmlSchemaInclude)schemaInclude;

                    xmlSchema = new XmlSchema();
                    using (FileStream fileStream = new FileStream(Path.GetDirectoryName(schemaPath) + "\\" + sch.SchemaLocation, FileMode.Open, FileAccess.Read))
                    {
                        xmlSchema = XmlSchema.Read(fileStream, eventHandler);
                    }
                    xmlDocument.Schemas.Add(xmlSchema);
                }
                // Given a handler, Validate reports schema violations through it instead of
                // throwing, so violations clear fileValid in the handler rather than in the catch.
                xmlDocument.Validate(eventHandler);
            }
            catch (Exception)
            {
                fileValid = false;
            }

            return true;
        }
        /// <summary>
        /// Static logger shared by the validation handler.
        /// </summary>
        private static ILog log = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// On success, the out list holds one SizeProfileObj per child element of the root, in file
        /// order. A missing or malformed file, or an exception from Deserialize, sets the list to
        /// null and returns false. A root with no children returns false but leaves the empty list
        /// in place.
        /// </summary>
        public static bool DeserializeSizeProfileFile(string path, out List<SizeProfileObj> _deserializedSizeProfileListObj)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                _deserializedSizeProfileListObj = new List<SizeProfileObj>();

                xmlDoc.Load(path);

                // The foreach casts each child node to XmlElement, so a comment directly under the
                // root throws InvalidCastException and ends in the catch. Element names are not
                // checked, so any child element goes to SizeProfileObj.Deserialize.
                foreach (XmlElement sizeProfileElement in xmlDoc.DocumentElement.ChildNodes)
                {
                    SizeProfileObj spo = new SizeProfileObj();
                    spo.Deserialize(sizeProfileElement);
                    _deserializedSizeProfileListObj.Add(spo);
                }

                if (_deserializedSizeProfileListObj.Count == 0)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                _deserializedSizeProfileListObj = null;
                return false;
            }

            return true;

        }
        /// <summary>
        /// Same flow as DeserializeSizeProfileFile but with MediaGroupObj, except that an empty
        /// root also sets the out list to null; every false return therefore leaves it null.
        /// </summary>
        public static bool DeserializeMediaGroupFile(string path, out List<MediaGroupObj> _deserializedMediaProfileListObj)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                _deserializedMediaProfileListObj = new List<MediaGroupObj>();

                xmlDoc.Load(path);

                foreach (XmlElement mediaProfileElement in xmlDoc.DocumentElement.ChildNodes)
                {
                    MediaGroupObj mpo = new MediaGroupObj();
                    mpo.Deserialize(mediaProfileElement);
                    _deserializedMediaProfileListObj.Add(mpo);
                }

                if (_deserializedMediaProfileListObj.Count == 0)
                {

                    _deserializedMediaProfileListObj = null;
                    return false;
                }
            }
            catch (Exception)
            {
                _deserializedMediaProfileListObj = null;
                return false;
            }

            return true;

        }
        /// <summary>
        /// Returns false if the list is null, any Serialize call throws, the file cannot be written
        /// or the checksum step fails; the inner catch covers only writing and checksumming.
        /// Reading the file back with DeserializeSizeProfileFile gives one entry per SizeProfile
        /// element under the root.
        /// </summary>
        public static bool SizeProfileStoreToFile(String filename, List<SizeProfileObj> sizeProfileList)
        {
            bool fileSavedSuccessfully = true;

            try
            {
                XmlDocument xmlDoc = new XmlDocument();

                // Passing null for encoding and standalone leaves both out of the declaration.
                XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", null, null);
                xmlDoc.AppendChild(xmldecl);
                XmlElement root = xmlDoc.CreateElement("DeviceMediaCatalog");
                xmlDoc.AppendChild(root);
                foreach (SizeProfileObj sizeProfile in sizeProfileList)
                {
                    XmlElement sizeProfileElement = xmlDoc.CreateElement("SizeProfile");
                    sizeProfile.Serialize(sizeProfileElement);

                    root.AppendChild(sizeProfileElement);


                }
                try
                {
                    // FileMode.Create replaces any existing file. The using block closes the
                    // stream before the checksum call, so that step works on the finished file.
                    using (FileStream fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write))
                    {
                        xmlDoc.Save(fileStream);
                    }

                    //add checksum to created file
                    CoperUtilites.AddChecksum(filename);
                }
                catch (Exception)
                {
                    // A checksum failure after a successful save still returns false, and the
                    // saved file stays on disk.
                    fileSavedSuccessfully = false;
                }

            }
            catch (Exception)
            {
                fileSavedSuccessfully = false;
            }

            return fileSavedSuccessfully;
        }
        /// <summary>
        /// Mirrors SizeProfileStoreToFile, writing one MediaGroup element per entry;
        /// DeserializeMediaGroupFile reads this layout back.
        /// </summary>
        public static bool MediaProfileStoreToFile(String filename, List<MediaGroupObj> mediaProfileList)
        {
            bool fileSavedSuccessfully = true;

            try
            {
                XmlDocument xmlDoc = new XmlDocument();

                XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", null, null);
                xmlDoc.AppendChild(xmldecl);
                XmlElement root = xmlDoc.CreateElement("DeviceMediaCatalog");
                xmlDoc.AppendChild(root);
                foreach (MediaGroupObj mediaGroup in mediaProfileList)
                {
                    XmlElement mediaGroupElement = xmlDoc.CreateElement("MediaGroup");
                    mediaGroup.Serialize(mediaGroupElement);

                    root.AppendChild(mediaGroupElement);


                }
                try
                {
                    using (FileStream fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write))
                    {
                        xmlDoc.Save(fileStream);
                    }

                    //add checksum to created file
                    CoperUtilites.AddChecksum(filename);
                }
                catch (Exception)
                {
                    fileSavedSuccessfully = false;
                }


            }
            catch (Exception)
            {
                fileSavedSuccessfully = false;
            }

            return fileSavedSuccessfully;
        }
    }
}
