using System.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Controllers.DeviceController;
using Xunit;

namespace Fenvevo.Tests.Controllers
{
    /// <summary>The device controller facade over SNMP, against the stand-in device.</summary>
    [Collection("controllers")]
    public class DeviceControllerTests
    {
        private static IMultiSetStatefulDeviceController Controller(string address, int timeout)
        {
            AdaptorParams adaptorParams = new AdaptorParams(address);
            adaptorParams.AdaptorSnmpParams.Timeout = timeout;
            return DeviceController.GetController(ControllersStandIn.Model, adaptorParams);
        }

        private static string SnmpString(string oid)
        {
            SnmpData data = AdaptorFactory.Instance.GetSnmpAdaptor().SendGet(new SnmpTarget(new SnmpParams(ControllersStandIn.Address).ToHashtable()), oid);
            return System.Text.Encoding.UTF8.GetString(data.ToValue(0).Octet);
        }

        [Fact]
        public void ASupportedParameterOfTheModelIsReadWithoutAdaptorParams()
        {
            // as the device connection's SOAP settings read the web services' versions
            RequestResult version = (RequestResult)DeviceController.GetController(ControllersStandIn.Model, null).GetProperty(2108152);
            Assert.Equal(new ArrayList { "1.0" }, version.VectorValue);
            // The next parameter number gives an error result for the same model.
            Assert.True(((RequestResult)DeviceController.GetController(ControllersStandIn.Model, null).GetProperty(2108153)).isError());
            // An unknown model gives a null VectorValue for the parameter that reads "1.0" above.
            Assert.Null(((RequestResult)DeviceController.GetController("no such model", null).GetProperty(2108152)).VectorValue);
        }

        [Fact]
        public void ReadOnlyUnknownAndUnansweredPropertiesGiveTheirErrors()
        {
            IDeviceController controller = Controller(ControllersStandIn.Address, 3000);
            Assert.Equal(Operator_Fields.OP_READ_ONLY, ((RequestResult)controller.SetProperty(5002, "x")).getError());
            // A property number the controller does not know comes back as error code 8003 rather
            // than as an exception.
            Assert.Equal(8003, ((RequestResult)controller.GetProperty(424242)).getError());
            // No SNMP agent answers at this loopback address, so the 300 ms timeout has to surface
            // as DeviceControllerTimeoutException.
            Assert.Throws<DeviceControllerTimeoutException>(() => Controller("127.0.0.2", 300).GetProperty(5042));
        }

        /// <summary>A new token on a cached session older than its lifetime is usable (it was stored on the expired record).</summary>
        [Fact]
        public void ANewTokenOnAnOldCachedSessionIsUsable()
        {
            var cache = Fenvevo.Device.Controllers.DeviceController.Session.SessionCacheManager.Instance;
            cache.CreateNewSession("127.0.0.99", "", Fenvevo.Device.Controllers.DeviceController.Session.EncodingType.Plain, null);
            // CreationTime is set through reflection to one minute ago, which this test treats as
            // older than the session's lifetime.
            typeof(Fenvevo.Device.Controllers.DeviceController.Session.SessionRecord).GetProperty("CreationTime")
                .SetValue(cache.GetSession("127.0.0.99"), System.DateTime.Now.AddMinutes(-1));
            var session = cache.CreateSession("127.0.0.99", "token", Fenvevo.Device.Controllers.DeviceController.Session.EncodingType.Plain);
            bool usable = cache.CanUseSession(session);
            // The record is destroyed before the assertion, so a failure does not leave it in the
            // singleton cache for other tests.
            cache.DestroySession("127.0.0.99");
            Assert.True(usable);
        }
    }
}
