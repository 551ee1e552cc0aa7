namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Controller handler for FTP Enabled
    /// This is a public class
    /// </summary>
    /// <remarks>
    /// kmsvFTPenable               .1.3.6.1.4.1.1347.42.2.1.1.1.3
    /// </remarks>
    public class FTPServerEnabledOp : TemplateIntOp
    {
        /// <summary>
        /// Index appended to the key when the base class builds messages.
        /// </summary>
        private const int kmNetworkIndex = 1;  // index to use when accessing network data        

        /// <summary>
        /// Constructor. This is a public constructor
        /// </summary> 
        public FTPServerEnabledOp()
            : base(10235, "kmsvFTPenable", kmNetworkIndex, typeof(ON3OFF4))
        {
        }

    }
}
