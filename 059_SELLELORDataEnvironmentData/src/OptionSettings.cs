/*
 * Stores a single option, the Regident flag, in an XML file under the application's Data folder,
 * written as an autolaunch element inside a data element. SetOptionSettings creates the file when
 * it is missing and rewrites it under a static lock. GetOptionSettings reads it back without
 * taking the lock and returns null when the file is missing or cannot be parsed.
 */
using System;
using System.Xml;
using SELLELOR.Data.EnvironmentData.ValueObject;
namespace SELLELOR.Data.EnvironmentData
{
    public class OptionSettings
    {
        #region CONSTRUCTOR
        /// <summary>
        /// The file must sit in an existing Data folder beside the application, since File.Create
        /// does not make directories.
        /// </summary>
        private string sOptionSettingsFile = AppDomain.CurrentDomain.BaseDirectory + "Data\\OptionSettings.xml";

        public OptionSettings()
        {
        }
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Static, so every OptionSettings instance in the process serializes its writes on the
        /// same lock.
        /// </summary>
        private static readonly object lockObject = new object();
        internal static log4net.ILog logger = log4net.LogManager.GetLogger("SELLELOR.log");
        private const string XML_TAG_OPTIONSETTINGS = "optionsettings";
        private const string XML_TAG_DATA = "data";
        private const string XML_TAG_AUTOLAUNCH = "autolaunch";
        #endregion

        #region PUBLIC METHOD
        /// <summary>
        /// Returns null when the file is missing or unreadable. Otherwise it returns a value whose
        /// Regident comes from the file, or stays at its default when no autolaunch element exists.
        /// </summary>
        public OptionSettingsValue GetOptionSettings()
        {
            logger.Debug("EnvironmentData GetOptionSettings(): starting GetOptionSettings");

            if (!CommonMethods.CheckFileExist(sOptionSettingsFile))
            {
                logger.Debug("EnvironmentData GetOptionSettings(): file is not existing:" + sOptionSettingsFile);
                return null;
            }

            OptionSettingsValue optionSettingsValue = GetOptionSettingsFromFile(sOptionSettingsFile);

            return optionSettingsValue;
        }
        /// <summary>
        /// A null argument is replaced by a default OptionSettingsValue, so the call still writes a
        /// file, holding that default's Regident.
        /// </summary>
        public bool SetOptionSettings(OptionSettingsValue data)
        {
            logger.Debug("EnvironmentData SetOptionSettings(): starting SetOptionSettings");

            try
            {
                lock (lockObject)
                {
                    logger.Debug("EnvironmentData SetOptionSettings(): lock object");

                    if (!CommonMethods.CheckFileExist(sOptionSettingsFile))
                    {
                        // The writer refuses a missing file, so an empty one is created and closed
                        // before it reopens the path.
                        System.IO.FileStream fs = System.IO.File.Create(sOptionSettingsFile);
                        fs.Close();
                    }

                    if (data == null)
                        data = new OptionSettingsValue();

                    if (!SetOptionSettingsToFile(data, sOptionSettingsFile))
                    {
                        logger.Debug("EnvironmentData SetOptionSettings(): failed SetOptionSettingsToFile()");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("EnvironmentData SetOptionSettings(): ex.Message:" + ex.Message);
                return false;
            }

            logger.Debug("EnvironmentData SetOptionSettings(): unlock object");
            return true;
        }
        #endregion

        #region PRIVATE METHOD
        /// <summary>
        /// Scans every element but reacts only to autolaunch. If it appears more than once, the
        /// last one wins. Text other than True or False makes bool.Parse throw, and the method
        /// returns null.
        /// </summary>
        private OptionSettingsValue GetOptionSettingsFromFile(string sFilePath)
        {
            OptionSettingsValue optionSettingsValue = new OptionSettingsValue();

            if (CommonMethods.CheckFileExist(sFilePath) == false)
            {
                logger.Debug("EnvironmentData GetOptionSettingsFromFile(): not existing OptionSettings.xml");
                return null;
            }
            
            XmlTextReader xmlreader = null;

            try
            {
                xmlreader = new XmlTextReader(sFilePath);
                xmlreader.XmlResolver = null;

                while (xmlreader.Read())
                {
                    if (xmlreader.NodeType == XmlNodeType.Element)
                    {
                        switch (xmlreader.LocalName)
                        {
                            case XML_TAG_AUTOLAUNCH:
                                optionSettingsValue.Regident = bool.Parse(xmlreader.ReadString());
                                break;
                        }//END: switch
                    }//END: if
                }//END: while
            }//END: try
            catch (Exception ex)
            {
                logger.Error("EnvironmentData GetOptionSettingsFromFile(): ex.Message:" + ex.Message);
                return null;
            }
            finally
            {
                xmlreader.Close();
            }

            return optionSettingsValue;
        }

        /// <summary>
        /// Overwrites the whole file with one data element. The file must already exist, so
        /// SetOptionSettings creates it first.
        /// </summary>
        private bool SetOptionSettingsToFile(OptionSettingsValue value, string sFilePath)
        {
            if (CommonMethods.CheckFileExist(sFilePath) == false)
            {
                logger.Debug("EnvironmentData SetOptionSettingsToFile(): not existing OptionSettings.xml");
                return false;
            }

            XmlTextWriter xmlTextWriter = null;

            try
            {
                // Opening the writer on the path truncates the file, so the previous settings are
                // fully replaced.
                xmlTextWriter = new XmlTextWriter(sFilePath, System.Text.Encoding.UTF8);
                xmlTextWriter.Formatting = System.Xml.Formatting.Indented;

                xmlTextWriter.WriteStartDocument();

                xmlTextWriter.WriteStartElement(XML_TAG_OPTIONSETTINGS);   //<optionsettings>
                    xmlTextWriter.WriteStartElement(XML_TAG_DATA);   //<data>

                        xmlTextWriter.WriteElementString(XML_TAG_AUTOLAUNCH, value.Regident.ToString());
                    xmlTextWriter.WriteEndElement();         // </data>
                xmlTextWriter.WriteEndElement();            // </optionsettings>

            }//END: try
            catch (Exception ex)
            {
                logger.Error("EnvironmentData SetOptionSettingsToFile(): ex.Message:" + ex.Message);
                return false;
            }
            finally
            {
                if (xmlTextWriter != null)
                    xmlTextWriter.Close();
            }
            return true;
        }
        #endregion
    }
}
