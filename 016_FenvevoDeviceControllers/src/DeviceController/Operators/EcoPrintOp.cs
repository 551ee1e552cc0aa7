/*
 * Reads and writes the EcoPrint setting over SNMP and shows it as the name of an EcoPrintSwitch
 * member. Both get and set store the device reply in the shared cxData field and pass the context
 * error to ToRequestResult. That method either wraps the error or reads cxData and maps the
 * integer to a name. The get message carries no indexes, while the set message adds device index 1
 * and marker index 1.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class EcoPrintOp : OperatorImpl
    {
        private string key = null;
        private int hrDeviceIndex = 1;
        private int prtMarkerIndex = 1;

        private ContextData cxData = null;

        /// <summary>
        /// Device values: 0 means off and 2 means on; this enum has no member for any other reply.
        /// </summary>
        public enum EcoPrintSwitch
        {
            Off = 0,
            On = 2
        }

        public EcoPrintOp()
        {
            propID = (int)OperatorTypes.ECOPRINT;
            key = "kcprtMarkerEcoprintLevel";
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
            msg.setParameter((Hashtable)idparam);

            cxData = context.sendMessage(adaptor, target, msg);
            ErrorObject err = context.getError();
            // When the context reports an error but still holds data from the request, that data
            // is used and the read is treated as a success.
            if (err.Error && cxData == null && context.CXData != null && context.CXData.Count >= 1)
            {
                cxData = context.CXData;
                return ToRequestResult(new ErrorObject(0));
            }

            return ToRequestResult(err);
        }

        /// <summary>
        /// An error object becomes an ErrorResult. Otherwise cxData must hold a reply, and when
        /// GetEcoPrint gives null the result is OP_UNEXPECTED_RESPONSE.
        /// </summary>
        private RequestResult ToRequestResult(ErrorObject errObj)
        {
            RequestResult ret;
            if (errObj.Error)
            {
                ret = new ErrorResult(errObj);
            }
            else
            {
                String str = GetEcoPrint();
                if (str != null)
                {
                    ret = new RequestResult(str);
                }
                else
                {
                    ret = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                }
            }

            return ret;
        }

        private String GetEcoPrint()
        {
            int eco = cxData.getIntegerAt(0);
            return OperatorImpl.GetEnumString(typeof(EcoPrintSwitch), eco);
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            if (!IsValid())
                return null;

            if (!isWritable)
            {
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            }

            // SetEcoPrint gives -1 for anything it cannot map, and that value is refused before
            // any message is sent.
            if (!(value is string) && !(value is int))
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            int eco = SetEcoPrint(value);
            if (eco == -1)
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            AdaptorMessage msg = AdaptorMessage.create(adaptor);
            msg.Key = key;
            msg.setType(AdaptorMessage.TYPE_SET);
            msg.addIndex(hrDeviceIndex);
            msg.addIndex(prtMarkerIndex);
            msg.setParameter((Hashtable)idparam);
            msg.Value = eco;

            cxData = context.sendMessage(adaptor, target, msg);
            ErrorObject err = context.getError();

            // The result shows the setting as read back from the set reply, not the value that was
            // sent.
            return ToRequestResult(err);
        }

        private static int SetEcoPrint(Object value)
        {
            return OperatorImpl.ParseEnumValue(typeof(EcoPrintSwitch), value);
        }
    }
}
