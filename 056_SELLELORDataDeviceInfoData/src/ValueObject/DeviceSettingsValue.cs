/*
 * Holds one device's settings as a mutable record that the XML store fills when reading and
 * serializes when writing. It carries the device's addresses, names and support type, plus a
 * nested communication block with user name, password and authentication type.
 */
namespace SELLELOR.Data.DeviceInfoData.ValueObject
{

    public class DeviceSettingsValue
    {
        #region enum

        /// <summary>
        /// Member names are the stored text: ToString() writes them, and the reader's string
        /// constants match them. Local, the first member, is the value a new field starts with.
        /// </summary>
        public enum AUTHENTICATION_TYPE
        {
            Local,
            Network,
            Off
        }

        /// <summary>
        /// None is the value of a new record and of any record whose stored support type string is
        /// unrecognised.
        /// </summary>
        public enum SUPPORT_TYPE
        {
            None,
            HP,
            HPNotInstall,
            SE

        }

        #endregion

        #region struct
        /// <summary>
        /// A value type, so reading CommunicationData returns a copy. Writing one field through the
        /// property does not compile; build or change a whole struct and assign it back instead.
        /// </summary>
        public struct CommunicationSettings
        {
            public string strUserName;
            public string strPassword;
            public AUTHENTICATION_TYPE authtype;
        }

        #endregion

        #region field

        private string sIPAddress;
        private string sHostName;
        private string sModelName;
        private string sMacAddress;
        private string sSerialNumber;
        private SUPPORT_TYPE support_Type;

        private CommunicationSettings communicationSettings;

        #endregion

        #region constructor
        public DeviceSettingsValue()
        {
        }
        #endregion

        #region property

        public string IPAddress
        {
            set { this.sIPAddress = value; }
            get { return this.sIPAddress; }

        }

        public string HostName
        {
            set { this.sHostName = value; }
            get { return this.sHostName; }
        }

        public string ModelName
        {
            set { this.sModelName = value; }
            get { return this.sModelName; }
        }

        public string MacAddress
        {
            set { this.sMacAddress = value; }
            get { return this.sMacAddress; }
        }

        public string SerialNumber
        {
            set { this.sSerialNumber = value; }
            get { return this.sSerialNumber; }
        }

        public CommunicationSettings CommunicationData
        {
            set { this.communicationSettings = value; }
            get { return this.communicationSettings; }
        }

        public SUPPORT_TYPE SupportType
        {
            set { this.support_Type = value; }
            get { return this.support_Type; }
        }


        #endregion

        #region member logger
        internal static log4net.ILog logger =
               log4net.LogManager.GetLogger("SELLELOR.log");
        #endregion
    }
}
