using System;
using System.IO;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController;
using Xunit;

namespace Fenvevo.Tests.Controllers
{
    /// <summary>A device_setting operation of 016's DeviceSettingService proxy (network_setting), through the device controller facade.</summary>
    [Collection("controllers")]
    public class DeviceSettingsSoapTests
    {
        private const int KMWS_IPV4_DOMAIN_NAME = 10010;

        [Fact]
        public void ANetworkSettingIsSetAndReadBack()
        {
            AdaptorParams adaptorParams = new AdaptorParams(ControllersStandIn.Address);
            adaptorParams.AdaptorSoapParams.User = "Admin";
            adaptorParams.AdaptorSoapParams.Password = "Admin";
            string domain = "site" + (DateTime.Now.Ticks % 1000) + ".example";

            RequestResult set = (RequestResult)DeviceController.GetController(ControllersStandIn.Model, adaptorParams).SetProperty(KMWS_IPV4_DOMAIN_NAME, domain);
            Assert.False(set.isError());
            Assert.Contains("domain_name>" + domain + "<", File.ReadAllText(Path.Combine(ControllersStandIn.StateDir, "soap.json")));

            RequestResult read = (RequestResult)DeviceController.GetController(ControllersStandIn.Model, adaptorParams).GetProperty(KMWS_IPV4_DOMAIN_NAME);
            Assert.False(read.isError());
            Assert.Equal(domain, read.StringValue);
        }
    }
}
