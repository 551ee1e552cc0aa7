using System.Collections;
using System.Collections.Generic;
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

        /// <summary>Each column's convertor gives its own slot of the device's list; set together, the controller merges them into one list.</summary>
        [Fact]
        public void ColumnsSetTogetherMakeOneListOnTheDevice()
        {
            AdaptorParams adaptorParams = new AdaptorParams(ControllersStandIn.Address);
            adaptorParams.AdaptorSoapParams.User = "Admin";
            adaptorParams.AdaptorSoapParams.Password = "Admin";

            DeviceController controller = (DeviceController)DeviceController.GetController(ControllersStandIn.Model, adaptorParams);
            // both slots on other values first (the stand-in keeps what a run before set, and its first slot starts as the job name)
            Assert.False(((RequestResult)controller.SetProperty(PRINTING_JOBS_ITEM_1, new ArrayList { "User name" })).isError());
            Assert.False(((RequestResult)controller.SetProperty(PRINTING_JOBS_ITEM_1 + 1, new ArrayList { "", "User name" })).isError());
            Assert.Equal(new ArrayList { "User name" }, ((RequestResult)DeviceController.GetController(ControllersStandIn.Model, adaptorParams).GetProperty(PRINTING_JOBS_ITEM_1)).getValue());
            Assert.DoesNotContain("print_job_status_display_item>PRINT_OUT_COUNT<", File.ReadAllText(Path.Combine(ControllersStandIn.StateDir, "soap.json")));
            foreach (object result in controller.SetProperties(new Dictionary<int, object> {
                { PRINTING_JOBS_ITEM_1, new ArrayList { "Job name" } },
                { PRINTING_JOBS_ITEM_1 + 1, new ArrayList { "", "Total printed pages" } } }))
                Assert.False(((RequestResult)result).isError());
            Assert.Contains("print_job_status_display_item>PRINT_OUT_COUNT<", File.ReadAllText(Path.Combine(ControllersStandIn.StateDir, "soap.json")));

            IDeviceController reader = DeviceController.GetController(ControllersStandIn.Model, adaptorParams);
            Assert.Equal(new ArrayList { "Job name" }, ((RequestResult)reader.GetProperty(PRINTING_JOBS_ITEM_1)).getValue());
            Assert.Equal(new ArrayList { "", "Total printed pages" }, ((RequestResult)reader.GetProperty(PRINTING_JOBS_ITEM_1 + 1)).getValue());
        }
    }
}
