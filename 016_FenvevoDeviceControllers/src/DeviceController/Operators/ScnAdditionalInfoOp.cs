namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Retrieve additional job name info
    /// </summary>
    public class ScnAdditionalInfoOp : TemplateIntAutoLoadOp
    {
        /// <summary>
        /// Job name additional info, using auto-load id 2104305.
        /// </summary>
        public ScnAdditionalInfoOp() : 
            base (6119, "kmOperationJobNameAdditionalInfo", 1, 2104305, true)
        {
        }
    }
}
