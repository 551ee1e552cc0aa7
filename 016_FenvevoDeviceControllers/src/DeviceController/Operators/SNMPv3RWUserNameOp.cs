/*
 * Exposes string property 10157 through TemplateStringOp under its key at index 1.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class SNMPv3RWUserNameOp : TemplateStringOp
    {
        private const int kmNetworkIndex = 1;

        public SNMPv3RWUserNameOp() : base(10157, "kmGrowthModelReadWriteUserName", kmNetworkIndex) { }
    }
}
