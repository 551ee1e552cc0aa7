/*
 * Reads and writes a device's auto clear panel time over SNMP, keeping it on the device in 5
 * second steps and showing it to callers in seconds. GetProperty and SetProperty each build an
 * adaptor message for one key at device index 1, send it through the context, and turn any context
 * error into an ErrorResult. Both store the reply in the shared cxData field, which
 * GetAutoClearTimer reads afterwards, so the send must come before that read. SetAutoClearTimer
 * checks and converts the seconds before anything is sent.
 */
using Fenvevo.Core.Adaptors;
using System;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class AutoClearPanelTimeOp : OperatorImpl
    {
        /// <summary>
        /// These bounds apply to the step count stored on the device, not to seconds: 1 to 99 steps
        /// allow 5 to 495 seconds.
        /// </summary>
        private const int MAX_TIMER = 99;
        private const int MIN_TIMER = 1;

        private string key = null;
        private ContextData cxData = null;
        private int hrDeviceIndex = 1;


        public AutoClearPanelTimeOp()
        {
            propID = (int)OperatorTypes.AUTO_CLEAR_PANEL;
            key = "kcprtAutoClearPanelTime";
        }

        /**********************************************
		 * This method will be called by the application
		 * in order to deterine the type of adaptors this
		 * object requires.
		 *********************************************/
        public override String[] GetAdaptorType()
        {
            return new String[] { "Snmp" };
        }

        /********************************************
		 * These methods will be called by the
		 * application in order to get/set properties.
		 ********************************************/
        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid())
                return null;

            AdaptorMessage msg = AdaptorMessage.create(adaptor);
            msg.Key = key;
            msg.setType(AdaptorMessage.TYPE_GET);
            msg.addIndex(hrDeviceIndex);
            msg.setParameter((Hashtable)idparam);

            cxData = context.sendMessage(adaptor, target, msg);
            ErrorObject err = context.getError();
            if (err.Error)
            {
                RequestResult result = new ErrorResult();
                result.setValue(err);
                return result;
            }

            RequestResult res = new RequestResult();
            res.setValue(GetAutoClearTimer());

            return res;
        }

        /// <summary>
        /// Multiplies the first integer of the last reply by 5, so a stored 6 is reported as 30
        /// seconds.
        /// </summary>
        private int GetAutoClearTimer()
        {
            int returnValue = 0;

            int tmpValue = cxData.getIntegerAt(0);

            returnValue = tmpValue * 5;
            return returnValue;
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            if (!IsValid())
                return null;

            if (!isWritable)
            {
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            }

            if (!(value is Int32))
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            // -1 marks a rejected value; it cannot clash with a real step count, which is always 1
            // to 99.
            int newValue = SetAutoClearTimer(value);
            if (newValue == -1)
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            AdaptorMessage msg = AdaptorMessage.create(adaptor);
            msg.Key = key;
            msg.setType(AdaptorMessage.TYPE_SET);
            msg.addIndex(hrDeviceIndex);
            msg.setParameter((Hashtable)idparam);
            msg.Value = newValue;

            cxData = context.sendMessage(adaptor, target, msg);
            ErrorObject err2 = context.getError();
            if (err2.Error)
            {
                return new ErrorResult(err2);
            }

            // Reports the value echoed in the set reply, converted back to seconds.
            return new RequestResult(GetAutoClearTimer());
        }

        /// <summary>
        /// Returns the step count for a seconds value, or -1: 30 gives 6, 7 fails the multiple of 5
        /// test, 500 gives 100, which is above MAX_TIMER, and 0 gives 0, which is below MIN_TIMER.
        /// </summary>
        private int SetAutoClearTimer(Object value)
        {
            int returnValue = 0;

            int nseconds = Convert.ToInt32(value);
            int remainder = nseconds % 5;
            if (remainder != 0)
                return -1;

            int autoClearTimer = nseconds / 5;
            if (autoClearTimer < MIN_TIMER ||
                autoClearTimer > MAX_TIMER)
                return -1;

            return autoClearTimer;
        }
    }
}
