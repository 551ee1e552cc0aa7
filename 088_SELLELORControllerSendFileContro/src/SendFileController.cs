/*
 * Handles one scan file dropped into a monitoring folder and routes it together with any companion
 * .meta_start and .meta_end files. SendScanFile reads their XML metadata and scan result, deletes
 * canceled jobs, and copies the pages under names stripped of the 25-character prefix. It then
 * applies the folder's extension filter and hands each matching distribution setting to
 * SendFileToSpecificFolder, which copies to every destination and can reconnect with stored
 * credentials. Filtered or failed jobs go to the recycle bin or error folder with a CSV
 * information file and a history record. m_renameFileList tracks renamed copies, and static locks
 * serialize sends and error-folder moves.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using System.Runtime.InteropServices;
using System.Threading;
using System.ServiceProcess;
using log4net;
using log4net.Appender;
using SELLELOR.Data.CreateInformationFile;
using SELLELOR.Data.CreateInformationFile.ValueObject;
using SELLELOR.Data.EnvironmentData;
using SELLELOR.Data.EnvironmentData.ValueObject;
using SELLELOR.Data;
using SELLELOR.Data.DistributionHistoryData;
using SELLELOR.Data.DistributionHistoryData.ValueObject;
using SELLELOR.Data.FolderOperator;

namespace SELLELOR.Controller.SendFileController
{
    /// <summary>
    /// Holds per-instance state that grows across calls: the renamed-copy list and the list of
    /// per-destination results. The two lock objects are static, so separate instances still
    /// serialize against each other.
    /// </summary>
    public class SendFileController
    {
        /// <summary>
        /// One static logger shared by every instance. Each method logs its own failures here and
        /// then turns them into a return value, so callers see no exceptions from the helpers.
        /// </summary>
        internal static ILog logger = LogManager.GetLogger("SELLELOR.log");
        /// <summary>
        /// Paths of copies that SendScanFile made in the monitoring folder under stripped names. An
        /// entry is removed once that copy has been copied to a destination, the recycle bin or the
        /// error folder. When moving to the error folder fails, the affected copies are deleted
        /// from disk so they are not picked up again.
        /// </summary>
        private List<string> m_renameFileList = new List<string>();

        /// <summary>
        /// Declarations for the Windows networking API. SendFileToSpecificFolder uses the add and
        /// cancel calls to open an authenticated connection to a destination share when a plain
        /// copy fails, and IsMapFolder uses WNetGetConnection to resolve a drive letter to its
        /// remote name.
        /// </summary>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        static extern int WNetAddConnection2(ref NETRESOURCE lpNetResource, string lpPassword, string lpUsername, int dwFlags);
        [DllImport("mpr.dll")]
        static extern int WNetCancelConnection2(string lpName, int dwFlags, int fForce);
        [DllImport("mpr.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern int WNetGetConnection([MarshalAs(UnmanagedType.LPTStr)] string localName, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder remoteName, ref int length);

        /// <summary>
        /// Managed mirror of the native resource structure passed by reference to
        /// WNetAddConnection2. The field order must stay as declared, because sequential layout
        /// maps the fields to the native structure by position.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct NETRESOURCE
        {
            public int dwScope;
            public int dwType;
            public int dwDisplayType;
            public int dwUsage;
            /// <summary>
            /// The strings are marshaled as wide strings to match the Unicode entry point selected
            /// by CharSet.Unicode on WNetAddConnection2.
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpLocalName;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpRemoteName;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpComment;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpProvider;
        }

        /// <summary>
        /// One record per destination that received a complete set of files: the monitoring folder
        /// the files came from, the destination folder, and the file names as written there, which
        /// may carry a timestamp suffix.
        /// </summary>
        public struct SendResultData
        {
            public string sSourceFilePath;
            public string sDestFilePath;
            public List<string> sendFileList;
        }

        /// <summary>
        /// Taken only inside SendToErrorFolder. SendScanFile calls that method while it already
        /// holds lockObjectSend, so the lock order is always send first and then error.
        /// </summary>
        private static readonly object lockObjectError = new object();
        /// <summary>
        /// Held for the whole body of SendScanFile, so only one scan file is processed at a time
        /// across all instances.
        /// </summary>
        private static readonly object lockObjectSend = new object();
        /// <summary>
        /// SendScanFile uses Filtering as its starting value, meaning that no distribution setting
        /// has matched yet. The aliases CuttingSuccess and Stop share their numbers with
        /// PartialSuccess and ServiceStopped, so comparing against an alias is the same as
        /// comparing against its target.
        /// </summary>
        public enum SendResult
        {
            Success = 0x00,
            PartialSuccess = 0x01,
            Filtering = 0x02,
            NotSettingFilePath = 0x03,
            NotExistingScanData = 0x04,
            Error = 0x05,
            ServiceStopped = 0x06,
            MovetoRecyclebin = 0x07,
            CuttingSuccess = PartialSuccess,
            Stop = ServiceStopped,
        }

        private List<SendResultData> m_sendResultDataList;
        /// <summary>
        /// File extensions that mark a file as a meta file. The meta files are routed with the job
        /// but never copied to a distribution destination.
        /// </summary>
        private const string sExtStart = ".meta_start";
        private const string sExtEnd = ".meta_end";
        /// <summary>
        /// Exact format that GetMetaDataFromFile expects for date_value text. Any other shape makes
        /// ParseExact throw, and the whole meta file is then treated as unreadable.
        /// </summary>
        private const string sDateTimeFormat = "yyyy/MM/dd HH:mm";
        /// <summary>
        /// Length of the scanner prefix that the existing checks test at index 11 and index 24. It
        /// is cut from the front of meta and scan names to form the delivered file names.
        /// </summary>
        private const int nAddedFileNameLen = 25;
        /// <summary>
        /// Windows service that SendToErrorFolder and SendFileToSpecificFolder stop when a file
        /// cannot be placed in the error folder.
        /// </summary>
        private const string sServiceName = "SELLELORService";
        /// <summary>
        /// Culture passed to DateTime.ParseExact for the metadata dates.
        /// </summary>
        private const string sJapaneseFormat = "ja-JP";

        private const string XML_TAG_META_START = "meta_start";
        // ２．内容：デバイス設定
        // ２－１：デバイス名
        private const string XML_TAG_META_DEVICEINFO = "device_info";
        private const string XML_TAG_META_MODELNAME = "model_name";
        private const string XML_TAG_META_IPADDRESS = "ip_address";
        private const string XML_TAG_META_HOSTNAME = "host_name";
        private const string XML_TAG_META_MACADDRESS = "mac_address";

        // ２－２：ログインユーザー
        private const string XML_TAG_META_USERINFO = "user_info";
        private const string XML_TAG_META_USERID = "user_id";
        private const string XML_TAG_META_USERNAME = "user_name";

        // ２－３：送信者
        private const string XML_TAG_META_SENDINGUSERID = "sending_user_id";

        // ２－４：ワークフロー（ユーザーが入力必須）
        private const string XML_TAG_META_WORKFLOWID = "workflow_id";

        // ２－５：コメント（ユーザーが入力任意）
        private const string XML_TAG_META_COMMENT = "page_commnet";
        private const string XML_TAG_META_ITEMNAME = "index_item_name";
        private const string XML_TAG_META_STRINGVALUE = "string_value";

        // ２－６：日付（ユーザーが入力任意）
        private const string XML_TAG_META_DATE = "page_date";
        private const string XML_TAG_META_DATEVALUE = "date_value";

        // ２－７：キーワード（ユーザーが入力任意）
        private const string XML_TAG_META_KEYWORD = "page_keyword";
        private const string XML_TAG_META_CHECKITEM = "checked_item";

        // ２－８：数値（ユーザーが入力任意）
        private const string XML_TAG_META_NUMBERVALUE = "numerical_value";

        /// <summary>
        /// End-of-job file tags. GetScanResultFromMetaEnd returns only the text of scan_result, and
        /// SendScanFile compares that text with the cancel value.
        /// </summary>
        private const string XML_TAG_META_END = "meta_end";
        private const string XML_TAG_META_JOBINFO = "job_info";
        private const string XML_TAG_META_JOBID = "job_id";
        private const string XML_TAG_META_SCANRESULT = "scan_result";
        private const string XML_RESULT_COMPLETE = "SCAN_COMPLETE";
        private const string XML_RESULT_CANCEL = "SCAN_CANCEL";

        /// <summary>
        /// Starts each instance with an empty result list. SendFileToSpecificFolder appends to it
        /// for every destination it completes.
        /// </summary>
        public SendFileController()
        {
            m_sendResultDataList = new List<SendResultData>();
        }

        /// <summary>
        /// SendResultDataList
        /// </summary>
        public List<SendResultData> SendResultDataList
        {
            // Returns the live list rather than a copy, so callers see entries appended by later
            // sends. Assigning a new list redirects all later appends to it.
            get { return m_sendResultDataList; }
            set { m_sendResultDataList = value; }
        }

        /// <summary>
        /// public function send scan file.
        /// </summary>
        /// <param name="sScanFilePath">file path of scan file</param>
        /// <returns>성공 ID와 함께 판별한 SendResult을 돌려주는다.</returns>
        public SendResult SendScanFile(string sScanFilePath)
        {
            // Stays Filtering unless a matching distribution setting changes it. The status
            // handling after the settings loop treats a Filtering value that is still there as "no
            // setting matched".
            SendResult result = SendResult.Filtering;
            lock (lockObjectSend)
            {
                logger.Debug("SendFileController SendScanFile(): starting SendScanFile (lock object send)");

                // A null or empty path returns before any file is touched or any history is
                // written.
                if (sScanFilePath == null || sScanFilePath.Length == 0)
                {
                    logger.Debug("SendFileController SendScanFile(): failed Scan file path is not set.");
                    return SendResult.NotSettingFilePath;
                }
                
                string sFileName, sMonitoringFolderPath, sMetaResult, sFileNameWithoutExt, sMetaEndPath, sMetaName, sAddMetaEndPath;
                StringBuilder sb = new StringBuilder();
                FileInfo fInfo;
                string sExt;
                sMonitoringFolderPath = string.Empty;
                sMetaResult = string.Empty;
                sMetaEndPath = string.Empty;
                sMetaName = string.Empty;
                // Files handed on as one job to the destinations, the recycle bin or the error
                // folder. These are the matched meta files plus the renamed copies, or only the
                // scan file itself when there is no metadata.
                List<string> targetFileList = new List<string>();
                // Everything listed here is deleted from the monitoring folder by the cleanup
                // loops, and files that are already gone are skipped.
                List<string> tempFileList = new List<string>(); //出力先へコピーした後で消す時に使用する。

                MetaDataValue metaData = null;
                bool isTarget = false;

                try
                {
                    // Returns before the lock-holding work begins; nothing is moved and no history
                    // is written.
                    if(!CheckFileExist(sScanFilePath))
                    {
                        logger.Debug("SendFileController SendScanFile(): failed Scan file is not existing.");
                        return SendResult.NotExistingScanData;
                    }
                    
                    #region get meta file
                    sFileName = Path.GetFileName(sScanFilePath);
                    sMonitoringFolderPath = Path.GetDirectoryName(sScanFilePath);
                    sFileNameWithoutExt = Path.GetFileNameWithoutExtension(sFileName);
                    fInfo = new FileInfo(sScanFilePath);
                    sExt = fInfo.Extension;

                    // Pauses 500 ms before the folder is listed. Files that arrive within that
                    // time are included in the listing below.
                    Thread.Sleep(500);
                    
                    DirectoryInfo di = new DirectoryInfo(sMonitoringFolderPath);
                    // Every file in the monitoring folder goes into remainingFileList, which the
                    // cancel path and the job collection below scan again by name prefix.
                    FileInfo[] fInfos = di.GetFiles();
                    List<FileInfo> remainingFileList = new List<FileInfo>();
                    List<FileInfo> scanDataFileList = new List<FileInfo>();
                    foreach (FileInfo info in fInfos)
                    {
                        remainingFileList.Add(info);
                        // FileInfo.Extension keeps the leading dot, and the comparison is an
                        // exact, case-sensitive string equality.
                        if (info.Extension == sExtStart)
                        {
                            char[] name = info.Name.ToCharArray();
                            // Scanner-produced names carry a 25-character prefix that starts with
                            // "@SELLELOR@" and has '#' at index 11 and index 24. Only files with that
                            // shape are treated as meta files, and the prefix is cut off later
                            // with nAddedFileNameLen. The name is assumed to be at least 25
                            // characters long, otherwise the indexing throws and the outer catch
                            // routes the job to the error folder.
                            if (info.Name.StartsWith("@SELLELOR@") && name[11] == '#' && name[24] == '#')
                            {
                                string sInfoNameWithoutExt = Path.GetFileNameWithoutExtension(info.Name);
                                // A meta file belongs to the incoming scan file when the scan
                                // file's name without extension starts with the meta name.
                                // Example: "@SELLELOR@...#...#abc.meta_start" has the base name
                                // "@SELLELOR@...#...#abc", and that matches the scan file
                                // "@SELLELOR@...#...#abc001.pdf".
                                if (sFileNameWithoutExt.StartsWith(sInfoNameWithoutExt))
                                {
                                    // If several meta_start files match, the last one in listing
                                    // order wins. A null return from an unreadable file sends the
                                    // run down the no-metadata branch below.
                                    metaData = GetMetaDataFromFile(info.FullName);
                                    sMetaName = sInfoNameWithoutExt;
                                }
                            }
                        }
                        else if (info.Extension == sExtEnd)
                        {
                            // Same prefix-shape and base-name test as for meta_start. Only the
                            // file name of the meta_end file is kept, and it is later used as a
                            // prefix for the cancel deletion.
                            char[] name = info.Name.ToCharArray();
                            if (info.Name.StartsWith("@SELLELOR@") && name[11] == '#' && name[24] == '#')
                            {
                                string sInfoNameWithoutExt = Path.GetFileNameWithoutExtension(info.Name);
                                if (sFileNameWithoutExt.StartsWith(sInfoNameWithoutExt))
                                {
                                    // A null result, from a missing meta_end tag or a parse
                                    // failure, is not the cancel value, so the job proceeds.
                                    sMetaResult = GetScanResultFromMetaEnd(info.FullName);
                                    sMetaEndPath = info.Name;
                                }
                            }
                        }
                    }

                    // With metadata the job is a group of files sharing the meta base name.
                    // Without it, the incoming file alone is routed.
                    if (metaData != null)
                    {
                        if (sMetaResult != null)
                        {
                            // For a canceled scan, every file in the folder whose name starts with
                            // the meta_end base name is deleted, including both meta files and all
                            // scanned pages. Error is returned without any history record or
                            // error-folder move.
                            if (sMetaResult == XML_RESULT_CANCEL)
                            {
                                foreach (FileInfo info in remainingFileList)
                                {
                                    if (info.Name.StartsWith(Path.GetFileNameWithoutExtension(sMetaEndPath)))
                                    {
                                        File.Delete(info.FullName);
                                    }
                                }
                                return SendResult.Error;
                            }
                        }
                        // Collects the job: every file whose name without extension starts with
                        // sMetaName and has the prefix shape. Meta files go straight into both
                        // lists, and data files, including the incoming scan file, are gathered
                        // for renaming.
                        foreach (FileInfo info in remainingFileList)
                        {
                            string fileName = Path.GetFileNameWithoutExtension(info.Name);
                            if (fileName.StartsWith(sMetaName))
                            {
                                char[] name = info.Name.ToCharArray();
                                if (info.Name.StartsWith("@SELLELOR@") && name[11] == '#' && name[24] == '#')
                                {
                                    if (info.Name.EndsWith(sExtStart) || info.Name.EndsWith(sExtEnd))
                                    {
                                        sAddMetaEndPath = sMonitoringFolderPath + "\\" + info.Name;
                                        targetFileList.Add(sAddMetaEndPath);
                                        tempFileList.Add(sAddMetaEndPath);
                                    }
                                    else
                                    {
                                        scanDataFileList.Add(info);
                                    }
                                }
                            }
                        }

                        if (scanDataFileList.Count != 0)
                        {
                            if (scanDataFileList.Count > 1)
                            {
                                // Ascending creation time (see DateCompare), so the numbers 001,
                                // 002 and so on follow the order in which the pages were created.
                                scanDataFileList.Sort(DateCompare);
                            }
                            // sRename is the meta base name without the prefix. Only its length is
                            // used, to cut each page name down to the same stem.
                            sb = new StringBuilder(sMetaName);
                            sb.Remove(0, nAddedFileNameLen);
                            string sRename = sb.ToString();
                            int nCnt = 0;
                            foreach (FileInfo info in scanDataFileList)
                            {
                                string sCopyFilePath = string.Empty;
                                string sExtension = Path.GetExtension(info.Name);
                                // Worked example: sMetaName is the 25-character prefix followed by
                                // "scan", so sRename is "scan" (length 4). The page name
                                // "<prefix>scan0001.pdf" becomes "scan0001.pdf" (12 characters),
                                // and removing 8 characters from index 4 leaves "scan". The
                                // extension is added back afterwards.
                                sb = new StringBuilder(info.Name);
                                sb.Remove(0, nAddedFileNameLen);
                                int nMetaLen = sRename.Length;
                                int nTargetLen = sb.Length;
                                nCnt++;
                                // This assumes that the stripped page name is at least as long as
                                // sRename. A shorter name makes Remove throw, and the outer catch
                                // then routes the job to the error folder.
                                sb.Remove(nMetaLen, nTargetLen - nMetaLen);
                                if (scanDataFileList.Count != 1)
                                {
                                    // Several pages become "scan001.pdf", "scan002.pdf" and so on
                                    // in the monitoring folder itself.
                                    sCopyFilePath = sMonitoringFolderPath + "\\" + sb.ToString() + nCnt.ToString("000") + sExtension;
                                    // Overwrites any earlier copy with the same name. Both the
                                    // copy and its original go into tempFileList for deletion, and
                                    // the copy also goes into m_renameFileList so that failure
                                    // paths can remove it.
                                    File.Copy(info.FullName, sCopyFilePath, true);
                                    targetFileList.Add(sCopyFilePath);
                                    tempFileList.Add(sCopyFilePath);
                                    tempFileList.Add(info.FullName);
                                    m_renameFileList.Add(sCopyFilePath);
                                    // The first copy stands in for the whole job: its path is used
                                    // for the filter check and the send, and its stem is used for
                                    // the FileName condition.
                                    if (nCnt == 1)
                                    {
                                        sFileName = sb.ToString();
                                        sScanFilePath = sCopyFilePath;
                                    }
                                }
                                else
                                {
                                    // A single page keeps just the stem and its extension, for
                                    // example "scan.pdf", with no number.
                                    sFileName = sb.ToString();
                                    sCopyFilePath = sMonitoringFolderPath + "\\" + sFileName + sExtension;
                                    File.Copy(info.FullName, sCopyFilePath, true);
                                    targetFileList.Add(sCopyFilePath);
                                    tempFileList.Add(sCopyFilePath);
                                    tempFileList.Add(info.FullName);
                                    m_renameFileList.Add(sCopyFilePath);
                                    sScanFilePath = sCopyFilePath;
                                }
                            }

                        }
                        // The filter is checked on the renamed copy, or on the incoming file when
                        // no data pages matched. A filtered job is offered to the recycle bin
                        // first and, if that fails, to the error folder. Fail history is written
                        // only when the error folder took the files.
                        if (!CheckFilterByMonitoringFolder(sScanFilePath))              //監視フォルダの除外するファイル
                        {
                            if (!SendToRecycleBin(targetFileList, metaData, null))    // recycle binに送る。
                            {
                                if (!SendToErrorFolder(targetFileList, metaData))   //recycle binに送信する　fail　error folderに送る。
                                {
                                    // SendToErrorFolder has already tried to stop the service. The
                                    // method returns at once, leaving tempFileList in place.
                                    return SendResult.ServiceStopped;
                                }
                                else
                                {
                                    SetDistributionHistoryForFail(DistributionHistoryDataValue.SendingResult.Fail, "Filtering", sMonitoringFolderPath);

                                }
                                result = SendResult.Filtering;
                            }
                            else
                            {
                                result = SendResult.MovetoRecyclebin;
                            }
                            // After a recycle-bin or error-folder hand-off, this removes the meta
                            // files, the original pages and the copies that are still in the
                            // monitoring folder.
                            foreach (string info in tempFileList)
                            {
                                if (CheckFileExist(info))
                                {
                                    File.Delete(info);
                                }
                            }
                            return result;
                        }
                        else if (targetFileList.Count < 3) //MetaDataファイルしか無い場合
                        {
                            // The count includes the matched meta files. With both meta files
                            // present, a count under three means no page copy was added. The
                            // method returns without deleting anything, so the files stay in the
                            // folder.
                            logger.Debug("SendFileController SendScanFile(): only meta data file.");
                            return SendResult.NotExistingScanData;
                        }

                    }
                    else
                    {
                        // Without metadata, a file that passes the filter becomes the only target.
                        // It is sent under its own name and deleted by the final cleanup.
                        if(CheckFilterByMonitoringFolder(sScanFilePath))              //監視フォルダの除外するファイル
                        {
                            targetFileList.Add(sScanFilePath);
                            tempFileList.Add(sScanFilePath);
                        }
                        else
                        {
                            // A file that fails the filter is handled on its own: recycle bin
                            // first, then the error folder if that fails.
                            List<string> errorSaveFile = new List<string>();
                            errorSaveFile.Add(sScanFilePath);
                            if (!SendToRecycleBin(errorSaveFile, null, null))    // recycle binに送る。
                            {
                                if (!SendToErrorFolder(errorSaveFile, metaData))   //recycle binに送信する　fail　error folderに送る。
                                {
                                    return SendResult.ServiceStopped;
                                }
                                else
                                {
                                    SetDistributionHistoryForFail(DistributionHistoryDataValue.SendingResult.Fail, "Filtering", sMonitoringFolderPath);
                                    foreach (string info in tempFileList)
                                    {
                                        if (CheckFileExist(info))
                                        {
                                            File.Delete(info);
                                        }
                                    }
                                    // MovetoRecyclebin is returned here even though the file went
                                    // to the error folder. SendToErrorFolder has already deleted
                                    // the original.
                                    return SendResult.MovetoRecyclebin;
                                }                                
                            }
                            else
                            {
                                // SendToRecycleBin only copies, so the original is deleted here to
                                // take it out of the monitoring folder.
                                foreach (string info in errorSaveFile)
                                {
                                    if (CheckFileExist(info))
                                    {
                                        File.Delete(info);
                                    }
                                }
                                return SendResult.MovetoRecyclebin;
                            }
                        }
                    }
                    #endregion

                    // The settings are loaded fresh on every call, so changes take effect with the
                    // next scan file.
                    DistributionSettings distributionSettingObj = new DistributionSettings();
                    List<DistributionSettingsValue> distributionSettingsList = distributionSettingObj.GetDistributionSettingsList();

                    // This returns before the cleanup loop, so the files listed in tempFileList
                    // remain in the monitoring folder.
                    if (distributionSettingsList == null || distributionSettingsList.Count == 0)
                    {
                        logger.Debug("SendFileController SendScanFile(): failed : There are no distribution settings.");
                        return SendResult.Error;
                    }
                    
                    if (sFileName.Length > nAddedFileNameLen)
                    {
                        char[] name = sFileName.ToCharArray();
                        if (sFileName.StartsWith("@SELLELOR@") && name[11] == '#' && name[24] == '#')
                        {
                            sb = new StringBuilder(sFileName);
                            sb.Remove(0, nAddedFileNameLen);
                        }
                    }

                    // Each distribution setting is checked on its own. All of a setting's input
                    // conditions must match, because the first miss exits the condition loop. A
                    // setting with no conditions is skipped.
                    foreach (DistributionSettingsValue distributionSetting in distributionSettingsList)
                    {
                        List<DistributionSettingsValue.InputCondition> inputConditionList = distributionSetting.InputConditionList;
                        
                        if(inputConditionList == null || inputConditionList.Count == 0)
                        {
                            continue;
                        }
                        
                        foreach (DistributionSettingsValue.InputCondition inputCondition in inputConditionList)
                        {
                            // Reset for each condition, so a match can never carry over from one
                            // condition to the next.
                            isTarget = false;
                            switch (inputCondition.conditionType)
                            {
                                case DistributionSettingsValue.ConditionType.FileName:
                                    // Case-insensitive substring test. sFileName is the stripped
                                    // stem without extension when pages were renamed, and the full
                                    // incoming file name otherwise. Example: the value "inv"
                                    // matches "Invoice001".
                                    if (sFileName.ToUpper().IndexOf(inputCondition.sValue.ToUpper()) >= 0)
                                    {
                                        isTarget = true;
                                    }
                                    break;

                                case DistributionSettingsValue.ConditionType.Extension:
                                    // The configured extension is stored without a dot: "pdf"
                                    // becomes ".pdf" and is compared case-insensitively with the
                                    // extension of the original incoming file.
                                    string sInputConditionExt = "." + inputCondition.sValue;
                                    if (sExt.ToUpper() == sInputConditionExt.ToUpper())
                                    {
                                        isTarget = true;
                                    }
                                    break;
                                case DistributionSettingsValue.ConditionType.MonitoringFolderID:
                                    // The ID comes from an exact path match and is -1 when no
                                    // folder matches. A non-numeric condition value makes
                                    // int.Parse throw, which routes the job through the outer
                                    // catch to the error folder.
                                    if(GetMonitoringFolderID(sMonitoringFolderPath) == int.Parse(inputCondition.sValue))
                                    {
                                        isTarget = true;
                                    }
                                    break;
                                case DistributionSettingsValue.ConditionType.UserDefined:
                                    // Matches when any user-entered value equals the condition
                                    // exactly, case included. Date entries carry no sData and
                                    // never match. Without metadata this condition never matches.
                                    if(metaData != null)
                                    {
                                        foreach(MetaDataValue.UserData userData in metaData.InputValue.userInputData)
                                        {
                                            if(userData.sData == inputCondition.sValue)
                                            {
                                                isTarget = true;
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                case DistributionSettingsValue.ConditionType.UserName:
                                    if(metaData != null)
                                    {
                                        // Exact, case-sensitive comparison with the user_name
                                        // value from the meta file.
                                        if(metaData.InputValue.sUserName == inputCondition.sValue)
                                        {
                                            isTarget = true;
                                        }
                                    }
                                    break;
                                case DistributionSettingsValue.ConditionType.SourceMFP:
                                    if(metaData != null)
                                    {
                                        // Case-insensitive comparison with the host_name value,
                                        // which GetMetaDataFromFile stores as the device name.
                                        if(metaData.InputValue.sDeviceName.ToUpper() == inputCondition.sValue.ToUpper())
                                        {
                                            isTarget = true;
                                        }
                                    }
                                    break;
                                case DistributionSettingsValue.ConditionType.Date:
                                    if(metaData != null)
                                    {
                                        // Date entries are the user data items with a null sData.
                                        // Each of them must fall within start and end, both
                                        // inclusive, because one entry outside the range clears
                                        // isTarget and stops the scan. With no date entries,
                                        // isTarget stays false and the setting does not match.
                                        if (!inputCondition.bOnlyTime)
                                        {
                                            foreach (MetaDataValue.UserData userData in metaData.InputValue.userInputData)
                                            {
                                                if (userData.sData == null)
                                                {
                                                    if (userData.dateTime >= inputCondition.startDateTime &&
                                                        userData.dateTime <= inputCondition.endDateTime)
                                                    {
                                                        isTarget = true;
                                                    }
                                                    else
                                                    {
                                                        isTarget = false;
                                                        break;
                                                    }
                                                }
                                            }
                                        }else
                                        {
                                            // Only the hour and minute are compared. Example with
                                            // a range of 09:00 to 17:30: an entry at 17:30 has the
                                            // end hour and minute 30 ≤ 30, so it matches. An entry
                                            // at 17:45 fails and ends the scan, and so does one at
                                            // 18:05.
                                            foreach (MetaDataValue.UserData userData in metaData.InputValue.userInputData)
                                            {
                                                if (userData.sData == null)
                                                {
                                                    if ( (userData.dateTime.Hour > inputCondition.startDateTime.Hour) ||
                                                         ( (userData.dateTime.Hour == inputCondition.startDateTime.Hour) && (userData.dateTime.Minute >= inputCondition.startDateTime.Minute) ) 
                                                        )
                                                    {
                                                        if (userData.dateTime.Hour < inputCondition.endDateTime.Hour)
                                                        {
                                                            isTarget = true;
                                                        }
                                                        else if (userData.dateTime.Hour == inputCondition.endDateTime.Hour)
                                                        {
                                                            if (userData.dateTime.Minute <= inputCondition.endDateTime.Minute)
                                                            {
                                                                isTarget = true;
                                                            }
                                                            else
                                                            {
                                                                isTarget = false;
                                                                break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            isTarget = false;
                                                            break;
                                                        }
                                                    }

                                                }
                                            }

                                        }


                                    }
                                    break;                                
                                default:
                                    break;
                            }

                            // Ends the condition loop at the first miss, so isTarget afterwards is
                            // true only when every condition of the setting matched.
                            if (!isTarget)
                            {
                                break;
                            }
                        }
                        
                        // Results from several settings are merged. Example: the first send
                        // returns Success (prev Filtering), so the result stays Success. A second
                        // send returns Error (prev Success) and the result becomes PartialSuccess.
                        // A third send returns Success (prev PartialSuccess) and the result stays
                        // PartialSuccess. Other values, such as MovetoRecyclebin, replace the
                        // result unchanged.
                        if(isTarget)
                        {
                            SendResult prevResult = result;
                            result = SendFileToSpecificFolder(distributionSetting, sScanFilePath, metaData, targetFileList);
                            if (result == SendResult.Success)
                            {
                                if (prevResult != SendResult.Filtering && prevResult != SendResult.Success)
                                {
                                    result = SendResult.PartialSuccess;
                                }
                            }                            
                            else if (result == SendResult.Error)
                            {
                                if (prevResult != SendResult.Error && prevResult != SendResult.Filtering)
                                {
                                    result = SendResult.PartialSuccess;
                                }
                            }
                            
                        }
                    }   //foreach (DistributionSettingsValue distributionSetting in distributionSettingsList)

                    // Still Filtering means no setting matched, so the whole job moves to the
                    // error folder and is recorded as a failure.
                    if (result == SendResult.Filtering)
                    {
                        logger.Debug("SendFileController SendScanFile(): the scan files are filtered.");
                        if (!SendToErrorFolder(targetFileList, metaData)) 
                        {
                            return SendResult.ServiceStopped;
                        }
                        SetDistributionHistoryForFail(DistributionHistoryDataValue.SendingResult.Fail, "Filtering", sMonitoringFolderPath);
                    }
                    else if (result == SendResult.PartialSuccess)
                    {
                        logger.Debug("SendFileController SendScanFile(): result is partial success. result = " + result.ToString());
                        // Every target file still in the monitoring folder moves to the error
                        // folder. SendToErrorFolder deletes each original after copying it.
                        if (!SendToErrorFolder(targetFileList, metaData)) 
                        {
                            return SendResult.ServiceStopped;
                        }
                    }
                    else if (result == SendResult.Error)
                    {
                        logger.Debug("SendFileController SendScanFile(): result is not success. result = " + result.ToString());
                        if (!SendToErrorFolder(targetFileList, metaData)) 
                        {
                            return SendResult.ServiceStopped;
                        }
                    }
                    else if(result == SendResult.MovetoRecyclebin)
                    {
                        // The files have already been copied to the recycle bin. The cleanup below
                        // deletes them from the monitoring folder.
                        logger.Debug("SendFileController SendScanFile(): result is move to recyclebin");
                    }
                    else if (result != SendResult.Success)
                    {
                        // Covers the remaining values, such as NotExistingScanData or
                        // ServiceStopped returned by a send. The job goes to the error folder with
                        // a failure record.
                        logger.Debug("SendFileController SendScanFile(): result is not success. result = " + result.ToString());
                        if (!SendToErrorFolder(targetFileList, metaData)) 
                        {
                            return SendResult.ServiceStopped;
                        }
                        SetDistributionHistoryForFail(DistributionHistoryDataValue.SendingResult.Fail, "Filetering", sMonitoringFolderPath);
                    }



                }
                catch (Exception ex)
                {
                    // Any exception from the steps above lands here. Collected targets move to the
                    // error folder, a failure with the exception message is recorded, temporary
                    // files are removed, and Error is returned.
                    logger.Error("SendFileController SendScanFile(): ex.Message:" + ex.Message);
                    if (targetFileList.Count != 0)
                    {
                        if (!SendToErrorFolder(targetFileList, metaData))
                        {
                            return SendResult.ServiceStopped;
                        }
                    }
                    SetDistributionHistoryForFail(DistributionHistoryDataValue.SendingResult.Fail, ex.Message, sMonitoringFolderPath);
                    foreach (string info in tempFileList)
                    {
                        if (CheckFileExist(info))
                        {
                            File.Delete(info);
                        }
                    }
                    return SendResult.Error;
                }
                // Normal-path cleanup. Files already moved by SendToErrorFolder are gone, and
                // CheckFileExist skips them.
                foreach (string info in tempFileList)
                {
                    if (CheckFileExist(info))
                    {
                        File.Delete(info);
                    }
                }
            }
            // Logged after the lock is released. The early returns inside the lock skip this
            // message.
            logger.Debug("SendFileController SendScanFile(): end SendScanFile (lock object send)");
            return result;

        }

        /// <summary>
        /// Check a target folder is map or not.
        /// </summary>
        /// <param name="sPath">target folder</param>
        /// <returns>return true if the target folder is map. return false if the target folder is not map.</returns>
        public bool IsMapFolder(string sPath)
        {

            // A mapped folder is a drive-letter path whose drive resolves to a remote name. Any
            // exception, including a path shorter than two characters, gives false.
            logger.Debug("SendFileController IsMapFolder(): starting IsMapFolder");
            try
            {
                string sUNC;

                sUNC = sPath.Substring(0, 2);
                // The literal is two backslashes, so a UNC path such as "\\server\share" is never
                // treated as mapped. For "Z:\docs" the drive "Z:" is looked up.
                if (sUNC != "\\\\")
                {

                    // The StringBuilder is given the same 1024 capacity that len claims. The lookup
                    // result is judged only by whether remoteName came back non-empty, and the
                    // return code is ignored.
                    StringBuilder remoteName = new StringBuilder(1024);
                    int len = 1024;

                    WNetGetConnection(sUNC, remoteName, ref len);
                    // A non-empty remote name means the drive letter is bound to a network
                    // resource.
                    if (remoteName.Length != 0)
                    {
                        return true;
                    }

                }
                return false;
            }
            catch (Exception ex)
            {
                logger.Error("SendFileController IsMapFolder(): ex.Message:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Orders files by ascending creation time for List.Sort. Equal times return 0, and because
        /// List.Sort is not stable those files may come out in any order.
        /// </summary>
        private int DateCompare(FileInfo f1, FileInfo f2)
        {
            if (f1.CreationTime > f2.CreationTime)
            {
                return 1;
            }
            else if (f1.CreationTime < f2.CreationTime)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// function get meta data from metafile
        /// </summary>
        /// <param name="sFilePath">file path of meta file</param>
        /// <returns>返す MetaDataValue meta data of meta file</returns>
        private MetaDataValue GetMetaDataFromFile(string sFilePath)
        {
            // A missing file returns null, the same result as an unreadable one, so SendScanFile
            // cannot tell the two apart.
            if (!CheckFileExist(sFilePath))
            {
                logger.Error("SendFileController GetMetaDataFromFile(): failed There is not meta data file");
                return null;
            }

            MetaDataValue metaData = null;
            XmlTextReader reader = null;
            try
            {
                MetaDataValue.InputData inputData = new MetaDataValue.InputData();
                List<MetaDataValue.UserData> userInputData = new List<MetaDataValue.UserData>();
                MetaDataValue.UserData userInputItem = new MetaDataValue.UserData();


                metaData = new MetaDataValue();
                // Setting XmlResolver to null stops the reader from resolving external resources
                // referenced by the document.
                reader = new XmlTextReader(sFilePath);
                reader.XmlResolver = null;

                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // Elements are matched by local name at any depth. ReadString returns the
                        // element's text content, and the reader then continues from after that
                        // content.
                        switch (reader.LocalName)
                        {
                            case XML_TAG_META_IPADDRESS:
                                metaData.IPAddress = reader.ReadString();
                                break;
                            case XML_TAG_META_HOSTNAME:
                                // The host name fills both the device name used by the SourceMFP
                                // condition and the SourceMFP value written to the history.
                                inputData.sDeviceName = reader.ReadString();
                                metaData.SourceMFP = inputData.sDeviceName;
                                break;
                            case XML_TAG_META_MACADDRESS:
                                string sMacAddress = reader.ReadString();
                                break;
                            case XML_TAG_META_MODELNAME:
                                string sModelName = reader.ReadString();
                                break;
                            case XML_TAG_META_USERNAME:
                                inputData.sUserName = reader.ReadString();
                                break;
                            case XML_TAG_META_SENDINGUSERID:
                                inputData.sSendingUserName = reader.ReadString();
                                break;
                            case XML_TAG_META_WORKFLOWID:
                                string sWorkflowValue = reader.ReadElementContentAsString();
                                break;

                            // String and number values both land in sData. Date entries leave
                            // sData unset, and the Date conditions in SendScanFile rely on that to
                            // pick them out.
                            case XML_TAG_META_STRINGVALUE:
                                userInputItem = new MetaDataValue.UserData();
                                userInputItem.sData = reader.ReadString();
                                userInputData.Add(userInputItem);
                                break;
                            case XML_TAG_META_DATEVALUE:
                                userInputItem = new MetaDataValue.UserData();
                                string sDateTimeString = reader.ReadString();
                                CultureInfo format = new CultureInfo(sJapaneseFormat);
                                // A value that does not match the expected format throws. The
                                // catch below then discards all metadata and returns null.
                                userInputItem.dateTime = DateTime.ParseExact(sDateTimeString, sDateTimeFormat, format);
                                userInputData.Add(userInputItem);
                                break;
                            case XML_TAG_META_NUMBERVALUE:
                                userInputItem = new MetaDataValue.UserData();
                                userInputItem.sData = reader.ReadString();
                                userInputData.Add(userInputItem);
                                break;

                            default:
                                break;
                        }
                    }
                    else if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        switch(reader.LocalName)
                        {
                            // InputValue is assigned only when the closing meta_start tag is read.
                            // A document without that closing tag leaves InputValue unset.
                            case XML_TAG_META_START:
                                inputData.userInputData = userInputData;
                                metaData.InputValue = inputData;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any XML or parse failure returns null, so the job is handled as a file without
                // metadata.
                logger.Error("SendFileController GetMetaDataFromFile(): ex.Message:" + ex.Message); 
                return null;
            }
            finally
            {
                reader.Close();
            }
            return metaData;
        }

        /// <summary>
        /// function Check file is existing or not
        /// </summary>
        /// <param name="sFilePath">file path of scan file</param>
        /// <returns>성공이면 true 실패면 false 돌려주는다.</returns>
        private static bool CheckFileExist(string sFilePath)
        {
            bool bCheck = false;
            try
            {
                // File.Exists already returns false for null, empty or invalid paths instead of
                // throwing. The catch only logs anything else.
                bCheck = File.Exists(sFilePath);
            }
            catch (Exception ex)
            {
                logger.Error("SendFileController CheckFileExist(): ex.Message:" + ex.Message);
                return false;
            }

            return bCheck;
        }

        /// <summary>
        /// フォルダにファイルを送る。
        /// </summary>
        /// <param name="distributionSettings">distribution setting</param>
        /// <param name="sSourceFilePath">file path of scan file</param>
        /// <param name="metaData">meta data of scan file</param>
        /// <param name="scanFileList">files to be send</param>
        /// <returns>send result</returns>
        private SendResult SendFileToSpecificFolder(DistributionSettingsValue distributionSettings, string sSourceFilePath, MetaDataValue metaData, List<string> scanFileList)
        {
            // Copies one job to every output destination of a setting. A destination counts as
            // done only when all its files copied; it then gets an information file, a success
            // record and a SendResultData entry.
            string sSourceFileName = Path.GetFileName(sSourceFilePath);
            string sFileName = string.Empty;
            string sSourceFolderPath = Path.GetDirectoryName(sSourceFilePath);

            string sFilePath = string.Empty;

            string sFileFullName = string.Empty;
            string sDeleteFileName = string.Empty;
            List<string> sendFileList = new List<string>();

            // Once a meta file is seen, this flag stays set for every later destination, which
            // reduces FileNumber by two.
            bool bMetaDataExit = false;
            bool bDoneTryAndError = false;
            bool bDeletefile = false;
            bool bErrorExist = false;

            // Starts as Filtering and becomes Success when the first destination completes. The
            // final bErrorExist block maps it to the returned status.
            SendResult result = new SendResult();
            result = SendResult.Filtering;
            string sPassword;
            string sUserName;

            DistributionHistoryDataValue distributionHistoryValue = new DistributionHistoryDataValue();

            CreateInformationFile createInformationFileObj = new CreateInformationFile();

            try
            {

                if (!CheckFileExist(sSourceFilePath))
                {
                    logger.Debug("SendFileController SendFileToSpecificFolder(): failed Scan file is not existing.");
                    return SendResult.NotExistingScanData;
                }
                // A delete setting sends the whole job to the recycle bin and copies nothing. A
                // recycle-bin failure returns Filtering, which SendScanFile treats as a
                // non-success for this setting.
                if (distributionSettings.DeleteFile)
                {
                    if (!SendToRecycleBin(scanFileList, metaData, distributionSettings))
                    {
                        return SendResult.Filtering;
                    }
                    else
                    {
                        return SendResult.MovetoRecyclebin;
                    }
                }

                foreach (DistributionSettingsValue.OutputCondition outputConditionValue in distributionSettings.OutputConditionList)
                {
                    string sTargetCopyFilePath = string.Empty;
                    sFileFullName = outputConditionValue.sDestination;
                    string sLastName = null;
                    string sFirstName = null;
                    List<string> sFileNameList = new List<string>();

                    // Reset for each destination: it records whether this destination switched
                    // from its drive-letter path to its UNC path.
                    bDoneTryAndError = false;

                    foreach (string strFileName in scanFileList)
                    {
                        // Meta files are skipped here, so only scan data reaches the destinations.
                        if (strFileName.EndsWith(sExtStart) || strFileName.EndsWith(sExtEnd))
                        {
                            bMetaDataExit = true;
                            continue;
                        }
                        sSourceFileName = Path.GetFileName(strFileName);
                        sTargetCopyFilePath = outputConditionValue.sDestination + "\\" + sSourceFileName;
                        // Without overwrite, an existing target gets the 14-digit "yyyyMMddHHmmss"
                        // time appended to its stem, for example "scan001" + stamp + ".pdf". If
                        // that name also exists, the code waits one second for a new stamp and
                        // builds the name from the source file's stem.
                        if (!distributionSettings.OverWrite)
                        {
                            if (CheckFileExist(sTargetCopyFilePath))
                            {
                                string sTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                                string sNewName = Path.GetFileNameWithoutExtension(sTargetCopyFilePath) + sTime + Path.GetExtension(sTargetCopyFilePath);
                                sSourceFileName = sNewName;
                                sTargetCopyFilePath = outputConditionValue.sDestination + "\\" + sSourceFileName;
                                if (CheckFileExist(sTargetCopyFilePath))
                                {
                                    System.Threading.Thread.Sleep(1000);

                                    sTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                                    sNewName = Path.GetFileNameWithoutExtension(strFileName) + sTime + Path.GetExtension(sTargetCopyFilePath);
                                    sSourceFileName = sNewName;
                                    sTargetCopyFilePath = outputConditionValue.sDestination + "\\" + sSourceFileName;
                                }

                            }
                        }
                        try
                        {
                            // The first attempt copies with the process's own access. Any failure
                            // falls through to the network-connection retry below.
                            File.Copy(strFileName, sTargetCopyFilePath, true);
                            sendFileList.Add(Path.GetFileName(sTargetCopyFilePath));
                            if (m_renameFileList.Contains(strFileName))
                            {
                                m_renameFileList.Remove(strFileName);
                            }

                            // Tracks the smallest and largest copied name by string.CompareTo,
                            // which is culture-sensitive. The smallest name also names the CSV
                            // information file.
                            if (sLastName == null && sFirstName == null)
                            {
                                sLastName = sFirstName = sSourceFileName;
                            }
                            else
                            {
                                if (sFirstName.CompareTo(sSourceFileName) > 0)
                                {
                                    sFirstName = sSourceFileName;
                                }
                                if (sLastName.CompareTo(sSourceFileName) < 0)
                                {
                                    sLastName = sSourceFileName;
                                }
                            }

                        }
                        catch (Exception)
                        {
                            // Retry path. A mapped, non-UNC destination is rewritten to its UNC
                            // path. Any existing connection to the destination root is cancelled,
                            // and a new one is opened with the stored user name and password. The
                            // return codes of both calls are ignored, and the copy below decides
                            // success.
                            try
                            {
                                string sUNC;

                                sUNC = sTargetCopyFilePath.Substring(0, 2);
                                if (sUNC != "\\\\" && outputConditionValue.bIsMapFolder)
                                {
                                    sFileFullName = outputConditionValue.sUNCPath;
                                    sTargetCopyFilePath = outputConditionValue.sUNCPath + "\\" + Path.GetFileName(sTargetCopyFilePath);
                                    bDoneTryAndError = true;
                                }


                                NETRESOURCE MyNetResource = new NETRESOURCE();
                                MyNetResource.dwScope = 0x00000000;
                                MyNetResource.dwType = 0x00000001;
                                MyNetResource.dwDisplayType = 0x00000000;
                                MyNetResource.dwUsage = 0x00000000;
                                MyNetResource.lpLocalName = "";
                                MyNetResource.lpRemoteName = sFileFullName;
                                MyNetResource.lpProvider = "";
                                sPassword = outputConditionValue.sPassword;
                                sUserName = outputConditionValue.sUserName;
                                WNetCancelConnection2(sFileFullName, 1, 0);
                                WNetAddConnection2(ref MyNetResource, sPassword, sUserName, 0);

                                // Repeats the timestamp renaming against the path actually used
                                // now, which is the UNC root after a switch and the configured
                                // destination otherwise.
                                if (!distributionSettings.OverWrite)
                                {
                                    if (CheckFileExist(sTargetCopyFilePath))
                                    {
                                        string sTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                                        string sNewName = Path.GetFileNameWithoutExtension(sTargetCopyFilePath) + sTime + Path.GetExtension(sTargetCopyFilePath);
                                        sSourceFileName = sNewName;
                                        if (bDoneTryAndError)
                                        {
                                            sTargetCopyFilePath = outputConditionValue.sUNCPath + "\\" + sSourceFileName;
                                        }
                                        else
                                        {
                                            sTargetCopyFilePath = outputConditionValue.sDestination + "\\" + sSourceFileName;
                                        }


                                        if (CheckFileExist(sTargetCopyFilePath))
                                        {
                                            System.Threading.Thread.Sleep(1000);

                                            sTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                                            sNewName = Path.GetFileNameWithoutExtension(strFileName) + sTime + Path.GetExtension(sTargetCopyFilePath);
                                            sSourceFileName = sNewName;
                                            if (bDoneTryAndError)
                                            {
                                                sTargetCopyFilePath = outputConditionValue.sUNCPath + "\\" + sSourceFileName;
                                            }
                                            else
                                            {
                                                sTargetCopyFilePath = outputConditionValue.sDestination + "\\" + sSourceFileName;
                                            }
                                        }

                                    }


                                }

                                File.Copy(strFileName, sTargetCopyFilePath, true);
                                sendFileList.Add(Path.GetFileName(sTargetCopyFilePath));
                                if (m_renameFileList.Contains(strFileName))
                                {
                                    m_renameFileList.Remove(strFileName);
                                }

                                if (sLastName == null && sFirstName == null)
                                {
                                    sLastName = sFirstName = sSourceFileName;
                                }
                                else
                                {
                                    if (sFirstName.CompareTo(sSourceFileName) > 0)
                                    {
                                        sFirstName = sSourceFileName;
                                    }
                                    if (sLastName.CompareTo(sSourceFileName) < 0)
                                    {
                                        sLastName = sSourceFileName;
                                    }
                                }
                            }

                            catch (Exception ex2)
                            {
                                // A file that still fails is recorded as a failure and skipped.
                                // The destination is then marked incomplete through bDeletefile,
                                // and the remaining files are still tried.
                                logger.Error("SendFileController SendFileToSpecificFolder(): ex2.Message:" + ex2.Message);
                                bErrorExist = true;
                                SetDistributionHistoryForFail(DistributionHistoryDataValue.SendingResult.Fail, ex2.Message, sSourceFolderPath);
                                // result is still Filtering until some destination completes, so
                                // this downgrade only applies when an earlier destination already
                                // succeeded.
                                if (result == SendResult.Success)
                                {
                                    result = SendResult.PartialSuccess;
                                }
                                bDeletefile = true;

                                continue;
                            }

                        }

                    }
                    // Only a destination whose files all copied gets an information file and a
                    // success record. Otherwise the connection is cancelled and the flag is reset
                    // for the next destination.
                    if (!bDeletefile)
                    {
                        if (metaData == null)
                        {
                            metaData = new MetaDataValue();
                        }

                        bool bCheckRecycleBin = false;
                        try
                        {
                            createInformationFileObj = new CreateInformationFile();

                            string sFileNameWithoutExtFirst = Path.GetFileNameWithoutExtension(sFirstName);
                            // FirstFileName is stored as the configured destination path plus the
                            // first name, even when the UNC path was used. LastFileName is the
                            // bare name.
                            metaData.FirstFileName = outputConditionValue.sDestination + "\\" + sFirstName;
                            metaData.LastFileName = sLastName;

                            if (bMetaDataExit)
                            {
                                // The subtraction counts both meta files as present. Example: 2
                                // meta files plus 3 pages gives 5 − 2 = 3.
                                metaData.FileNumber = scanFileList.Count - 2;
                            }
                            else
                            {
                                metaData.FileNumber = scanFileList.Count;
                            }


                            // CreateFile returns the path of a temporary CSV named after the first
                            // file's stem. Each branch below copies that file to its final place
                            // and deletes the temporary file.
                            sFilePath = createInformationFileObj.CreateFile(metaData, sFileNameWithoutExtFirst, CreateInformationFile.FileType.CSV);
                            // With AttachInfoFile the CSV is placed next to the delivered files,
                            // under the UNC root if the retry path switched to it.
                            if (distributionSettings.AttachInfoFile)
                            {
                                if (!bDoneTryAndError)
                                {
                                    sDeleteFileName = outputConditionValue.sDestination + "\\" + sFileNameWithoutExtFirst + ".csv";
                                }
                                else
                                {
                                    sDeleteFileName = sFileFullName + "\\" + sFileNameWithoutExtFirst + ".csv";
                                }

                                File.Copy(sFilePath, sDeleteFileName, true);
                                File.Delete(sFilePath);

                            }
                            else
                            {
                                //save to recyclebin folder
                                RecycleBinSettings recyclebinObj = new RecycleBinSettings();
                                RecycleBinValue recyclebinValue = recyclebinObj.GetRecycleBinSettings();
                                if (recyclebinValue.KeepDeletedFile)
                                {
                                    sDeleteFileName = recyclebinValue.FolderPath + "\\" + sFileNameWithoutExtFirst + ".csv";
                                    DirectoryInfo di = new DirectoryInfo(recyclebinValue.FolderPath);
                                    // CapacitySize is multiplied by 1024 twice and compared with
                                    // the folder size in bytes, so it is read as megabytes.
                                    // Example: 100 gives 104,857,600 bytes. A missing or full
                                    // recycle bin sends the CSV to the error folder instead.
                                    if (!Directory.Exists(recyclebinValue.FolderPath) || (recyclebinValue.Capacity && (recyclebinValue.CapacitySize * 1024 * 1024 < GetDirectorySize(di))))
                                    {
                                        bCheckRecycleBin = true;
                                    }
                                    else
                                    {
                                        File.Copy(sFilePath, sDeleteFileName, true);
                                        File.Delete(sFilePath);
                                    }
                                }
                            }

                        }
                        catch (Exception ex3)
                        {
                            logger.Debug("SendFileController SendFileToSpecificFolder() Can't send information file");
                            logger.Error("SendFileController SendFileToSpecificFolder(): ex.Message:" + ex3.Message);
                            bCheckRecycleBin = true;
                        }
                        // Fallback for the information file. If even the error folder fails, the
                        // service is stopped, the temporary CSV and all renamed copies still
                        // present are deleted, and ServiceStopped is returned.
                        if (bCheckRecycleBin)
                        {
                            //error folderに送る
                            ErrorFolderSettings errorfolderObj = new ErrorFolderSettings();
                            string sErrorPath = errorfolderObj.GetErrorFolderSettings().ErrorFolderPath;
                            try
                            {

                                string sFileNameWithoutExt = Path.GetFileNameWithoutExtension(sFirstName);
                                sDeleteFileName = sErrorPath + "\\" + sFileNameWithoutExt + ".csv";
                                File.Copy(sFilePath, sDeleteFileName, true);
                                File.Delete(sFilePath);

                            }
                            catch (Exception ex4)
                            {
                                logger.Debug("SendFileController SendFileToSpecificFolder() Can't send information file to error folder");
                                logger.Error("SendFileController SendFileToSpecificFolder(): ex.Message:" + ex4.Message);

                                ServiceController scObj = new ServiceController(sServiceName);
                                scObj.Stop();
                                logger.Debug("SendFileController SendToErrorFolder(): SELLELOR service has been stopped.");

                                if (File.Exists(sFilePath))
                                {
                                    File.Delete(sFilePath);
                                }

                                foreach (string info in m_renameFileList)
                                {
                                    if (File.Exists(info))
                                    {
                                        File.Delete(info);
                                    }
                                }
                                return SendResult.ServiceStopped;
                            }
                        }



                        // Releases the connection opened by the retry path and records one success
                        // for this destination, including the information file name.
                        WNetCancelConnection2(sFileFullName, 1, 0);
                        SetDistributionHistory(DistributionHistoryDataValue.SendingResult.Success, null, sSourceFolderPath, Path.GetFileName(sFirstName), metaData.InputValue.sUserName, metaData.SourceMFP, distributionSettings.DistributionID, outputConditionValue.sDestination, distributionSettings.AttachInfoFile, Path.GetFileName(sDeleteFileName));


                        // The first completed destination turns Filtering into Success. A
                        // completion that follows a PartialSuccess keeps PartialSuccess.
                        if (result == SendResult.Filtering)
                        {
                            result = SendResult.Success;
                        }
                        else if (result != SendResult.Success)
                        {
                            result = SendResult.PartialSuccess;
                        }

                        SendResultData sendResultDataObj;

                        sendResultDataObj.sSourceFilePath = sSourceFolderPath;
                        // For a mapped destination the reported folder is the configured
                        // drive-letter path. Otherwise it is the directory of the last path
                        // written, which may be the UNC root.
                        if (!outputConditionValue.bIsMapFolder)
                        {
                            sendResultDataObj.sDestFilePath = Path.GetDirectoryName(sTargetCopyFilePath);
                        }
                        else
                        {
                            string sDestTempPath;
                            sDestTempPath = outputConditionValue.sDestination + "\\" + sSourceFileName;
                            sendResultDataObj.sDestFilePath = Path.GetDirectoryName(sDestTempPath);
                        }

                        sendResultDataObj.sendFileList = sendFileList;

                        // Appended to the list exposed by SendResultDataList. The entry shares the
                        // sendFileList instance built for this call.
                        m_sendResultDataList.Add(sendResultDataObj);
                    }
                    else
                    {
                        WNetCancelConnection2(sFileFullName, 1, 0);
                        bDeletefile = false;
                    }



                }
            }

            catch (Exception ex)
            {
                // An exception outside the per-file retry, such as from the recycle bin or the
                // history, abandons the remaining destinations after a failure record.
                logger.Error("SendFileController SendFileToSpecificFolder(): ex1.Message:" + ex.Message);
                bErrorExist = true;
                SetDistributionHistoryForFail(DistributionHistoryDataValue.SendingResult.Fail, ex.Message, sSourceFolderPath);
                if (result == SendResult.Success)
                {
                    result = SendResult.PartialSuccess;
                }
            }
            // Final mapping when any failure occurred: Success and PartialSuccess become
            // PartialSuccess, and every other value, including a still-untouched Filtering,
            // becomes Error.
            if (bErrorExist)
            {
                if (result == SendResult.Success)
                {
                    result = SendResult.PartialSuccess;
                }
                else if (result == SendResult.PartialSuccess)
                {
                    result = SendResult.PartialSuccess;
                }
                else
                {
                    result = SendResult.Error;
                }
            }
            return result;
        }


        private int GetMonitoringFolderID(string sFilePath)
        {
            try
            {
                // Reloads the monitoring folder list on every call and returns the ID of the first
                // exact, case-sensitive path match. It returns -1 when nothing matches or when
                // loading fails.
                MonitoringFolderSettings monitoringFolderObj = new MonitoringFolderSettings();
                List<MonitoringFolderValue> monitoringFolderList = monitoringFolderObj.GetMonitoringFolderList();
                foreach (MonitoringFolderValue monitoringFolderListValue in monitoringFolderList)
                {
                    if (monitoringFolderListValue.FolderPath == sFilePath)
                    {
                        return monitoringFolderListValue.FolderID;
                    }

                }
            }
            catch (Exception ex)
            {
                logger.Error("SendFileController GetMonitoringFolderID(): ex.Message:" + ex.Message);
                return -1;
            }
            return -1;
        }
	
        private void SetDistributionHistory(DistributionHistoryDataValue.SendingResult result, string sReason, string sMonitoringFolderPath, string sSendFileName, string sUserName, string sSourceMFP, int nDistID, string sDestination, bool bAttchInfo, string sInfoFileName)
        {
            try
            {
                DistributionHistoryData distributionHistoryObj = new DistributionHistoryData();
                DistributionHistoryDataValue distributionHistoryValue = new DistributionHistoryDataValue();

                // Only Success, Delete and RecycleBin write a record; any other value writes
                // nothing. Delete and RecycleBin records carry only the folder, time, file, device
                // and setting ID. Failures are written by SetDistributionHistoryForFail.
                switch (result)
                {
                    case DistributionHistoryDataValue.SendingResult.Success:
                        {
                            distributionHistoryValue.Result = DistributionHistoryDataValue.SendingResult.Success;
                        distributionHistoryValue.Reason = string.Empty;
                        distributionHistoryValue.MonitoringFolderID = GetMonitoringFolderID(sMonitoringFolderPath);
                        distributionHistoryValue.DistributionDate = DateTime.Now;
                        distributionHistoryValue.FileName = sSendFileName;
                            distributionHistoryValue.UserName = sUserName;
                        distributionHistoryValue.SourceMFP = sSourceMFP;
                        distributionHistoryValue.DistributionConditionID = nDistID;
                        distributionHistoryValue.Destination = sDestination;
                        distributionHistoryValue.InformationFile = bAttchInfo;
                        distributionHistoryValue.InformationFileName = sInfoFileName;
                        // An exception from the history store is only logged, so a missing record
                        // never changes the send result.
                        distributionHistoryObj.AddDistributionHistory(distributionHistoryValue);
                        break;
                    }
                    case DistributionHistoryDataValue.SendingResult.Delete:
                        {
                            distributionHistoryValue.Result = DistributionHistoryDataValue.SendingResult.Delete;
                        distributionHistoryValue.MonitoringFolderID = GetMonitoringFolderID(sMonitoringFolderPath);
                        distributionHistoryValue.DistributionDate = DateTime.Now;
                        distributionHistoryValue.FileName = sSendFileName;
                            distributionHistoryValue.SourceMFP = sSourceMFP;
                        distributionHistoryValue.DistributionConditionID = nDistID;
                        distributionHistoryObj.AddDistributionHistory(distributionHistoryValue);
                            break;
                        }

                    case DistributionHistoryDataValue.SendingResult.RecycleBin:
                        {
                            distributionHistoryValue.Result = DistributionHistoryDataValue.SendingResult.RecycleBin;
                        distributionHistoryValue.MonitoringFolderID = GetMonitoringFolderID(sMonitoringFolderPath);
                        distributionHistoryValue.DistributionDate = DateTime.Now;
                        distributionHistoryValue.FileName = sSendFileName;
                            distributionHistoryValue.SourceMFP = sSourceMFP;
                        distributionHistoryValue.DistributionConditionID = nDistID;
                        distributionHistoryObj.AddDistributionHistory(distributionHistoryValue);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                logger.Error("SendFileController SetDistributionHistory(): ex.Message:" + ex.Message); 
            }
        }

        private void SetDistributionHistoryForFail(DistributionHistoryDataValue.SendingResult result, string sReason, string sMonitoringFolderPath)
        {
            try
            {
                DistributionHistoryData distributionHistoryObj = new DistributionHistoryData();
                DistributionHistoryDataValue distributionHistoryValue = new DistributionHistoryDataValue();
               

                // Always writes a Fail record with the given reason, the folder's ID (-1 when the
                // folder is unknown) and the current time.
                distributionHistoryValue.Result = DistributionHistoryDataValue.SendingResult.Fail;
                distributionHistoryValue.Reason = sReason;
                distributionHistoryValue.MonitoringFolderID = GetMonitoringFolderID(sMonitoringFolderPath);
                distributionHistoryValue.DistributionDate = DateTime.Now;
                distributionHistoryObj.AddDistributionHistory(distributionHistoryValue);
            }
            catch (Exception ex)
            {
                logger.Error("SendFileController SetDistributionHistoryForFail(): ex.Message:" + ex.Message);
                
            } 
        }

        /// <summary>
        /// send file to error folder
        /// </summary>
        /// <param name="filePathList">files to be send</param>
        /// <param name="metaForInfoFile">meta data for information file</param>
        /// <returns>return false if the service has been stopped.</returns>
        private bool SendToErrorFolder(List<string> filePathList, MetaDataValue metaForInfoFile)
        {
            // Moves each existing non-meta file into the error folder and then writes one CSV
            // information file there. Any exception stops the service and makes the method return
            // false, which SendScanFile reports as ServiceStopped.
            lock (lockObjectError)
            {
                string sTempFilePath = string.Empty;
                try
                {
                    
                    string sFileName, sFilePath, sFileWithoutExtensionName;
                    sFileName = string.Empty;
                    sFilePath = string.Empty;
                    string sFirstName = null;
                    string sLastName = null;
                    bool bMetaDataExit = false;

                    ErrorFolderSettings errorFolderSettingsObj = new ErrorFolderSettings();
                    errorFolderSettingsObj.GetErrorFolderSettings();

                    foreach (string file in filePathList)
                    {

                        // Missing files are skipped, so a list that has already been partly moved
                        // can be passed again.
                        if (!CheckFileExist(file))
                        {
                            logger.Error("SendFileController SendToErrorFolder(): fail: file is not existing.");
                            continue;
                        }
                        else if (file.EndsWith(sExtStart) || file.EndsWith(sExtEnd))
                        {
                            // Meta files are neither moved nor deleted here. They remain for
                            // SendScanFile's tempFileList cleanup.
                            bMetaDataExit = true;
                            continue;
                        }
                        else
                        {
                            sFileName = System.IO.Path.GetFileName(file);
                            // The destination name is the full file name including its extension,
                            // because GetFileName is used.
                            sFileWithoutExtensionName = System.IO.Path.GetFileName(file);
                            string sErrorFolderPath = errorFolderSettingsObj.GetErrorFolderSettings().ErrorFolderPath;
                            sFilePath = sErrorFolderPath + "\\" + sFileWithoutExtensionName;

                            if (sFirstName == null && sLastName == null)
                            {
                                sLastName = sFirstName = sFileName;
                            }
                            else
                            {
                                if (sFirstName.CompareTo(sFileName) > 0)
                                {
                                    sFirstName = sFileName;
                                }
                                if (sLastName.CompareTo(sFileName) < 0)
                                {
                                    sLastName = sFileName;
                                }
                            }

                            // Remembered so that the catch can remove this file if it is a renamed
                            // copy and the move fails part-way.
                            sTempFilePath = file;
                            // Copy with overwrite, then delete, so an existing file of the same
                            // name in the error folder is replaced.
                            File.Copy(file, sFilePath, true);
                            File.Delete(file);
                            if (m_renameFileList.Contains(file))
                            {
                                m_renameFileList.Remove(file);
                            }
                        }                        
                    }
                    
                    if (metaForInfoFile == null)
                    {
                        metaForInfoFile = new MetaDataValue();
                    }

                    
                    //error folderに送信済みからcreatefile
                    string sFileNameWithoutExtFirst = Path.GetFileNameWithoutExtension(sFirstName);
                    metaForInfoFile.FirstFileName = sFirstName;
                    metaForInfoFile.LastFileName = sLastName;
                    if (bMetaDataExit)
                    {
                        // Both meta files are counted as present when any one was seen. Example: 2
                        // meta files plus 4 pages gives 6 − 2 = 4.
                        metaForInfoFile.FileNumber = filePathList.Count - 2;
                    }
                    else
                    {
                        metaForInfoFile.FileNumber = filePathList.Count;
                    }
                    CreateInformationFile createInformationFileObj = new CreateInformationFile();
                    // The CSV is named after the smallest moved name and is created elsewhere
                    // first, then copied into the error folder and deleted from its temporary
                    // place.
                    string sFilteringInfoFilePath = createInformationFileObj.CreateFile(metaForInfoFile, sFileNameWithoutExtFirst, CreateInformationFile.FileType.CSV);
                    string sFilteringInfoFilePathInError = errorFolderSettingsObj.GetErrorFolderSettings().ErrorFolderPath + "\\" + sFileNameWithoutExtFirst + ".csv";
                    File.Copy(sFilteringInfoFilePath, sFilteringInfoFilePathInError, true);
                    File.Delete(sFilteringInfoFilePath);

                }
                catch (Exception ex)
                {
                    logger.Error("SendFileController SendToErrorFolder(): ex.Message:" + ex.Message);
                    
                    // Failing to reach the error folder stops the whole service instead of leaving
                    // files in the monitoring folder to be picked up again.
                    ServiceController scObj = new ServiceController(sServiceName);
                    scObj.Stop();
                    logger.Debug("SendFileController SendToErrorFolder(): SELLELOR service has been stopped.");
                    if (m_renameFileList.Contains(sTempFilePath))
                    {
                        File.Delete(sTempFilePath);
                        m_renameFileList.Remove(sTempFilePath);

                        logger.Debug("SendFileController SendToErrorFolder(): delete target file. File is ." + sTempFilePath);
                    }
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// check the file path by monitoring folder.
        /// </summary>
        /// <param name="sFilePath">file path of scan file</param>
        /// <returns>return true if the file passes the filter of its monitoring folder.</returns>
        private bool CheckFilterByMonitoringFolder(string sFilePath)
        {
            try
            {
                string sDirPath, sFileExt;
                MonitoringFolderValue currentMonitoring;
                // Looks up the monitoring folder whose configured path equals the file's directory
                // exactly. If none matches, currentMonitoring stays null, the property access
                // throws, and the catch returns false, so the file counts as filtered.
                sDirPath = Path.GetDirectoryName(sFilePath);
                sFileExt = Path.GetExtension(sFilePath);

                currentMonitoring = null;
                MonitoringFolderSettings monitoringFolderObj = new MonitoringFolderSettings();
                List<MonitoringFolderValue> monitoringFolderList = monitoringFolderObj.GetMonitoringFolderList();
                foreach (MonitoringFolderValue monitoringFolderListValue in monitoringFolderList)
                {
                    if (monitoringFolderListValue.FolderPath == sDirPath)
                    {
                        currentMonitoring = monitoringFolderListValue;
                        break;
                    }
                }

                // IndividualSetting passes only listed extensions, compared case-insensitively.
                // Example: the list {"pdf", "TIF"} passes "scan.tif", because ".TIF" equals
                // ".TIF". Permit passes everything, and any other filter type fails.
                if (currentMonitoring.FilterInfo.filterType == MonitoringFolderValue.FilterType.IndividualSetting)
                {
                    foreach (string sFilter in currentMonitoring.FilterInfo.sFilterList)
                    {
                        string sFilterExt;
                        sFilterExt = "." + sFilter;
                        if (sFileExt.ToUpper() == sFilterExt.ToUpper())
                        {
                            return true;
                        }
                    }

                }
                else if (currentMonitoring.FilterInfo.filterType == MonitoringFolderValue.FilterType.Permit)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                logger.Error("SendFileController CheckFilterByMonitoringFolder(): ex.Message:" + ex.Message);
                return false;
            }
            return false;
        }

        /// <summary>
        /// function get scan result from meta file
        /// </summary>
        /// <param name="sFilePath">file path of meta file</param>
        /// <returns>scan result of meta end file</returns>
        private string GetScanResultFromMetaEnd(string sFilePath)
        {
            // Returns the text of the scan_result element, the last one if there are several. A
            // missing file, a missing element or a read error gives null.
            if (!CheckFileExist(sFilePath))
            {
                logger.Error("SendFileController GetScanResultFromMetaEnd(): failed There is not meta data file");
                return null;
            }

            string sResult = null;
            XmlTextReader reader = null;
            try
            {
                reader = new XmlTextReader(sFilePath);
                // As in GetMetaDataFromFile, external resources referenced by the document are not
                // resolved.
                reader.XmlResolver = null;

                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        switch (reader.LocalName)
                        {
                            case XML_TAG_META_JOBINFO:
                                string sCheckJobInfo = reader.ReadString();
                                break;

                            case XML_TAG_META_JOBID:
                                string sJobId = reader.ReadString();
                                break;
                            case XML_TAG_META_SCANRESULT:
                                sResult = reader.ReadString();
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("SendFileController GetScanResultFromMetaEnd(): ex.Message:" + ex.Message);
                return null;
            }
            finally
            {
                reader.Close();
            }
            return sResult;
        }

        /// <summary>
        /// function send to recyclebin
        /// </summary>
        /// <param name="fileList">send file list</param>
        /// <param name="metaData">send meta data</param>
        /// <param name="distributionSettings">distribution setting, or null</param>
        /// <returns>成功したら true 成功しなかったら false</returns>
        private bool SendToRecycleBin(List<string> fileList, MetaDataValue metaData, DistributionSettingsValue distributionSettings)
        {
            // Copies the job into the recycle-bin folder with a CSV information file and writes a
            // RecycleBin history record. The originals are not deleted here; callers delete them
            // after a true result.
            string sFirstName = null;
            string sLastName = null;
            string sMetaDir = null;
            string sFilePath = string.Empty;
            string sCopyFilePath = string.Empty;
            bool bMetaDataExit = false;
            

            MetaDataValue meta = metaData;
            
            RecycleBinValue recycleObj;
            RecycleBinSettings recycleInstance = new RecycleBinSettings();

            try
            {

                recycleObj = recycleInstance.GetRecycleBinSettings();
                
                // A missing or nonexistent recycle-bin folder returns false before anything is
                // copied or recorded, so the caller falls back to the error folder.
                if (recycleObj.FolderPath == null || recycleObj.FolderPath.Length == 0)
                {
                    return false;
                }

                if (!Directory.Exists(recycleObj.FolderPath))
                {
                    return false;
                }
                // When deleted files are not kept, nothing is copied but history is still written
                // and true is returned. The caller then deletes the originals, so the job is
                // discarded.
                if (recycleObj.KeepDeletedFile)
                {
                    foreach (string file in fileList)
                    {
                        string sFileName = Path.GetFileName(file);
                        if (sMetaDir == null)
                        {
                            // The folder of the first list entry, which may be a meta file,
                            // becomes the monitoring folder for the history record.
                            sMetaDir = Path.GetDirectoryName(file);
                        }
                        if (file.EndsWith(sExtStart) || file.EndsWith(sExtEnd))
                        {
                            bMetaDataExit = true;
                            continue;
                        }

                        if (sFirstName == null && sLastName == null)
                        {
                            sLastName = sFirstName = sFileName;
                        }
                        else 
                        {
                            if (sFirstName.CompareTo(sFileName) > 0)
                            {
                                sFirstName = sFileName;
                            }
                            if (sLastName.CompareTo(sFileName) < 0)
                            {
                                sLastName = sFileName;
                            }
                        }
                        
                        sFilePath = recycleObj.FolderPath + "\\" + sFileName;

                        File.Copy(file, sFilePath, true);
                        if (m_renameFileList.Contains(file))
                        {
                            m_renameFileList.Remove(file);
                        }
                    }

                    if (meta == null)
                    {
                        meta = new MetaDataValue();
                    }

                    string sFileNameWithoutExtFirst = Path.GetFileNameWithoutExtension(sFirstName);
                    meta.FirstFileName = sFirstName;
                    meta.LastFileName = sLastName;
                    
                    if (bMetaDataExit)
                    {
                        // Same rule as elsewhere: both meta files are counted as present when any
                        // meta file was seen.
                        meta.FileNumber = fileList.Count - 2;
                    }
                    else
                    {
                        meta.FileNumber = fileList.Count;
                    }

                    CreateInformationFile createInformationFileObj = new CreateInformationFile();
                    // The CSV is built elsewhere first and then copied into the recycle bin under
                    // the smallest file name's stem.
                    string sTempFilePath = createInformationFileObj.CreateFile(meta, sFileNameWithoutExtFirst, CreateInformationFile.FileType.CSV);
                    sCopyFilePath = recycleObj.FolderPath + "\\" + sFileNameWithoutExtFirst + ".csv";
                    File.Copy(sTempFilePath, sCopyFilePath, true);
                    File.Delete(sTempFilePath);
                }

                if (meta == null)
                {
                    meta = new MetaDataValue();
                }
                if (distributionSettings != null)
                {
                    SetDistributionHistory(DistributionHistoryDataValue.SendingResult.RecycleBin, null, sMetaDir, Path.GetFileName(sFirstName), meta.InputValue.sUserName, meta.SourceMFP, distributionSettings.DistributionID, null, distributionSettings.AttachInfoFile, string.Empty);

                }
                else
                {
                    // Without a setting, as in the filter paths of SendScanFile, the record uses
                    // distribution ID 0 and marks the information file as attached.
                    SetDistributionHistory(DistributionHistoryDataValue.SendingResult.RecycleBin, null, sMetaDir, Path.GetFileName(sFirstName), meta.InputValue.sUserName, meta.SourceMFP, 0, null, true, string.Empty);

                }

                DirectoryInfo di = new DirectoryInfo(recycleObj.FolderPath);
                {
                    //if recyclebin capacity over capacity size
                        
                    if (recycleObj.Capacity && (recycleObj.CapacitySize*1024*1024 < GetDirectorySize(di)))
                    {
                        FolderOperatorController folderOperatorObj = new FolderOperatorController();
                        folderOperatorObj.DeleteRecyclebinFiles();
                        logger.Debug("SendFileController SendToRecycleBin(): delete all files in recyclebin, because folder size is over.");

                    }

                }

            }
            catch (Exception ex)
            {
                logger.Error("SendFileController SendToRecycleBin(): ex.Message:" + ex.Message); 
                return false;
            }
            return true;
        }

        /// <summary>
        /// Recursively sums file lengths in bytes, subfolders included. Access errors are not
        /// caught here; both callers run it inside a try block.
        /// </summary>
        private long GetDirectorySize(DirectoryInfo dirInfo)
        {
            long size = 0;
            FileInfo[] fileInfos = dirInfo.GetFiles();
            for (int i = 0; i < fileInfos.Length; i++)
            {
                FileInfo info = fileInfos[i];
                size += info.Length;
            }

            DirectoryInfo[] subDirInfos = dirInfo.GetDirectories();
            for (int i = 0; i < subDirInfos.Length; i++)
            {
                DirectoryInfo info = subDirInfos[i];
                size += GetDirectorySize(info);
            }

            return size;
        }
    }
}
