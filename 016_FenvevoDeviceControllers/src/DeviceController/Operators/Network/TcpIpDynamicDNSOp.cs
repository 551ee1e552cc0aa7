namespace Fenvevo.Device.Controllers.DeviceController.Operators.Network
{
    /// <summary>
    /// Values of the dynamic DNS setting are: 3=enable, 4=disable
    /// </summary>
    public class TcpIpDynamicDNSOp : TemplateIntOp
    {
        private const int kmNetworkIndex = 1;

        public TcpIpDynamicDNSOp() : base(10320, "", kmNetworkIndex, typeof(ON3OFF4)) { }
    }
}
