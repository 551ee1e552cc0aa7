using Fenvevo.Device.Controllers.SOAP.Counters;
using Fenvevo.Device.Controllers.SOAP.DocumentBoxInformation;
using Xunit;

namespace Fenvevo.Tests.Controllers
{
    /// <summary>016's counter_information and box_information proxies against the stand-in's web services.</summary>
    [Collection("controllers")]
    public class SoapProxiesTests
    {
        [Fact]
        public void CounterAndBoxTypeCallsAreAnswered()
        {
            get_counterResponse counters = new CounterInformationService().get_counter(new get_counterRequest { type = COUNTER_TYPE.ALL });
            Assert.Equal(Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE.SUCCESS, counters.result);
            IBoxInformationService boxes = new BoxInformationService();
            Assert.Equal(RESULT_CODE_TYPE.SUCCESS, boxes.get_available_box_type(new get_available_box_typeRequest()).result);
        }
    }
}
