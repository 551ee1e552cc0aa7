namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// EnhancedWSDOp
    /// </summary>
    public class EnhancedWSDOp : TemplateIntOp
    {
        /// <summary>
        /// The network index is 1, and the value is mapped through ON3OFF4.
        /// </summary>
        const int kmNetworkIndex = 1;
        /// <summary>
        /// Initializes a new instance of the <see cref="EnhancedWSDOp"/> class.
        /// </summary>
        public EnhancedWSDOp() :
            base(10233, "kmnetEnhancedWSD",
                kmNetworkIndex, typeof(ON3OFF4)) { }
    }
}
