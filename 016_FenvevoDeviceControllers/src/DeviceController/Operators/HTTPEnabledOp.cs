/*
 * An integer operator for key "kmnetHTTPenable" with property ID 10236 and network index 1,
 * passing typeof(ON3OFF4) as its value type.
 */
using Fenvevo.Device.Controllers.OperatorTemplates;
using Fenvevo.Device.Controllers.Fields.ConstraintFields;
using Fenvevo.Device.Controllers.DeviceController.Constraints;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class HTTPEnabledOp : TemplateIntOp
    {
        private const int kmNetworkIndex = 1;

        public HTTPEnabledOp(): base(10236, "kmnetHTTPenable",kmNetworkIndex,typeof(ON3OFF4)){}
    }
}
