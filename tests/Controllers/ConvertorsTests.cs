using System;
using System.Collections;
using System.IO;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController;
using Xunit;

namespace Fenvevo.Tests.Controllers
{
    /// <summary>A web-service setting that a convertor of the property map turns between the screens' labels and the device's values.</summary>
    [Collection("controllers")]
    public class ConvertorsTests
    {
        private const int PRINTING_JOBS_ITEM_1 = 30402;

        [Fact]
        public void AConvertedSettingIsSetOverSoapAndReadBack()
        {
            AdaptorParams adaptorParams = new AdaptorParams(ControllersStandIn.Address);
            adaptorParams.AdaptorSoapParams.User = "admin";
            adaptorParams.AdaptorSoapParams.Password = "admin";
            bool user = DateTime.Now.Ticks % 2 == 0;
            string label = user ? "User name" : "Job name";

            RequestResult set = (RequestResult)DeviceController.GetController(ControllersStandIn.Model, adaptorParams).SetProperty(PRINTING_JOBS_ITEM_1, new ArrayList { label });
            Assert.False(set.isError());
            Assert.Contains("print_job_status_display_item>" + (user ? "USER_NAME" : "JOB_NAME") + "<", File.ReadAllText(Path.Combine(ControllersStandIn.StateDir, "soap.json")));

            RequestResult read = (RequestResult)DeviceController.GetController(ControllersStandIn.Model, adaptorParams).GetProperty(PRINTING_JOBS_ITEM_1);
            Assert.False(read.isError());
            Assert.Equal(new ArrayList { label }, read.getValue());
        }
    }
}
