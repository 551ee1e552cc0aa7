namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// operator class for the operator 6500 (MediaSizeName in tray)
    /// </summary>
    public class MediaSizeNameOp : TemplateStringArrayOp
    {
        /// <summary>
        /// Constructor for MediaSizeNameOp
        /// </summary>
        public MediaSizeNameOp()
            : base(6500, "kmMediaName", 1)
        {
            // Read-only: tray media names can be read but not set.
            AllowSet = false;
        }        
    }
}
