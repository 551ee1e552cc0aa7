/*
 * Binds the manual scan density property to its device key, passes 3 to the base and as the SNMP
 * index, and limits values to the range -3 to 3.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class ScanImageManualDensityOp : TemplateIntOp
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ScanImageManualDensityOp()
            : base(6108, "kmscnImageTypeDensity", 3)
        {
            setSnmpIndex(3);
            setMin(-3);
            setMax(3);
        }
    }
}
