/*
 * Plain mutable holder for one distribution history entry, filled and read field by field by
 * DistributionHistoryData when it loads and saves its XML file.
 */
using System;

namespace SELLELOR.Data.DistributionHistoryData.ValueObject
{
    public class DistributionHistoryDataValue
    {
        // Required
        private SendingResult bResult;

        // Optional
        private string sReason;

        // Requried
        private int iMonitoringFolderID;
        /// <summary>
        /// DistributionHistoryData finds an entry to delete by this value compared to the second;
        /// if never set it stays DateTime.MinValue and is still written out.
        /// </summary>
        private DateTime distributionDate;
        private string sFileName;
        private string sUserName;
        private string sSourceMFP;
        private int iDistributionConditionID;
        private string sDestination;

        // Optional
        private bool bInformationFile;
        private string sInformationFileName;

        /// <summary>
        /// Stored in the file by member name through ToString, so renaming a member changes what is
        /// written; Success is the first member and therefore the value Result has when never set.
        /// </summary>
        public enum SendingResult
        {
            Success,
            Fail,
            Delete,
            RecycleBin
        }

        /// <summary>
        /// Every field starts at its type default: null strings, zero IDs and a false
        /// InformationFile.
        /// </summary>
        public DistributionHistoryDataValue()
        {

        }

        public SendingResult Result
        {
            get { return bResult; }
            set { bResult = value; }
        }
        public string Reason
        {
            get { return sReason; }
            set { sReason = value; }
        }
        public int MonitoringFolderID
        {
            get { return iMonitoringFolderID; }
            set { iMonitoringFolderID = value; }
        }
        public DateTime DistributionDate
        {
            get { return distributionDate; }
            set { distributionDate = value; }
        }
        public string FileName
        {
            get { return sFileName; }
            set { sFileName = value; }
        }
        public string UserName
        {
            get { return sUserName; }
            set { sUserName = value; }
        }
        public string SourceMFP
        {
            get { return sSourceMFP; }
            set { sSourceMFP = value; }
        }
        public int DistributionConditionID
        {
            get { return iDistributionConditionID; }
            set { iDistributionConditionID = value; }
        }
        public string Destination
        {
            get { return sDestination; }
            set { sDestination = value; }
        }
        public bool InformationFile
        {
            get { return bInformationFile; }
            set { bInformationFile = value; }
        }
        public string InformationFileName
        {
            get { return sInformationFileName; }
            set { sInformationFileName = value; }
        }
    }
}
