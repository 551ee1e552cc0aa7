using System.Collections.Generic;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Device.Controllers.DeviceStoredJobsController;
using Fenvevo.Device.Controllers.DeviceStoredJobsController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceVMBController;
using Fenvevo.Device.Controllers.BackupRestoreController;
using Fenvevo.Device.Controllers.CloudAccessController;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.RestartDeviceController;
using Fenvevo.Device.Controllers.ShutdownDeviceController;
using Xunit;

namespace Fenvevo.Tests.Controllers
{
    /// <summary>The restart, stored jobs and virtual mailbox controllers against the stand-in device.</summary>
    [Collection("controllers")]
    public class SmallControllersTests
    {
        /// <summary>
        /// Reset objects that restart, network restart and shutdown write; they are read back
        /// through ControllersStandIn.SnmpInteger.
        /// </summary>
        private const string GENERAL_RESET = "1.3.6.1.2.1.43.5.1.1.3.1";
        private const string KM_RESET = "1.3.6.1.4.1.1347.40.1.1.1.6.1";

        [Fact]
        public void RestartDeviceAndNetworkSetTheResetObjects()
        {
            IRestartDeviceController controller = RestartDeviceController.GetRestartDeviceController(ControllersStandIn.Model, new AdaptorParams(ControllersStandIn.Address));
            // For this model the factory gives the SNMP implementation, and the read-backs below
            // depend on that.
            Assert.IsType<SnmpRestartDeviceController>(controller);
            SnmpTarget target = new SnmpTarget(new AdaptorParams(ControllersStandIn.Address).AdaptorSnmpParams.ToHashtable());
            // Presets both objects to values other than those expected afterwards, so a value left
            // by an earlier run cannot make the test pass.
            AdaptorFactory.Instance.GetSnmpAdaptor().SendSet(target, GENERAL_RESET, new SnmpValue(SnmpWrapper.ASN_TYPE_INTEGER, 3L));
            AdaptorFactory.Instance.GetSnmpAdaptor().SendSet(target, KM_RESET, new SnmpValue(SnmpWrapper.ASN_TYPE_INTEGER, 1L));
            // Each call is checked right after it runs: RestartDevice has to turn the general
            // object from 3 to 4, and RestartNetwork the other one from 1 to 2.
            controller.RestartDevice();
            Assert.Equal(4, ControllersStandIn.SnmpInteger(GENERAL_RESET));
            controller.RestartNetwork();
            Assert.Equal(2, ControllersStandIn.SnmpInteger(KM_RESET));
        }

        /// <summary>The HTTP restart on a device that does not answer SNMP (127.0.0.2) gives the timeout, not a silent return.</summary>
        [Fact]
        public void HttpRestartGivesTheTimeoutOfACredentialLookupThatGetsNoAnswer()
        {
            AdaptorParams adaptorParams = new AdaptorParams("127.0.0.2");
            adaptorParams.AdaptorSnmpParams.Timeout = 300;
            // The HTTP controller's GetController is a non-public static method, so it is found by
            // type name and invoked through reflection with the model and the parameters.
            var controller = (IRestartDeviceController)typeof(RestartDeviceController).Assembly.GetType("Fenvevo.Device.Controllers.RestartDeviceController.HttpRestartDeviceController")
                .GetMethod("GetController", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, new object[] { ControllersStandIn.Model, adaptorParams });
            // The credential lookup gets no SNMP answer within 300 ms; RestartDevice has to throw
            // the timeout rather than return.
            Assert.Throws<DeviceControllerTimeoutException>(() => controller.RestartDevice());
        }

        [Fact]
        public void ShutdownOverSnmpSetsTheResetObject()
        {
            AdaptorParams adaptorParams = new AdaptorParams(ControllersStandIn.Address);
            SnmpTarget target = new SnmpTarget(adaptorParams.AdaptorSnmpParams.ToHashtable());
            // Same preset as in the restart test, so the 4 read afterwards can only come from
            // ShutdownDevice.
            AdaptorFactory.Instance.GetSnmpAdaptor().SendSet(target, GENERAL_RESET, new SnmpValue(SnmpWrapper.ASN_TYPE_INTEGER, 3L));
            ShutdownDeviceController.GetShutdownDeviceController(ControllersStandIn.Model, adaptorParams).ShutdownDevice();
            Assert.Equal(4, ControllersStandIn.SnmpInteger(GENERAL_RESET));
        }

        [Fact]
        public void SoapShutdownAndCloudAccessGiveTheLoginErrorForAWrongPassword()
        {
            AdaptorParams adaptorParams = new AdaptorParams(ControllersStandIn.Address);
            adaptorParams.AdaptorSoapParams.User = "Admin";
            adaptorParams.AdaptorSoapParams.Password = "wrong";
            // Gives the shutdown feature a request version; the test counts on this to send the
            // shutdown through the SOAP login.
            adaptorParams.AdaptorSoapParams.SetRequestVersion(Fenvevo.Core.Adaptors.Soap.SoapParams.FeatureList.ShutdownDeviceTORLELIN, "1.0");
            IShutdownDeviceController shutdown = ShutdownDeviceController.GetShutdownDeviceController(ControllersStandIn.Model, adaptorParams);
            // The cast reads Message through the base exception type; the device's auth_fail text
            // has to reach it unchanged.
            Assert.Equal("auth_fail", ((System.Exception)Assert.Throws<DeviceControllerAuthenticationException>(() => shutdown.ShutdownDevice())).Message);
            CloudAccessController cloud = new CloudAccessController(ControllersStandIn.Model, adaptorParams);
            Assert.Equal("auth_fail", ((System.Exception)Assert.Throws<DeviceControllerAuthenticationException>(() => cloud.GetCloudAccessConnections())).Message);
            // the text also reaches a handler that reads it through the controllers' exception type
            Assert.Equal("auth_fail", Assert.Throws<DeviceControllerAuthenticationException>(() => cloud.GetCloudAccessConnections()).Message);
        }

        private static AdaptorParams DeviceUser()
        {
            AdaptorParams adaptorParams = new AdaptorParams(ControllersStandIn.Address);
            adaptorParams.AdaptorSoapParams.User = "Admin";
            adaptorParams.AdaptorSoapParams.Password = "Admin";
            return adaptorParams;
        }

        [Fact]
        public void CloudAccessConnectionsAreAddedListedAndRemoved()
        {
            CloudAccessController cloud = new CloudAccessController(ControllersStandIn.Model, DeviceUser());
            // Ticks modulo 100000, plus one, gives an id from 1 to 100000, so a rerun seldom meets
            // a connection an earlier run left behind. For example, ticks ending in 04217 give
            // 4218.
            int id = (int)(System.DateTime.Now.Ticks % 100000) + 1;
            CloudAccessObj connection = new CloudAccessObj { CloudId = id, CloudName = "agent", CloudSubName = "", CloudHostName = "agent.example", CloudPortNumber = 443 };
            cloud.AddCloudAccessConnection(new List<CloudAccessObj> { connection });
            // Find gives null when no listed connection has the id, and the next assertion fails
            // on that.
            CloudAccessObj listed = cloud.GetCloudAccessConnections().Find(c => c.CloudId == id);
            Assert.NotNull(listed);
            Assert.Equal("agent.example", listed.CloudHostName);
            Assert.Equal(443, listed.CloudPortNumber);
            // Removing with the same object must take the id off the listing.
            cloud.RemoveCloudAccessConnection(new List<CloudAccessObj> { connection });
            Assert.DoesNotContain(cloud.GetCloudAccessConnections(), c => c.CloudId == id);
        }

        /// <summary>The count logs its device session out: the stand-in refuses the token it logged in with.</summary>
        [Fact]
        public void CloudAccessCountLogsItsSessionOut()
        {
            CloudAccessController cloud = new CloudAccessController(ControllersStandIn.Model, DeviceUser());
            // Logs in, reads the count, and is expected to log out again before it returns.
            cloud.GetCloudAccessCount();
            Assert.Equal("invalid token", Assert.Throws<Fenvevo.Core.Adaptors.Soap.SoapClientException>(() => CountWithTokenOf(cloud)).Message);
        }

        /// <summary>A controller from GetController (Multi-Set's) logs the session its constructor opened out.</summary>
        [Fact]
        public void CloudAccessControllerFromGetControllerLogsItsSessionOut()
        {
            // Only the constructor's login runs here; no call on the controller comes before the
            // token is reused.
            ICloudAccessController cloud = CloudAccessController.GetController(new SnmpParams(ControllersStandIn.Address), ControllersStandIn.Model, new[] { "Admin", "Admin" }, DeviceUser());
            Assert.Equal("invalid token", Assert.Throws<Fenvevo.Core.Adaptors.Soap.SoapClientException>(() => CountWithTokenOf((CloudAccessController)cloud)).Message);
        }

        /// <summary>The cloud access count asked with the token of the controller's last login.</summary>
        private static int CountWithTokenOf(CloudAccessController cloud)
        {
            var service = new Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl.DeviceControlService();
            // _userToken is private, so reflection copies the controller's last login token into a
            // fresh service client.
            service.UserToken = (Fenvevo.Core.Services.Soap.AuthenticationAuthorization.USERTOKEN_ENTRY)typeof(CloudAccessController)
                .GetField("_userToken", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(cloud);
            return service.get_cloud_access_account_information_count(new Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl.get_cloud_access_account_information_countRequest()).count;
        }

        /// <summary>Device > Cloud Access with two connections: the second row selected without a mouse click, Properties renames it.</summary>
        [Fact]
        public void CloudAccessPropertiesEditTheSelectedConnection()
        {
            CloudAccessController cloud = new CloudAccessController(ControllersStandIn.Model, DeviceUser());
            List<CloudAccessObj> two = new List<CloudAccessObj> {
                new CloudAccessObj { CloudId = 1, CloudName = "first", CloudSubName = "", CloudHostName = "first.example", CloudPortNumber = 443 },
                new CloudAccessObj { CloudId = 2, CloudName = "second", CloudSubName = "", CloudHostName = "second.example", CloudPortNumber = 443 } };
            // Clears every connection first, so the window lists exactly the two rows with ids 1
            // and 2.
            cloud.RemoveCloudAccessConnection(cloud.GetCloudAccessConnections());
            cloud.AddCloudAccessConnection(two);
            // Selects the second row by index without a click, opens Properties, types the new
            // name and confirms; "renamed" is the text the run waits for.
            var grids = Fenvevo.Tests.DeviceControl.DeviceMenuProgram.Run("DeviceCloudAccess", new[] { "#1", "Properties", "=renamed", "OK" }, "CloudAccessForm", null, "renamed");
            cloud.RemoveCloudAccessConnection(two);
            // The grid before the last one has to show the first row unchanged and the second
            // renamed.
            Assert.StartsWith("1|first|;2|renamed|", grids[grids.Count - 2]);
        }

        [Fact]
        public void BackupIsSupportedForTheModelAndAWrongPasswordEndsIt()
        {
            Assert.True(BackupRestoreController.CheckSupportedModelBackupRestore(ControllersStandIn.Model));
            Assert.True(BackupRestoreController.CheckSupportedModelSmb(ControllersStandIn.Model));
            // An unknown model name is not supported for backup and restore.
            Assert.False(BackupRestoreController.CheckSupportedModelBackupRestore("no such model"));
            AdaptorParams adaptorParams = new AdaptorParams(ControllersStandIn.Address);
            adaptorParams.AdaptorSoapParams.User = "Admin";
            adaptorParams.AdaptorSoapParams.Password = "wrong";
            // The failed login does not throw: ExecuteBackupData returns the text "EXCEPTION
            // ERROR".
            Assert.Equal("EXCEPTION ERROR", new BackupRestoreController(ControllersStandIn.Model, adaptorParams).ExecuteBackupData());
        }

        [Fact]
        public void BackupListGivesTheStatusOfABackupTheDeviceHolds()
        {
            const string PANEL_SERVICE = "http://127.0.0.1:9090/ws/km-wsdl/setting/panel_setting";
            // Empties the panel setting service's restore targets, then adds one with serial 7 and
            // status OK, so the list holds a single known entry.
            JobControllerTests.LogService("delete_all_restore_target", "", PANEL_SERVICE);
            JobControllerTests.LogService("add_restore_target", "<information><serial_no>7</serial_no><backup_data_status>OK</backup_data_status>" +
                "<backup_data><device>SETTING_ON</device></backup_data></information>", PANEL_SERVICE);
            List<BackupListValue> backups = new BackupRestoreController(ControllersStandIn.Model, DeviceUser()).GetBackupList();
            // The device's OK status comes back as the key backup_data_status_ok.
            Assert.Equal("backup_data_status_ok", Assert.Single(backups).Status);
        }

        [Fact]
        public void StoredJobsCommandsReachPort9100AndADeletedJobIsGone()
        {
            IStoredJobsController controller = StoredJobsController.GetController(new SnmpParams(ControllersStandIn.Address), new TcpParams(ControllersStandIn.Address), ControllersStandIn.Model, ControllersStandIn.Model, new[] { "Admin", "Admin" });
            // The job list is loaded here, before GetStoredJobsByIndex reads from it.
            controller.Reinitialize();
            // the listing itself: DeviceJobsTests, through the stored jobs window
            StoredJobsValue job = controller.GetStoredJobsByIndex(0);

            // The log's end is marked before each command, so SinkReceived matches only what that
            // command sent.
            long mark = ControllersStandIn.SinkMark();
            controller.PrintTemporaryJobList();
            Assert.True(ControllersStandIn.SinkReceived("!R! JOBL 1;EXIT;", mark));
            mark = ControllersStandIn.SinkMark();
            controller.DeleteStoredJobs(new List<StoredJobsValue> { job });
            Assert.True(ControllersStandIn.SinkReceived("!R! JOBD 1,\"J0001\";EXIT;", mark));
            controller.Reinitialize();
            int count = controller.GetStoredJobsCount();
            new ControllersStandIn(); // its start puts J0001 back for the other tests
            Assert.Equal(0, count); // J0001 was the only one
        }

        [Fact]
        public void VirtualMailboxesAndSizesAreRead()
        {
            IVMBController controller = VMBController.GetController(new SnmpParams(ControllersStandIn.Address), new TcpParams(ControllersStandIn.Address), ControllersStandIn.Model, new[] { "Admin", "Admin" });
            // The mailboxes are loaded before any count or box is read.
            controller.Reinitialize();
            Assert.Equal(1, controller.GetVMBCount());
            Assert.Equal("Box1", controller.GetVMBByIndex(0).Name);
            Assert.Equal(1000, controller.GetTotalSize());
            Assert.Equal(19, controller.GetUnusedVMBCount());
        }
    }
}
