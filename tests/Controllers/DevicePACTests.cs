using System;
using System.IO;
using System.Net;
using System.Text;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Applications.DevicePAC;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using Fenvevo.Device.Controllers.LoginController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Tests.DeviceJobs;
using Xunit;

namespace Fenvevo.Tests.Controllers
{
	/// <summary>033's authentication settings of the stand-in device, through its ControllerInitializer (017's controller, the device's web service).</summary>
	[Collection("controllers")]
	public class DevicePACTests : MarshalByRefObject
	{
		public const string Service = "/ws/km-wsdl/setting/authentication_authorization_setting";

		/// <summary>Puts the device's authentication settings on the stand-in (its set operation, after the device user's login).</summary>
		public static void SetOnStandIn(string domainName, string serverName)
		{
			AdaptorParams adaptorParams = new AdaptorParams(ControllersStandIn.Address);
			adaptorParams.AdaptorSoapParams.User = adaptorParams.AdaptorSoapParams.Password = "Admin";
			ILoginController login = LoginController.GetLoginController(adaptorParams, ControllersStandIn.Model, string.Empty);
			string token = login.Login(true).UserToken.token;
			string body = "<?xml version=\"1.0\"?><s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Header><usertoken><token>" + token
				+ "</token></usertoken></s:Header><s:Body><ns1:set_authentication_authorization_configuration xmlns:ns1=\"http://www.jalrovikmita.com" + Service
				+ "\"><information><user_authentication_setting><network_authentication_setting><domain_name>" + domainName + "</domain_name><host_name>" + serverName
				+ "</host_name></network_authentication_setting><keybord_login>PERMIT</keybord_login></user_authentication_setting></information>"
				+ "</ns1:set_authentication_authorization_configuration></s:Body></s:Envelope>";
			using (WebClient client = new WebClient())
				client.UploadData("http://127.0.0.1:9090" + Service, Encoding.UTF8.GetBytes(body));
		}

		/// <summary>In the workspace's domain: the settings the controller reads for the workspace's stand-in (its connection on the web services).</summary>
		public string Read(string workspace)
		{
			WorkspaceManager.Instance.Open(workspace);
			SecurityValue read = ControllerInitializer.GetControllerAuth(DeviceConnection.Instance.GetDeviceIDByIP("127.0.0.1")).GetSettingsValue();
			return read.DomainName + "|" + read.ServerName + "|" + read.KeyboardLogin;
		}

		[Fact]
		public void TheStandInsAuthenticationSettingsAreRead()
		{
			SetOnStandIn("pac.example", "auth.pac.example");
			string workspace = DeviceJobsProgram.Workspace();
			AppDomain domain = AppDomain.CreateDomain("pac " + Guid.NewGuid(), null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try {
				var test = (DevicePACTests)domain.CreateInstanceAndUnwrap(typeof(DevicePACTests).Assembly.FullName, typeof(DevicePACTests).FullName);
				Assert.Equal("pac.example|auth.pac.example|True", test.Read(workspace));
			} finally {
				Fenvevo.Tests.Domains.Unload(domain);
			}
		}
	}
}
