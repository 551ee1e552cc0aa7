/*
 * Runs as a Windows service that watches configured folders and passes each finished file to
 * SendFileController for sending. OnStart loads the folder settings and stops the service through
 * ServiceStopProc if none is usable. Otherwise each folder gets either a one-second polling timer
 * (nonzero interval) or a FileSystemWatcher for created files (interval 0), and then a remote
 * ClassFileInfo is reached over IPC. Timer ticks queue TimerFileProc and watcher events queue
 * EventCatchProc on the thread pool; both can end in SearchDirectoryFiles, which holds lockObj so
 * folder scans run one at a time. After a successful send, result data goes to the remote listener
 * when the folder's popup setting is on.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceProcess;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Reflection;
using System.Timers;
using System.Linq;

using SELLELOR.Controller.SendFileController;
using SELLELOR.Data.EnvironmentData;
using SELLELOR.Data.EnvironmentData.ValueObject;

using RemoteTranceObject;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels;

using log4net;
using log4net.Config;

namespace SELLELOR.Services.Monitoring
{
    /// <summary>
    /// server
    /// </summary>
    public class SELLELORService : ServiceBase
    {
        /// <summary>
        /// Outcome of CheckCreationDate. Existing means the group file is kept for this scan, and
        /// it is also returned when the check itself throws. Deleted means the file passed 24 hours
        /// and was removed. NotExisting means the file was gone before the check.
        /// </summary>
        public enum CheckFileResult
        {
            Existing,
            Deleted,
            NotExisting
        };

        /// <summary>
        /// Per-folder polling state. Because this is a struct, each copy taken from
        /// m_timerValueList is independent, so timer_Elapsed must remove and re-add an entry to
        /// change nextPoll.
        /// </summary>
        public struct TimerData
        {
            public System.Timers.Timer timer;
            /// <summary>
            /// Earliest time the next scan may start; the timer ticks every second, but a scan is
            /// queued only after this moment has passed.
            /// </summary>
            public DateTime nextPoll;
            public MonitoringFolderValue monitoringValue;
        }

        /// <summary>
        /// Tick period in milliseconds for every polling timer; each folder's own interval is
        /// enforced through nextPoll, not through this value.
        /// </summary>
        private const int nWatcherInterval = 1000;
        /// <summary>
        /// Marker extensions of a file group. A group counts as complete only when both
        /// BASE.meta_start and BASE.meta_end exist in the folder, where BASE is the end marker's
        /// name without its extension.
        /// </summary>
        private const string sExtStart = ".meta_start";
        private const string sExtEnd = ".meta_end";

        /// <summary>
        /// Used as the service name, the event log source and log name, and the name
        /// ServiceStopProc stops; it has to match the name the installer registers.
        /// </summary>
        private const string sServiceName = "SELLELORService";

        /// <summary>
        /// Mode for the folder SetWatcher is about to set up: true gives a polling timer, false a
        /// FileSystemWatcher. SetMonitoringFolder rewrites it before each SetWatcher call.
        /// </summary>
        private bool m_bPollingSetting = true;

        /// <summary>
        /// Held by SearchDirectoryFiles, so folder scans run one at a time.
        /// </summary>
        private static object lockObj = new object();

        /// <summary>
        /// Guards the timer bookkeeping in timer_Elapsed, which does not wait for a running scan.
        /// </summary>
        private static object timerListLockObj = new object();

        /// <summary>
        /// Used for the warning written by timer_Elapsed; its Source is assigned in OnStart.
        /// </summary>
        private System.Diagnostics.EventLog m_eventLog = new System.Diagnostics.EventLog();

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Replaced by a new watcher for each event-driven folder in SetWatcher;
        /// fileSystemWatcherList keeps those per-folder watchers for EndWatcher.
        /// </summary>
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        /// <summary>
        /// Remote proxy obtained by SetChannel; DataTrance calls made through it run in the process
        /// that hosts ClassFileInfo.
        /// </summary>
        private ClassFileInfo m_msg;
        /// <summary>
        /// One entry per polling folder, added by SetWatcher and replaced by timer_Elapsed under
        /// timerListLockObj.
        /// </summary>
        private List<TimerData> m_timerValueList = new List<TimerData>();
        private List<FileSystemWatcher> fileSystemWatcherList = new List<FileSystemWatcher>();
        // Log4NET
        internal static log4net.ILog logger = log4net.LogManager.GetLogger("SELLELOR.log");

        /// <summary>
        /// Flags for the fFlags field of SHFILEOPSTRUCT. The ushort type matches the 16-bit size of
        /// that field in the Win32 structure, and values can be combined with bitwise OR.
        /// </summary>
        public enum FOFlags : ushort
        {
            FOF_MULTIDESTFILES = 0x0001,
            FOF_CONFIRMMOUSE = 0x0002,
            FOF_SILENT = 0x0004, // don't create progress/report
            FOF_RENAMEONCOLLISION = 0x0008,
            FOF_NOCONFIRMATION = 0x0010, // Don't prompt the user.
            FOF_WANTMAPPINGHANDLE = 0x0020, // Fill in SHFILEOPSTRUCT.hNameMappings
            FOF_ALLOWUNDO = 0x0040,
            FOF_FILESONLY = 0x0080, // on *.*, do only files
            FOF_SIMPLEPROGRESS = 0x0100, // means don't show names of files
            FOF_NOCONFIRMMKDIR = 0x0200, // don't confirm making any needed dirs
            FOF_NOERRORUI = 0x0400, // don't put up error UI
            FOF_NOCOPYSECURITYATTRIBS = 0x0800, // dont copy NT file Security Attributes
            FOF_NORECURSION = 0x1000, // don't recurse into directories.
            FOF_NO_CONNECTED_ELEMENTS = 0x2000, // don't operate on connected file elements.
            FOF_WANTNUKEWARNING = 0x4000, // during delete operation, warn if nuking instead of recycling (partially overrides FOF_NOCONFIRMATION)
            FOF_NORECURSEREPARSE = 0x8000, // treat reparse points as objects, not containers
        }

        /// <summary>
        /// Operation codes for the wFunc field; each call carries exactly one of them.
        /// </summary>
        public enum FOFunc : uint
        {
            FO_MOVE = 0x0001,
            FO_COPY = 0x0002,
            FO_DELETE = 0x0003,
            FO_RENAME = 0x0004,
        }

        /// <summary>
        /// Managed mirror of the Win32 SHFILEOPSTRUCTW. Field order must stay as it is because the
        /// struct is marshalled sequentially, and CharSet.Unicode makes the strings wide. The Win32
        /// call expects pFrom and pTo to end with two null characters, so a single path needs an
        /// extra '\0' appended.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SHFILEOPSTRUCT
        {
            public IntPtr hwnd;
            public FOFunc wFunc;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pFrom;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pTo;
            public FOFlags fFlags;
            /// <summary>
            /// Marshalled as a 4-byte Win32 BOOL rather than a 1-byte bool, which keeps the native
            /// layout.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)]
            public bool fAnyOperationsAborted;
            public IntPtr hNameMappings;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpszProgressTitle;
        }

        /// <summary>
        /// Win32 shell file operation; it returns 0 on success and a nonzero error code otherwise.
        /// </summary>
        [DllImport("Shell32.dll", CharSet = CharSet.Unicode)]
        private static extern int SHFileOperation(ref SHFILEOPSTRUCT lpFileOp);

        public SELLELORService()
        {
            InitializeComponent();

            // InitLog runs in the constructor, so log4net is configured before OnStart or any
            // handler writes to the log.
            InitLog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            // 
            // SELLELORService
            // 
            this.ServiceName = sServiceName;
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();

        }

        /// <summary>
        /// Startup stops at the first missing requirement: no folder settings, none of the folders
        /// existing, or no usable error folder. All checks must pass before any timer, watcher or
        /// IPC channel is created. An exception anywhere is only logged, which leaves the service
        /// running with whatever was set up so far.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            logger.Debug("SELLELORService OnStart(): OnStart was called...");

            try
            {
                // Create EventLog
                if (System.Diagnostics.EventLog.SourceExists(sServiceName) == false)
                {
                    // Registers the event log source once per machine; later starts find it and
                    // skip this step.
                    System.Diagnostics.EventLog.CreateEventSource(sServiceName, sServiceName);
                }

                Thread processThread;
                // Get Monitoring Folder Seiting
                SELLELOR.Data.EnvironmentData.MonitoringFolderSettings MonitoringSettings = new MonitoringFolderSettings();
                m_valueList = MonitoringSettings.GetMonitoringFolderList();
                if (m_valueList == null || m_valueList.Count == 0)
                {
                    logger.Debug("SELLELORService OnStart(): Monitoring folder settings is not existing.");
                    // Stopping from inside OnStart cannot succeed while the service is still
                    // starting. The stop is therefore requested from a separate thread after a
                    // delay, and OnStart returns at once.
                    processThread = new Thread(ServiceStopProc);
                    processThread.Start();   // スレッドをスタートさせる。
                    return;
                }

                // Startup goes on if at least one configured folder exists; folders that don't
                // exist are still passed to SetMonitoringFolder.
                bool existMfolder = false;
                foreach (MonitoringFolderValue mvalue in m_valueList)
                {
                    if (Directory.Exists(mvalue.FolderPath) == true)
                    {
                        existMfolder = true;
                    }
                }
                if (existMfolder == false)
                {
                    logger.Debug("SELLELORService OnStart(): There is no available monitoring folder.");
                    processThread = new Thread(ServiceStopProc);
                    processThread.Start();   // スレッドをスタートさせる。
                    return;
                }

                // Get Error Folder Seiting
                ErrorFolderSettings ErrorSettings = new ErrorFolderSettings();

                ErrorFolderSettingValue errorValue = ErrorSettings.GetErrorFolderSettings();

                // A null, empty or nonexistent error folder all count as missing; the order of the
                // checks keeps ErrorFolderPath from being read when errorValue is null.
                if (errorValue == null || errorValue.ErrorFolderPath == null || errorValue.ErrorFolderPath == string.Empty || !Directory.Exists(errorValue.ErrorFolderPath))
                {
                    logger.Debug("SELLELORService OnStart(): Error folder settings is not existing.");
                    processThread = new Thread(ServiceStopProc);
                    processThread.Start();   // スレッドをスタートさせる。
                    return;
                }

                m_eventLog.Source = "MySource";

                // Timers and watchers are created before SetChannel, so m_msg is set only after
                // they exist.
                SetMonitoringFolder();

                SetChannel();
            }
            catch (Exception ex)
            {
                logger.Error("SELLELORService OnStart(): exception occurred. ex.Message : " + ex.Message);
            }
        }

        /// <summary>
        /// Disabling the timers stops further ticks but does not wait for scans already queued on
        /// the thread pool; the watchers are then disabled and disposed.
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                if(m_timerValueList != null && m_timerValueList.Count != 0)
                {
                    foreach (TimerData timerData in m_timerValueList)
                    {
                        if(timerData.timer != null)
                            timerData.timer.Enabled = false;
                    }
                }

                EndWatcher();
            }
            catch (Exception ex)
            {
                logger.Error("SELLELORService OnStop(): exception occurred. ex.Message : " + ex.Message);
            }
        }

        /// <summary>
        /// Runs on every one-second tick of any polling timer and finds the entry whose timer
        /// raised it. When that folder's nextPoll has passed, a scan is queued and nextPoll is
        /// moved forward; otherwise nothing happens. Example: with a 30 second interval and
        /// nextPoll set to 10:00:30, the first tick after 10:00:30 queues a scan and moves nextPoll
        /// to about 10:01:00.
        /// </summary>
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            TimerData timerData = new TimerData();
            bool bFound = false;

            try
            {
                foreach( TimerData data in m_timerValueList)
                {
                    if(sender == data.timer)
                    {
                        // The comparison is strictly later than nextPoll, so the scan starts on
                        // the first tick after the interval ends.
                        if(DateTime.Now > data.nextPoll)
                        {
                            // Start thread pool
                            if (ThreadPool.QueueUserWorkItem(new WaitCallback(TimerFileProc), data) == false)
                            {
                                logger.Error("timer_Elapsed : Can't regist thread pool : " + data.monitoringValue.FolderPath);
                            }
                            // The matched copy is kept so the finally block can replace the list
                            // entry; changing data here would only change the loop's copy.
                            timerData = data;
                            bFound = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Debug("timer_Elapsed : Exception. ex.Message is " + ex.Message);
                m_eventLog.WriteEntry("Failed timer process\n" + ex.Message, EventLogEntryType.Warning);
            }
            finally
            {
                // Remove finds the entry by struct value equality, so it must run before nextPoll
                // is changed; the updated copy is then added back at the end of the list.
                lock(timerListLockObj)
                {
                    if (bFound == true)
                    {
                        bFound = false;
                        m_timerValueList.Remove(timerData);
                        UpdateNextPoll(ref timerData.nextPoll, timerData.monitoringValue);
                        m_timerValueList.Add(timerData);
                    }
                }
            }
        }

        /// <summary>
        /// Sets nextPoll to now plus IntervalValue seconds; for example, 60 puts it one minute
        /// ahead. If anything throws, the error is logged and nextPoll is left unchanged.
        /// </summary>
        private void UpdateNextPoll(ref DateTime nextPoll, MonitoringFolderValue data)
        {
            try
            {
                System.TimeSpan spanNextPoll = new System.TimeSpan(0 , 0, data.IntervalValue);
                nextPoll = DateTime.Now.Add(spanNextPoll);
            }
            catch (Exception ex2)
            {
                logger.Debug("SELLELORService UpdateNextPoll(): failed: ex.Message:" + ex2.Message);
            }
        }

        /// <summary>
        /// Sets up monitoring for one folder according to m_bPollingSetting, which the caller sets
        /// first. Polling mode adds a one-second timer entry whose first scan comes after one full
        /// interval. Watcher mode sends Created events for the folder to watcher_Changed. A failure
        /// is only logged, so that folder stays unmonitored while the others continue.
        /// </summary>
        private void SetWatcher(MonitoringFolderValue data)
        {
            try
            {
                System.Timers.Timer timer = new System.Timers.Timer();

                TimerData timerData = new TimerData();

                if (m_bPollingSetting)
                {
                    // add timer
                    timer.Enabled = true;
                    timer.Interval = nWatcherInterval;
                    timerData.timer = timer;
                    UpdateNextPoll(ref timerData.nextPoll, data);
                    timerData.monitoringValue = data;
                    m_timerValueList.Add(timerData);
                    logger.Debug("SetWatcher : m_timerValueList.Count is " + m_timerValueList.Count);

                    timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
                }
                else
                {
                    fileSystemWatcher1 = new System.IO.FileSystemWatcher();

                    // Events are switched off while the handler, filter and path are set, and
                    // switched back on once the watcher is fully configured.
                    fileSystemWatcher1.EnableRaisingEvents = false;
                    fileSystemWatcher1.Created += new System.IO.FileSystemEventHandler(watcher_Changed);
                    fileSystemWatcher1.Filter = "";
                    fileSystemWatcher1.Path = data.FolderPath;
                    fileSystemWatcher1.EnableRaisingEvents = true;

                    fileSystemWatcherList.Add(fileSystemWatcher1);
                }
            }
            catch (Exception ex2)
            {
                logger.Debug("SELLELORService SetWatcher(): failed: ex.Message:" + ex2.Message);
            }
        }

        /// <summary>
        /// Stops and disposes every per-folder watcher and empties the list, so a later SetWatcher
        /// starts from an empty list.
        /// </summary>
        private void EndWatcher()
        {
            logger.Debug("SELLELORService EndWatcher(): start EndWatcher()");
            foreach (var watcher in fileSystemWatcherList)
            {
                watcher.EnableRaisingEvents = false;
                watcher.Dispose();
            }
            fileSystemWatcherList.Clear();
        }

        /// <summary>
        /// Runs on a watcher thread for each created file. The work is handed to the thread pool,
        /// so this handler returns without waiting for the send. Only Created is handled, because
        /// it is the only event SetWatcher subscribes to. System exceptions here are caught and
        /// dropped.
        /// </summary>
        private void watcher_Changed(object source, System.IO.FileSystemEventArgs e)
        {
            try
            {
                System.IO.FileInfo info;

                switch (e.ChangeType)
                {
                    case System.IO.WatcherChangeTypes.Created:
                        // Create ClassFileInfo
                        info = new System.IO.FileInfo(e.FullPath);

                        // Start thread pool
                        if (ThreadPool.QueueUserWorkItem(new WaitCallback(EventCatchProc), info) == false)
                        {
                            logger.Error("watcher_Changed : Can't regist thread pool : " + e.FullPath);
                        }
                        break;
                }

            }
            catch (System.SystemException sysEx)
            {
                string error = sysEx.Message;
            }
        }

        private void watcher_Renamed(object source, System.IO.RenamedEventArgs e)
        {
            m_eventLog.WriteEntry("WatcherChangeTypes.Renamed", EventLogEntryType.Information);
        }

        /// <summary>
        /// Registers an IPC client channel with security enabled and builds a proxy for the
        /// ClassFileInfo published at the URI below. Creating the proxy does not contact the other
        /// process; a missing server shows up only when DataTrance is called.
        /// </summary>
        private void SetChannel()
        {
            logger.Debug("SELLELORService SetChannel():start");

            IpcClientChannel clientChannel = new IpcClientChannel();
            ChannelServices.RegisterChannel(clientChannel, true);
            m_msg = (ClassFileInfo)Activator.GetObject(typeof(ClassFileInfo), "ipc://processfmu/SellelorObject.rem");

            logger.Debug("SELLELORService SetChannel():end");
        }

        /// <summary>
        /// Reads the log4net settings from conf\SELLELORService.log4net.config in the folder of the
        /// running assembly, so the path does not depend on the service's working directory.
        /// </summary>
        private static void InitLog()
        {
            // Log4NETConfigurator
            FileInfo fileinfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
            fileinfo = new FileInfo(fileinfo.DirectoryName + "\\conf\\SELLELORService.log4net.config");
            log4net.Config.XmlConfigurator.Configure(fileinfo);
        }

        private List<MonitoringFolderValue> m_valueList;

        /// <summary>
        /// Walks the folder list loaded in OnStart. An IntervalValue of 0 selects a
        /// FileSystemWatcher, and any other value selects polling at that many seconds. Each
        /// folder's mode is set just before its SetWatcher call, so different folders can use
        /// different modes.
        /// </summary>
        private void SetMonitoringFolder()
        {
            logger.Debug("SELLELORService SetMonitoringFolder():start");

            try
            {
                if (m_valueList != null && m_valueList.Count != 0)
                {
                    foreach (MonitoringFolderValue data in m_valueList)
                    {
                        // Polling setting
                        if (data.IntervalValue == 0)
                        {
                            m_bPollingSetting = false;
                        }
                        else
                        {
                            logger.Debug("SELLELORService SetMonitoringFolder():m_bPollingSetting = true;");
                            m_bPollingSetting = true;
                        }

                        // SetWatcher
                        SetWatcher(data);
                    }
                }
            }
            catch (Exception ex2)
            {
                logger.Debug("SELLELORService SetMonitoringFolder(): failed: ex.Message:" + ex2.Message);
            }
        }

        // Default saved time
        private CheckFileResult CheckCreationDate(FileInfo fileInfo)
        {
            // Group files are deleted 24 hours after creation. Example: a file created at 10:00 is
            // removed by the first scan after 10:00 the next day. This applies to every "@SELLELOR@"
            // file, markers and members alike.
            try
            {
                if (CheckFileExist(fileInfo.FullName) == true)
                {
                    System.TimeSpan SAVED_TIME = new System.TimeSpan(24, 0, 0);

                    DateTime newDateTime = fileInfo.CreationTime.Add(SAVED_TIME);

                    if (newDateTime < DateTime.Now)
                    {
                        logger.Debug("SELLELORService CheckCreationDate(): lock object : lockObjMetaStart");

                        File.Delete(fileInfo.FullName);
                        logger.Debug("SELLELORService CheckCreationDate(): meta file is deleted : file is : " + fileInfo.FullName);
                        return CheckFileResult.Deleted;
                    }
                    else
                    {
                        return CheckFileResult.Existing;
                    }
                }
                else
                {
                    return CheckFileResult.NotExisting;
                }
            }
            catch (Exception ex)
            {
                logger.Error("SELLELORService CheckCreationDate(): ex.Message:" + ex.Message);
            }

            // If deleting or reading the file throws, the file is reported as Existing and stays
            // in the group list for this scan.
            return CheckFileResult.Existing;
        }

        /// <summary>
        /// Wraps File.Exists so that any exception counts as the file not existing.
        /// </summary>
        private static bool CheckFileExist(string sFilePath)
        {
            bool bRet = false;

            try
            {
                bRet = File.Exists(@sFilePath);
            }
            catch (Exception ex)
            {
                logger.Error("SELLELORService CheckFileExist(): ex.Message:" + ex.Message);
                return false;
            }

            return bRet;
        }

        /// <summary>
        /// Tries up to 10 times to open the file exclusively; success means no other handle is
        /// open, which is taken to mean the writer has finished. Each failed open waits 500 ms, so
        /// a file held open stays pending for about 5 seconds before false is returned. A file that
        /// disappears returns false at once.
        /// </summary>
        private bool IsCreateCompleted(string sFilePath)
        {
            bool bRet = false;
            FileStream fs = null;
            const int nTryCount = 10;

            for (int nCount = 0; nCount < nTryCount; nCount++)
            {
                try
                {
                    if (CheckFileExist(sFilePath) == false)
                    {
                        bRet = false;
                        return bRet;
                    }
                    fs = File.Open(@sFilePath, FileMode.Open, FileAccess.Read, FileShare.None);
                }
                catch (Exception ex)
                {
                    Thread.Sleep(500);
                    logger.Debug("SELLELORService IsCreateCompleted(): Failed File.Open() : ex.Message = " + ex.Message);
                    continue;
                }

                if (fs != null)
                {
                    fs.Close();
                    bRet = true;
                    break;
                }
                else
                {
                    Thread.Sleep(500);
                    continue;
                }
            }

            return bRet;
        }

        private void SearchDirectoryFiles(string sDirectoryPath)
        {
            // Scans one folder in two passes. Plain files are sent one at a time inside the loop;
            // "@SELLELOR@" group files are collected, and each complete group is sent after the loop.
            bool bMetaFile = false;
            string sMetaStart = null;
            string sMetaFile = null;
            List<string> metaFileList = new List<string>();
            List<string> metaStartList = new List<string>();

            DirectoryInfo diRoot = new DirectoryInfo(@sDirectoryPath);
            SendFileController sendController = new SendFileController();

            List<FileInfo> fileInfoList = new List<FileInfo>();

            // Readiness is checked before lockObj is taken, so this step can wait up to about 5
            // seconds per busy file without blocking other scans; busy files are left for a later
            // scan.
            foreach (FileInfo info in diRoot.GetFiles())
            {
                if (IsValidFileName(info.Name) == true)
                {
                    if (IsCreateCompleted(info.FullName))
                    {
                        fileInfoList.Add(info);
                    }
                    else
                    {
                        logger.Error("SELLELORService SearchDirectoryFiles(): end meta file creation is not completed : file name is " + info.FullName);
                    }
                }
            }

            // Everything from sending onward is serialized across all folders and both entry
            // paths; a Stop result returns from inside the lock, and the lock statement releases
            // it.
            lock (lockObj)
            {
                foreach (FileInfo info in fileInfoList)
                {
                    // Skipped by exact, case-sensitive name.
                    if (info.Name == "Thumb.db")
                    {
                        continue;
                    }
                    
                    {
                        char[] cName = info.Name.ToCharArray();
                        // Group file names start with "@SELLELOR@" and have '#' at index 11 and index
                        // 24.
                        if (info.Name.StartsWith("@SELLELOR@") && cName[11] == '#' && cName[24] == '#')
                        {
                            // Meta file ?
                            CheckFileResult result = CheckCreationDate(info);
                            // Only files younger than 24 hours join the group list; expired files
                            // were already deleted by CheckCreationDate.
                            if (result == CheckFileResult.Existing)
                            {
                                metaFileList.Add(info.Name);
                                {
                                    // An end marker makes its group a candidate only if the
                                    // matching start marker exists; an end marker found alone is
                                    // deleted. Example: BASE.meta_end with BASE.meta_start present
                                    // adds BASE to metaStartList.
                                    if (Path.GetExtension(info.Name) == sExtEnd)
                                    {
                                        sMetaStart = Path.GetFileNameWithoutExtension(info.Name);
                                        if (CheckFileExist(info.FullName) == true)
                                        {
                                            if (CheckFileExist(info.Directory.FullName + "\\" + sMetaStart + sExtStart) == true)
                                            {
                                                metaStartList.Add(sMetaStart);
                                                bMetaFile = true;
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    logger.Debug("SELLELORService SearchDirectoryFiles(): only end meta file is existing");
                                                    File.Delete(info.FullName);
                                                }

                                                catch (Exception ex)
                                                {
                                                    logger.Error("SELLELORService SearchDirectoryFiles(): meta end file can not be deleted" + ex.Message);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Plain files are sent immediately in folder order, each with a fresh
                            // SendFileController.
                            sendController = new SendFileController();
                            SendFileController.SendResult result = sendController.SendScanFile(@info.FullName);
                            // Success and CuttingSuccess both forward the result data; any other
                            // result except Stop just moves on to the next file.
                            if (result == SendFileController.SendResult.Success || result == SendFileController.SendResult.CuttingSuccess)
                            {
                                List<SendFileController.SendResultData> sendResultListData = sendController.SendResultDataList;
                                if (sendResultListData != null && sendResultListData.Count != 0)
                                {
                                    foreach (SendFileController.SendResultData data in sendResultListData)
                                    {
                                        // Checked for each result entry, which re-reads the folder
                                        // settings every time. Unlike in the group send below, an
                                        // exception from DataTrance is not caught here; it ends
                                        // the scan and is logged by TimerFileProc or
                                        // EventCatchProc.
                                        if (IsPopupSetting(@sDirectoryPath) == true)
                                        {
                                            m_msg.DataTrance(data.sSourceFilePath, data.sDestFilePath, data.sendFileList);
                                        }
                                    }
                                    //Clear Data-List
                                    sendResultListData.Clear();
                                    sendController.SendResultDataList = sendResultListData;
                                }
                            }
                            else if (result == SendFileController.SendResult.Stop)
                            {
                                // Stop abandons the rest of this scan, group files included; they
                                // stay in the folder.
                                return;
                            }
                        }
                    }
                }

                {
                    // For each complete group, the member (neither marker) whose name sorts first
                    // by string.CompareTo is sent, and only that member. Example: members
                    // BASE_01.pdf and BASE_02.pdf give BASE_01.pdf. sendController here is the one
                    // created last in the loop above, or the first one if no plain file was sent.
                    if (bMetaFile == true)
                    {
                        foreach (string meta in metaStartList)
                        {
                            foreach (string sMeta in metaFileList)
                            {
                                if (sMeta.StartsWith(meta))
                                {
                                    string sMetaPath = sDirectoryPath + "\\" + sMeta;
                                    string sFileExt = Path.GetExtension(sMetaPath);
                                    if (sFileExt != sExtStart && sFileExt != sExtEnd)
                                    {
                                        if (sMetaFile == null)
                                        {
                                            sMetaFile = sDirectoryPath + "\\" + sMeta;
                                        }
                                        else
                                        {
                                            if (Path.GetFileName(sMetaFile).CompareTo(sMeta) > 0)
                                            {
                                                sMetaFile = sDirectoryPath + "\\" + sMeta;
                                            }
                                        }
                                    }
                                }
                            }

                            if (sMetaFile != null)
                            {
                                SendFileController.SendResult result = sendController.SendScanFile(@sMetaFile);
                                if (result == SendFileController.SendResult.Success || result == SendFileController.SendResult.CuttingSuccess)
                                {
                                    List<SendFileController.SendResultData> sendResultListData = sendController.SendResultDataList;
                                    if (sendResultListData != null && sendResultListData.Count != 0)
                                    {
                                        try
                                        {
                                            foreach (SendFileController.SendResultData data in sendResultListData)
                                            {
                                                if (IsPopupSetting(@sDirectoryPath) == true)
                                                {
                                                    m_msg.DataTrance(data.sSourceFilePath, data.sDestFilePath, data.sendFileList);
                                                }
                                            }
                                            //Clear Data-List
                                            sendResultListData.Clear();
                                            sendController.SendResultDataList = sendResultListData;
                                        }
                                        catch (Exception ex1)
                                        {
                                            logger.Debug("SELLELORService SearchDirectoryFiles(): m_msg.DataTrance is exception : ex1.Message = " + ex1.Message);
                                        }
                                    }
                                }
                                else if (result == SendFileController.SendResult.Stop)
                                {
                                    return;
                                }

                                // Reset so the next group's search starts empty; when no member
                                // was found it is already null.
                                sMetaFile = null;
                            }
                            else
                            {
                                logger.Debug("SELLELORService SearchDirectoryFiles(): target file is not existing");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the monitoring folder settings on every call and returns DisplayPopup of the
        /// first entry whose FolderPath equals sFolderPath exactly. With no match it returns false,
        /// so a path written differently from the settings never reaches the listener.
        /// </summary>
        private bool IsPopupSetting(string sFolderPath)
        {
            SELLELOR.Data.EnvironmentData.MonitoringFolderSettings MonitoringSettings = new MonitoringFolderSettings();
            List<Data.EnvironmentData.ValueObject.MonitoringFolderValue> monitoringValueList = MonitoringSettings.GetMonitoringFolderList();
            foreach (Data.EnvironmentData.ValueObject.MonitoringFolderValue MFValue in monitoringValueList)
            {
                if (sFolderPath == MFValue.FolderPath)
                {
                    return MFValue.DisplayPopup;
                }
            }

            return false;
        }

        /// <summary>
        /// Rejects only the exact name __smbtest__; every other name passes.
        /// </summary>
        private bool IsValidFileName(string sFileName)
        {
            bool bRet = true;

            if (sFileName == "__smbtest__")
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Thread-pool entry for polling: the boxed TimerData copy is unboxed and its folder is
        /// scanned. Any exception, including one from DataTrance, is logged, and the next due tick
        /// tries again.
        /// </summary>
        private void TimerFileProc(Object obj)
        {
            try
            {
                TimerData data = (TimerData)obj;

                SearchDirectoryFiles(data.monitoringValue.FolderPath);
            }
            catch (Exception ex)
            {
                logger.Error("SELLELORService TimerFileProc(): ex.Message:" + ex.Message);
            }
        }

        /// <summary>
        /// Thread-pool entry for watcher mode, run once per created file. A plain file is sent
        /// directly. A group file acts only when it is the .meta_end marker, which sends the
        /// group's first member by full path; any other group file returns at once. After a send,
        /// the whole folder is rescanned through SearchDirectoryFiles if it still holds files,
        /// which picks up anything earlier events left behind.
        /// </summary>
        private void EventCatchProc(Object obj)
        {
            try
            {
                System.IO.FileInfo fileInfo = (FileInfo)obj;
                System.IO.DirectoryInfo diInfo = null;

                SendFileController sendController = null;

                string sDirPath = fileInfo.DirectoryName;
                string sMetaFile = null;

                if (IsValidFileName(fileInfo.Name) == false)
                {
                    return;
                }

                if (CheckFileExist(fileInfo.FullName) == false)
                {
                    logger.Debug("SELLELORService EventCatchProc(): file is not existing. file name is " + fileInfo.FullName);
                    return;
                }

                // A file still locked after about 5 seconds is dropped here; it is sent only if a
                // later event's folder rescan finds it.
                if (IsCreateCompleted(fileInfo.FullName) == false)
                {
                    logger.Debug("SELLELORService EventCatchProc(): file creation is  not completed. file name is " + fileInfo.FullName);
                    return;
                }

                {
                    char[] cName = fileInfo.Name.ToCharArray();
                    if (fileInfo.Name.StartsWith("@SELLELOR@") && cName[11] == '#' && cName[24] == '#')
                    {
                        // meta file
                        {
                            // Unlike SearchDirectoryFiles, this path checks neither the
                            // .meta_start marker nor the 24 hour age before sending the group.
                            if (fileInfo.Extension == sExtEnd)
                            {
                                diInfo = new DirectoryInfo(sDirPath);
                                foreach (System.IO.FileInfo info in diInfo.GetFiles())
                                {
                                    // Members are names that begin with the end marker's base,
                                    // excluding both markers; the smallest full path by
                                    // string.CompareTo wins.
                                    if (info.Name.StartsWith(Path.GetFileNameWithoutExtension(fileInfo.Name)) && info.Extension != sExtStart && info.Extension != sExtEnd)
                                    {
                                        if (sMetaFile == null)
                                        {
                                            sMetaFile = info.FullName;
                                        }
                                        else
                                        {
                                            if (sMetaFile.CompareTo(info.FullName) > 0)
                                            {
                                                sMetaFile = info.FullName;
                                            }
                                        }
                                    }
                                }

                                if (sMetaFile != null)
                                {
                                    // These sends run outside lockObj, so they can overlap a scan
                                    // that is running under the lock.
                                    sendController = new SendFileController();

                                    SendFileController.SendResult result = sendController.SendScanFile(@sMetaFile);
                                    if (result == SendFileController.SendResult.Success || result == SendFileController.SendResult.CuttingSuccess)
                                    {
                                        List<SendFileController.SendResultData> sendResultListData = sendController.SendResultDataList;
                                        if (sendResultListData != null && sendResultListData.Count != 0)
                                        {
                                            foreach (SendFileController.SendResultData data in sendResultListData)
                                            {
                                                if (IsPopupSetting(@sDirPath) == true)
                                                {
                                                    m_msg.DataTrance(data.sSourceFilePath, data.sDestFilePath, data.sendFileList);
                                                }
                                            }
                                            //Clear Data-List
                                            sendResultListData.Clear();
                                            sendController.SendResultDataList = sendResultListData;
                                        }
                                    }
                                    else if (result == SendFileController.SendResult.Stop)
                                    {
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Start markers and members return here without a folder rescan;
                                // their group is handled when the end marker arrives.
                                return;
                            }
                        }
                    }
                    else
                    {
                        // other files
                        sendController = new SendFileController();
                        SendFileController.SendResult result = sendController.SendScanFile(@fileInfo.FullName);
                        if (result == SendFileController.SendResult.Success || result == SendFileController.SendResult.CuttingSuccess)
                        {
                            List<SendFileController.SendResultData> sendResultListData = sendController.SendResultDataList;
                            if (sendResultListData != null && sendResultListData.Count != 0)
                            {
                                foreach (SendFileController.SendResultData data in sendResultListData)
                                {
                                    if (IsPopupSetting(@sDirPath) == true)
                                    {
                                        m_msg.DataTrance(data.sSourceFilePath, data.sDestFilePath, data.sendFileList);
                                    }
                                }
                                //Clear Data-List
                                sendResultListData.Clear();
                                sendController.SendResultDataList = sendResultListData;
                            }
                        }
                        else if (result == SendFileController.SendResult.Stop)
                        {
                            return;
                        }
                    }
                }

                // diInfo is still null unless the end-marker branch ran.
                if (diInfo == null)
                {
                    diInfo = new DirectoryInfo(sDirPath);
                }

                // ToList().Count only tests whether any file exists; an empty folder skips the
                // rescan.
                if (diInfo.GetFiles().ToList().Count != 0)
                    SearchDirectoryFiles(diInfo.FullName);
            }
            catch (Exception ex)
            {
                logger.Error("SELLELORService EventCatchProc(): ex.Message:" + ex.Message);
            }
        }

        /// <summary>
        /// Runs on its own thread when OnStart finds no usable setup. It waits nStopServiceTime
        /// (3000 ms), then asks the service control manager to stop this service, which leads to
        /// OnStop.
        /// </summary>
        private void ServiceStopProc(Object obj)
        {
            const int nStopServiceTime = 3000;

            logger.Debug("SELLELORService ServiceStopProc(): before sleep 2 seconds.");

            // Wait for process is running.
            Thread.Sleep(nStopServiceTime);

            logger.Debug("SELLELORService ServiceStopProc(): After sleep 2 seconds.");

            ServiceController serviceCntroller = new ServiceController(sServiceName);

            // Stop service.
            serviceCntroller.Stop();
        }

    }
}
