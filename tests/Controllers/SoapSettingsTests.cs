using System;
using System.IO;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController;
using Xunit;

namespace Fenvevo.Tests.Controllers
{
    /// <summary>A web-service setting of the model's property map, through the device controller facade.</summary>
    [Collection("controllers")]
    public class SoapSettingsTests
    {
        private const int MAXIMUM_NUMBER_OF_JOB_LOG = 30503;

        [Fact]
        public void ASettingIsSetOverSoapAndReadBack()
        {
            AdaptorParams adaptorParams = new AdaptorParams(ControllersStandIn.Address);
            adaptorParams.AdaptorSoapParams.User = "Admin";
            adaptorParams.AdaptorSoapParams.Password = "Admin";
            int entries = 1000 + (int)(DateTime.Now.Ticks % 1000);

            RequestResult set = (RequestResult)DeviceController.GetController(ControllersStandIn.Model, adaptorParams).SetProperty(MAXIMUM_NUMBER_OF_JOB_LOG, entries);
            Assert.False(set.isError());
            Assert.Contains("maximum_number_of_job_log>" + entries + "<", File.ReadAllText(Path.Combine(ControllersStandIn.StateDir, "soap.json")));

            RequestResult read = (RequestResult)DeviceController.GetController(ControllersStandIn.Model, adaptorParams).GetProperty(MAXIMUM_NUMBER_OF_JOB_LOG);
            Assert.False(read.isError());
            Assert.Equal(entries, read.IntegerValue);
        }
    }
}
