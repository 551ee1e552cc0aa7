/*
 * Binds property 6162 to key kmFaxRecvTimeRecodeEnable through TemplateIntOp, mapping values with
 * On3Off4Enum.
 */
using Fenvevo.Device.Controllers.DeviceController.Adpator;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxDateTimeRecordOp : TemplateIntOp
    {
        public FaxDateTimeRecordOp()
            : base(6162, "kmFaxRecvTimeRecodeEnable", 4, typeof(On3Off4Enum))
        {
        }
    }
}
