/*
 * Holds one discovered device's identity, status and per-device SNMP and user-account settings as
 * a mutable record, with get/set properties over private fields. Both constructors set the
 * identity and credential strings to empty text. They set the SNMP fields to the same defaults
 * that WorkspaceSettingsLoader starts with: 0 retries, timeout 3 and "public" communities. Clone
 * copies all fields shallowly.
 */
using System;

namespace SELLELOR.Applications.MainDialog.Application.model
{
	public sealed class DeviceInfoData : ICloneable
	{
		/// <summary>
		/// No constructor sets eStatus, so Status starts at eReady, the first member with value 0.
		/// </summary>
		public enum EStatus
		{
			eReady,
			eOffline,
			eSnmpV3Failed,
		}

		/// <summary>
		/// Also sets bUseLocalSettings false; supportType keeps its "None" initializer.
		/// </summary>
		public DeviceInfoData()
		{
		    bUseLocalSettings = false;

            sIpAddress = "";
            sModelName = "";
            sBaseModelName = "";
            sHostname = "";
            sPhysicalAddress = "";
            sSerialNumber = "";
            nNumberOfApps = 0;

            bUserSnmpV3 = false;
            sSnmpV3Username = "";
            sSnmpV3Password = "";
            sHash = "";
            sEncryption = "";
            bAuthentication = false;
            bPrivacy = false;

            sUserAccountUsername = "";
            sUserAccountPassword = "";

            nSnmpRetries = 0;
            nSnmpTimeout = 3;
            sReadCommunity = "public";
            sWriteCommunity = "public";
		}

		/// <summary>
		/// Resets all fields to the same defaults as the parameterless constructor, then overwrites
		/// the identity fields from the arguments. PhysicalAddress stays empty, and null arguments
		/// are stored as null.
		/// </summary>
		public DeviceInfoData(String _sIpAddress, String _sModelName, String _sBaseModelName, String _sHostname, String _sSerialNumber, int _nNumberOfApps)
		{
            sIpAddress = "";
            sModelName = "";
            sBaseModelName = "";
            sHostname = "";
            sPhysicalAddress = "";
            sSerialNumber = "";
            nNumberOfApps = 0;

            bUserSnmpV3 = false;
            sSnmpV3Username = "";
            sSnmpV3Password = "";
            sHash = "";
            sEncryption = "";
            bAuthentication = false;
            bPrivacy = false;

            sUserAccountUsername = "";
            sUserAccountPassword = "";

            nSnmpRetries = 0;
            nSnmpTimeout = 3;
            sReadCommunity = "public";
            sWriteCommunity = "public";

			sIpAddress = _sIpAddress;
			sModelName = _sModelName;
			sBaseModelName = _sBaseModelName;
			sHostname = _sHostname;
            sSerialNumber = _sSerialNumber;
			nNumberOfApps = _nNumberOfApps;
            bUseLocalSettings = false;
			
		}

        public

		Object Clone()
			{
				// MemberwiseClone copies field values. Every field is a string, int, bool or enum,
				// and strings are immutable, so setting a property on the copy leaves the original
				// unchanged.
				return MemberwiseClone();
			}

	    public bool UseLocalSettings
	    {
	        get { return bUseLocalSettings; }
	        set { bUseLocalSettings = value; }
	    }

	    public String IPAddress
        {
            get { return sIpAddress; }
            set { sIpAddress = value; }
        }

        public String ModelName
        {
            get { return sModelName; }
            set { sModelName = value; }
        }

        public String BaseModelName
        {
            get { return sBaseModelName; }
            set { sBaseModelName = value; }
        } 

        public String Hostname
        {
            get { return sHostname; }
            set { sHostname = value; }
        }

        public String SerialNumber
        {
            get { return sSerialNumber; }
            set { sSerialNumber = value; }
        }

        public String PhysicalAddress
        {
            get { return sPhysicalAddress; }
            set { sPhysicalAddress = value; }
        }

        /// <summary>
        /// Stays 0 unless the second constructor or this setter gives a value.
        /// </summary>
        public int NumberOfApps
        {
            get { return nNumberOfApps; }
            set { nNumberOfApps = value; }
        }

        public string SupportType
		{
			get {return supportType; }
			set { supportType = value; }
		}

        public EStatus Status
        {
            get { return eStatus; }
            set { eStatus = value; }
        }

		public bool UseSnmpV3
		{
			get {return bUserSnmpV3; }
			set { bUserSnmpV3 = value; }
		}

		public string V3Username
		{
			get {return sSnmpV3Username; }
			set { sSnmpV3Username = value; }
		}

		public string V3Password
		{
			get {return sSnmpV3Password; }
			set { sSnmpV3Password = value; }
		}

		public string V3Hash
		{
			get {return sHash; }
			set { sHash = value; }
		}

		public string V3Encryption
		{
			get {return sEncryption; }
			set { sEncryption = value; }
		}

		public bool V3Authentication
		{
			get {return bAuthentication; }
			set { bAuthentication = value; }
		}

		public bool V3Privacy
		{
			get {return bPrivacy; }
			set { bPrivacy = value; }
		}

        public string UserAccountUsername
        {
            get { return sUserAccountUsername; }
            set { sUserAccountUsername = value; }
        }

        public string UserAccountPassword
        {
            get { return sUserAccountPassword; }
            set { sUserAccountPassword = value; }
        }

        public int SnmpRetries
        {
            get { return nSnmpRetries; }
            set { nSnmpRetries = value; }
        }

        public int SnmpTimeout
        {
            get { return nSnmpTimeout; }
            set { nSnmpTimeout = value; }
        }

        public string ReadCommunity
        {
            get { return sReadCommunity; }
            set { sReadCommunity = value; }
        }

        public string WriteCommunity
        {
            get { return sWriteCommunity; }
            set { sWriteCommunity = value; }
        }

        /// <summary>
        /// Identity fields as reported for the device; all start as empty text.
        /// </summary>
        private String sIpAddress;
        private String sModelName;
        private String sBaseModelName;
        private String sHostname;
        private String sPhysicalAddress;
        private String sSerialNumber;
        private int nNumberOfApps;

		/// <summary>
		/// SNMPv3 credentials and flags; all are empty or false until set through the V3
		/// properties.
		/// </summary>
		private bool bUserSnmpV3;
		private string sSnmpV3Username;
		private string sSnmpV3Password;
		private string sHash;
		private string sEncryption;
		private bool bAuthentication;
		private bool bPrivacy;

		/// <summary>
		/// User-account credentials, empty until set.
		/// </summary>
		private string sUserAccountUsername;
		private string sUserAccountPassword;

        /// <summary>
        /// Same defaults as the SNMP fields in WorkspaceSettingsLoader.
        /// </summary>
        private int nSnmpRetries;
        private int nSnmpTimeout;
        private string sReadCommunity;
        private string sWriteCommunity;

        /// <summary>
        /// True only when set through UseLocalSettings; both constructors set it false.
        /// </summary>
        private bool bUseLocalSettings;
		private string supportType = "None";
        private EStatus eStatus;
	}
}
