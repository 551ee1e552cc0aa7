using System;

namespace Fenvevo.Device.Services.DeviceConnection.ValueObjects
{
    /// <summary>
    /// Login of the program on one device (the DEV_CONNECTION_LOGIN row). Secrets are kept in
    /// plain text here; ConnectionDB protects them when it stores them.
    /// </summary>
    public class ConnectionLoginInfo : System.ICloneable
    {
        /// <summary>
        /// Stored as an integer. The parts name the two modes in several ways: following the
        /// device's own setting, or the local login of the program.
        /// </summary>
        public enum AuthenticateModeValues
        {
            DeviceSetting = 0,
            DeviceSettingMode = 0,
            FollowDeviceSetting = 0,
            DeviceAuthentication = 0,
            DeviceAccountAuthentication = 0,
            Local = 1,
            LocalAuthentication = 1,
            UseLocalAuthentication = 1,
            USER = 1,
            RequestorID = 1,
            PrintMode = 2
        }

        /// <summary>Whether accounting uses the same user as device management, or another one.</summary>
        public enum UserInformationValues
        {
            SameDeviceManagement = 0,
            SameUserForGeneral = 0,
            Another = 1,
            UserInformationForAccounting = 1
        }

        public ConnectionLoginInfo()
        {
            UserAccessLogin = String.Empty;
            UserAccessPassword = String.Empty;
            AccountingAdministratorCode = String.Empty;
            UserAccessLoginForAccounting = String.Empty;
            UserAccessPasswordForAccounting = String.Empty;
            AuthenticateMode = AuthenticateModeValues.DeviceSetting;
            UserInformation = UserInformationValues.SameDeviceManagement;
        }

        public string UserAccessLogin { get; set; }

        public string UserAccessPassword { get; set; }

        public string AccountingAdministratorCode { get; set; }

        public UserInformationValues UserInformation { get; set; }

        public AuthenticateModeValues AuthenticateMode { get; set; }

        public string UserAccessLoginForAccounting { get; set; }

        public string UserAccessPasswordForAccounting { get; set; }

        public override string ToString()
        {
            string res = String.Empty;
            res += "login.userAccessLogin = " + UserAccessLogin + Environment.NewLine;
            res += "login.userAccessPassword = " + UserAccessPassword + Environment.NewLine;
            res += "login.accountingAdministratorCode = " + AccountingAdministratorCode + Environment.NewLine;
            res += "login.userInformation = " + UserInformation + Environment.NewLine;
            res += "login.authenticateMode = " + AuthenticateMode + Environment.NewLine;
            res += "login.userAccessLoginForAccounting = " + UserAccessLoginForAccounting + Environment.NewLine;
            res += "login.userAccessPasswordForAccounting = " + UserAccessPasswordForAccounting + Environment.NewLine;
            return res;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
