/*
 * Binds TemplateIntOp's integer get and set handling to one fixed property ID, key and index.
 */
using Fenvevo.Core.Adaptors;
using KM_NV_SDK.com.fenvevo;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class EcoPrintLevelOp : TemplateIntOp
    {
        public EcoPrintLevelOp()
            :base(5141, "kcprtMarkerEcoprintLevel2", 1)
        {
        }
    }
}
