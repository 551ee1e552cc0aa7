/*
 * An integer operator with property ID 10196 and network index 1, whose base is given an empty key
 * string.
 */
using Fenvevo.Device.Controllers.OperatorTemplates;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class IEEECertificateValidationOp : TemplateIntOp
    {
        private const int kmNetworkIndex = 1;

        public IEEECertificateValidationOp()
            : base(10196, "", kmNetworkIndex)
        {
        }
    }
}
