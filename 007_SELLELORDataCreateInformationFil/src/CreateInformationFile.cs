/*
 * Writes a metadata object (addresses, file count, first and last file names, and user-entered
 * items that are each text or a timestamp) to XML or CSV files in the system temp folder, reads
 * that XML back, and deletes the files. SaveData creates a unique temp file and hands it to
 * SaveMetaDataToFile. GetData parses such a file through GetMetaDataFromFile. CreateFile writes a
 * single comma-separated line under a caller-chosen name, and DeleteData removes a file by path.
 * Saving, CSV creation and deletion run under one static lock shared by every instance; reading
 * takes no lock. Each public method reports failure by logging and returning null or false rather
 * than throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using log4net;
using System.Xml;

using SELLELOR.Data.CreateInformationFile.ValueObject;

namespace SELLELOR.Data.CreateInformationFile
{
    /// <summary>
    /// CreateInformationFile
    /// </summary>
    public class CreateInformationFile
    {
        // Lockオブジェクト（シングルトンスレッドセーフ化）
        private static readonly object lockObject = new object();

        /// <summary>
        /// log4netの準備
        /// </summary>
        internal static ILog logger = LogManager.GetLogger("SELLELOR.log");

        /// <summary>日付型のフォーマット</summary>
        // デバイスの日付型フォマットに併せて作成
        private const string sDateTimeFormatForSave = "yyyyMMddHHmmss";
        /// <summary>
        /// CSV display format; in a .NET custom format the '/' becomes the current culture's date
        /// separator, so the CSV text depends on machine culture, while the XML format above has no
        /// separators and parses back exactly.
        /// </summary>
        private const string sDateTimeFormat = "MM/dd/yy HH:mm";

        /// <summary>
        /// Set once in the constructor; CreateFile joins it with the caller's file name.
        /// </summary>
        private string sTempFolder;

        /// <summary> 設定ファイル(情報ファイル出力情報定義)用XML構造定義(ノード) </summary>
        private const string XML_TAG_METADATA = "metadata";
        /// <summary>
        /// Element names are shared by the writer and the reader, so renaming one changes the
        /// format and stops files already written from being read back.
        /// </summary>
        private const string XML_TAG_IPADDRESS = "ipaddress";
        private const string XML_TAG_FILENUMBER = "filenumber";
        private const string XML_TAG_FIRSTFILENAME = "firstfilename";
        private const string XML_TAG_LASTFILENAME = "lastfilename";
        private const string XML_TAG_INPUTDATA = "inputdata";
        private const string XML_TAG_USERNAME = "username";
        private const string XML_TAG_SENDUSERNAME = "sendusername";
        private const string XML_TAG_DEVICENAME = "devicename";
        private const string XML_TAG_USERDATA = "userdata";
        private const string XML_TAG_DATA = "data";
        private const string XML_TAG_DATETIME = "datetime";

        /// <summary>
        /// Constructor
        /// </summary>
        public CreateInformationFile()
        {
            // GetTempPath returns the current user's temp directory.
            sTempFolder = System.IO.Path.GetTempPath();
        }

        #region Public Method

        /// <summary>Save meta data to temp file.</summary>
        /// <param name="metaData">input meta data object</param>
        /// <returns>file path name.</returns>
        public string SaveData(MetaDataValue metaData)
        {
            logger.Debug("CreateInformationFile SaveData(): starting SaveData");

            string sFilePath = string.Empty;
            string sWriteLines = string.Empty;

            // With no metadata nothing touches the disk, and the caller gets null instead of a
            // path.
            if (metaData == null)
            {
                logger.Debug("CreateInformationFile SaveData(): metadata is null");
                return null;
            }

            try
            {
                // lockObject is static, so this serializes the creation and writing of temp files
                // across all instances in the process.
                lock (lockObject)
                {
                    // Path.GetTempFileName creates an empty, uniquely named file, so
                    // SaveMetaDataToFile's existence check passes before that file is overwritten
                    // with XML.
                    logger.Debug("CreateInformationFile SaveData(): lock object");

                    // create temp file.
                    sFilePath = System.IO.Path.GetTempFileName();

                    // output meta data file.
                    if (SaveMetaDataToFile(metaData, sFilePath) == false)
                    {
                        logger.Debug("CreateInformationFile SaveData(): failed SaveMetaDataToFile()");
                        return null;
                    }
                }
                logger.Debug("CreateInformationFile SaveData(): unlock object");
            }
            catch (Exception ex)
            {
                logger.Error("CreateInformationFile SaveData(): ex.Message:" + ex.Message);
                return null;
            }

            // The returned path is the handle a caller later passes to GetData and DeleteData.
            return sFilePath;
        }

        /// <summary>Get meta data from informationn files.</summary>
        /// <param name="sFilePath">path name of temp file containing meta data to get</param>
        /// <returns>meta data object</returns>
        public MetaDataValue GetData(string sFilePath)
        {
            logger.Debug("CreateInformationFile GetData(): starting GetData");

            // A missing file, or a null or invalid path (File.Exists returns false for those),
            // yields null without opening anything.
            if (CheckFileExist(sFilePath) == false)
            {
                logger.Debug("CreateInformationFile GetData(): not existing " + sFilePath);
                return null;
            }

            // read input meta data.
            return GetMetaDataFromFile(sFilePath);
        }


        /// <summary>Save meta data info files.</summary>
        /// <param name="metaData">input meta data(SELLELOR.Data.CreateInformationFile.ValueObject.MetaDataValue)</param>
        /// <param name="sFileName">name of file name to save</param>
        /// <param name="fileType">type of file to save(enum FileType)</param>
        /// <returns>path name of saved file.</returns>
        public string CreateFile(MetaDataValue metaData, string sFileName, FileType fileType)
        {
            logger.Debug("CreateInformationFile CreateFile(): starting CreateFile");

            // Stays empty unless the csv branch runs.
            string sFilePath = string.Empty;
            string sWriteLines = string.Empty;

            // null or empty check.
            if (metaData == null || sFileName == null || sFileName.Length == 0)
            {
                // Null metadata or a null or empty file name returns null before any file is
                // written.
                logger.Debug("CreateInformationFile CreateFile(): metadata, filename or fileType is null");
                return null;
            }

            try
            {
                lock (lockObject)
                {
                    // Only the csv branch writes a file; for FileType.xml nothing is written and
                    // the path returned is the initial empty value.
                    logger.Debug("CreateInformationFile CreateFile(): lock object");
                    // output meta data to file.
                    if (fileType == FileType.csv)
                    {
                        // create save file path(join temp)
                        sFilePath = sTempFolder + @"\" + sFileName;

                        // create text lines.
                        // output meta data.
                        sWriteLines = string.Format("{0},{1},{2},{3}", metaData.FirstFileName, metaData.FileNumber, metaData.LastFileName, metaData.IPAddress);
                        // output user input data.
                        if (metaData.InputValue.userInputData != null)
                        {
                            // One comma-separated field is appended per entry, in list order; for
                            // example FirstFileName "first", FileNumber 3, LastFileName "last",
                            // IPAddress "ip" and entries with text "a" and "b" give the line
                            // "first,3,last,ip,a,b".
                            foreach (MetaDataValue.UserData data in metaData.InputValue.userInputData)
                            {
                                // Entries with text are written as text; so is an entry whose
                                // dateTime is DateTime.MinValue, which writes its null or empty
                                // text as an empty field. Any other entry writes its timestamp, so
                                // data elements read back by GetData (dateTime set to tick 0,
                                // equal to MinValue) still come out as text.
                                if ((data.sData != null && data.sData.Length != 0) || data.dateTime == DateTime.MinValue)
                                {
                                    // output user input information.
                                    sWriteLines = sWriteLines + @"," + data.sData;
                                }
                                else
                                {
                                    // output date time information.
                                    sWriteLines = sWriteLines + @"," + data.dateTime.ToString(sDateTimeFormat);
                                }

                            }
                        }

                        // WriteAllText replaces any existing file of that name. Encoding.Default
                        // is the system's default code page on .NET Framework and UTF-8 on .NET
                        // Core, and no newline is added after the line.
                        System.IO.File.WriteAllText(sFilePath, sWriteLines, Encoding.Default);
                    }
                }
                logger.Debug("CreateInformationFile CreateFile(): unlock object");
            }
            catch (Exception ex)
            {
                // Any I/O failure, such as a bad name or a locked file, is logged and turned into
                // a null return.
                logger.Error("CreateInformationFile CreateFile(): ex.Message:" + ex.Message);
                return null;
            }

            return sFilePath;
        }
        /// <summary>
        /// file type
        /// </summary>
        public enum FileType
        {
            /// <summary>
            /// Value 0; CSV below is an alias with the same value, so either spelling selects the
            /// csv branch.
            /// </summary>
            csv,
            CSV = csv,
            /// <summary>
            /// Value 1.
            /// </summary>
            xml
        }

        /// <summary>Delete temp file.</summary>
        /// <returns>succeed(true) or fail(false)</returns>
        public bool DeleteData(string sFilePath)
        {
            logger.Debug("CreateInformationFile DeleteData(): starting DeleteData");

            // A missing file returns false, so a caller cannot tell "already gone" from a delete
            // that threw.
            if (CheckFileExist(sFilePath) == false)
            {
                logger.Debug("CreateInformationFile DeleteData(): not existing " + sFilePath);
                return false;
            }

            try
            {
                lock (lockObject)
                {
                    logger.Debug("CreateInformationFile DeleteData(): lock object");
                    // Holding the shared lock keeps this delete from overlapping SaveData or
                    // CreateFile in another thread.
                    System.IO.File.Delete(sFilePath);
                }
                logger.Debug("CreateInformationFile DeleteData(): unlock object");
            }
            catch (Exception ex)
            {
                logger.Error("CreateInformationFile DeleteData(): ex.Message:" + ex.Message);
                return false;
            }

            return true;
        }


        #endregion
        /// <summary>
        /// check file exist
        /// </summary>
        /// <param name="sFilePath">path of check</param>
        /// <returns>IsExist(true) or NotExist(false)</returns>
        private bool CheckFileExist(string sFilePath)
        {
            bool bIsExist = false;

            try
            {
                // File.Exists itself returns false rather than throwing for null, empty or
                // malformed paths and for access problems; the catch only logs.
                bIsExist = System.IO.File.Exists(sFilePath);
            }
            catch (Exception ex)
            {
                logger.Error("CreateInformationFile CheckFileExist(): ex.Message:" + ex.Message);
                return false;
            }
            return bIsExist;

        }

        /// <summary>Save meta data to xml file.</summary>
        /// <param name="metaData">input meta data</param>
        /// <param name="sFilePath">xml file path name.</param>
        /// <returns>succeed(true) or fail(false).</returns>
        private bool SaveMetaDataToFile(MetaDataValue metaData, string sFilePath)
        {

            // The target must already exist, which holds for paths from GetTempFileName in
            // SaveData.
            if (CheckFileExist(sFilePath) == false)
            {
                logger.Debug("CreateInformationFile SaveMetaDataToFile(): not existing " + sFilePath);
                return false;
            }

            XmlTextWriter writer = null;
            // Creating an XmlTextWriter on an existing path truncates it, so the empty temp file
            // is overwritten.
            try
            {
                // UTF-8指定でライタ作成
                writer = new XmlTextWriter(sFilePath, Encoding.UTF8);

                // 改行・インデント指定あり
                writer.Formatting = Formatting.Indented;

                // ドキュメント開始タグ生成
                writer.WriteStartDocument();

                // metadataタグ生成
                writer.WriteStartElement(XML_TAG_METADATA);
                writer.WriteElementString(XML_TAG_IPADDRESS, metaData.IPAddress);
                // Written with int.ToString and read back with int.Parse, both in the current
                // culture.
                writer.WriteElementString(XML_TAG_FILENUMBER, metaData.FileNumber.ToString());
                writer.WriteElementString(XML_TAG_FIRSTFILENAME, metaData.FirstFileName);
                writer.WriteElementString(XML_TAG_LASTFILENAME, metaData.LastFileName);

                // userinputタグ生成
                writer.WriteStartElement(XML_TAG_INPUTDATA);
                writer.WriteElementString(XML_TAG_USERNAME, metaData.InputValue.sUserName);
                writer.WriteElementString(XML_TAG_SENDUSERNAME, metaData.InputValue.sSendingUserName);
                writer.WriteElementString(XML_TAG_DEVICENAME, metaData.InputValue.sDeviceName);

                // userdataタグ生成
                writer.WriteStartElement(XML_TAG_USERDATA);
                // If userInputData is null the foreach throws NullReferenceException, which the
                // catch logs, so the method returns false.
                foreach (MetaDataValue.UserData userData in metaData.InputValue.userInputData)
                {
                    // Non-empty text becomes a data element and anything else a datetime element;
                    // GetMetaDataFromFile reverses this choice by element name.
                    if (userData.sData != null && userData.sData.Length != 0)
                    {
                        writer.WriteElementString(XML_TAG_DATA, userData.sData);
                    }
                    else
                    {
                        // Fourteen digits with no separators, the exact format that
                        // DateTime.ParseExact expects when reading.
                        writer.WriteElementString(XML_TAG_DATETIME, userData.dateTime.ToString(sDateTimeFormatForSave));
                    }
                }
                // Closes userdata and then inputdata; the reader assigns the list when userdata
                // ends and the InputData copy when inputdata ends, so this nesting order matters.
                writer.WriteEndElement();
                writer.WriteEndElement();

                // metadeta終了タグ生成
                writer.WriteEndElement();
            }
            catch (Exception ex)
            {
                logger.Error("CreateInformationFile SaveMetaDataToFile(): ex.Message:" + ex.Message);
                return false;
            }
            finally
            {
                // Close flushes the buffered XML and releases the file handle; without it the file
                // can stay incomplete and locked.
                if (writer != null) writer.Close();
            }
            return true;
        }

        /// <summary>Get meta data from information files.</summary>
        /// <param name="sFilePath">meta data file path name</param>
        /// <returns></returns>
        private MetaDataValue GetMetaDataFromFile(string sFilePath)
        {
            // Repeats GetData's check because this private method is also reachable on its own.
            if (CheckFileExist(sFilePath) == false)
            {
                logger.Debug("CreateInformationFile GetMetaDataFromFile(): not existing " + sFilePath);
                return null;
            }

            XmlTextReader reader = null;
            // Fields whose elements are absent keep their default values: null strings, zero
            // FileNumber and an InputValue with null members.
            MetaDataValue metaData = new MetaDataValue();
            string sDateTime;
            MetaDataValue.UserData userData = new MetaDataValue.UserData();
            List<MetaDataValue.UserData> userInputDataList = new List<MetaDataValue.UserData>();
            MetaDataValue.InputData userInput = new MetaDataValue.InputData();

            try
            {
                reader = new XmlTextReader(sFilePath);
                // Nulling the resolver stops the reader from fetching external DTDs or entities
                // that the file references.
                reader.XmlResolver = null;
                // Elements are matched by name wherever they occur, not by their nesting, so a
                // data element outside userdata would still be added to the list.
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        switch (reader.LocalName)
                        {
                            case XML_TAG_IPADDRESS:
                                metaData.IPAddress = reader.ReadString();
                                break;

                            case XML_TAG_FILENUMBER:
                                // A non-numeric value throws FormatException and the whole read
                                // returns null.
                                metaData.FileNumber = int.Parse(reader.ReadString());
                                break;

                            case XML_TAG_FIRSTFILENAME:
                                metaData.FirstFileName = reader.ReadString();
                                break;

                            case XML_TAG_LASTFILENAME:
                                metaData.LastFileName = reader.ReadString();
                                break;

                            case XML_TAG_USERNAME:
                                userInput.sUserName = reader.ReadString();
                                break;

                            case XML_TAG_SENDUSERNAME:
                                userInput.sSendingUserName = reader.ReadString();
                                break;

                            case XML_TAG_DEVICENAME:
                                userInput.sDeviceName = reader.ReadString();
                                break;

                            // Only the working variable is reset here; the list keeps every entry
                            // read so far.
                            case XML_TAG_USERDATA:
                                userData = new MetaDataValue.UserData();
                                break;

                            case XML_TAG_DATA:
                                userData = new MetaDataValue.UserData();
                                userData.sData = reader.ReadString();
                                // Tick 0 equals DateTime.MinValue, which CreateFile's CSV test
                                // treats as a text entry.
                                userData.dateTime = new DateTime(0);
                                userInputDataList.Add(userData);
                                break;

                            case XML_TAG_DATETIME:
                                userData = new MetaDataValue.UserData();
                                sDateTime = reader.ReadString();
                                // An empty datetime element leaves dateTime at MinValue with sData
                                // null, which CreateFile writes as an empty field.
                                if (sDateTime.Length != 0)
                                {
                                    // A null provider means the current culture; the digit-only
                                    // format makes the result the same under any culture.
                                    userData.dateTime = DateTime.ParseExact(sDateTime, sDateTimeFormatForSave, null);
                                }
                                userData.sData = null;
                                userInputDataList.Add(userData);
                                break;
                        }
                    }
                    else if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        switch (reader.LocalName)
                        {
                            case XML_TAG_USERDATA:
                                // The list is attached when userdata closes; if the file has no
                                // userdata element, userInputData stays null.
                                userInput.userInputData = userInputDataList;
                                break;

                            case XML_TAG_INPUTDATA:
                                // InputData is a struct, so this copies it; anything assigned to
                                // userInput later would not reach metaData.
                                metaData.InputValue = userInput;
                                break;

                            default:
                                break;
                        }
                    }
                }
             }
            catch (Exception ex)
            {
                logger.Error("CreateInformationFile GetMetaDataFromFile(): ex.Message:" + ex.Message);
                // Any parse or I/O error discards the partial result and returns null.
                return null;
            }
            finally
            {
                reader.Close();
            }
            return metaData;
        }

    }
}
