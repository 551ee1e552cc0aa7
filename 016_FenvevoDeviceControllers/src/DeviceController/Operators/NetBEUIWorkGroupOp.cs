/*
 * Exposes property 0x277C as a string under the key "kmNBworkgroup"; TemplateStringOp does all the
 * reading and writing.
 */
using Fenvevo.Device.Controllers.DeviceController.Operators;
using log4net;


namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class NetBEUIWorkGroupOp : TemplateStringOp
    {
        private const int kmNetworkIndex = 1;
        
        public NetBEUIWorkGroupOp()
            : base(0x277C, "kmNBworkgroup", 1)
        {
        }
    }
}
