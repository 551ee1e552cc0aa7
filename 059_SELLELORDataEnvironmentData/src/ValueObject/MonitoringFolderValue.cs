/*
 * A plain holder for one monitored folder, with no validation. Unlike the condition structs of
 * DistributionSettingsValue, FilterParam and UserNameParam are classes. A list element can
 * therefore be changed in place, and the same object can be shared between instances. A new
 * instance leaves FilterInfo, UserName and FilterParam.sFilterList null, so readers must allow for
 * null before using them.
 */
using System.Collections.Generic;

namespace SELLELOR.Data.EnvironmentData.ValueObject
{
    /// <summary>
    /// One monitored folder as stored in Data\MonitoringFolderSettings.xml.
    /// </summary>
    public class MonitoringFolderValue
    {
        /// <summary>
        /// Stored by name in the filterpermit element: Permit passes every file,
        /// IndividualSetting only the extensions in sFilterList.
        /// </summary>
        public enum FilterType
        {
            /// <summary>
            /// Permit has the value 0, so a new FilterParam starts as Permit.
            /// </summary>
            Permit,
            IndividualSetting
        }

        public class FilterParam
        {
            public FilterType filterType;
            /// <summary>
            /// This list is null until it is assigned; it is not created empty.
            /// </summary>
            public List<string> sFilterList;
        }

        public class UserNameParam
        {
            public string sUserName;
            public string sDomainName;
        }

        private int iFolderID;
        private string sFolderPath;
        private string sShareName;
        /// <summary>
        /// This is 0 on a new instance, which selects file events rather than polling.
        /// </summary>
        private int iIntervalValue;
        private FilterParam filterInfo;
        private List<UserNameParam> userNameList;
        /// <summary>
        /// This defaults to false, like bDisplayPopup.
        /// </summary>
        private bool bHidenFolder;
        private bool bDisplayPopup;

        public MonitoringFolderValue()
        {
        }

        public int FolderID
        {
            get { return iFolderID; }
            set { iFolderID = value; }
        }

        public string FolderPath
        {
            get { return sFolderPath; }
            set { sFolderPath = value; }
        }

        public string ShareName
        {
            get { return sShareName; }
            set { sShareName = value; }
        }

        /// <summary>
        /// Polling interval in seconds; 0 selects file events.
        /// </summary>
        public int IntervalValue
        {
            get { return iIntervalValue; }
            set { iIntervalValue = value; }
        }

        public FilterParam FilterInfo
        {
            get { return filterInfo; }
            set { filterInfo = value; }
        }

        public List<UserNameParam> UserName
        {
            get { return userNameList; }
            set { userNameList = value; }
        }

        public bool HidenFolder
        {
            get { return bHidenFolder; }
            set { bHidenFolder = value; }
        }

        public bool DisplayPopup
        {
            get { return bDisplayPopup; }
            set { bDisplayPopup = value; }
        }
    }
}
