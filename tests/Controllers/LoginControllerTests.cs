using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.LoginController;
using Xunit;

namespace Fenvevo.Tests.Controllers
{
    /// <summary>The login controller against the stand-in device's web services.</summary>
    [Collection("controllers")]
    public class LoginControllerTests
    {
        private static ILoginController Controller(string password)
        {
            AdaptorParams adaptorParams = new AdaptorParams(ControllersStandIn.Address);
            adaptorParams.AdaptorSoapParams.User = "Admin";
            adaptorParams.AdaptorSoapParams.Password = password;
            return LoginController.GetLoginController(adaptorParams, ControllersStandIn.Model, string.Empty);
        }

        [Fact]
        public void AWrongPasswordGivesTheAuthenticationError()
        {
            ILoginController controller = Controller("wrong");
            LoginResult result = controller.Login(true);
            Assert.Equal(LoginResult.LoginResultCodeType.AuthenticationError, result.ResultCode);
            Assert.Null(result.UserToken);
            Assert.Contains("authenticationError", controller.LoginErrors);
        }

        [Fact]
        public void TheDeviceUserLogsInAndOut()
        {
            ILoginController controller = Controller("Admin");
            LoginResult result = controller.Login(true);
            Assert.Equal(LoginResult.LoginResultCodeType.Success, result.ResultCode);
            controller.Logout(result.UserToken);
        }
    }
}
