/*
 * Offers login, logout, status and last-error calls for a device, but every member returns a new
 * token, the enum's default value or zero, and the constructor stores neither argument, so the
 * calls share no state and need no order.
 */
using Fenvevo.Core.Services.Soap.AuthenticationAuthorization;

namespace Fenvevo.Device.Controllers.DeviceIndvAddressBookBRAVALIAController {
    public class IndvAuthenticationController {
        public IndvAuthenticationController(string ip, string modelname) {
        }

        public USERTOKEN_ENTRY Login(string user, string password) {
            return new USERTOKEN_ENTRY();
        }
        public USERTOKEN_ENTRY LoginAsLocal(string user, string password) {
            return new USERTOKEN_ENTRY();
        }
        public USERTOKEN_ENTRY LoginAsNetwork(string user, string password) {
            return new USERTOKEN_ENTRY();
        }
        public AUTHENTICATION_STATUS_TYPE GetCurrentAuthenticationStatusType() {
            return default(AUTHENTICATION_STATUS_TYPE);
        }
        public void Logout(USERTOKEN_ENTRY token) {
        }
        /// <summary>
        /// This stays 0 whatever Login or Logout did before.
        /// </summary>
        public int GetLastError() {
            return 0;
        }
    }
}
