using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController;
using Xunit;

namespace Fenvevo.Tests.Controllers
{
    /// <summary>The memory, option and counter operators of 016, through the facade, against the stand-in device.</summary>
    [Collection("controllers")]
    public class OperatorsTests
    {
        [Fact]
        public void ReadsTheHardDiskOptionsAndColourCounterOfTheStandIn()
        {
            IDeviceController controller = DeviceController.GetController(ControllersStandIn.Model, new AdaptorParams(ControllersStandIn.Address));

            // the stand-in has one memory device: a hard disk (location 5, type 4) of 80000, 30000 used
            Assert.Equal("Yes", ((RequestResult)controller.GetProperty(5011)).StringValue);
            Assert.Equal(80000, ((RequestResult)controller.GetProperty(DeviceProperty.DEV_HARDDISKCAPACITY)).IntegerValue);
            Assert.Equal(30000, ((RequestResult)controller.GetProperty(5083)).IntegerValue);
            Assert.Equal(50000, ((RequestResult)controller.GetProperty(DeviceProperty.DEV_AVAILABLEHARDDISK)).IntegerValue);
            // no compact flash card, no optional ROM
            Assert.Equal("No", ((RequestResult)controller.GetProperty(5010)).StringValue);
            Assert.Equal("No", ((RequestResult)controller.GetProperty(DeviceProperty.DEV_OPTIONROM)).StringValue);
            // the full colour page counter (kmColorModeCounterItem.1.2)
            Assert.Equal(567, ((RequestResult)controller.GetProperty(5039)).IntegerValue);
            // the total page counter the polling reads (prtMarkerLifeCount.1.1)
            Assert.Equal(1801, ((RequestResult)controller.GetProperty(DeviceProperty.DEV_PAGECOUNT)).IntegerValue);
            // the pages printed by function, the Properties window's copier, printer and fax counters
            // (kmMFPCounterItem.1.2, the printer controller's sheets out .1.1, kmMFPCounterItem.1.4)
            Assert.Equal(776, ((RequestResult)controller.GetProperty(DeviceProperty.DEV_PRINTEDPAGECOPIERCOUNT)).IntegerValue);
            Assert.Equal(1000, ((RequestResult)controller.GetProperty(DeviceProperty.DEV_PRINTEDPAGEPRINTERCOUNT)).IntegerValue);
            Assert.Equal(25, ((RequestResult)controller.GetProperty(DeviceProperty.DEV_PRINTEDPAGEFAXCOUNT)).IntegerValue);
        }

        /// <summary>The default application's names (5122) keep their indexes when no "None" is installed
        /// (a leading 0 was put before the indexes without a name).</summary>
        [Fact]
        public void DefaultApplicationNamesKeepTheirIndexesWithoutNone()
        {
            IDeviceController controller = DeviceController.GetController(ControllersStandIn.Model, new AdaptorParams(ControllersStandIn.Address));
            RequestResult names = (RequestResult)controller.GetProperty(5122);
            Assert.Equal(new object[] { "Stand-in App", "Stand-in Viewer" }, names.VectorValue.ToArray());
            Assert.Equal(names.VectorValue.Count, names.Index.Count);
        }
    }
}
