/*
 * Keeps a single error folder path in an XML file in the Data folder under the application's base
 * directory. SetErrorFolderSettings creates the file if needed, then rewrites it with one data
 * element holding the path, under a static lock shared by all instances. GetErrorFolderSettings
 * reads the path back and returns null when the file is missing or cannot be parsed. The write
 * goes straight to the file, with no temporary copy.
 */
using log4net;
using System;
using System.Text;
using System.Xml;
using System.IO;

using SELLELOR.Data.EnvironmentData.ValueObject;

namespace SELLELOR.Data.EnvironmentData
{
    public class ErrorFolderSettings
    {
        internal static ILog logger = log4net.LogManager.GetLogger("SELLELOR.log");

        /// <summary>
        /// Static, so it covers every instance in the process; only the set path takes it.
        /// </summary>
        static private readonly object lockObject = new object();

        private String sErrorFolderFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data\\ErrorFolderSettings.xml");

        private const string XML_TAG_ERRORFOLDERSETTING = "errorfoldersetting";
        private const string XML_TAG_DATA = "data";
        private const string XML_TAG_ERRORFOLDERPATH = "errorfolderpath";

        public ErrorFolderSettings()
        {

        }

        /// <summary>
        /// set error folder settings
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SetErrorFolderSettings(ErrorFolderSettingValue data)
        {
            logger.Debug("EnvironmentData SetErrorFolderSettings(): starting SetErrorFolderSettings");

            try
            {
                lock (lockObject)
                {
                    logger.Debug("EnvironmentData SetErrorFolderSettings(): lock object");

                    // Creates an empty file so that the writer's existence check passes; the
                    // writer then replaces its whole content.
                    if (!CommonMethods.CheckFileExist(sErrorFolderFile))
                    {
                        FileStream fs = File.Create(sErrorFolderFile);
                        fs.Close();
                    }

                    // A value with no path is replaced by a freshly constructed
                    // ErrorFolderSettingValue before writing.
                    if (null == data.ErrorFolderPath)
                    {
                        data = new ErrorFolderSettingValue();
                    }

                    if (!SetErrorFolderSettingToFile(data, sErrorFolderFile))
                    {
                        logger.Debug("EnvironmentData SetErrorFolderSettings(): failed SetErrorFolderSettingToFile()");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("EnvironmentData SetErrorFolderSettings(): ex.Message:" + ex.Message);
                return false;
            }

            logger.Debug("EnvironmentData SetErrorFolderSettings(): unlock object");
            return true;

        }

        /// <summary>
        ///get error folder settings
        /// </summary>
        /// <returns></returns>
        public ErrorFolderSettingValue GetErrorFolderSettings()
        {
            logger.Debug("EnvironmentData GetErrorFolderSettings(): starting GetErrorFolderSettings");

            //if there is no ErrorFolderSettings.xml
            if (false == CommonMethods.CheckFileExist(sErrorFolderFile))
            {
                logger.Debug("EnvironmentData GetErrorFolderSettings(): file is not existing:" + sErrorFolderFile);
                return null;
            }

            return GetErrorFolderSettingFromFile(sErrorFolderFile);
        }

        /// <summary>
        /// set error folder setting to file
        /// </summary>
        /// <param name="value"></param>
        /// <param name="sFilePath"></param>
        /// <returns></returns>
        private bool SetErrorFolderSettingToFile(ErrorFolderSettingValue value, String sFilePath)
        {
            if (false == CommonMethods.CheckFileExist(sFilePath))
            {
                logger.Debug("EnvironmentData SetErrorFolderSettingToFile(): not existing ErrorFolderSettings.xml");
                return false;
            }

            XmlTextWriter writer = null;

            try
            {
                // Opening XmlTextWriter on an existing path truncates it, so the previous setting
                // is gone as soon as writing starts. The file always ends up with exactly one data
                // element.
                writer = new XmlTextWriter(sFilePath, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement(XML_TAG_ERRORFOLDERSETTING);
                writer.WriteStartElement(XML_TAG_DATA);
                writer.WriteElementString(XML_TAG_ERRORFOLDERPATH, value.ErrorFolderPath);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            catch (Exception ex)
            {
                logger.Error("EnvironmentData SetErrorFolderSettingToFile(): ex.Message:" + ex.Message);
                return false;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// get error folder setting from file
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <returns></returns>
        private ErrorFolderSettingValue GetErrorFolderSettingFromFile(String sFilePath)
        {
            // Fields left unset here keep their constructor values if the file has no
            // errorfolderpath element.
            ErrorFolderSettingValue data = new ErrorFolderSettingValue();

            if (!CommonMethods.CheckFileExist(sFilePath))
            {
                logger.Debug("EnvironmentData GetErrorFolderSettingFromFile(): not existing ErrorFolderSettings.xml");
                return null;
            }

            XmlTextReader reader = null;

            try
            {
                reader = new XmlTextReader(sFilePath);

                // Every errorfolderpath element found is read, so if there are several, the last
                // one wins.
                while (reader.Read())
                {
                    if (XmlNodeType.Element == reader.NodeType)
                    {
                        switch (reader.LocalName)
                        {
                            case XML_TAG_ERRORFOLDERPATH:
                                data.ErrorFolderPath = reader.ReadString();
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An empty file, such as File.Create leaves, makes Read throw because there is no
                // root element, so this path returns null.
                logger.Error("EnvironmentData GetErrorFolderSettingFromFile(): ex.Message:" + ex.Message);
                return null;
            }
            finally
            {
                reader.Close();
            }

            return data;

        }
    }
}
