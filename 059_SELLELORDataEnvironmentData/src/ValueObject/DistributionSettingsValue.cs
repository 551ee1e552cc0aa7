/*
 * A plain holder for one distribution setting, with no validation. The condition lists start
 * empty, but their setters accept any list, including null. InputCondition and OutputCondition are
 * structs, so the list indexer returns a copy. To change one field, read the element, modify it,
 * and assign it back; assigning to list[i].sValue directly does not compile.
 */
using System;
using System.Collections.Generic;

namespace SELLELOR.Data.EnvironmentData.ValueObject
{
    /// <summary>
    /// One distribution setting as stored in Data\DistributionData.xml: the input conditions a
    /// scanned file must all meet, and the destinations it is copied to.
    /// </summary>
    public class DistributionSettingsValue
    {
        /// <summary>
        /// Stored by name in the conditiontype element.
        /// </summary>
        public enum ConditionType
        {
            /// <summary>
            /// Because the element holds the member name, renaming a member changes the text that
            /// is stored.
            /// </summary>
            FileName,
            Extension,
            UserDefined,
            UserName,
            SourceMFP,
            Date,
            MonitoringFolderID
        }

        public struct InputCondition
        {
            public ConditionType conditionType;
            public string sValue;
            /// <summary>
            /// An unset start or end time keeps the struct default, DateTime.MinValue.
            /// </summary>
            public DateTime startDateTime;
            public DateTime endDateTime;
            public bool bOnlyTime;
        }

        public struct OutputCondition
        {
            public string sDestination;
            public string sUserName;
            public string sDomainName;
            public string sPassword;
            public string sUNCPath;
            public bool bIsMapFolder;
        }

        /// <summary>
        /// This defaults to 0 on a new instance.
        /// </summary>
        private int iDistributionID;
        private string sDisplayName;
        private bool bAttachInfoFile;
        private bool bDeleteFile;
        private bool bOverWrite;
        /// <summary>
        /// Both lists start empty, so a new value can be filled with Add. Replacing a list through
        /// its setter leaves no copy behind; the caller's list becomes the stored one.
        /// </summary>
        private List<InputCondition> inputConditionList = new List<InputCondition>();
        private List<OutputCondition> outputConditionList = new List<OutputCondition>();

        public DistributionSettingsValue()
        {
        }

        public int DistributionID
        {
            get { return iDistributionID; }
            set { iDistributionID = value; }
        }

        public string DisplayName
        {
            get { return sDisplayName; }
            set { sDisplayName = value; }
        }

        public bool AttachInfoFile
        {
            get { return bAttachInfoFile; }
            set { bAttachInfoFile = value; }
        }

        public bool DeleteFile
        {
            get { return bDeleteFile; }
            set { bDeleteFile = value; }
        }

        public bool OverWrite
        {
            get { return bOverWrite; }
            set { bOverWrite = value; }
        }

        public List<InputCondition> InputConditionList
        {
            get { return inputConditionList; }
            set { inputConditionList = value; }
        }

        public List<OutputCondition> OutputConditionList
        {
            get { return outputConditionList; }
            set { outputConditionList = value; }
        }
    }
}
