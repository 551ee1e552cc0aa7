/*
 * Queries the device for how many job records each job list holds, using the integer get and set
 * messages inherited from JobOperator. GetRecordsCount caps the reported count by a per-list
 * maximum. GetAvailableRecordsCount returns the count without that cap. SetInitialStateOfTable
 * sends a start-index message for the three log lists only. InitTableIndexes reads the log index
 * maxima into static fields that every instance shares.
 */
using Fenvevo.Device.Controllers.JobController.Constants;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.JobController.Operators
{
    internal class GetRecordsCountOp : JobOperator
    {
        /// <summary>
        /// These are static, so all instances share the values written by the most recent
        /// InitTableIndexes call. All three stay 0 until that method runs.
        /// </summary>
        internal static int maxPrintTableIndex = 0;
        internal static int maxSendTableIndex = 0;
        internal static int maxStoreTableIndex = 0;
        
        public GetRecordsCountOp(Dictionary<string, string> mibDictionary, JobController.DeviceGenerations dg)
            : base(mibDictionary, dg)
        {
        }

        /// <summary>
        /// Reads the print, send and storage log index maxima in that order and overwrites the
        /// shared fields with whatever each query returns.
        /// </summary>
        public void InitTableIndexes()
        {
            maxPrintTableIndex = SendGetIntMessage(KM_PRINT_JOB_LOG_INDEX_MAX, 1);
            maxSendTableIndex = SendGetIntMessage(KM_SEND_JOB_LOG_INDEX_MAX, 1);
            maxStoreTableIndex = SendGetIntMessage(KM_STORAGE_JOB_LOG_INDEX_MAX, 1);
        }

        /// <summary>
        /// Queries a per-list maximum and a current count, then returns the smaller of the two, so
        /// the result never exceeds the maximum the device reports.
        /// </summary>
        public int GetRecordsCount(JobController.JobListTypes jobsType)
        {
            // This -1 is always overwritten at the end. A list type that matches no case leaves
            // counter and count at 0, so the method returns 0 rather than -1.
            int samCount = -1;
            int counter = 0;
            int count = 0;
            switch (jobsType)
            {
                case JobController.JobListTypes.PrintStatus:
                    counter = SendGetIntMessage(KM_PRINT_JOB_STATUS_COUNTER_MAX, 1);
                    count = SendGetIntMessage(KM_PRINT_JOB_STATUS_COUNT, 1);
                    break;
                case JobController.JobListTypes.SendStatus:
                    counter = SendGetIntMessage(KM_SEND_JOB_STATUS_COUNTER_MAX, 1);
                    count = SendGetIntMessage(KM_SEND_JOB_STATUS_COUNT, 1);
                    break;
                case JobController.JobListTypes.StorageStatus:
                    counter = SendGetIntMessage(KM_STORAGE_JOB_STATUS_COUNTER_MAX, 1);
                    count = SendGetIntMessage(KM_STORAGE_JOB_STATUS_COUNT, 1);
                    break;
                // Log lists ask for the index maximum first. They fall back to the counter maximum
                // only when that query yields -1.
                case JobController.JobListTypes.PrintLog:
                    counter = SendGetIntMessage(KM_PRINT_JOB_LOG_INDEX_MAX, 1);
                    if(counter == -1)
                        counter = SendGetIntMessage(KM_PRINT_JOB_LOG_COUNTER_MAX, 1);
                    count = SendGetIntMessage(KM_PRINT_JOB_LOG_COUNT, 1);
                    break;
                case JobController.JobListTypes.SendLog:
                    counter = SendGetIntMessage(KM_SEND_JOB_LOG_INDEX_MAX, 1);
                    if(counter == -1)
                        counter = SendGetIntMessage(KM_SEND_JOB_LOG_COUNTER_MAX, 1);
                    count = SendGetIntMessage(KM_SEND_JOB_LOG_COUNT, 1);
                    break;
                case JobController.JobListTypes.StorageLog:
                    counter = SendGetIntMessage(KM_STORAGE_JOB_LOG_INDEX_MAX, 1);
                    if(counter == -1)
                        counter = SendGetIntMessage(KM_STORAGE_JOB_LOG_COUNTER_MAX, 1);
                    count = SendGetIntMessage(KM_STORAGE_JOB_LOG_COUNT, 1);
                    break;
                case JobController.JobListTypes.TimerStatus:
                    counter = SendGetIntMessage(KM_TIMER_JOB_LIST_COUNTER_MAX, 1);                    
                    count = SendGetIntMessage(KM_TIMER_JOB_LIST_COUNT, 1);
                    break;
            }
            // Takes the minimum. A counter of 50 and a count of 120 give 50, and a counter of 200
            // and a count of 30 give 30. A -1 from either query wins unless the other value is
            // lower.
            samCount = count > counter ? counter : count;
            return samCount;
        }

        /// <summary>
        /// Returns the raw count for the list with no cap by a maximum, unlike GetRecordsCount.
        /// </summary>
        public int GetAvailableRecordsCount(JobController.JobListTypes jobsType)
        {
            // Stays -1 for a list type that matches no case, which signals an error to callers.
            int samCount = -1;
            switch (jobsType)
            {
                case JobController.JobListTypes.PrintStatus:
                    samCount = SendGetIntMessage(KM_PRINT_JOB_STATUS_COUNT, 1);
                    break;
                case JobController.JobListTypes.SendStatus:
                    samCount = SendGetIntMessage(KM_SEND_JOB_STATUS_COUNT, 1);
                    break;
                case JobController.JobListTypes.StorageStatus:
                    samCount = SendGetIntMessage(KM_STORAGE_JOB_STATUS_COUNT, 1);
                    break;
                case JobController.JobListTypes.PrintLog:
                    samCount = SendGetIntMessage(KM_PRINT_JOB_LOG_COUNT, 1);
                    break;
                case JobController.JobListTypes.SendLog:
                    samCount = SendGetIntMessage(KM_SEND_JOB_LOG_COUNT, 1);
                    break;
                case JobController.JobListTypes.StorageLog:
                    samCount = SendGetIntMessage(KM_STORAGE_JOB_LOG_COUNT, 1);
                    break;
                case JobController.JobListTypes.TimerStatus:
                    samCount = SendGetIntMessage(KM_TIMER_JOB_LIST_COUNT, 1);
                    break;
            }
            return samCount;
        }

        /// <summary>
        /// Only the print, send and storage log lists send a message to their start-index key.
        /// Status and timer lists match no case and return false without sending anything.
        /// </summary>
        public bool SetInitialStateOfTable(JobController.JobListTypes jobsType)
        {
            bool res = false;
            switch (jobsType)
            {
                case JobController.JobListTypes.PrintLog:                   
                    // The result is the success flag returned by the set message itself.
                    res = SendSetMessage(KM_PRINT_JOB_LOG_START_INDEX_NUM, 1, 1);
                    break;
                case JobController.JobListTypes.SendLog:
                    res = SendSetMessage(KM_SEND_JOB_LOG_START_INDEX_NUM, 1, 1);
                    break;
                case JobController.JobListTypes.StorageLog:
                    res = SendSetMessage(KM_STORAGE_JOB_LOG_START_INDEX_NUM, 1, 1);
                    break;
            }
            return res;
        }
    }
}
