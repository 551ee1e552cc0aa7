/*
 * Reads a device's stored-job table and memory-device table over SNMP for the controller.
 * InitialLoad walks the job rows and fills two dictionaries, which GetStoredJobsCount and
 * GetStoredJobsByIndex then read. Lookups by position fetch the rest of a row's columns on demand.
 * Each OID helper appends a one-based row number to a column prefix, so position p in the loaded
 * list maps to row p+1. CheckHDDIsInstalled does not use the job dictionaries and scans the
 * memory-device rows instead.
 */
using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceStoredJobsController.Operators
{
    internal class StoredJobsSnmpOperator : BaseSnmpOperator
    {
        private const string OID_kcprtMemoryDeviceLocation    = "1.3.6.1.4.1.1347.43.20.1.1.2.1";
        private const string OID_kcprtMemoryDeviceType        = "1.3.6.1.4.1.1347.43.20.1.1.3.1";

        /// <summary>
        /// The job-table column helpers take a one-based row number; for example, row 3 gives the
        /// column prefix followed by ".3".
        /// </summary>
        private static string OID_kcprtSJobID(int x)
        {
            return ".1.3.6.1.4.1.1347.43.20.11.1.2.1." + x;
        }

        private static string OID_kcprtSJobName(int x)
        {
            return ".1.3.6.1.4.1.1347.43.20.11.1.3.1." + x;
        }

        private static string OID_kcprtSJobOwner(int x)
        {
            return ".1.3.6.1.4.1.1347.43.20.11.1.4.1." + x;
        }
        
        private static string OID_kcprtSJobTime(int x)
        {
            return ".1.3.6.1.4.1.1347.43.20.11.1.5.1." + x;
        }
        
        private static string OID_kcprtSJobPageNumber(int x)
        {
            return ".1.3.6.1.4.1.1347.43.20.11.1.6.1." + x;
        }
        
        private static string OID_kcprtSJobSize(int x)
        {
            return ".1.3.6.1.4.1.1347.43.20.11.1.7.1." + x;
        }
        
        private static string OID_kcprtSJobStorageRef(int x)
        {
            return ".1.3.6.1.4.1.1347.43.20.11.1.8.1." + x;
        }

        /// <summary>
        /// Maps zero-based list position to job ID. Only InitialLoad creates it, so lookups by
        /// position need InitialLoad to have run first.
        /// </summary>
        private Dictionary<int, string> dictSJobs = null;
        /// <summary>
        /// Maps job ID to job name, and its Count is the stored-job count. Add throws
        /// ArgumentException if a job ID repeats within one load.
        /// </summary>
        private Dictionary<string, string> dictIDName = null;

        public StoredJobsSnmpOperator(StoredJobsController Parent) : base(Parent)
        {
        }
        
        /// <summary>
        /// Replaces both dictionaries with new ones on each call, so earlier results are discarded
        /// rather than merged. Returns true whenever the walk finishes.
        /// </summary>
        public bool InitialLoad()
        {
            Log.Debug("StoredJobsSnmpOperator -> InitialLoad called...");
            dictIDName = new Dictionary<string, string>();
            dictSJobs  = new Dictionary<int ,string>();

            int nIndex     = 0;
            int nLoopCount = 1;
            bool bLoop     = false;
            // Walks rows 1, 2, 3 and so on, and stops at the first row whose job ID reads as an
            // empty string, so rows after a gap are never read. nIndex grows only for found rows
            // and the walk ends at the first miss, so nIndex always equals nLoopCount - 1 here;
            // row 1 is stored at position 0.
            while (bLoop == false) {
                string sJobID = SendGetMessage(OID_kcprtSJobID(nLoopCount));
                if (sJobID != string.Empty) {
                    string sJobName = SendGetMessage(OID_kcprtSJobName(nLoopCount));
                    dictIDName.Add(sJobID, sJobName);
                    dictSJobs.Add(nIndex, sJobID);
                    nIndex++;
                }
                else { bLoop = true; }
                nLoopCount++;
            }

            Log.DebugFormat("StoredJobsSnmpOperator -> InitialLoad   Inited {0} storedjobs.", dictIDName.Count);
            Log.Debug("StoredJobsSnmpOperator -> InitialLoad ended.");
            return true;
        }

        public int GetStoredJobsCount()
        {
            Log.Debug("StoredJobsSnmpOperator -> GetStoredJobsCount called...");

            int nStoredJobsCount = 0;
            // Returns 0 before InitialLoad has created the dictionary, instead of failing.
            if (dictIDName != null) {
                nStoredJobsCount = dictIDName.Count;
            }
            Log.Debug("StoredJobsSnmpOperator -> GetStoredJobsCount ended. returned = " + nStoredJobsCount );
            return nStoredJobsCount;
        }

        public ValueObjects.StoredJobsValue GetStoredJobsByIndex(int index)
        {
            Log.Debug("StoredJobsSnmpOperator -> GetStoredJobsByIndex called...    index = " + index);
            Log.Debug("StoredJobsSnmpOperator -> GetStoredJobsByIndex converting from index to real index");
            string sID = String.Empty;
            // Only checks that the position was loaded. An unknown position, such as 5 when three
            // jobs were found, raises StoredJobsControllerException.
            if (dictSJobs.TryGetValue(index, out sID) == true) {
                Log.Debug("StoredJobsSnmpOperator -> GetStoredJobsByIndex    real index =" + index);
                return ReadStoredJobsByIndex(index);
            }
            else {
                Log.Debug("StoredJobsSnmpOperator -> GetStoredJobsByIndex Can not find StoredJobs index.");
                throw new Exceptions.StoredJobsControllerException(ICSharpCode.Core.ResourceService.GetString("stored_jobsc_not_found_stored_jobs"));
            }
        }

        /// <summary>
        /// Scans memory-device rows from 1 upward, reading location and type for each. Returns true
        /// at the first row where both equal the hard-disk values. A negative value from either
        /// read ends the scan with false, so the loop exits only on such a value or on a match.
        /// </summary>
        public bool CheckHDDIsInstalled()
        {
            Log.Debug("StoredJobsSnmpOperator -> CheckHDDIsInstalled called...   ");
            bool isInstalled = false;
            int idx = 1;
            while (true) {
                int nLocation = SendGetIntMessage(OID_kcprtMemoryDeviceLocation, idx);
                int nType     = SendGetIntMessage(OID_kcprtMemoryDeviceType,     idx);
                Log.Debug("StoredJobsSnmpOperator -> CheckHDDIsInstalled ended. Index = " + idx + " Location = " + nLocation + " Type = " + nType);
                if (nLocation < 0 || nType < 0)                                   break;
                if (nLocation == (int)MemoryDeviceLocation.MemoryDeviceLocation_HardDisk &&
                    nType     == (int)MemoryDeviceType.MemoryDeviceType_HardDisk)   { isInstalled = true; break; }
                idx++;
            }
            Log.Debug("StoredJobsSnmpOperator -> CheckHDDIsInstalled ended. present = " + isInstalled);
            return isInstalled;
        }
        
        /// <summary>
        /// Reads a value from snmp row.
        /// </summary>
        /// <param name="index">index of the object (start from 0)</param>
        /// <returns></returns>
        protected ValueObjects.StoredJobsValue ReadStoredJobsByIndex(int index)
        {
            Log.Debug("StoredJobsSnmpOperator -> ReadStoredJobsByIndex called...   index = " + index);
            ValueObjects.StoredJobsValue jobsValue = new ValueObjects.StoredJobsValue();
            
            // Returns null when the position was not loaded. GetStoredJobsByIndex has already
            // checked the position, so this return is not reached from there.
            string sID;
            dictSJobs.TryGetValue(index, out sID);
            if (sID != null) {
                jobsValue.ID = sID;
            }
            else {
                return null;
            }
            
            // Only the ID comes from the loaded dictionary. The other columns are read live from
            // row index + 1 (position 0 reads row 1), so they reflect the device at call time.
            jobsValue.JobName       = SendGetMessage(OID_kcprtSJobName(index+1));
            jobsValue.Owner         = SendGetMessage(OID_kcprtSJobOwner(index+1));
            jobsValue.Timestamp     = SendGetMessage(OID_kcprtSJobTime(index+1));
            jobsValue.NumberOfPages = SendGetIntMessage(OID_kcprtSJobPageNumber(index+1));
            jobsValue.Size          = SendGetIntMessage(OID_kcprtSJobSize(index+1));
            // The raw integer is cast directly to StatusType; a number with no named member is
            // kept as is.
            jobsValue.Status        = (ValueObjects.StoredJobsValue.StatusType) SendGetIntMessage(OID_kcprtSJobStorageRef(index+1));
            Log.DebugObject("StoredJobsSnmpOperator -> ReadStoredJobsByIndex value = ", jobsValue);
            Log.Debug("StoredJobsSnmpOperator -> ReadStoredJobsByIndex ended.");
            return jobsValue;
        }
    }
}
