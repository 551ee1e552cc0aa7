/*
 * Stores the recycle-bin settings in one data element of an XML file under the application's Data
 * folder: a folder path, an integer capacity size and two flags, keep-deleted-file and capacity.
 * SetRecycleBinSettings creates the file when it is missing and overwrites it under a static lock.
 * GetRecycleBinSettings parses the file back without the lock and returns null when the file is
 * missing or any value fails to parse.
 */
using System;
using System.Xml;
using SELLELOR.Data.EnvironmentData.ValueObject;

namespace SELLELOR.Data.EnvironmentData
{
    public class RecycleBinSettings
    {
        /// <summary>
        /// Static, so all RecycleBinSettings instances in one process share this lock when they
        /// rewrite the file.
        /// </summary>
        private static readonly object lockObject = new object();
        internal static log4net.ILog logger = log4net.LogManager.GetLogger("SELLELOR.log");
        private const string XML_TAG_RECYCLEBINSETTINGS = "recyclebinsettings";
        private const string XML_TAG_DATA = "data";
        private const string XML_TAG_FOLDERPATH = "folderpath";
        private const string XML_TAG_CAPACITYSIZE = "capacitysize";
        private const string XML_TAG_KEEPDELETEDFILE = "keepdeletedfile";
        private const string XML_TAG_CAPACITY = "capacity";

        /// <summary>
        /// Path.Combine puts the Data folder under the application base directory; that folder must
        /// exist before the first save.
        /// </summary>
        private string sRecycleBinSettingsFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data\\RecycleBinSettings.xml");
        #region CONSTRUCTOR
        public RecycleBinSettings()
        {
        }
        #endregion

        #region PUBLIC METHOD

        #region METHOD : SetRecycleBinSettings
        /// <summary>
        /// Returns true only when the file was written. A null argument is replaced by a default
        /// RecycleBinValue, so the defaults get saved.
        /// </summary>
        public bool SetRecycleBinSettings(RecycleBinValue data)
        {
            logger.Debug("EnvironmentData SetRecycleBinSettings(): starting SetRecycleBinSettings");

            try
            {
                lock (lockObject)
                {
                    logger.Debug("EnvironmentData SetRecycleBinSettings(): lock object");

                    if (!CommonMethods.CheckFileExist(sRecycleBinSettingsFile))
                    {
                        // The writer refuses a missing file, so an empty one is created and closed
                        // first to release the handle.
                        System.IO.FileStream fs = System.IO.File.Create(sRecycleBinSettingsFile);
                        fs.Close();
                    }

                    if (data == null)
                        data = new RecycleBinValue();

                    if (!SetRecycleBinSettingsToFile(data, sRecycleBinSettingsFile))
                    {
                        logger.Debug("EnvironmentData SetRecycleBinSettings(): failed SetRecycleBinSettingsToFile()");
                        return false;
                    }
                }                

            }
            catch (Exception ex)
            {
                logger.Error("EnvironmentData SetRecycleBinSettings(): ex.Message:" + ex.Message);
                return false;
            }

            logger.Debug("EnvironmentData SetRecycleBinSettings(): unlock object");
            return true;
        }
        #endregion

        #region METHOD : GetRecycleBinSettings
        /// <summary>
        /// Returns null when the file is missing or unreadable. Otherwise it returns the parsed
        /// settings, with fields absent from the file left at their defaults.
        /// </summary>
        public RecycleBinValue GetRecycleBinSettings()
        {
            logger.Debug("EnvironmentData GetRecycleBinSettings(): starting GetRecycleBinSettings");

            if (!CommonMethods.CheckFileExist(sRecycleBinSettingsFile))
            {
                logger.Debug("EnvironmentData GetRecycleBinSettings(): file is not existing:" + sRecycleBinSettingsFile);
                return null;
            }

            RecycleBinValue recycleBinInfo = GetRecycleBinSettingsFromFile(sRecycleBinSettingsFile);

            return recycleBinInfo;
        }
        #endregion

        #endregion PUBIC METHOD

        #region PRIVATE METHOD

        #region METHOD : SetRecycleBinSettingsToFile
        /// <summary>
        /// Rewrites the file with exactly four elements inside data. The reader expects the numbers
        /// and flags as ToString text: an int for capacitysize and True or False for the two flags.
        /// </summary>
        private bool SetRecycleBinSettingsToFile(RecycleBinValue value, string sFilePath)
        {
            if (CommonMethods.CheckFileExist(sFilePath) == false)
            {
                logger.Debug("EnvironmentData SetRecycleBinSettings(): not existing RecycleBinSettings.xml");
                return false;
            }

            XmlTextWriter xmlTextWriter = null;

            try
            {
                // Opening XmlTextWriter on a path truncates the file, so the old content is
                // replaced and not appended to.
                xmlTextWriter = new XmlTextWriter(sFilePath, System.Text.Encoding.UTF8);
                xmlTextWriter.Formatting = System.Xml.Formatting.Indented;

                xmlTextWriter.WriteStartDocument();

                xmlTextWriter.WriteStartElement(XML_TAG_RECYCLEBINSETTINGS);   //<recyclebinsettings>
                    xmlTextWriter.WriteStartElement(XML_TAG_DATA);   //<data>

                    xmlTextWriter.WriteElementString(XML_TAG_FOLDERPATH, value.FolderPath);
                    xmlTextWriter.WriteElementString(XML_TAG_CAPACITYSIZE, value.CapacitySize.ToString());
                    xmlTextWriter.WriteElementString(XML_TAG_KEEPDELETEDFILE, value.KeepDeletedFile.ToString());
                    xmlTextWriter.WriteElementString(XML_TAG_CAPACITY, value.Capacity.ToString());
                    xmlTextWriter.WriteEndElement();         // </data>
                xmlTextWriter.WriteEndElement();            // </recyclebinsettings>

            }//END: try
            catch (Exception ex)
            {
                logger.Error("EnvironmentData SetRecycleBinSettingsToFile(): ex.Message:" + ex.Message);
                return false;
            }
            finally
            {
                if( xmlTextWriter != null )
                    xmlTextWriter.Close();
            }
            return true;
        }
        #endregion

        #region METHOD : GetRecycleBinSettingsFromFile
        /// <summary>
        /// Reads the four elements in any order and ignores every other tag. If a tag repeats, the
        /// last value wins. One bad number or flag makes the whole read return null, not just that
        /// field.
        /// </summary>
        private RecycleBinValue GetRecycleBinSettingsFromFile(string sFilePath)
        {
            // Created before parsing so that elements missing from the file keep RecycleBinValue's
            // defaults.
            RecycleBinValue recyclebinSettingsValue = new RecycleBinValue();

            if (CommonMethods.CheckFileExist(sFilePath) == false)
            {
                logger.Debug("EnvironmentData GetRecycleBinSettingsFromFile(): not existing RecycleBinSettings.xml");
                return null;
            }

            XmlTextReader xmlreader = null;

            try
            {
                xmlreader = new XmlTextReader(sFilePath);
                // A null resolver keeps the reader from fetching external entities or DTDs the
                // file refers to.
                xmlreader.XmlResolver = null;

                while (xmlreader.Read())
                {
                    if (xmlreader.NodeType == XmlNodeType.Element)
                    {
                        switch (xmlreader.LocalName)
                        {
                            case XML_TAG_FOLDERPATH:
                                recyclebinSettingsValue.FolderPath = xmlreader.ReadString();
                                break;
                            case XML_TAG_CAPACITYSIZE:
                                // An empty or non-numeric capacitysize makes int.Parse throw, and
                                // the catch below returns null.
                                recyclebinSettingsValue.CapacitySize = int.Parse(xmlreader.ReadString());
                                break;
                            case XML_TAG_KEEPDELETEDFILE:
                                recyclebinSettingsValue.KeepDeletedFile = bool.Parse(xmlreader.ReadString());
                                break;
                            case XML_TAG_CAPACITY:
                                // Capacity is read as a flag, while capacitysize holds the number.
                                recyclebinSettingsValue.Capacity = bool.Parse(xmlreader.ReadString());
                                break;
                        }//END: switch
                    }//END: if
                }//END: while
            }//END: try
            catch (Exception ex)
            {
                logger.Error("EnvironmentData GetRecycleBinSettingsFromFile(): ex.Message:" + ex.Message);
                return null;
            }
            finally
            {
                xmlreader.Close();
            }

            return recyclebinSettingsValue;
        }
        #endregion

        #endregion PRIVATE METHOD
    }
}
