/*
 * Stores distribution settings as an XML file in the Data folder under the application's base
 * directory, and offers add, list, update, delete and delete-all operations on it. Every change
 * reads the whole file into a list of DistributionSettingsValue, edits that list in memory and
 * writes the full list back. The write goes first to a .tmp file, which then replaces the
 * original. A static lock shared by all instances makes these read-edit-write cycles run one at a
 * time within the process. On each save, every output condition's destination is checked for a
 * mapped drive letter, and its UNC path and map flag are worked out again.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Xml;
using System.IO;
using SELLELOR.Data.EnvironmentData.ValueObject;

namespace SELLELOR.Data.EnvironmentData
{
    public class DistributionSettings
    {
        internal static ILog logger = log4net.LogManager.GetLogger("SELLELOR.log");

        /// <summary>
        /// Static, so one lock covers every DistributionSettings instance in the process. The add,
        /// update, delete and delete-all paths hold it across the whole read, edit and write, so
        /// two changes made in this process cannot interleave and drop each other's entries.
        /// </summary>
        static private readonly object lockObject = new object();

        /// <summary>
        /// Resolved against the application's base directory rather than the current directory. The
        /// Data subfolder must therefore sit beside the application; every public method uses this
        /// one path.
        /// </summary>
        private String sDistributionFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data\\DistributionData.xml");

        /// <summary>
        /// Year-to-second, fourteen-digit form used both to write start and end times and to
        /// ParseExact them back. Changing it makes files written in the old form unreadable,
        /// because ParseExact throws and the whole read then returns null.
        /// </summary>
        private const string sDateTimeFormat = "yyyyMMddHHmmss";

        //condition type name by English
        private const string sFileName = "FileName";
        private const string sExtension = "Extension";
        private const string sUserDefined = "UserDefined";
        private const string sUserName = "UserName";
        private const string sSourceMFP = "SourceMFP";
        private const string sDate = "Date";
        private const string sMonitoringFolderID = "MonitoringFolderID";

        /// <summary>
        /// Element names shared by the reader and the writer, so renaming one breaks reading of
        /// files already written. The root is distributionsettings, holding one data element per
        /// setting, and each data element holds inputcondition and outputcondition children.
        /// </summary>
        private const string XML_TAG_DISTRIBUTIONSETTINGS = "distributionsettings";
        private const string XML_TAG_DATA = "data";
        private const string XML_TAG_DISTRIBUTIONID = "id";
        private const string XML_TAG_DISPLAYNAME = "name";
        private const string XML_TAG_ATTACHEDINFOFILE = "infofile";
        private const string XML_TAG_INPUTCONDITION = "inputcondition";
        private const string XML_TAG_CONDITIONTYPE = "conditiontype";
        private const string XML_TAG_VALUE = "value";
        private const string XML_TAG_STARTDATETIME = "startdatetime";
        private const string XML_TAG_ENDDATETIME = "enddatetime";
        private const string XML_TAG_ONLYDATETIME = "onlytime";
        private const string XML_TAG_OUTPUTCONDITION = "outputcondition";
        private const string XML_TAG_DESTINATION = "destination";
        private const string XML_TAG_USERNAME = "username";
        private const string XML_TAG_DOMAINNAME = "domainname";
        private const string XML_TAG_PASSWORD = "password";
        private const string XML_TAG_UNCPATH = "uncpath";
        private const string XML_TAG_ISMAPFOLDER = "ismapfolder";
        private const string XML_TAG_DELETEFILE = "deletefile";
        private const string XML_TAG_OEVERWRITE = "overwrite";

        /// <summary>
        /// Win32 call from mpr.dll: given a local drive name such as Z:, it fills remoteName with
        /// the network path that drive is mapped to, and length passes the buffer capacity in
        /// characters. CheckMapFolder decides by whether the buffer came back non-empty, not by the
        /// returned code.
        /// </summary>
        [DllImport("mpr.dll", EntryPoint = "WNetGetConnection", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int WNetGetConnection([MarshalAs(UnmanagedType.LPTStr)] string localName,
          [MarshalAs(UnmanagedType.LPTStr)] StringBuilder remoteName, ref int length);

        /// <summary>
        /// construction method
        /// </summary> 
        public DistributionSettings()
        {
        }

        /// <summary>
        ///add the distribution Setting 
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool AddDistributionSettings(DistributionSettingsValue data)
        {
            logger.Debug("EnvironmentData AddDistributionSettings(): starting AddDistributionSettings");

            // Any exception, including a failure to create the file, is logged and reported as
            // false. The lock is released on every exit because lock expands to try/finally.
            try
            {
                lock (lockObject)
                {
                    logger.Debug("EnvironmentData AddDistributionSettings(): lock object");

                    // Add is the only operation that creates the file. File.Create leaves it
                    // empty, and the stream is closed at once so that the later read and
                    // File.Replace can open the file.
                    if (!CommonMethods.CheckFileExist(sDistributionFile))
                    {
                        FileStream fs = File.Create(sDistributionFile);
                        fs.Close();
                    }

                    List<DistributionSettingsValue> dataList = GetDistributionSettingsFromFile(sDistributionFile);
                    // A null result means the read failed. A zero-length file always fails, since
                    // XmlTextReader finds no root element, so only that case is treated as an
                    // empty store. A failed read of a non-empty file aborts instead of overwriting
                    // its entries with just the new one.
                    if (dataList == null)
                    {
                        if (new FileInfo(sDistributionFile).Length != 0)
                        {
                            logger.Error("EnvironmentData AddDistributionSettings(): failed GetDistributionSettingsFromFile()");
                            return false;
                        }
                        dataList = new List<DistributionSettingsValue>();
                    }

                    // DistributionID is the key. Adding a setting whose ID is already stored
                    // returns false and leaves the file untouched.
                    foreach (DistributionSettingsValue nodeData in dataList)
                    {
                        if (nodeData.DistributionID == data.DistributionID)
                        {
                            logger.Debug("EnvironmentData AddDistributionSettings(): same distribution setting has set already:" + data.DistributionID.ToString());
                            return false;
                        }
                    }

                    // The new setting is appended last, so the file keeps insertion order; for
                    // example, stored IDs 1 and 3 plus a new 2 are written as 1, 3, 2.
                    dataList.Add(data);

                    if (!AddDistributionSettingsToFile(dataList, sDistributionFile))
                    {
                        logger.Error("EnvironmentData AddDistributionSettings(): failed AddDistributionSettingsToFile()");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("EnvironmentData AddDistributionSettings(): ex.Message:" + ex.Message);
                return false;
            }

            logger.Debug("EnvironmentData AddDistributionSettings(): unlock object");
            return true;

        }

        /// <summary>
        ///get Distribution setting List
        /// </summary>
        /// <returns></returns>
        public List<DistributionSettingsValue> GetDistributionSettingsList()
        {
            logger.Debug("EnvironmentData GetDistributionSettingsList(): starting GetDistributionSettingsList");

            //if there is no DistributionData.xml
            if (false == CommonMethods.CheckFileExist(sDistributionFile))
            {
                logger.Debug("EnvironmentData GetDistributionSettingsList(): file is not existing:" + sDistributionFile);
                return null;
            }

            return GetDistributionSettingsFromFile(sDistributionFile);
        }

        /// <summary>
        /// update distribution setting
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool UpdateDistributionSettings(DistributionSettingsValue data)
        {
            logger.Debug("EnvironmentData UpdateDistributionSettings(): starting UpdateDistributionSettings");

            lock (lockObject)
            {
                logger.Debug("EnvironmentData UpdateDistributionSettings(): lock object");

                // Update never creates the file: with no file there is nothing to replace, and
                // false is returned.
                if (false == CommonMethods.CheckFileExist(sDistributionFile))
                {
                    logger.Debug("EnvironmentData UpdateDistributionSettings(): file is not existing:" + sDistributionFile);
                    return false;
                }

                try
                {
                    List<DistributionSettingsValue> dataList = GetDistributionSettingsFromFile(sDistributionFile);
                    // foreach gives no index, so i counts positions, letting RemoveAt and Insert
                    // put the new value in the same slot and keep the order. For example, a match
                    // at the third entry gives i = 2.
                    int i = 0;
                    foreach (DistributionSettingsValue nodeData in dataList)
                    {
                        // Only DistributionID of the argument is compared, and only the first
                        // stored entry with that ID is replaced.
                        if (nodeData.DistributionID == data.DistributionID)
                        {
                            // Changing the list invalidates the foreach enumerator, so the loop
                            // must not run on after this; this branch always returns before the
                            // next iteration.
                            dataList.RemoveAt(i);
                            dataList.Insert(i, data);

                            if (false == AddDistributionSettingsToFile(dataList, sDistributionFile))
                            {
                                logger.Debug("EnvironmentData UpdateDistributionSettings(): failed AddDistributionSettingsToFile()");
                                return false;
                            }

                            logger.Debug("EnvironmentData UpdateDistributionSettings(): updating distribution settings:" + data.DistributionID.ToString());

                            return true;
                        }

                        i += 1;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("EnvironmentData UpdateDistributionSettings(): ex.Message:" + ex.Message);
                    return false;
                }
            }

            logger.Debug("EnvironmentData UpdateDistributionSettings(): unlock object");
            // Reached when no stored setting has the given ID; the file is not rewritten and the
            // result is false.
            return false;
        }

        /// <summary>
        /// delete distribution setting
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool DeleteDistributionSettings(DistributionSettingsValue data)
        {
            logger.Debug("EnvironmentData DeleteDistributionSettings(): starting DeleteDistributionSettings");

            lock (lockObject)
            {
                logger.Debug("EnvironmentData DeleteDistributionSettings(): lock object");

                // Like update, delete needs the file to exist already and reports false otherwise.
                if (false == CommonMethods.CheckFileExist(sDistributionFile))
                {
                    logger.Debug("EnvironmentData DeleteDistributionSettings(): file is not existing:" + sDistributionFile);
                    return false;
                }

                try
                {
                    List<DistributionSettingsValue> dataList = GetDistributionSettingsFromFile(sDistributionFile);
                    int i = 0;
                    foreach (DistributionSettingsValue nodeData in dataList)
                    {
                        // Only the argument's DistributionID matters; its other fields need not
                        // equal the stored ones.
                        if (nodeData.DistributionID == data.DistributionID)
                        {
                            // Removal shifts later entries down by one. Returning straight after
                            // the write keeps the enumerator from advancing over the changed list.
                            dataList.RemoveAt(i);
                            if (false == AddDistributionSettingsToFile(dataList, sDistributionFile))
                            {
                                logger.Debug("EnvironmentData DeleteDistributionSettings(): failed AddDistributionSettingsToFile:");
                                return false;
                            }

                            logger.Debug("EnvironmentData DeleteDistributionSettings(): deleting distribution setting from file:" + data.DistributionID);

                            return true;
                        }

                        i += 1;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("EnvironmentData DeleteDistributionSettings(): ex.Message:" + ex.Message);
                    return false;
                }
            }

            logger.Debug("EnvironmentData DeleteDistributionSettings(): unlock object");
            // No entry had the ID, so nothing is written and false is returned.
            return false;
        }

        /// <summary>
        /// delete all distribution settings
        /// </summary>
        /// <returns></returns>
        public bool DeleteAllDistributionSettings()
        {
            logger.Debug("EnvironmentData DeleteAllDistributionSettings(): starting DeleteAllDistributionSettings");

            lock (lockObject)
            {
                logger.Debug("EnvironmentData DeleteAllDistributionSettings(): lock object");

                if (false == CommonMethods.CheckFileExist(sDistributionFile))
                {
                    logger.Debug("EnvironmentData DeleteAllDistributionSettings(): file is not existing:" + sDistributionFile);
                    return false;
                }

                // An empty list makes the writer emit only the root element. Later reads of that
                // file return an empty list rather than null.
                List<DistributionSettingsValue> dataList = new List<DistributionSettingsValue>();

                if (!AddDistributionSettingsToFile(dataList, sDistributionFile))
                {
                    logger.Debug("EnvironmentData DeleteAllDistributionSettings(): failed AddDistributionSettingsToFile()");
                    return false;
                }
            }

            logger.Debug("EnvironmentData DeleteAllDistributionSettings(): unlock object");
            return true;
        }

        /// <summary>
        /// get distribution setting list from file
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <returns></returns>
        private List<DistributionSettingsValue> GetDistributionSettingsFromFile(String sFilePath)
        {
            // A missing file gives null, the same result as a parse failure.
            if (!CommonMethods.CheckFileExist(sFilePath))
            {
                logger.Debug("EnvironmentData GetDistributionSettingsFromFile(): not existing DistributionData.xml");
                return null;
            }

            String sDateTime;
            // The scratch objects below are reused as the reader walks the file. Start tags create
            // a fresh setting or condition and set its fields; end tags attach a finished
            // condition to its list and a finished setting to dataList.
            List<DistributionSettingsValue> dataList = new List<DistributionSettingsValue>();
            XmlTextReader reader = null;
            DistributionSettingsValue nodeData = null;
            DistributionSettingsValue.InputCondition inCondition = new DistributionSettingsValue.InputCondition();
            DistributionSettingsValue.OutputCondition outCondition = new DistributionSettingsValue.OutputCondition();
            List<DistributionSettingsValue.InputCondition> inList = new List<DistributionSettingsValue.InputCondition>();
            List<DistributionSettingsValue.OutputCondition> outList = new List<DistributionSettingsValue.OutputCondition>();

            try
            {
                reader = new XmlTextReader(sFilePath);

                while (reader.Read())
                {
                    // Tags are matched by local name only, at any depth. Each field tag must
                    // therefore come after the start tag of the object it belongs to; a field
                    // before any data element meets a null nodeData, and the whole read returns
                    // null.
                    if (XmlNodeType.Element == reader.NodeType)
                    {
                        switch (reader.LocalName)
                        {
                            case XML_TAG_DATA:
                                // Fresh lists for each setting, so the conditions of one data
                                // element never carry over into the next.
                                inList = new List<DistributionSettingsValue.InputCondition>();
                                outList = new List<DistributionSettingsValue.OutputCondition>();
                                nodeData = new DistributionSettingsValue();
                                break;

                            case XML_TAG_DISTRIBUTIONID:
                                // int.Parse throws on non-numeric text. Any parse failure anywhere
                                // aborts the read and returns null, never a partial list.
                                nodeData.DistributionID = int.Parse(reader.ReadString());
                                break;

                            case XML_TAG_DISPLAYNAME:
                                nodeData.DisplayName = reader.ReadString();
                                break;

                            case XML_TAG_ATTACHEDINFOFILE:
                                // bool.Parse accepts the True or False text that bool.ToString
                                // writes, ignoring case; any other text throws.
                                nodeData.AttachInfoFile = bool.Parse(reader.ReadString());
                                break;

                            case XML_TAG_DELETEFILE:
                                nodeData.DeleteFile = bool.Parse(reader.ReadString());
                                break;

                            case XML_TAG_INPUTCONDITION:
                                inCondition = new DistributionSettingsValue.InputCondition();
                                break;

                            // The text must equal one of the English names, which match the
                            // ConditionType member names the writer stores through ToString.
                            // Unrecognized text leaves conditionType as a fresh InputCondition has
                            // it.
                            case XML_TAG_CONDITIONTYPE:
                                switch (reader.ReadString())
                                {
                                    case sFileName:
                                        inCondition.conditionType = DistributionSettingsValue.ConditionType.FileName;
                                        break;

                                    case sExtension:
                                        inCondition.conditionType = DistributionSettingsValue.ConditionType.Extension;
                                        break;

                                    case sUserDefined:
                                        inCondition.conditionType = DistributionSettingsValue.ConditionType.UserDefined;
                                        break;

                                    case sUserName:
                                        inCondition.conditionType = DistributionSettingsValue.ConditionType.UserName;
                                        break;

                                    case sSourceMFP:
                                        inCondition.conditionType = DistributionSettingsValue.ConditionType.SourceMFP;
                                        break;

                                    case sDate:
                                        inCondition.conditionType = DistributionSettingsValue.ConditionType.Date;
                                        break;

                                    case sMonitoringFolderID:
                                        inCondition.conditionType = DistributionSettingsValue.ConditionType.MonitoringFolderID;
                                        break;
                                }
                                break;

                            case XML_TAG_VALUE:
                                inCondition.sValue = reader.ReadString();
                                break;

                            case XML_TAG_STARTDATETIME:
                                sDateTime = reader.ReadString();
                                // For non-Date conditions the writer emits empty start and end
                                // tags, and ReadString then returns an empty string. Skipping
                                // ParseExact in that case keeps these fields as a fresh
                                // InputCondition has them.
                                if (0 == sDateTime.Length)
                                {
                                    break;
                                }
                                inCondition.startDateTime = DateTime.ParseExact(sDateTime, sDateTimeFormat, null);
                                break;

                            case XML_TAG_ENDDATETIME:
                                sDateTime = reader.ReadString();
                                if (0 == sDateTime.Length)
                                {
                                    break;
                                }
                                inCondition.endDateTime = DateTime.ParseExact(sDateTime, sDateTimeFormat, null);
                                break;

                            case XML_TAG_ONLYDATETIME:
                                inCondition.bOnlyTime = bool.Parse(reader.ReadString());
                                break;

                            case XML_TAG_OUTPUTCONDITION:
                                outCondition = new DistributionSettingsValue.OutputCondition();
                                break;

                            case XML_TAG_DESTINATION:
                                outCondition.sDestination = reader.ReadString();
                                break;

                            case XML_TAG_USERNAME:
                                outCondition.sUserName = reader.ReadString();
                                break;

                            case XML_TAG_DOMAINNAME:
                                outCondition.sDomainName = reader.ReadString();
                                break;

                            case XML_TAG_PASSWORD:
                                outCondition.sPassword = reader.ReadString();
                                break;

                            case XML_TAG_UNCPATH:
                                outCondition.sUNCPath = reader.ReadString();
                                break;

                            case XML_TAG_ISMAPFOLDER:
                                outCondition.bIsMapFolder = bool.Parse(reader.ReadString());
                                break;

                            // overwrite belongs to the setting, not to the output condition, even
                            // though it is read in the same switch as the output fields.
                            case XML_TAG_OEVERWRITE:
                                nodeData.OverWrite = bool.Parse(reader.ReadString());
                                break;
                        }
                    }
                    else if (XmlNodeType.EndElement == reader.NodeType)
                    {
                        switch (reader.LocalName)
                        {
                            // A setting is committed, with both condition lists, only at its
                            // closing tag. The writer always emits explicit closing tags for data,
                            // inputcondition and outputcondition, because each has child elements.
                            case XML_TAG_DATA:
                                nodeData.InputConditionList = inList;
                                nodeData.OutputConditionList = outList;
                                dataList.Add(nodeData);
                                break;

                            case XML_TAG_INPUTCONDITION:
                                // A condition is appended at its closing tag, after all of its
                                // fields have been set.
                                inList.Add(inCondition);
                                break;

                            case XML_TAG_OUTPUTCONDITION:
                                outList.Add(outCondition);
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("EnvironmentData GetDistributionSettingsFromFile(): ex.Message:" + ex.Message);
                return null;
            }
            finally
            {
                // Runs on every exit, including the return inside the catch, so the file is not
                // left open after a failed parse.
                reader.Close();
            }

            return dataList;

        }

        /// <summary>
        /// Add Distribution Setting to file
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="sFilePath"></param>
        /// <returns></returns>
        private bool AddDistributionSettingsToFile(List<DistributionSettingsValue> dataList, String sFilePath)
        {
            // File.Replace below needs the destination to exist, so a missing file is reported as
            // false here rather than created.
            if (false == CommonMethods.CheckFileExist(sFilePath))
            {
                logger.Debug("EnvironmentData AddDistributionSettingsToFile(): not existing DistributionData.xml");
                return false;
            }

            XmlTextWriter writer = null;
            // Writing into a sibling .tmp file and swapping it in means that a failure partway
            // through leaves the previous file intact.
            string sTempPath = sFilePath + ".tmp";
            
            try
            {
                writer = new XmlTextWriter(sTempPath, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement(XML_TAG_DISTRIBUTIONSETTINGS);

                foreach (DistributionSettingsValue nodeData in dataList)
                {
                    writer.WriteStartElement(XML_TAG_DATA);
                    // The order of these fields does not matter to the reader, which matches by
                    // tag name, but each must come after the data start tag.
                    writer.WriteElementString(XML_TAG_DISTRIBUTIONID, nodeData.DistributionID.ToString());
                    writer.WriteElementString(XML_TAG_DISPLAYNAME, nodeData.DisplayName);
                    writer.WriteElementString(XML_TAG_ATTACHEDINFOFILE, nodeData.AttachInfoFile.ToString());
                    writer.WriteElementString(XML_TAG_DELETEFILE, nodeData.DeleteFile.ToString());
                    writer.WriteElementString(XML_TAG_OEVERWRITE, nodeData.OverWrite.ToString());

                    foreach (DistributionSettingsValue.InputCondition inCondition in nodeData.InputConditionList)
                    {
                        writer.WriteStartElement(XML_TAG_INPUTCONDITION);
                        writer.WriteElementString(XML_TAG_CONDITIONTYPE, inCondition.conditionType.ToString());
                        // Date conditions store their range, bOnlyTime and an empty value. All
                        // other types store value, empty date tags and False, which the reader's
                        // empty-string check depends on. The same set of elements is written in
                        // both cases.
                        if (inCondition.conditionType == DistributionSettingsValue.ConditionType.Date)
                        {
                            writer.WriteElementString(XML_TAG_STARTDATETIME, inCondition.startDateTime.ToString(sDateTimeFormat));
                            writer.WriteElementString(XML_TAG_ENDDATETIME, inCondition.endDateTime.ToString(sDateTimeFormat));
                            writer.WriteElementString(XML_TAG_ONLYDATETIME, inCondition.bOnlyTime.ToString());
                            writer.WriteElementString(XML_TAG_VALUE, string.Empty);
                        }
                        else
                        {
                            writer.WriteElementString(XML_TAG_VALUE, inCondition.sValue);
                            writer.WriteElementString(XML_TAG_STARTDATETIME, string.Empty);
                            writer.WriteElementString(XML_TAG_ENDDATETIME, string.Empty);
                            writer.WriteElementString(XML_TAG_ONLYDATETIME, false.ToString());
                        }
                        writer.WriteEndElement();
                    }

                    foreach (DistributionSettingsValue.OutputCondition outCondition in nodeData.OutputConditionList)
                    {
                        writer.WriteStartElement(XML_TAG_OUTPUTCONDITION);
                        writer.WriteElementString(XML_TAG_DESTINATION, outCondition.sDestination);
                        writer.WriteElementString(XML_TAG_USERNAME, outCondition.sUserName);
                        writer.WriteElementString(XML_TAG_DOMAINNAME, outCondition.sDomainName);
                        writer.WriteElementString(XML_TAG_PASSWORD, outCondition.sPassword);
                        // The foreach variable cannot be passed by ref, so a local copy goes to
                        // CheckMapFolder. The saved sUNCPath and bIsMapFolder come from that copy,
                        // so they are derived from sDestination at every save and not kept from
                        // the input.
                        DistributionSettingsValue.OutputCondition outCond = outCondition;
                        CheckMapFolder(ref outCond);
                        writer.WriteElementString(XML_TAG_UNCPATH, outCond.sUNCPath);
                        writer.WriteElementString(XML_TAG_ISMAPFOLDER, outCond.bIsMapFolder.ToString());
                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
                writer.WriteEndDocument();
                // The writer must be closed before File.Replace, or the .tmp file would still be
                // open. Setting it to null stops the finally block from closing it a second time.
                writer.Close();
                writer = null;
                // No backup path is given, so the old file's content is simply replaced and the
                // .tmp file is gone afterwards.
                File.Replace(sTempPath, sFilePath, null);
            }
            catch (Exception ex)
            {
                logger.Error("EnvironmentData AddDistributionSettingsToFile(): ex.Message:" + ex.Message);
                return false;
            }
            finally
            {
                // Closes the writer only on failure paths; on success it was already closed and
                // set to null.
                if (writer != null)
                {
                    writer.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Check MapFolder
        /// </summary>
        /// <param name="ouputCondition"></param>
        private void CheckMapFolder(ref DistributionSettingsValue.OutputCondition ouputCondition)
        {
            logger.Debug("EnvironmentData CheckMapFolder(): starting SetErrorFolderSettings");

            // The first two characters tell a UNC path from a drive path. \\ means the destination
            // is already UNC; anything else, such as Z:, is passed to WNetGetConnection.
            string sMapFolder = ouputCondition.sDestination.Substring(0, 2);

            if (sMapFolder != @"\\")
            {
                StringBuilder uncBuff = new StringBuilder(1024);
                int length = 1024;
                // A non-empty buffer means the drive letter resolved to a network path. A local or
                // unmapped drive leaves the buffer empty.
                WNetGetConnection(sMapFolder, uncBuff, ref length);

                if (uncBuff.Length != 0)
                {
                    // The drive letter is swapped for its share: if Z: maps to a share root R, the
                    // destination Z:\out becomes R followed by \out.
                    string sPath = ouputCondition.sDestination.Remove(0, 2);
                    ouputCondition.sUNCPath = uncBuff.ToString() + sPath;

                    ouputCondition.bIsMapFolder = true;

                    return;
                }
            }

            // Direct UNC paths and unmapped or local drives both end here, with an empty UNC path
            // and the flag set to false.
            ouputCondition.sUNCPath = string.Empty;
            ouputCondition.bIsMapFolder = false;
        }
    }
}
