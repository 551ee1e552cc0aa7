using Fenvevo.Device.Controllers.DeviceController.Adpator;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Read-only media-management level with SNMP index 1.
    /// </summary>
    public class MediaManageLevelOp : TemplateMediaOp
    {
        public MediaManageLevelOp()
            : base(5505, "kcprtMediaManageLevel", 1)
        {
            AllowSet = false;
        }
    }
}
