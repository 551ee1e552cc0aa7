namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// The pages printed in all (DEV_PAGECOUNT, the device record's total page counter), read-only:
    /// the Printer MIB's marker life count of the printer's first marker.
    /// </summary>
    public class TotalPageCountOp : TemplateIntOp
    {
        public TotalPageCountOp()
            : base(DeviceProperty.DEV_PAGECOUNT, "prtMarkerLifeCount", 1)
        {
            this.setSnmpIndex(1);
            this.AllowSet = false;
        }
    }
}
