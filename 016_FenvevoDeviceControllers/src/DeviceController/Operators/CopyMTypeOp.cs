/*
 * Configures an AnyCopyMTypeOp with fixed constructor arguments: 6050, key kmcpyMediaType and 2,
 * overriding nothing.
 */
using Fenvevo.Core.Utils;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// 仕上げ用紙のCopyOp
    /// </summary>
    public class CopyMTypeOp : AnyCopyMTypeOp
    {
        public CopyMTypeOp()
            : base(6050, "kmcpyMediaType", 2)
        {
        }
    }
}
