/*
 * Reads and writes scan image density per image type as an integer array, with a minimum of -3 and
 * a maximum of 3 set on the template.
 */
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class ScanImageDensityOp : TemplateIntArrayOp
    {
        public ScanImageDensityOp()
            : base((int)OperatorTypes.SCAN_DENSITY, "kmscnImageTypeDensity", 3)
        {
            setMin(-3);
            setMax(3);
        }
    }
}
