/*
 * An integer density setting on kmscnImageTypeDensity, addressed at SNMP index 3 and limited by
 * the base template to -3 through 3.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Summary description for ScanImageTextPhotoDensityOp. 
    /// </summary>
    public class ScanImageTextPhotoDensityOp : TemplateIntOp
    {
        public ScanImageTextPhotoDensityOp()
            : base(6109, "kmscnImageTypeDensity", 3)
        {
            this.setSnmpIndex(3);
            this.setMin(-3);
            this.setMax(3);
        }
    }
}
