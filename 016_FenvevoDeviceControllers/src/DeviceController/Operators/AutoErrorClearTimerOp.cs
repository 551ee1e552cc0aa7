/*
 * Reads and writes a device's automatic error clear timeout over SNMP, where the device stores the
 * time in steps of 5 and callers see the full value. GetProperty and SetProperty each build one
 * message for the same key at device index 1, send it through the context and keep the reply in
 * cxData. GetAutoErrorClearTimer then reads that reply and multiplies it by 5. SetProperty first
 * passes the input through SetAutoErrorClearTimer, which turns a caller value into device steps or
 * -1, so only values from 5 to 495 ever reach the device.
 */
using System.Collections;
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController.Adpator;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
	/// Auto Error Clear Timer Operator
	/// <para>A Set accept a multiple of 5. A Get return the multiple of 5.</para>
	/// </summary>
    public class AutoErrorClearTimerOp : OperatorImpl
    {
        private string key = null;
        /// <summary>
        /// Reply of the latest get or set. GetAutoErrorClearTimer reads it, so a send must have
        /// filled it before that call.
        /// </summary>
        private ContextData cxData = null;
        public AutoErrorClearTimerOp()
        {
            propID = 5094;
            key = "kcprtAutoErrorClearTimeout";
        }

        #region properties

        /// <summary>
        /// hrDeviceIndex property
        /// </summary>
        private int hrDeviceIndex = 1;

        /// <summary>
        /// These bounds are in device steps, not caller units: 1 to 99 steps means 5 to 495 for the
        /// caller.
        /// </summary>
        private const int MAX_TIMER = 99;
        private const int MIN_TIMER = 1;

        #endregion

        #region method

        /************************************************************************
		 * get adaptor
		 * return ----------- String[]  the adaptor may be used
		 ************************************************************************/
        public override string[] GetAdaptorType()
        {
            return new string[] { AdaptorMessage.USEADAPTOR_Snmp };
        }

        /************************************************************************
		 * get the property
		 * return        RequestResult  
		 ************************************************************************/
        public override RequestResult GetProperty(object idparam)
        {
            // An invalid operator gives null rather than an error result, so callers must check
            // for null.
            if (!IsValid())
            {
                return null;
            }
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = key;
            message.setType(AdaptorMessage.MSGTYPE_GET);
            message.addIndex(hrDeviceIndex);
            message.setParameter((Hashtable)idparam);

            cxData = context.sendMessage(adaptor, target, message);

            // The error is read from the context right after the send, so it belongs to this
            // message.
            ErrorObject error = context.getError();
            RequestResult result;
            if (error.Error)
            {
                result = new ErrorResult();
                result.setValue(error);
            }
            else
            {
                result = new RequestResult();
                result.setValue(GetAutoErrorClearTimer());
            }
            return result;
        }

        /// <summary>
        /// Converts the first value of the latest reply to caller units. For example, a device
        /// value of 24 gives 120.
        /// </summary>
        private int GetAutoErrorClearTimer()
        {
            int timer = 0;
            int deviceValue = cxData.getIntegerAt((int)INDEX.INDEX_0);
            timer = deviceValue * 5;
            return timer;
        }
        /// <summary>
        /// set the autoErrorClearTimer value
        /// </summary>
        /// <param name="idparam"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override RequestResult SetProperty(object idparam, object value)
        {
            if (!IsValid())
            {
                return null;
            }
            RequestResult result;
            // The checks run in this order: writability, then type, then the multiple-of-5 and
            // range rule. Each failure returns before anything is sent.
            if (!isWritable)
            {
                result = new ErrorResult(Operator_Fields.OP_READ_ONLY);
                return result;
            }
            if (!(value is int))
            {
                result = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                return result;
            }

            int val = SetAutoErrorClearTimer(value);
            // -1 can serve as the failure mark because every accepted result is at least 1.
            if (val == -1)
            {
                result = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                return result;
            }

            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = key;
            message.setType(AdaptorMessage.MSGTYPE_SET);
            message.addIndex(hrDeviceIndex);
            message.setParameter((Hashtable)idparam);
            message.Value = val;

            cxData = context.sendMessage(adaptor, target, message);

            ErrorObject error = context.getError();
            if (error.Error)
            {
                result = new ErrorResult(error);
            }
            else
            {
                // The returned value comes from the reply to the set, converted by the same
                // times-5 rule as a get.
                result = new RequestResult(GetAutoErrorClearTimer());
            }
            return result;
        }

        /// <summary>
        /// Maps a caller value to device steps or -1. 120 gives 24. 7 fails the modulo test. 500
        /// gives 100, which is over 99. 0 and -5 pass the modulo test but give 0 and -1, both under
        /// 1.
        /// </summary>
        private int SetAutoErrorClearTimer(object value)
        {
            int timer = 0;
            int val = (int)value;
            int division = val % 5;
            if (division != 0)
            {
                return -1;
            }
            int deviceValue = val / 5;
            if (deviceValue < MIN_TIMER || deviceValue > MAX_TIMER)
            {
                return -1;
            }
            return deviceValue;
        }

        #endregion
    }
}
