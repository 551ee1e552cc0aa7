/*
 * Holds how to reach and log in to one device: address, credentials, model name, HTTPS choice, the
 * CCRX flag and adaptor parameters, all as plain settable properties. The factory picks a
 * controller from BasedModelName. CertificateController adds IpAddress to its certificate host set
 * and chooses cookie handling from IsCCRX.
 */
using System;

namespace Fenvevo.Device.Controllers.CertificateSetupController
{
    public class CommunicationSettings
    {
        #region Member variables
        private String deviceID;

        private String basedModelName;

        private String ipAddress;
        private String loginUserName;
        private String password;
        private String commandSyvaRadministratorPassword;
        private bool useHttps;
        private bool isCCRX;

        public Core.Adaptors.AdaptorParams AdaptorParams { get; set; }
        #endregion

        /// <summary>
        /// Each password is shown as *** when set and as empty text when null, so logs reveal
        /// whether a password exists but never its value. The other fields appear as stored.
        /// </summary>
        public override String ToString()
        {
            return String.Format("CommunicationSettings[this.basedModelName={0}, this.ipAddress={1}, this.loginUserName={2}, this.password={3}, this.commandSyvaRadministratorPassword={4}, this.useHttps={5}, this.isCCRX={6}, deviceId={7}]", basedModelName, ipAddress, loginUserName, password == null ? null : "***", commandSyvaRadministratorPassword == null ? null : "***", useHttps, isCCRX, deviceID);
        }

        public CommunicationSettings()
        {
        }

        /// <summary>
        /// CertificateController compares this against request host names ignoring case, so it
        /// matches only when written the same way as the host in the request URLs.
        /// </summary>
        public String IpAddress
        {
            get { return this.ipAddress; }
            set { this.ipAddress = value; }
        }

        public String LoginUserName
        {
            get { return this.loginUserName; }
            set { this.loginUserName = value; }
        }

        public String Password
        {
            get { return this.password; }
            set { this.password = value; }
        }

        public String CommandSyvaRadministratorPassword
        {
            get { return this.commandSyvaRadministratorPassword; }
            set { this.commandSyvaRadministratorPassword = value; }
        }

        public bool UseHttps
        {
            get { return this.useHttps; }
            set { this.useHttps = value; }
        }

        public bool IsCCRX
        {
            get { return this.isCCRX; }
            set { this.isCCRX = value; }
        }

        public String BasedModelName
        {
            get { return this.basedModelName; }
            set { this.basedModelName = value; }
        }

        public String DeviceId
        {
            get { return this.deviceID; }
            set { this.deviceID = value; }
        }
    }
}
