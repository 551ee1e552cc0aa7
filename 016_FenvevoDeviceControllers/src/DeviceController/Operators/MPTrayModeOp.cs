namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// the controller handler for mp tray mode.
    /// This is a internal class
    /// </summary>
    internal class MPTrayModeOp:TemplateIntAutoLoadOp
    {
        /// <summary>        
        /// Constructor. 
        /// This is a public constructor
        /// </summary>        
        public MPTrayModeOp() :
            base(5424, "kcprtMpTrayPriority", 1, 2104455, true)
        {
        }

   
    }

}
