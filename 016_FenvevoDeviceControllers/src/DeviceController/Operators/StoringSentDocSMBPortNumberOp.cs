using Fenvevo.Core.Adaptors;
using FunctionOperator.jalrovik.device.snmp.oid.devcfg;


namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Operator for StoringSentDocSMBPortNumberOp.
    /// </summary>
    public class StoringSentDocSMBPortNumberOp : TemplateIntOp
    {
        /// <summary>
        /// Constructor for SMB PortNo Operator.
        /// </summary>
        public StoringSentDocSMBPortNumberOp()
            : base(6755, "kmStoreSendingOriginalImageSMBsettingPortNum", 1)
        {
        }

    }
}
