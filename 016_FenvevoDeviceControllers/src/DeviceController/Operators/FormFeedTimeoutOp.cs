/*
 * Reads and writes a form-feed timeout over SNMP, converting between the caller's value and a
 * device value kept in steps of five. GetProperty and SetProperty each build one message for the
 * same key with device index 1 and send it through the adaptor context. A context error becomes an
 * ErrorResult. Both methods store the reply in cxData, which GetFormFeedTimeout then scales, so it
 * must only run right after a successful send.
 */
using System;
using Device.Operators.Common;
using Device.Operators.Common.ID;
using Device.Operators.Common.Parameter;
using Device.Operators.Common.Errors;
using Fenvevo.Core.Adaptors;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FormFeedTimeoutOp : OperatorImpl
    {
        #region "Constructor"
        private const int MAX_TIMER = 99;
        private const int MIN_TIMER = 0;

        public FormFeedTimeoutOp()
        {
            propID = 5090;
            key = "kcprtFormFeedTimeout";
        }
        #endregion

        #region "OperatorImpl"
        private string key=null;
        private ContextData cxData=null;
        private int hrDeviceIndex = 1;
        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        /// <summary>
        /// Returns null, not an ErrorResult, when init, SetTarget or SetAdaptor marked the operator
        /// invalid.
        /// </summary>
        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid()) return null;

            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = key;
            message.setType(AdaptorMessage.GET);
            message.addIndex(this.hrDeviceIndex);
            message.setParameter((Hashtable)idparam);

            cxData = context.sendMessage(adaptor, target, message);
            ErrorObject error = context.getError();
            RequestResult result;
            if (error.Error)
            {
                result = new ErrorResult();
                result.setValue( error );
            }
            else
            {
                result = new RequestResult();
                result.setValue( GetFormFeedTimeout());
            }
            return result;
        }

        /// <summary>
        /// Turns the first integer of the last reply into the caller's units: a device value of 6
        /// gives 30.
        /// </summary>
        private int GetFormFeedTimeout()
        {
            int ret = 0;
            int value = cxData.getIntegerAt(0);
            ret = value * 5;
            return ret;
        }

        /// <summary>
        /// The checks run in this order: validity, writability from init, an int value, then the
        /// step-of-five and range rule. The device is contacted only after all of them pass.
        /// </summary>
        public override RequestResult SetProperty(object idparam, object value)
        {
            if (!IsValid()) return null;

            RequestResult ret;
            if (this.isWritable == false)
            {
                ret = new ErrorResult(Operator_Fields.OP_READ_ONLY); 
                return ret;
            }

            if (!(value is int))
            {
                ret = new ErrorResult( Operator_Fields.OP_INVALID_PARAMETER ); 
                return ret;
            }
            
            int setValue = SetFormFeedTimeout(Convert.ToInt32(value));
            if (setValue == -1)
            {
                ret = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER); 
                return ret;
            }

            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = key;
            message.setType(AdaptorMessage.SET);
            message.addIndex(this.hrDeviceIndex);
            message.setParameter( (Hashtable)idparam );
            message.Value = setValue;

            cxData = context.sendMessage(adaptor, target, message);
            ErrorObject error = context.getError();
            if (error.Error)
            {
                ret = new ErrorResult(error);
            }
            else
            {
                // The reported value comes from the SET reply, scaled back up by five, rather than
                // from the caller's input.
                ret = new RequestResult(GetFormFeedTimeout());
            }
            return ret;
        }

        /// <summary>
        /// Returns the device value for a caller value, or -1 when the value is not a multiple of
        /// five or its fifth falls outside 0 to 99. For example, 495 gives 99, 500 gives -1 because
        /// 100 is too high, and 12 gives -1.
        /// </summary>
        private int SetFormFeedTimeout(int value)
        {
            int ret = 0;
            int value2 = value;
            int i = value2 % 5;
            if (i != 0)
            {
                return -1;
            }
            else
            {
                int value1 = value2 / 5;
                if (value1 < 0 || value1 > FormFeedTimeoutOp.MAX_TIMER)
                {
                    return -1;
                }
                else
                {
                    ret = value1;
                }
            }
            return ret;
        }

        #endregion

        #region IOperatorToInitial Member
        #endregion
    }
}
