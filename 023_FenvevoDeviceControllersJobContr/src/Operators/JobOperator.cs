/*
 * Sends SNMP get and set requests to a multifunction device for job-control work. Each tag key
 * below is looked up in mibDictionary to get an OID, any indexes are added as dotted suffixes, and
 * the request goes through the factory's SNMP adaptor to the device held in Target. Target must be
 * assigned, as an SnmpTarget, before any send, because the constructor stores only the dictionary
 * and the generation. Every set helper, and five of the six get helpers, throw JobTimeoutException
 * when a response reports a timeout. Other failures come back as false, -1, an empty string or an
 * empty array. GetJobIndex builds on the int reads to find the row that holds a job.
 */
namespace Fenvevo.Device.Controllers.JobController.Operators 
{
	using System;
	using System.Text;
	using System.Collections.Generic;
    using System.Resources;

    /// <summary>
    /// ジョブコントロールAPI依存情報
    /// </summary>
	public class JobOperator
	{

        /// <summary>
        /// static const値定義
        /// </summary>

        #region JOB XMLタグ定義
        protected const string KM_JOB_ROOT = "root";
        /// <summary>
        /// Every constant in this region is a key into mibDictionary, not an OID. Lookups match the
        /// string value exactly, so the value decides which OID is used, not the constant name.
        /// </summary>
        protected const string KM_JOB_GENERAL = "kmJobGeneral";
        protected const string KM_JOB_GENERAL_TABLE = "kmJobGeneralTable";
        protected const string KM_JOB_GENERAL_ENTRY = "kmJobGeneralEntry";
        protected const string KM_JOB_GENERAL_INDEX = "kmJobGeneralIndex";

        /// <summary>
        /// These are the row-count keys. GetJobIndex reads one of them with index suffix 1 to learn
        /// how many rows to scan in a status, log or timer list.
        /// </summary>
        protected const string KM_PRINT_JOB_STATUS_COUNT = "kmPrintJobStatusCount";
        protected const string KM_SEND_JOB_STATUS_COUNT = "kmSendJobStatusCount";
        protected const string KM_STORAGE_JOB_STATUS_COUNT = "kmStorageJobStatusCount";
        protected const string KM_TIMER_JOB_LIST_COUNT = "kmTimerJobListCount";
        /// <summary>
        /// Lookups use this value exactly as written, so the dictionary must hold this same
        /// spelling for the read to find an OID.
        /// </summary>
        protected const string KM_PRINT_JOB_LOG_COUNT = "kmPirntJobLogCount";
        protected const string KM_SEND_JOB_LOG_COUNT = "kmSendJobLogCount";
        protected const string KM_STORAGE_JOB_LOG_COUNT = "kmStorageJobLogCount";

        protected const string KM_PRINT_JOB_STATUS_COUNTER_MAX = "kmPrintJobStatusCounterMax";
        protected const string KM_SEND_JOB_STATUS_COUNTER_MAX = "kmSendJobStatusCounterMax";
        protected const string KM_STORAGE_JOB_STATUS_COUNTER_MAX = "kmStorageJobStatusCounterMax";
        protected const string KM_TIMER_JOB_LIST_COUNTER_MAX = "kmTimerJobListCounterMax";
        protected const string KM_PRINT_JOB_LOG_COUNTER_MAX = "kmPirntJobLogCounterMax";
        protected const string KM_SEND_JOB_LOG_COUNTER_MAX = "kmSendJobLogCounterMax";
        protected const string KM_STORAGE_JOB_LOG_COUNTER_MAX = "kmStorageJobLogCounterMax";

        protected const string KM_SEND_JOB_STATUS_ADDR_COUNT_MAX = "kmSendJobStatusAddrCountMax";
        protected const string KM_TIMER_JOB_STATUS_ADDR_COUNT_MAX = "kmTimerJobStatusAddrCountMax";

        protected const string KM_SEND_JOB_STATUS_ADDR_INDEX_MAX = "kmSendJobStatusAddrIndexMax";
        protected const string KM_TIMER_JOB_LIST_ADDR_INDEX_MAX = "kmTimerJobListAddrIndexMax";
        protected const string KM_PRINT_JOB_LOG_INDEX_MAX = "kmPrintJobLogIndexMax";
        protected const string KM_SEND_JOB_LOG_INDEX_MAX = "kmSendJobLogIndexMax";
        protected const string KM_STORAGE_JOB_LOG_INDEX_MAX = "kmStorageJobLogIndexMax";
        protected const string KM_JOB_READ_BACK_TIME_FORMAT = "kmJobReadBackTimeFormat";
        protected const string KM_TIMER_JOB_LIST_INDEX_MAX = "kmTimerJobListIndexMax";

        protected const string KM_JOB_CONTROL_TABLE = "kmJobControlTable";
        protected const string KM_JOB_CONTROL_ENTRY = "kmJobControlEntry";
        protected const string KM_JOB_CANCEL = "kmJobCancel";
        protected const string KM_DELETE_RESERVATION = "kmDeleteReservation";

        protected const string KM_JOB_STATUS_TABLE_LOCK = "kmJobStatusTableLock";
        protected const string KM_JOB_LOG_TABLE_LOCK = "kmJobLogTableLock";
        protected const string KM_TIMER_JOB_LIST_LOCK = "kmTimerJobListLock";

        protected const string KM_JOB_LOG_TABLE_ERASE = "kmJobLogTableErase";

        protected const string KM_JOB_TABLE_CONTROL_TABLE = "kmJobTableControlTable";
        protected const string KM_JOB_TABLE_CONTROL_ENTRY = "kmJobTableControlEntry";

        protected const string KM_PRINT_JOB_LOG_START_INDEX_NUM = "kmPirntJobLogStartIndexNum";
        protected const string KM_SEND_JOB_LOG_START_INDEX_NUM = "kmSendJobLogStartIndexNum";
        protected const string KM_STORAGE_JOB_LOG_START_INDEX_NUM = "kmStorageJobLogStartIndexNum"; 
        protected const string KM_SEND_JOB_STATUS_ADDR_TABLE_START_INDEX_NUM = "kmSendJobStatusAddrTableStartIndexNum";
        protected const string KM_TIMER_JOB_STATUS_ADDR_TABLE_START_INDEX_NUM = "kmTimerJobStatusAddrTableStartIndexNum";
        protected const string KM_SEND_JOB_LOG_ADDR_TABLE_START_INDEX_NUM = "kmSendJobLogAddrTableStartIndexNum";
        protected const string KM_TIMER_JOB_LIST_START_INDEX_NUM = "kmTimerJobListStartIndexNum";
        // プリント、送信、蓄積ジョブ状態テーブル
        protected const string KM_PRINT_JOB_STATUS = "kmPrintJobStatus";
        protected const string KM_PRINT_JOB_STATUS_TABLE = "kmPrintJobStatusTable";
        protected const string KM_PRINT_JOB_STATUS_ENTRY = "kmPrintJobStatusEntry";
        protected const string KM_PRINT_JOB_STATUS_INDEX = "kmPrintJobStatusIndex";
        /// <summary>
        /// These are the per-row job ID keys. GetJobIndex reads them with a row index and compares
        /// the result to jobView.Number, as it does with the matching log and timer ID keys.
        /// </summary>
        protected const string KM_PRINT_JOB_STATUS_ID = "kmPrintJobStatusID";
        protected const string KM_PRINT_JOB_STATUS_CANCEL_ID = "kmPrintJobStatusCancelID";
        protected const string KM_PRINT_JOB_STATUS_TYPE = "kmPrintJobStatusType";
        protected const string KM_PRINT_JOB_STATUS_FILE_NAME = "kmPrintJobStatusFileName";
        protected const string KM_PRINT_JOB_STATUS_CONDITION = "kmPrintJobStatusCondition";
        protected const string KM_PRINT_JOB_STATUS_START_TIME = "kmPrintJobStatusStartTime";
        protected const string KM_PRINT_JOB_STATUS_ACCOUNT_NAME = "kmPrintJobStatusAccountName";
        protected const string KM_PRINT_JOB_STATUS_COMPLETED_PAGE_COUNT = "kmPrintJobStatusCompletedPageCount";
        protected const string KM_PRINT_JOB_STATUS_COMPLETED_COPY_COUNT = "kmPrintJobStatusCompletedCopyCount";
        protected const string KM_PRINT_JOB_STATUS_SET_COPY = "kmPrintJobStatusSetCopy";
        protected const string KM_PRINT_JOB_STATUS_USER_NAME = "kmPrintJobStatusUserName";
        protected const string KM_PRINT_JOB_STATUS_USER_LOGIN_NAME = "kmPrintJobStatusUserLoginName";
        protected const string KM_PRINT_JOB_STATUS_RCV_DESTINATION = "kmPrintJobStatusRcvDestination";
        protected const string KM_PRINT_JOB_STATUS_MANUSCRIPT_PAGE_COUNT = "kmPrintJobStatusManuscriptPageCount";
        protected const string KM_PRINT_JOB_STATUS_ADDR_COUNT = "kmPrintJobStatusAddrCount";
        protected const string KM_PRINT_JOB_STATUS_COLOR_MODE = "kmPrintJobStatusColorMode";
        protected const string KM_PRINT_JOB_STATUS_CONDITION_DETAIL = "kmPrintJobStatusConditionDetail";

        protected const string KM_PRINT_JOB_STATUS_ADDR_TABLE = "kmPrintJobStatusAddrTable";
        protected const string KM_PRINT_JOB_STATUS_ADDR_ENTRY = "kmPrintJobStatusAddrEntry";
        protected const string KM_PRINT_JOB_STATUS_ADDR_INDEX = "kmPrintJobStatusAddrIndex";
        protected const string KM_PRINT_JOB_STATUS_ADDR_INFO = "kmPrintJobStatusAddrInfo";

        protected const string KM_SEND_JOB_STATUS = "kmSendJobStatus";
        protected const string KM_SEND_JOB_STATUS_TABLE = "kmSendJobStatusTable";
        protected const string KM_SEND_JOB_STATUS_ENTRY = "kmSendJobStatusEntry";
        protected const string KM_SEND_JOB_STATUS_INDEX = "kmSendJobStatusIndex";
        protected const string KM_SEND_JOB_STATUS_ID = "kmSendJobStatusID";
        protected const string KM_SEND_JOB_STATUS_CANCEL_ID = "kmSendJobStatusCancelID";
        protected const string KM_SEND_JOB_STATUS_TYPE = "kmSendJobStatusType";
        protected const string KM_SEND_JOB_STATUS_FILE_NAME = "kmSendJobStatusFileName";
        protected const string KM_SEND_JOB_STATUS_CONDITION = "kmSendJobStatusCondition";
        protected const string KM_SEND_JOB_STATUS_START_TIME = "kmSendJobStatusStartTime";
        protected const string KM_SEND_JOB_STATUS_ACCOUNT_NAME = "kmSendJobStatusAccountName";
        protected const string KM_SEND_JOB_STATUS_ADDR_COUNT = "kmSendJobStatusAddrCount";
        protected const string KM_SEND_JOB_STATUS_COMPLETE_PAGE_COUNT = "kmSendJobStatusCompletePageCount";        
        protected const string KM_SEND_JOB_STATUS_USER_NAME = "kmSendJobStatusUserName";
        protected const string KM_SEND_JOB_STATUS_USER_LOGIN_NAME = "kmSendJobStatusUserLoginName";
        protected const string KM_SEND_JOB_STATUS_SCAN_MODE = "kmSendJobStatusScanMode";
        protected const string KM_SEND_JOB_STATUS_RCV_DESTINATION = "kmSendJobStatusRcvDestination";
        protected const string KM_SEND_JOB_STATUS_MANUSCRIPT_PAGE_COUNT = "kmSendJobStatusManuscriptPageCount";
        protected const string KM_SEND_JOB_STATUS_CONDITION_DETAIL = "kmSendJobStatusConditionDetail";

        protected const string KM_SEND_JOB_STATUS_ADDR_TABLE = "kmSendJobStatusAddrTable";
        protected const string KM_SEND_JOB_STATUS_ADDR_ENTRY = "kmSendJobStatusAddrEntry";
        protected const string KM_SEND_JOB_STATUS_ADDR_INDEX = "kmSendJobStatusAddrIndex";
        protected const string KM_SEND_JOB_STATUS_ADDR_INFO = "kmSendJobStatusAddrInfo";

        protected const string KM_STORAGE_JOB_STATUS = "kmStorageJobStatus";
        protected const string KM_STORAGE_JOB_STATUS_TABLE = "kmStorageJobStatusTable";
        protected const string KM_STORAGE_JOB_STATUS_ENTRY = "kmStorageJobStatusEntry";
        protected const string KM_STORAGE_JOB_STATUS_INDEX = "kmStorageJobStatusIndex";
        protected const string KM_STORAGE_JOB_STATUS_ID = "kmStorageJobStatusID";
        protected const string KM_STORAGE_JOB_STATUS_CANCEL_ID = "kmStorageJobStatusCancelID";
        protected const string KM_STORAGE_JOB_STATUS_TYPE = "kmStorageJobStatusType";
        protected const string KM_STORAGE_JOB_STATUS_FILE_NAME = "kmStorageJobStatusFileName";
        protected const string KM_STORAGE_JOB_STATUS_CONDITION = "kmStorageJobStatusCondition";
        protected const string KM_STORAGE_JOB_STATUS_START_TIME = "kmStorageJobStatusStartTime";
        protected const string KM_STORAGE_JOB_STATUS_ACCOUNT_NAME = "kmStorageJobStatusAccountName";
        protected const string KM_STORAGE_JOB_STATUS_PAGE_COUNT = "kmStorageJobStatusPageCount";
        protected const string KM_STORAGE_JOB_STATUS_BOX_TYPE = "kmStorageJobStatusBoxType";
        protected const string KM_STORAGE_JOB_STATUS_USER_NAME = "kmStorageJobStatusUserName";
        protected const string KM_STORAGE_JOB_STATUS_USER_LOGIN_NAME = "kmStorageJobStatusUserLoginName";
        protected const string KM_STORAGE_JOB_STATUS_SCAN_MODE = "kmStorageJobStatusScanMode";
        protected const string KM_STORAGE_JOB_STATUS_RCV_DESTINATION = "kmStorageJobStatusRcvDestination";
        protected const string KM_STORAGE_JOB_STATUS_MANUSCRIPT_PAGE_COUNT = "kmStorageJobStatusManuscriptPageCount";

        // 予約ジョブ
        // timer job control
        protected const string KM_TIMER_JOB_LIST = "kmTimerJobList";

        protected const string KM_TIMER_JOB_LIST_TABLE = "kmTimerJobListTable";
        protected const string KM_TIMER_JOB_LIST_ENTRY = "kmTimerJobListEntry";
        protected const string KM_TIMER_JOB_INDEX = "kmTimerJobIndex";
        protected const string KM_TIMER_JOB_ID = "kmTimerJobID";
        protected const string KM_TIMER_JOB_CANCEL_ID = "kmTimerJobCancelID";
        protected const string KM_TIMER_JOB_TYPE = "kmTimerJobType";
        protected const string KM_TIMER_JOB_FILE_NAME = "kmTimerJobFileName";
        protected const string KM_TIMER_JOB_CONDITION = "kmTimerJobCondition";
        protected const string KM_TIMER_JOB_START_TIME = "kmTimerJobStartTime";
        protected const string KM_TIMER_JOB_ACCOUNT_NAME = "kmTimerJobAccountName";
        protected const string KM_TIMER_JOB_ADDR_COUNT = "kmTimerJobAddrCount";
        protected const string KM_TIMER_JOB_RESERVATION_PAGE_COUNT = "kmTimerJobReservationPageCount";
        protected const string KM_TIMER_JOB_USER_NAME = "kmTimerJobUserName";
        protected const string KM_TIMER_JOB_USER_LOGIN_NAME = "kmTimerJobUserLoginName";
        protected const string KM_TIMER_JOB_TYPE_DETAIL = "kmTimerJobTypeDetail";

        protected const string KM_TIMER_JOB_LIST_ADDR_TABLE = "kmTimerJobListAddrTable";
        protected const string KM_TIMER_JOB_LIST_ADDR_ENTRY = "kmTimerJobListAddrEntry";
        protected const string KM_TIMER_JOB_SEND_ADDR_INDEX = "kmTimerJobSendAddrIndex";
        protected const string KM_TIMER_JOB_SEND_ADDR_INFO = "kmTimerJobSendAddrInfo";


        // プリント、送信、蓄積ジョブログテーブル
        protected const string KM_PRINT_JOB_LOG = "kmPrintJobLog";
        protected const string KM_PRINT_JOB_LOG_TABLE = "kmPrintJobLogTable";
        protected const string KM_PRINT_JOB_LOG_ENTRY = "kmPrintJobLogEntry";
        protected const string KM_PRINT_JOB_LOG_INDEX = "kmPrintJobLogIndex";
        protected const string KM_PRINT_JOB_LOG_ID = "kmPrintJobLogID";
        protected const string KM_PRINT_JOB_LOG_TYPE = "kmPrintJobLogType";
        protected const string KM_PRINT_JOB_LOG_FILE_NAME = "kmPrintJobLogFileName";
        protected const string KM_PRINT_JOB_LOG_RESULT = "kmPrintJobLogResult";
        protected const string KM_PRINT_JOB_LOG_START_TIME = "kmPrintJobLogStartTime";
        protected const string KM_PRINT_JOB_LOG_END_TIME = "kmPrintJobLogEndTime";
        protected const string KM_PRINT_JOB_LOG_ACCOUNT_NAME = "kmPrintJobLogAccountName";
        protected const string KM_PRINT_JOB_LOG_COMPLETE_PAGE_COUNT = "kmPrintJobLogCompletePageCount";
        protected const string KM_PRINT_JOB_LOG_COMPLETE_COPY_COUNT = "kmPrintJobLogCompleteCopyCount";
        protected const string KM_PRINT_JOB_LOG_SET_COPY = "kmPrintJobLogSetCopy";
        protected const string KM_PRINT_JOB_LOG_USER_NAME = "kmPrintJobLogUserName";
        protected const string KM_PRINT_JOB_LOG_USER_LOGIN_NAME = "kmPrintJobLogUserLoginName";
        protected const string KM_PRINT_JOB_LOG_RCV_DESTINATION = "kmPrintJobLogRcvDestination";
        protected const string KM_PRINT_JOB_LOG_MANUSCRIPT_PAGE_COUNT = "kmPrintJobLogManuscriptPageCount";
        protected const string KM_PRINT_JOB_LOG_ADDR_COUNT = "kmPrintJobLogAddrCount";
        protected const string KM_PRINT_JOB_LOG_COLOR_MODE = "kmPrintJobLogColorMode";

        protected const string KM_PRINT_JOB_LOG_ADDR_TABLE = "kmPrintJobLogAddrTable";
        protected const string KM_PRINT_JOB_LOG_ADDR_ENTRY = "kmPrintJobLogAddrEntry";
        protected const string KM_PRINT_JOB_LOG_ADDR_INDEX = "kmPrintJobLogAddrIndex";
        protected const string KM_PRINT_JOB_LOG_ADDR_INFO = "kmPrintJobLogAddrInfo";
        protected const string KM_PRINT_JOB_LOG_ADDR_RESULT = "kmPrintJobLogAddrResult";
        protected const string KM_PRINT_JOB_LOG_ADDR_COMPLETE_PAGE_COUNT = "kmPrintJobLogAddrCompletePageCount";
        protected const string KM_PRINT_JOB_LOG_ADDR_MANUSCRIPT_PAGE_COUNT = "kmPrintJobLogAddrManuscriptPageCount";
        protected const string KM_PRINT_JOB_LOG_ADDR_FAX_PORT = "kmPrintJobLogAddrFaxPort";

        protected const string KM_SEND_JOB_LOG = "kmSendJobLog";
        protected const string KM_SEND_JOB_LOG_TABLE = "kmSendJobLogTable";
        protected const string KM_SEND_JOB_LOG_ENTRY = "kmSendJobLogEntry";
        protected const string KM_SEND_JOB_LOG_INDEX = "kmSendJobLogIndex";
        protected const string KM_SEND_JOB_LOG_ID = "kmSendJobLogID";
        protected const string KM_SEND_JOB_LOG_TYPE = "kmSendJobLogType";
        protected const string KM_SEND_JOB_LOG_FILE_NAME = "kmSendJobLogFileName";
        protected const string KM_SEND_JOB_LOG_RESULT = "kmSendJobLogResult";
        protected const string KM_SEND_JOB_LOG_START_TIME = "kmSendJobLogStartTime";
        protected const string KM_SEND_JOB_LOG_END_TIME = "kmSendJobLogEndTime";
        protected const string KM_SEND_JOB_LOG_ACCOUNT_NAME = "kmSendJobLogAccountName";
        protected const string KM_SEND_JOB_LOG_ADDR_COUNT = "kmSendJobLogAddrCount";
        protected const string KM_SEND_JOB_LOG_COMPLETE_PAGE_COUNT = "kmSendJobLogCompletePageCount";
        protected const string KM_SEND_JOB_LOG_USER_NAME = "kmSendJobLogUserName";
        protected const string KM_SEND_JOB_LOG_USER_LOGIN_NAME = "kmSendJobLogUserLoginName";
        protected const string KM_SEND_JOB_LOG_SCAN_MODE = "kmSendJobLogScanMode";
        protected const string KM_SEND_JOB_LOG_RCV_DESTINATION = "kmSendJobLogRcvDestination";
        protected const string KM_SEND_JOB_LOG_MANUSCRIPT_PAGE_COUNT = "kmSendJobLogManuscriptPageCount";

        protected const string KM_SEND_JOB_LOG_ADDR_TABLE = "kmSendJobLogAddrTable";
        protected const string KM_SEND_JOB_LOG_ADDR_ENTRY = "kmSendJobLogAddrEntry";
        protected const string KM_SEND_JOB_LOG_ADDR_INDEX = "kmSendJobLogAddrIndex";
        /// <summary>
        /// The value has a different prefix from the constant name. The dictionary entry must match
        /// the value, because the value is what gets looked up.
        /// </summary>
        protected const string KM_SEND_JOB_LOG_SEND_ADDR_INFO = "kmJobLogSendAddrInfo";
        protected const string KM_SEND_JOB_LOG_SEND_ADDR_RESULT = "kmJobLogSendAddrResult";
        protected const string KM_SEND_JOB_LOG_SEND_ADDR_PORT = "kmJobLogSendAddrPort";

        protected const string KM_STORAGE_JOB_LOG = "kmStorageJobLog";
        protected const string KM_STORAGE_JOB_LOG_TABLE = "kmStorageJobLogTable";
        protected const string KM_STORAGE_JOB_LOG_ENTRY = "kmStorageJobLogEntry";
        protected const string KM_STORAGE_JOB_LOG_INDEX = "kmStorageJobLogIndex";
        protected const string KM_STORAGE_JOB_LOG_ID = "kmStorageJobLogID";
        protected const string KM_STORAGE_JOB_LOG_TYPE = "kmStorageJobLogType";
        protected const string KM_STORAGE_JOB_LOG_FILE_NAME = "kmStorageJobLogFileName";
        protected const string KM_STORAGE_JOB_LOG_RESULT = "kmStorageJobLogResult";
        protected const string KM_STORAGE_JOB_LOG_START_TIME = "kmStorageJobLogStartTime";
        protected const string KM_STORAGE_JOB_LOG_END_TIME = "kmStorageJobLogEndTime";
        protected const string KM_STORAGE_JOB_LOG_ACCOUNT_NAME = "kmStorageJobLogAccountName";
        protected const string KM_STORAGE_JOB_LOG_PAGE_COUNT = "kmStorageJobLogPageCount";
        protected const string KM_STORAGE_JOB_LOG_BOX_TYPE = "kmStorageJobLogBoxType";
        protected const string KM_STORAGE_JOB_LOG_USER_NAME = "kmStorageJobLogUserName";
        protected const string KM_STORAGE_JOB_LOG_USER_LOGIN_NAME = "kmStorageJobLogUserLoginName";
        protected const string KM_STORAGE_JOB_SCAN_MODE = "kmStorageJobScanMode";
        protected const string KM_STORAGE_JOB_LOG_RCV_DESTINATION = "kmStorageJobLogRcvDestination";
        protected const string KM_STORAGE_JOB_LOG_MANUSCRIPT_PAGE_COUNT = "kmStorageJobLogManuscriptPageCount";

        protected const string USER_AUTH_ENABLE = "kmUserAuthenEnable";
        protected const string FAX_FIRMWARE = "kmFaxApliFirmwareVersion";

        protected const string ADDR_BOOK_DEVICE_AUTH = "kmAddrBookSecurityAuth";
        #endregion

        /// <summary> 
        /// メンバ変数定義
        /// </summary> 

        protected Fenvevo.Core.Adaptors.Target target; //!< 試験対象複合機のターゲット(IPアドレスなど)
        /// <summary>
        /// test_config.xmlにタグ名と指定Oidを記述したものを読み込んだテーブル
        /// </summary>
        protected Dictionary<string, string> mibDictionary;
        protected JobController.DeviceGenerations devGeneration;

        /// <summary>
        /// プログラムコントロールライブラリ処理
        /// </summary>
        protected JobOperator(Dictionary<string, string> mibDictionary, JobController.DeviceGenerations devGeneration)
        {
            // The caller's dictionary reference is stored, not copied, so later changes to that
            // dictionary change the OIDs resolved here. target is not set here and stays unset
            // until the Target setter runs.
            this.mibDictionary = mibDictionary;
            this.devGeneration = devGeneration;
        }

        /// <summary>
        /// 試験対象複合機のターゲット設定取得
        /// </summary>
        public Fenvevo.Core.Adaptors.Target Target
        {
            get
            {
                return this.target;
            }
            set
            {
                // The new target applies to all later sends. It must be an SnmpTarget for the
                // casts in the send helpers to succeed.
                this.target = value;
            }
        }

        /// <summary>
        /// Oid(文字列)生成
        /// </summary>
        private string GetOid(string key)
        {
            // エラーチェック
            if (key == null || key.Equals(string.Empty))
            {
                // A null or empty key is rejected before the dictionary is touched, so a missing
                // tag fails with ArgumentException instead of a null-key error from the
                // dictionary.
                throw new ArgumentException("key");
            }

            // A key with no entry makes the Dictionary indexer throw KeyNotFoundException. The OID
            // is returned without any index, and callers add the suffixes.
            return mibDictionary[key];
        }

        /// <summary>
        /// リストのインデックス取得
        /// </summary>
        protected int GetJobIndex(ValueObjects.JobViewValue jobView)
        {
            // Both tags stay null unless the switch below matches the job's list type.
            string jobIDTag = null;
            string countTag = null;

            // Picks the ID key and the count key for the list type. A JobType outside these seven
            // cases leaves both tags null, and the later dictionary lookup with a null key throws
            // ArgumentNullException.
            switch (jobView.JobType)
            {
                case JobController.JobListTypes.PrintStatus:
                    jobIDTag = KM_PRINT_JOB_STATUS_ID;
                    countTag = KM_PRINT_JOB_STATUS_COUNT;
                    break;
                case JobController.JobListTypes.SendStatus:
                    jobIDTag = KM_SEND_JOB_STATUS_ID;
                    countTag = KM_SEND_JOB_STATUS_COUNT;
                    break;
                case JobController.JobListTypes.StorageStatus:
                    jobIDTag = KM_STORAGE_JOB_STATUS_ID;
                    countTag = KM_STORAGE_JOB_STATUS_COUNT;
                    break;
                case JobController.JobListTypes.PrintLog:
                    jobIDTag = KM_PRINT_JOB_LOG_ID;
                    countTag = KM_PRINT_JOB_LOG_COUNT;
                    break;
                case JobController.JobListTypes.SendLog:
                    jobIDTag = KM_SEND_JOB_LOG_ID;
                    countTag = KM_SEND_JOB_LOG_COUNT;
                    break;
                case JobController.JobListTypes.StorageLog:
                    jobIDTag = KM_STORAGE_JOB_LOG_ID;
                    countTag = KM_STORAGE_JOB_LOG_COUNT;
                    break;
                case JobController.JobListTypes.TimerStatus:
                    jobIDTag = KM_TIMER_JOB_ID;
                    countTag = KM_TIMER_JOB_LIST_COUNT;
                    break;
            }

            // -1 means not found. It is returned when the scan below ends without a matching ID.
            int jobIndex = -1;
            // The cached row is tried first with a single read of the ID at jobView.Index. If the
            // job is still in that row, no more SNMP traffic is needed.
            int jobID = SendGetIntMessage(jobIDTag, jobView.Index);

            // Example: with Index 3 and Number 57, if row 3 still holds ID 57 the method returns
            // 3. Otherwise it scans rows 1 to count, and the first row whose ID is 57 wins, for
            // example 1 if the job now sits in row 1.
            if (jobView.Number != jobID)
            {
                // index が同一でなければ、検索

                int maxCount;

                // The row count is read with index suffix 1. If that read fails it gives -1, the
                // loop never runs, and -1 is returned.
                maxCount = SendGetIntMessage(countTag, 1);
                for (int i = 1; i <= maxCount; i++)
                {
                    // ジョブ ID 取得
                    jobID = SendGetIntMessage(jobIDTag, i);

                    // The jobID > -1 test skips rows whose read failed, because SendGetIntMessage
                    // returns -1 on an SNMP error.
                    if (jobID > -1 && jobID == jobView.Number)
                    {
                        // 目的ジョブ
                        jobIndex = i;
                        // The scan stops at the first match, so if the same ID appeared twice the
                        // lower row would be returned.
                        break;
                    }
                }
            }
            else
            {
                //jobIndex を更新しない場合は引数のjobView.Index の Index を返す  ※さらに上位の処理でIndexが必要なため
                jobIndex = jobView.Index;

            }

            // Callers get either the row index that holds the job or -1 when no scanned row has
            // its ID.
            return jobIndex;
        }



        /// <summary>
        /// -----snmp通信-----
        /// </summary>
        /// <param name="key"> :メッセージ名 </param>
        /// <param name="message"> :設定値 </param> 
        /// <returns>:設定結果 </returns>
        /// <remarks> :snmp通信を介しMFPのデータのSet送受信を行う </remarks>

        protected bool SendSetMessage(string key, byte[] message)
        {
            // Byte data is sent as an OctetString to the bare OID, with no index suffix.
            Core.Adaptors.Snmp.SnmpValue value = new Core.Adaptors.Snmp.SnmpValue();
            value.Type = (int)Core.Adaptors.Snmp.SnmpWrapper.OperationType.OctetString;
            value.SetValue(message);

            string oid = GetOid(key);

            Core.Adaptors.Snmp.SnmpData responseData = GetSnmpAdaptor().SendSet((Core.Adaptors.Snmp.SnmpTarget)this.target, oid, value);
            // The timeout test runs before the error-status test, so a timed-out request surfaces
            // here as JobTimeoutException and never as false.
            if (responseData.OpStatus == Core.Adaptors.Snmp.SnmpWrapper.OperationStatus.Timedout)
            {
                // The exception text is taken from the resource entry exc_job_timeout.
                throw new Exceptions.JobTimeoutException(ICSharpCode.Core.ResourceService.GetString("exc_job_timeout"));
            }

            // True only when the device reports error status 0. Any other status, such as a
            // rejected value or a read-only object, gives false.
            return (responseData.ErrorStatus == 0);
        }


        /// <summary>
        /// Same as the byte overload except that the index is added to the OID. For example, an OID
        /// of 1.2.3 with index 5 becomes 1.2.3.5.
        /// </summary>
        protected bool SendSetMessage(string key, byte[] message, int index)
        {
            Core.Adaptors.Snmp.SnmpValue value = new Core.Adaptors.Snmp.SnmpValue();
            value.Type = (int)Core.Adaptors.Snmp.SnmpWrapper.OperationType.OctetString;
            value.SetValue(message);

            string oid = GetOid(key);

            // The same oid-plus-index pattern is used by every indexed overload, with a single dot
            // between the parts.
            Core.Adaptors.Snmp.SnmpData responseData = GetSnmpAdaptor().SendSet((Core.Adaptors.Snmp.SnmpTarget)this.target, oid + "." + index, value);
            if (responseData.OpStatus == Core.Adaptors.Snmp.SnmpWrapper.OperationStatus.Timedout)
            {
                throw new Exceptions.JobTimeoutException(ICSharpCode.Core.ResourceService.GetString("exc_job_timeout"));
            }

            return (responseData.ErrorStatus == 0);
        }


        /// <summary>
        /// Same as the indexed byte set, except that the request is given at least minTimeout as
        /// its timeout.
        /// </summary>
        protected bool SendSetMessage(string key, byte[] message, int index, int minTimeout)
        {
            Core.Adaptors.Snmp.SnmpValue value = new Core.Adaptors.Snmp.SnmpValue();
            value.Type = (int)Core.Adaptors.Snmp.SnmpWrapper.OperationType.OctetString;
            value.SetValue(message);

            string oid = GetOid(key);

            // 現在のタイムアウト時間を保存しておき、最小タイムアウト時間を設定
            Core.Adaptors.Snmp.SnmpTarget snmpTarget = (Core.Adaptors.Snmp.SnmpTarget)this.target;
            // The original timeout is saved so that the finally block can restore it, even when
            // SendSet or the timeout check throws.
            int timeout = snmpTarget.Timeout;
            // Example: a target timeout of 2000 with minTimeout 5000 is raised to 5000 for this
            // call. A timeout of 8000 stays 8000, because the value is only ever raised, never
            // lowered.
            snmpTarget.Timeout = (snmpTarget.Timeout < minTimeout) ? minTimeout : snmpTarget.Timeout;

            try
            {
                // The adjusted snmpTarget is the one passed, so the raised timeout applies to this
                // request.
                Core.Adaptors.Snmp.SnmpData responseData = GetSnmpAdaptor().SendSet(snmpTarget, oid + "." + index, value);
                if (responseData.OpStatus == Core.Adaptors.Snmp.SnmpWrapper.OperationStatus.Timedout)
                {
                    throw new Exceptions.JobTimeoutException(ICSharpCode.Core.ResourceService.GetString("exc_job_timeout"));
                }

                // Returning from inside try still runs the finally block, so the restore also
                // happens on the success path.
                return (responseData.ErrorStatus == 0);
            }
            finally
            {
                // タイムアウト時間を元の値に戻す
                snmpTarget.Timeout = timeout;
            }
        }

        /// <summary>
        /// String data is also sent as an OctetString. How the string becomes bytes is left to
        /// SnmpValue.SetValue.
        /// </summary>
        protected bool SendSetMessage(string key, string message)
        {
            Core.Adaptors.Snmp.SnmpValue value = new Core.Adaptors.Snmp.SnmpValue();
            value.Type = (int)Core.Adaptors.Snmp.SnmpWrapper.OperationType.OctetString;
            value.SetValue(message);

            string oid = GetOid(key);

            Core.Adaptors.Snmp.SnmpData responseData = GetSnmpAdaptor().SendSet((Core.Adaptors.Snmp.SnmpTarget)this.target, oid, value);
            if (responseData.OpStatus == Core.Adaptors.Snmp.SnmpWrapper.OperationStatus.Timedout)
            {
                throw new Exceptions.JobTimeoutException(ICSharpCode.Core.ResourceService.GetString("exc_job_timeout"));
            }

            return (responseData.ErrorStatus == 0);
        }

        /// <summary>
        /// String set with an index suffix, following the same true, false or throw rules as the
        /// other set overloads.
        /// </summary>
        protected bool SendSetMessage(string key, string message, int index)
        {
            Core.Adaptors.Snmp.SnmpValue value = new Core.Adaptors.Snmp.SnmpValue();
            value.Type = (int)Core.Adaptors.Snmp.SnmpWrapper.OperationType.OctetString;
            value.SetValue(message);

            string oid = GetOid(key);

            Core.Adaptors.Snmp.SnmpData responseData = GetSnmpAdaptor().SendSet((Core.Adaptors.Snmp.SnmpTarget)this.target, oid + "." + index, value);
            if (responseData.OpStatus == Core.Adaptors.Snmp.SnmpWrapper.OperationStatus.Timedout)
            {
                throw new Exceptions.JobTimeoutException(ICSharpCode.Core.ResourceService.GetString("exc_job_timeout"));
            }

            return (responseData.ErrorStatus == 0);
        }

        /// <summary>
        /// Integers are sent with the Int operation type, unlike the string and byte overloads,
        /// which use OctetString.
        /// </summary>
        protected bool SendSetMessage(string key, int message)
        {
            Core.Adaptors.Snmp.SnmpValue value = new Core.Adaptors.Snmp.SnmpValue();
            value.Type = (int)Core.Adaptors.Snmp.SnmpWrapper.OperationType.Int;
            value.SetValue(message);

            string oid = GetOid(key);

            Core.Adaptors.Snmp.SnmpData responseData = GetSnmpAdaptor().SendSet((Core.Adaptors.Snmp.SnmpTarget)this.target, oid, value);
            if (responseData.OpStatus == Core.Adaptors.Snmp.SnmpWrapper.OperationStatus.Timedout)
            {
                throw new Exceptions.JobTimeoutException(ICSharpCode.Core.ResourceService.GetString("exc_job_timeout"));
            }

            return (responseData.ErrorStatus == 0);
        }

        /// <summary>
        /// Int set with an index suffix. It returns true on error status 0, false on other
        /// statuses, and throws on a timeout.
        /// </summary>
        protected bool SendSetMessage(string key, int message, int index)
        {
            Core.Adaptors.Snmp.SnmpValue value = new Core.Adaptors.Snmp.SnmpValue();
            value.Type = (int)Core.Adaptors.Snmp.SnmpWrapper.OperationType.Int;
            value.SetValue(message);

            string oid = GetOid(key);

            Core.Adaptors.Snmp.SnmpData responseData = GetSnmpAdaptor().SendSet((Core.Adaptors.Snmp.SnmpTarget)this.target, oid + "." + index, value);
            if (responseData.OpStatus == Core.Adaptors.Snmp.SnmpWrapper.OperationStatus.Timedout)
            {
                throw new Exceptions.JobTimeoutException(ICSharpCode.Core.ResourceService.GetString("exc_job_timeout"));
            }

            return (responseData.ErrorStatus == 0);
        }

        /// <summary>
        /// Reads a scalar string with no index suffix. This overload does not test OpStatus and
        /// relies on ErrorStatus alone.
        /// </summary>
        protected string SendGetMessage(string key)
        {
            string ret = String.Empty;
            // The octets are decoded as UTF-8. Bytes that are not valid UTF-8 are turned into
            // replacement characters, not an exception.
            UTF8Encoding utf8 = new UTF8Encoding();

            string oid = GetOid(key);

            Core.Adaptors.Snmp.SnmpData responseData = GetSnmpAdaptor().SendGet((Core.Adaptors.Snmp.SnmpTarget)this.target, oid);
            // A nonzero error status leaves ret as String.Empty, so callers cannot tell a failed
            // read from an empty value.
            if (responseData.ErrorStatus == 0)
            {
                Core.Adaptors.Snmp.SnmpValue snmpValue = responseData.ToValue(0);
                // A missing value or a value with no octets also gives the empty string.
                if (snmpValue != null && snmpValue.Octet != null)
                {
                    ret = utf8.GetString(snmpValue.Octet);
                }
            }

            return ret;
        }

        /// <summary>
        /// Reads one string cell at key.index. Unlike the scalar overload, it throws on a timeout
        /// before looking at the error status.
        /// </summary>
        protected string SendGetMessage(string key, int index)
        {
            string ret = String.Empty;
            UTF8Encoding utf8 = new UTF8Encoding();

            // For example, a key mapped to 1.2.3 with index 7 is read at 1.2.3.7.
            string oid = GetOid(key) + "." + index;

            Core.Adaptors.Snmp.SnmpData responseData = GetSnmpAdaptor().SendGet((Core.Adaptors.Snmp.SnmpTarget)this.target, oid);

            if (responseData.OpStatus == Core.Adaptors.Snmp.SnmpWrapper.OperationStatus.Timedout)
            {
                throw new Exceptions.JobTimeoutException(ICSharpCode.Core.ResourceService.GetString("exc_job_timeout"));
            }

            if (responseData.ErrorStatus == 0)
            {
                Core.Adaptors.Snmp.SnmpValue snmpValue = responseData.ToValue(0);
                if (snmpValue != null && snmpValue.Octet != null)
                {
                    ret = utf8.GetString(snmpValue.Octet);
                    // A value made of a single NUL character is turned into an empty string, so an
                    // empty device field and a missing one look the same to callers.
                    if (ret.Equals("\0")) ret = string.Empty;
                }
            }

            return ret;
        }

        protected byte[] SendGetBytesMessage(string key, int jobIndex, int recordIndex)
        {
            // On an SNMP error, the caller gets a zero-length array rather than an exception, and
            // the error text is written to the "fenvevo.log" logger.
            byte[] ret = new byte[0];

            // メッセージ名とインデックスを指定
            string oid = GetOid(key) + "." + jobIndex + "." + recordIndex;

            Core.Adaptors.Snmp.SnmpData responseData = GetSnmpAdaptor().SendGet((Core.Adaptors.Snmp.SnmpTarget)this.target, oid);
            // A timeout throws before the error branch, so only non-timeout failures reach the
            // logging path below.
            if (responseData.OpStatus == Core.Adaptors.Snmp.SnmpWrapper.OperationStatus.Timedout)
            {
                throw new Exceptions.JobTimeoutException(ICSharpCode.Core.ResourceService.GetString("exc_job_timeout"));
            }
            if (responseData.ErrorStatus == 0)
            {
                Core.Adaptors.Snmp.SnmpValue snmpValue = responseData.ToValue(0);
                if (snmpValue != null)
                {
                    // Octet is taken without a null check, so a value that has no octets returns
                    // null rather than the empty array.
                    ret = snmpValue.Octet;
                }
            }
            else
            {
                log4net.LogManager.GetLogger("fenvevo.log").Error("JobControle: JobOperator: SendGetBytesMessage: responseData.ErrorText = " + responseData.ErrorText);
            }
            return ret;
        }

        /// <summary>
        /// Reads an integer at key.jobIndex.recordIndex. -1 is returned for any failure other than
        /// a timeout, so a device value that really is -1 cannot be told apart from an error.
        /// </summary>
        protected int SendGetIntMessage(string key, int jobIndex, int recordIndex)
        {
            int ret = -1;
            string oid = GetOid(key) + "." + jobIndex + "." + recordIndex;

            // The same timeout-then-error-status order as the other reads applies here.
            Core.Adaptors.Snmp.SnmpData responseData = GetSnmpAdaptor().SendGet((Core.Adaptors.Snmp.SnmpTarget)this.target, oid);
            if (responseData.OpStatus == Core.Adaptors.Snmp.SnmpWrapper.OperationStatus.Timedout)
            {
                throw new Exceptions.JobTimeoutException(ICSharpCode.Core.ResourceService.GetString("exc_job_timeout"));
            }

            if (responseData.ErrorStatus == 0)
            {
                Core.Adaptors.Snmp.SnmpValue snmpValue = responseData.ToValue(0);
                // A null value leaves ret at -1, the same result as a failed request.
                if (snmpValue != null)
                {
                    ret = (int)snmpValue.Num;
                }
            }

            return ret;
        }

        /// <summary>
        /// Reads a scalar integer with no suffix, and -1 signals an error status or a missing
        /// value.
        /// </summary>
        protected int SendGetIntMessage(string key)
        {
            int ret = -1;
            string oid;
            // The OID is taken straight from mibDictionary, not through GetOid. A null key
            // therefore throws ArgumentNullException instead of ArgumentException, and a missing
            // key throws KeyNotFoundException.
            oid = mibDictionary[key];

            Core.Adaptors.Snmp.SnmpData responseData = GetSnmpAdaptor().SendGet((Core.Adaptors.Snmp.SnmpTarget)this.target, oid);
            if (responseData.OpStatus == Core.Adaptors.Snmp.SnmpWrapper.OperationStatus.Timedout)
            {
                throw new Exceptions.JobTimeoutException(ICSharpCode.Core.ResourceService.GetString("exc_job_timeout"));
            }

            if (responseData.ErrorStatus == 0)
            {
                Core.Adaptors.Snmp.SnmpValue snmpValue = responseData.ToValue(0);
                if (snmpValue != null)
                {
                    ret = (int)snmpValue.Num;
                }
            }

            return ret;
        }


        /// <summary>
        /// Reads an integer at key.index. This is the read GetJobIndex uses for both job IDs and
        /// row counts.
        /// </summary>
        protected int SendGetIntMessage(string key, int index)
        {
            int ret = -1;
            string oid;
            // Same direct dictionary lookup as the scalar overload, with a single index suffix
            // added.
            oid = (this.mibDictionary[key]) + "." + index;

            Core.Adaptors.Snmp.SnmpData responseData = GetSnmpAdaptor().SendGet((Core.Adaptors.Snmp.SnmpTarget)this.target, oid);
            if (responseData.OpStatus == Core.Adaptors.Snmp.SnmpWrapper.OperationStatus.Timedout)
            {
                throw new Exceptions.JobTimeoutException(ICSharpCode.Core.ResourceService.GetString("exc_job_timeout"));
            }

            // Only error status 0 with a non-null value replaces the -1 default.
            if (responseData.ErrorStatus == 0)
            {
                Core.Adaptors.Snmp.SnmpValue snmpValue = responseData.ToValue(0);
                if (snmpValue != null)
                {
                    ret = (int)snmpValue.Num;
                }
            }

            return ret;
        }

        /// <summary>
        /// Snmpアダプタ取得
        /// </summary>
        protected static Core.Adaptors.Interfaces.ISnmpAdaptor GetSnmpAdaptor()
        {
            // The adaptor is fetched from the factory singleton on every call and nothing is
            // cached in this class. The method is static, so it needs no target.
            Core.Adaptors.AdaptorFactory factory = Core.Adaptors.AdaptorFactory.Instance;
            return factory.GetSnmpAdaptor();
        }

    }
}
