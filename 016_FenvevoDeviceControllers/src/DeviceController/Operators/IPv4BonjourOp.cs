namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// IPv4BonjourOp
    /// </summary>
    public class IPv4BonjourOp : TemplateIntOp
    {
        /// <summary>
        /// The network index is 1, and the value is mapped through ON3OFF4.
        /// </summary>
        const int kmNetworkIndex = 1;
        /// <summary>
        /// Initializes a new instance of the <see cref="IPv4BonjourOp"/> class.
        /// </summary>
        public IPv4BonjourOp()
            : base(10005, "kmnetBonjourEnable",
                    kmNetworkIndex, typeof(ON3OFF4)) { }
    }
}
