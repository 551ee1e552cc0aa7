using System.Collections.Generic;
using System.Linq;
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;
using LoginLevel = Fenvevo.Device.Controllers.LoginController.LoginController.LoginLevel;
using LoginStyle = Fenvevo.Device.Controllers.LoginController.LoginController.LoginStyle;

namespace Fenvevo.Device.Controllers.LoginController
{
    /// <summary>
    /// Contains methods to log into the MFP
    /// </summary>
    public interface ILoginController
    {
        /// <summary>
        /// Using KMWS Login/(Without local authentication)
        /// </summary>
        /// <param name="ignoreLocalAuthOff">if set to <c>true</c>, local authentication being off is ignored.</param>
        /// <returns>LoginResult.</returns>
        LoginResult Login(bool ignoreLocalAuthOff = false);

        /// <summary>
        /// Logout from the MFP using KMWS.
        /// </summary>
        void Logout(USERTOKEN_ENTRY userToken);

        /// <summary>
        /// Login to device using KMWS
        /// </summary>
        /// <param name="loginLevel">login level</param>
        /// <returns>True if login succeeds else false</returns>
        bool Login(LoginLevel loginLevel);

        /// <summary>
        /// Login to device using KMWS
        /// </summary>
        /// <param name="loginLevel">login level</param>
        /// <param name="userName">login username</param>
        /// <param name="password">login password</param>
        /// <returns>True if login succeeds else false</returns>
        bool Login(LoginLevel loginLevel, string userName, string password);

        /// <summary>
        /// Login to device using KMWS
        /// </summary>
        /// <param name="loginLevel">login level</param>
        /// <param name="wsdlLoginLevel">login level for WSDL</param>
        /// <returns>True if login succeeds else false</returns>
        bool Login(LoginLevel loginLevel, LoginLevel wsdlLoginLevel);

        /// <summary>
        /// Login to device using KMWS
        /// </summary>
        /// <param name="loginLevel">login level</param>
        /// <param name="wsdlLoginLevel">login level for WSDL</param>
        /// <param name="userName">login username</param>
        /// <param name="password">login password</param>
        /// <returns>True if login succeeds else false</returns>
        bool Login(LoginLevel loginLevel, LoginLevel wsdlLoginLevel, string userName, string password);

        /// <summary>
        /// Logins the with/(Without) the local authentication
        /// </summary>
        bool Login(LoginLevel loginLevel, bool useLocalAuthentication);

        /// <summary>
        /// Logins the with/(Without) the local authentication
        /// </summary>
        bool Login(LoginLevel loginLevel, string userName, string password, bool useLocalAuthentication);

        /// <summary>
        /// Logins the with/(Without) the local authentication
        /// </summary>
        bool Login(LoginLevel loginLevel, LoginLevel wsdlLoginLevel, bool useLocalAuthentication);

        /// <summary>
        /// Logins the with/(Without) the local authentication
        /// </summary>
        bool Login(LoginLevel loginLevel, LoginLevel wsdlLoginLevel, string userName, string password, bool useLocalAuthentication);

        /// <summary>
        /// Gets the device login style.
        /// </summary>
        /// <value>
        /// The device login style.
        /// </value>
        LoginStyle DeviceLoginStyle { get; }

        /// <summary>
        /// Gets the login errors.
        /// </summary>
        /// <value>
        /// The login errors.
        /// </value>
        List<string> LoginErrors { get; }

        /// <summary>
        /// Changes the command center password.
        /// </summary>
        /// <param name="newPassword">new password value</param>
        /// <param name="nicFirmwareVersion">nic version</param>        
        void ChangeCommandCenterPassword(string newPassword, string nicFirmwareVersion);
    }
}
