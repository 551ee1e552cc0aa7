/*
 * Keeps the list of monitored-folder entries in an XML file under the application's Data folder
 * and offers add, list, update, delete and delete-all operations on it. Add, update and delete
 * read the whole file into a list with GetMonitoringFolderSettingsFromFile, change that list in
 * memory and rewrite the whole file with AddMonitoringFolderSettingsToFile. Delete-all simply
 * writes an empty list. Entries are matched by FolderID alone. The four changing methods serialize
 * on one static lock shared by every instance, while GetMonitoringFolderList reads without it. The
 * helpers log and catch exceptions from reading and writing, reporting a failed read as null and a
 * failed change as false.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SELLELOR.Data.EnvironmentData.ValueObject;

namespace SELLELOR.Data.EnvironmentData
{
    public class MonitoringFolderSettings
    {
        /// <summary>
        /// Static, so two MonitoringFolderSettings objects in one process still take turns
        /// rewriting the same file.
        /// </summary>
        private static readonly object lockObject = new object();
        internal static log4net.ILog logger = log4net.LogManager.GetLogger("SELLELOR.log");
        private const string XML_TAG_MONITORINGFOLDERSETTINGS = "monitoringfoldersettings";
        private const string XML_TAG_DATA = "data";
        private const string XML_TAG_FOLDERID = "folderid";
        private const string XML_TAG_FOLDERPATH = "folderpath";
        private const string XML_TAG_SHARENAME = "sharename";
        private const string XML_TAG_INTERVAL = "interval";
        private const string XML_TAG_FILTERPARAM = "filterparam";
        private const string XML_TAG_FILTERLIST = "filterlist";
        private const string XML_TAG_FILTERVALUE = "filtervalue";
        private const string XML_TAG_FILTERPERMIT = "filterpermit";
        /// <summary>
        /// These two strings must equal the FilterType member names, because the writer stores
        /// filterType.ToString() and the reader matches the text against them.
        /// </summary>
        private const string sPermit = "Permit";
        private const string sIndividual = "IndividualSetting";
        private const string XML_TAG_USERNAMELIST = "usernamelist";
        private const string XML_TAG_USERNAME = "username";
        private const string XML_TAG_DOMAINNAME = "domainname";
        /// <summary>
        /// Both reader and writer use this exact tag text, so changing it would leave the value in
        /// files already written unread and at its default.
        /// </summary>
        private const string XML_TAG_HIDDENFOLDER = "hiddenfoler";
        private const string XML_TAG_POPUP = "popup";

        /// <summary>
        /// File.Create does not create directories, so the Data folder must already exist before a
        /// first add can create this file.
        /// </summary>
        private string sMonitoringFolderFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data\\MonitoringFolderSettings.xml");

        public MonitoringFolderSettings()
        {
        }

        #region METHOD : AddMonitoringFolder
        /// <summary>
        /// Appends data unless an entry with the same FolderID already exists, and returns true
        /// only when the rewritten file was saved.
        /// </summary>
        public bool AddMonitoringFolder(MonitoringFolderValue data)
        {
            logger.Debug("EnvironmentData AddMonitoringFolder(): starting AddMonitoringFolder");
            try
            {
                lock (lockObject)
                {
                    logger.Debug("EnvironmentData AddMonitoringFolder(): lock object");

                    // The reader and the writer both refuse a missing file, so an empty one is
                    // created first; Close releases the handle before the writer reopens the path.
                    if (!CommonMethods.CheckFileExist(sMonitoringFolderFile))
                    {
                        System.IO.FileStream fs = System.IO.File.Create(sMonitoringFolderFile);
                        fs.Close();
                    }

                    List<MonitoringFolderValue> monitorinfFolderSettingValueList = GetMonitoringFolderSettingsFromFile(sMonitoringFolderFile);

                    // Null means the file was missing, empty or unreadable. Only an empty file
                    // starts an empty list; an unreadable one is left untouched and the add fails.
                    if (monitorinfFolderSettingValueList == null)
                    {
                        if (new System.IO.FileInfo(sMonitoringFolderFile).Length != 0)
                        {
                            logger.Error("EnvironmentData AddMonitoringFolder(): failed GetMonitoringFolderSettingsFromFile()");
                            return false;
                        }
                        monitorinfFolderSettingValueList = new List<MonitoringFolderValue>();
                    }

                    // Example: with saved IDs 1 and 3, adding 3 returns false and leaves the file
                    // as it is, while adding 2 goes ahead.
                    foreach (MonitoringFolderValue monitoringFolderValue in monitorinfFolderSettingValueList)
                    {
                        if (monitoringFolderValue.FolderID == data.FolderID)
                        {
                            logger.Debug("EnvironmentData AddMonitoringFolder(): same monitoring foler setting has set already:" + data.FolderID);
                            return false;
                        }
                    }

                    // New entries go to the end, so after adding 2 the saved order is 1, 3, 2.
                    monitorinfFolderSettingValueList.Add(data);
                    if (!AddMonitoringFolderSettingsToFile(monitorinfFolderSettingValueList, sMonitoringFolderFile))
                    {
                        logger.Debug("EnvironmentData AddMonitoringFolder(): failed AddMonitoringFolderSettingsToFile()");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("EnvironmentData AddMonitoringFolder(): ex.Message:" + ex.Message);
                return false;
            }

            logger.Debug("EnvironmentData AddMonitoringFolder(): unlock object");
            return true;
        }
        #endregion

        #region METHOD : GetMonitoringFolderList
        /// <summary>
        /// Returns null when the file is missing or cannot be parsed, and otherwise the entries in
        /// file order, which may be an empty list.
        /// </summary>
        public List<MonitoringFolderValue> GetMonitoringFolderList()
        {
            logger.Debug("EnvironmentData GetMonitoringFolderList(): starting GetMonitoringFolderList");

            if (!CommonMethods.CheckFileExist(sMonitoringFolderFile))
            {
                logger.Debug("EnvironmentData GetMonitoringFolderList(): file is not existing:" + sMonitoringFolderFile);
                return null;
            }

            List<MonitoringFolderValue> monitoringFolderValueList = GetMonitoringFolderSettingsFromFile(sMonitoringFolderFile);
            
            return monitoringFolderValueList;
        }
        #endregion

        #region METHOD : UpdateMonitoringFolder
        /// <summary>
        /// Replaces the saved entry whose FolderID matches data, keeping its position. Returns
        /// false when data.FolderPath is not an existing directory, the file is missing, no entry
        /// matches or the save fails.
        /// </summary>
        public bool UpdateMonitoringFolder(MonitoringFolderValue data)
        {
            logger.Debug("EnvironmentData UpdateMonitoringFolder(): starting UpdateMonitoringFolder");

            lock (lockObject)
            {
                logger.Debug("EnvironmentData UpdateMonitoringFolder(): lock object");

                // The directory check comes before the lock-protected file work, so an update
                // naming a folder that no longer exists changes nothing.
                if (!System.IO.Directory.Exists(data.FolderPath))
                {
                    logger.Debug("EnvironmentData UpdateMonitoringFolder(): folder is not existing:" + data.FolderPath);
                    return false;
                }

                if (!CommonMethods.CheckFileExist(sMonitoringFolderFile))
                {   
                    logger.Debug("EnvironmentData UpdateMonitoringFolder(): file is not existing:" + sMonitoringFolderFile);
                    return false;
                }

                try
                {
                    // If the read fails and gives null, the foreach below throws, and the catch
                    // turns that into false.
                    List<MonitoringFolderValue> monitorinfFolderSettingValueList = GetMonitoringFolderSettingsFromFile(sMonitoringFolderFile);

                    int iPosCount = 0;
                    foreach (MonitoringFolderValue monitoringFolderValue in monitorinfFolderSettingValueList)
                    {
                        if (monitoringFolderValue.FolderID == data.FolderID)
                        {
                            // Changing the list inside its own foreach only works because the
                            // method returns right after; letting the loop continue would make the
                            // enumerator throw InvalidOperationException.
                            monitorinfFolderSettingValueList.RemoveAt(iPosCount);
                            // Inserting at the same index keeps the order: updating 2 in 1, 2, 3
                            // still saves 1, 2, 3.
                            monitorinfFolderSettingValueList.Insert(iPosCount, data);

                            if (!AddMonitoringFolderSettingsToFile(monitorinfFolderSettingValueList, sMonitoringFolderFile))
                            {
                                logger.Debug("EnvironmentData UpdateMonitoringFolder(): failed AddMonitoringFolderSettingsToFile()");
                                return false;
                            }
                            logger.Debug("EnvironmentData UpdateMonitoringFolder(): updating monitoring folder settings:" + data.FolderID);
                            return true;
                        }

                        ++iPosCount;
                    }

                }
                catch (Exception ex)
                {
                    logger.Error("EnvironmentData UpdateMonitoringFolder(): ex.Message:" + ex.Message);
                    return false;
                }
            }

            logger.Debug("EnvironmentData UpdateMonitoringFolder(): unlock object");                
            // Reached only when no saved entry had data.FolderID.
            return false;
        }
        #endregion

        #region METHOD : DeleteMonitoringFolder
        /// <summary>
        /// Only data.FolderID is used. The first matching entry is removed and the rest of the list
        /// is saved again.
        /// </summary>
        public bool DeleteMonitoringFolder(MonitoringFolderValue data)
        {
            logger.Debug("EnvironmentData DeleteMonitoringFolder(): starting DeleteMonitoringFolder");

            lock (lockObject)
            {
                logger.Debug("EnvironmentData DeleteMonitoringFolder(): lock object");

                if (!CommonMethods.CheckFileExist(sMonitoringFolderFile))
                {
                    logger.Debug("EnvironmentData DeleteMonitoringFolder(): file is not existing:" + sMonitoringFolderFile);
                    return false;
                }

                try
                {
                    List<MonitoringFolderValue> monitorinfFolderSettingValueList = GetMonitoringFolderSettingsFromFile(sMonitoringFolderFile);

                    int iPosCount = 0;
                    foreach (MonitoringFolderValue monitoringFolderValue in monitorinfFolderSettingValueList)
                    {
                        if (monitoringFolderValue.FolderID == data.FolderID)
                        {
                            // The same rule applies as in the update: the list is changed during
                            // enumeration, so the method must return before the loop moves on.
                            monitorinfFolderSettingValueList.RemoveAt(iPosCount);

                            if (!AddMonitoringFolderSettingsToFile(monitorinfFolderSettingValueList, sMonitoringFolderFile))
                            {
                                logger.Debug("EnvironmentData DeleteMonitoringFolder(): failed AddMonitoringFolderSettingsToFile()");
                                return false;
                            }
                            
                            logger.Debug("EnvironmentData DeleteMonitoringFolder(): deleting monitoring folder setting from file:" + data.FolderID);
                            return true;
                        }

                        ++iPosCount;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("EnvironmentData DeleteMonitoringFolder(): ex.Message:" + ex.Message);
                    return false;
                }
            }

            logger.Debug("EnvironmentData DeleteMonitoringFolder(): unlock object");                
            return false;
        }
        #endregion

        #region METHOD : DeleteAllMonitoringFolder
        /// <summary>
        /// Overwrites the file with an empty root element. It does not create a missing file; in
        /// that case it returns false.
        /// </summary>
        public bool DeleteAllMonitoringFolder()
        {
            logger.Debug("EnvironmentData DeleteAllMonitoringFolder(): starting DeleteAllMonitoringFolder");

            lock (lockObject)
            {
                logger.Debug("EnvironmentData DeleteAllMonitoringFolder(): lock object");

                if (!CommonMethods.CheckFileExist(sMonitoringFolderFile))
                {
                    logger.Debug("EnvironmentData DeleteAllMonitoringFolder(): file is not existing:" + sMonitoringFolderFile);
                    return false;
                }

                List<MonitoringFolderValue> monitorinfFolderSettingValueList = new List<MonitoringFolderValue>();

                if (!AddMonitoringFolderSettingsToFile(monitorinfFolderSettingValueList, sMonitoringFolderFile))
                {
                    logger.Debug("EnvironmentData DeleteAllMonitoringFolder(): failed AddMonitoringFolderSettingsToFile()");
                    return false;
                }
            }
            logger.Debug("EnvironmentData DeleteAllMonitoringFolder(): unlock object");
            return true;
        }
        #endregion

        #region METHOD : GetMonitoringFolderValueFromFile
        /// <summary>
        /// Streams the XML with a small state machine. Start tags create or fill the current entry,
        /// filter and user objects, and end tags attach them to their parent. Any parse error, or
        /// any field tag met before a first data tag while data is still null, throws, and the
        /// method returns null. A null return therefore means either no file or an unusable one.
        /// </summary>
        private List<MonitoringFolderValue> GetMonitoringFolderSettingsFromFile(string sFilePath)
        {
            if (CommonMethods.CheckFileExist(sFilePath)==false)
            {
                logger.Debug("EnvironmentData GetMonitoringFolderValueFromFile(): not existing MonitoringFolderSettings.xml");
                return null;
            }

            string sTmp;

            List<MonitoringFolderValue> dataList = new List<MonitoringFolderValue>();
            XmlTextReader xmlreader = null;
            MonitoringFolderValue data = null;

            // These working objects carry state from one element to the next, since an entry's
            // fields, filters and users arrive as separate nodes.
            MonitoringFolderValue.UserNameParam userNameParam = new MonitoringFolderValue.UserNameParam();
            MonitoringFolderValue.FilterParam filterParam = new MonitoringFolderValue.FilterParam();
            List<string> sFilterList = new List<string>();
            List<MonitoringFolderValue.UserNameParam> usernameList = new List<MonitoringFolderValue.UserNameParam>();

            try
            {
                xmlreader = new XmlTextReader(sFilePath);
                // With no resolver, external entities or DTDs the document references are not
                // fetched.
                xmlreader.XmlResolver = null;
                while (xmlreader.Read())
                {
                    if (xmlreader.NodeType == XmlNodeType.Element)
                    {
                        switch (xmlreader.LocalName)
                        {
                            // A new data tag starts a new entry with fresh filter and user lists.
                            // filterParam is reset only when a filterparam tag starts.
                            case XML_TAG_DATA:
                                sFilterList = new List<string>();
                                usernameList = new List<MonitoringFolderValue.UserNameParam>();
                                data = new MonitoringFolderValue();
                                break;
                            case XML_TAG_FOLDERID:
                                // int.Parse throws on empty or non-numeric text, which fails the
                                // whole read with null, not just this entry.
                                data.FolderID = int.Parse(xmlreader.ReadString());
                                break;
                            case XML_TAG_FOLDERPATH:
                                data.FolderPath = xmlreader.ReadString();
                                break;
                            case XML_TAG_SHARENAME:
                                data.ShareName = xmlreader.ReadString();
                                break;
                            case XML_TAG_INTERVAL:
                                data.IntervalValue = int.Parse(xmlreader.ReadString());
                                break;
                            case XML_TAG_FILTERPARAM:
                                filterParam = new MonitoringFolderValue.FilterParam();
                                break;
                            case XML_TAG_FILTERLIST:
                                sFilterList = new List<string>();
                                break;
                            case XML_TAG_FILTERVALUE:
                                sFilterList.Add(xmlreader.ReadString());
                                break;
                            case XML_TAG_FILTERPERMIT:
                                // Only the two known strings set filterType; any other text leaves
                                // the value the new FilterParam started with.
                                sTmp = xmlreader.ReadString();
                                switch (sTmp)
                                {
                                    case sPermit:
                                        filterParam.filterType = MonitoringFolderValue.FilterType.Permit;
                                        break;
                                    case sIndividual:
                                        filterParam.filterType = MonitoringFolderValue.FilterType.IndividualSetting;
                                        break;
                                }
                                break;
                            case XML_TAG_USERNAMELIST:
                                // Each usernamelist element holds one user and domain pair, so a
                                // fresh pair is started for each one.
                                userNameParam = new MonitoringFolderValue.UserNameParam();
                                break;
                            case XML_TAG_USERNAME:
                                userNameParam.sUserName = xmlreader.ReadString();
                                break;
                            case XML_TAG_DOMAINNAME:
                                userNameParam.sDomainName = xmlreader.ReadString();
                                break;

                            case XML_TAG_HIDDENFOLDER:
                                // bool.Parse accepts the True and False text that bool.ToString
                                // writes, in any letter case; other text throws and the read
                                // returns null.
                                data.HidenFolder = bool.Parse(xmlreader.ReadString());
                                break;
                            
                            case XML_TAG_POPUP:
                                data.DisplayPopup = bool.Parse(xmlreader.ReadString());
                                break;

                        }//END: switch
                    }//END: if
                    else if (xmlreader.NodeType == XmlNodeType.EndElement)
                    {
                        switch (xmlreader.LocalName)
                        {
                            // Closing the data element attaches the collected users and adds the
                            // finished entry, so entries come out in file order.
                            case XML_TAG_DATA:
                                if (usernameList == null)
                                    usernameList = new List<MonitoringFolderValue.UserNameParam>();

                                data.UserName = usernameList;
                                dataList.Add(data);
                                break;
                            case XML_TAG_FILTERLIST:
                                // The collected filter values are attached when filterlist closes,
                                // so values read after this point would not reach filterParam.
                                filterParam.sFilterList = sFilterList;
                                break;
                            case XML_TAG_FILTERPARAM:
                                // The writer loops over sFilterList, so an entry read without a
                                // filterlist gets an empty list, not null.
                                if (filterParam.sFilterList == null)
                                    filterParam.sFilterList = new List<string>();

                                data.FilterInfo = filterParam;
                                break;
                            case XML_TAG_USERNAMELIST:
                                // Closing usernamelist commits the pair built from its username
                                // and domainname children.
                                usernameList.Add(userNameParam);
                                break;

                        }//END: switch

                    }//END: if

                }//END: while
            }//END: try
            catch (Exception ex)
            {
                logger.Error("EnvironmentData GetMonitoringFolderValueFromFile(): ex.Message:" + ex.Message);
                return null;
            }
            finally
            {
                // Runs after both success and failure, so the file handle is released before any
                // later rewrite.
                xmlreader.Close();
            }

            return dataList;
        }
        #endregion

        #region METHOD : AddMonitoringFolderSettingsToFile
        /// <summary>
        /// Writes the whole list as the file's new content in the element order the reader expects.
        /// The file must already exist, so callers create it first. Every entry needs FilterInfo,
        /// FilterInfo.sFilterList and UserName set, because each is dereferenced. A null one
        /// throws, which is caught, and the method returns false.
        /// </summary>
        private bool AddMonitoringFolderSettingsToFile(List<MonitoringFolderValue> dataList, string sFilePath)
        {
            if (CommonMethods.CheckFileExist(sFilePath) == false)
            {
                logger.Debug("EnvironmentData AddMonitoringFolderSettingsToFile(): not existing MonitoringFolderSettings.xml");
                return false;
            }

            XmlTextWriter xmlTextWriter = null;

            try
            {
                // Opening XmlTextWriter on a path creates or truncates the file, so the list fully
                // replaces what was saved before.
                xmlTextWriter = new XmlTextWriter(sFilePath, System.Text.Encoding.UTF8);
                xmlTextWriter.Formatting = System.Xml.Formatting.Indented;

                xmlTextWriter.WriteStartDocument();
                
                xmlTextWriter.WriteStartElement(XML_TAG_MONITORINGFOLDERSETTINGS);   //<monitoringfoldersettings>

                foreach (MonitoringFolderValue data in dataList)
                {
                    xmlTextWriter.WriteStartElement(XML_TAG_DATA);   //<data>

                    xmlTextWriter.WriteElementString(XML_TAG_FOLDERID, data.FolderID.ToString());
                    xmlTextWriter.WriteElementString(XML_TAG_FOLDERPATH, data.FolderPath);
                    xmlTextWriter.WriteElementString(XML_TAG_SHARENAME, data.ShareName);
                    xmlTextWriter.WriteElementString(XML_TAG_INTERVAL, data.IntervalValue.ToString());

                    xmlTextWriter.WriteStartElement(XML_TAG_FILTERPARAM);
                    // Writes the enum member name. Only Permit and IndividualSetting are mapped
                    // back by the reader.
                    xmlTextWriter.WriteElementString(XML_TAG_FILTERPERMIT, data.FilterInfo.filterType.ToString());
                    xmlTextWriter.WriteStartElement(XML_TAG_FILTERLIST);
                    foreach (string filterValue in data.FilterInfo.sFilterList)
                    {
                        xmlTextWriter.WriteElementString(XML_TAG_FILTERVALUE, filterValue);
                    }
                    xmlTextWriter.WriteEndElement();      //</filterlist>
                    xmlTextWriter.WriteEndElement();      //</filterparam>

                    // One usernamelist element is written per user, mirroring the reader's one
                    // pair per usernamelist.
                    foreach (MonitoringFolderValue.UserNameParam userName in data.UserName)
                    {
                        xmlTextWriter.WriteStartElement(XML_TAG_USERNAMELIST);   //<usernamelist>
                        xmlTextWriter.WriteElementString(XML_TAG_USERNAME, userName.sUserName);
                        xmlTextWriter.WriteElementString(XML_TAG_DOMAINNAME, userName.sDomainName);
                        xmlTextWriter.WriteEndElement();                    //</usernamelist>
                    }

                    xmlTextWriter.WriteElementString(XML_TAG_HIDDENFOLDER, data.HidenFolder.ToString());
                    xmlTextWriter.WriteElementString(XML_TAG_POPUP, data.DisplayPopup.ToString());

                    xmlTextWriter.WriteEndElement();         // </data>
                }

                xmlTextWriter.WriteEndElement();            // </monitoringfoldersettings>

            }//END: try
            catch (Exception ex)
            {
                logger.Error("EnvironmentData AddMonitoringFolderSettingsToFile(): ex.Message:" + ex.Message);
                return false;
            }
            finally
            {
                // The writer can be null here if its constructor threw, for example when the file
                // could not be opened.
                if( xmlTextWriter != null )
                    xmlTextWriter.Close();
            }
            return true;
        }
        #endregion

    }//END: Class
}
