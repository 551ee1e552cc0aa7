/*
 * Reports the alert-code property as one read-only integer. It runs the base integer-array lookup,
 * then reduces the result to MK_ALERT_CODE when that code is in the vector and to 0 otherwise.
 */
using System;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Controllers.DeviceController.Operators;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Description of AlertCodeOp.
    /// </summary>
    internal class AlertCodeOp : TemplateIntArrayOp
    {
        /// <summary>
        /// key for access "alert-code" property
        /// </summary>
        private const string key = "prtAlertCode";
        
        private const int MK_ALERT_CODE = 1111;
        
        public AlertCodeOp() : base(8005, "prtAlertCode", 1)
        {
            // Writes through this operator are not allowed.
            AllowSet = false;
        }

        public override int init(string modelName, int propID)
        {
            return 0;
        }
        
        /// <summary>
        /// For example, a vector of {5, 1111} gives 1111, while {5} or a null vector gives 0.
        /// </summary>
        public override RequestResult GetProperty(object idparam)
        {
            RequestResult rslt = base.GetProperty(idparam);
            if (rslt.VectorValue != null && rslt.VectorValue.Contains(MK_ALERT_CODE))
                rslt.setValue(MK_ALERT_CODE);
            else
                rslt.setValue(0);
            return rslt;
        }
    }
}
