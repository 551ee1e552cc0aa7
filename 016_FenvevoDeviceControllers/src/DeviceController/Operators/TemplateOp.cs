/*
 * Base class for operators that map one property to one SNMP key. GetProperty and SetProperty
 * check validity and the AllowGet or AllowSet switch, and SET also checks writability. They then
 * send through sendMessage and, on success, hand over to the subclass's toRequestResult, which
 * reads the reply left in the protected field at. SetProperty first passes the value through
 * translateSetValue, so a subclass can convert the value or reject it by returning null.
 */
using System.Collections;
using Device.Operators.Common;
using Device.Operators.Common.ID;
using Device.Operators.Common.Parameter;
using Device.Operators.Common.Errors;
using Fenvevo.Core.Adaptors;
using Device.Operators.Common.Errors.Code;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public abstract class TemplateOp : OperatorImpl
    {
        #region "Constructor"
        public TemplateOp(int propId, string key, int deviceIndex)
        {
            propID = propId;
            this.key = key;
            this.hrDeviceIndex = deviceIndex;
        }
        #endregion
        
        #region "OperatorImpl"
        private string key=null;
        private int hrDeviceIndex = 0;
        /// <summary>
        /// Holds the reply of the last send made through sendMessage(idparam, dt, value);
        /// subclasses read it in toRequestResult.
        /// </summary>
        protected ContextData at = null;

        private bool allowGet = true;
        private bool allowSet = true;

        protected abstract RequestResult toRequestResult(bool isSetOperation);

        /// <summary>
        /// Holds a boxed int, or null when unset; it is added as a second index on SET only.
        /// </summary>
        private object snmpIndex = null;

        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        protected void SetKey(string key)
        {
            this.key = key;
        }
        public void setDeviceIndex(int index)
        {
            hrDeviceIndex = index;
        }
        public void setSnmpIndex(int index)
        {
            snmpIndex = index;
        }
        /// <summary>
        /// Returns the stored index minus one, or 0 when unset; for example, after setSnmpIndex(3)
        /// this gives 2.
        /// </summary>
        public int getSnmpIndex()
        {
            return snmpIndex != null ? ((int)snmpIndex) - 1 : 0;
        }
        public void clearSnmpIndex()
        {
            snmpIndex = null;
        }
        public bool AllowGet
        {
            get
            {
                return allowGet;
            }
            set
            {
                allowGet = value;
            }
        }
        public bool AllowSet
        {
            get
            {
                return allowSet;
            }
            set
            {
                allowSet = value;
            }
        }
        public override RequestResult GetProperty(object idparam)
        {
            // A blocked or invalid GET returns null, whereas the matching SET case returns an
            // OP_NOT_SUPPORTED ErrorResult.
            if (!IsValid() || !allowGet) return null;

            RequestResult ret = null;
            ret = sendMessage(idparam, target, null);
            if (ret != null) return ret;

            // The false argument tells toRequestResult that the reply in at comes from a GET.
            return toRequestResult(false);
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            if (!IsValid() || !allowSet) return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
            RequestResult ret;
            if (this.isWritable == false)
            {
                ret = new ErrorResult(Operator_Fields.OP_READ_ONLY); 
                return ret;
            }

            value = this.translateSetValue(value);

            if (value == null)
            {
                return new ErrorResult( Operator_Fields.OP_INVALID_PARAMETER );
            }

            ret = sendMessage(idparam, target, value);
            if (ret != null) return ret;

            return toRequestResult(true);
        }

        protected virtual object translateSetValue(object value)
        {
            return value;
        }

        protected RequestResult sendMessage(object idparam, Target dt, object value)
        {
            // Passes this.at by ref so the reply lands in the shared field, together with the
            // configured key, device index and SNMP index.
            return sendMessage(ref this.at, key, hrDeviceIndex, snmpIndex, (Hashtable)idparam, dt, value);
        }
        protected RequestResult sendMessage(ref ContextData contextData, string snmpKey, object snmpIndex, Hashtable idparam, Fenvevo.Core.Adaptors.Target dt, object value)
        {
            return sendMessage(ref contextData, snmpKey, this.hrDeviceIndex, snmpIndex, idparam, dt, value);
        }
        /// <summary>
        /// An out parameter must be assigned before it can be passed by ref, hence the null first;
        /// this overload always sends a GET.
        /// </summary>
        protected RequestResult sendMessage(out ContextData contextData, string snmpKey, int deviceIndex, object snmpIndex, Hashtable idparam, Fenvevo.Core.Adaptors.Target dt)
        {
            contextData = null;
            return sendMessage(ref contextData, snmpKey, deviceIndex, snmpIndex, idparam, dt, null);
        }
        /// <summary>
        /// Every overload ends here. A GET carries no index. A SET adds deviceIndex when it is 0 or
        /// more, then adds the SNMP index when one is set. The reply is written to contextData
        /// whether or not an error follows, and the method returns an ErrorResult on error and null
        /// on success.
        /// </summary>
        protected RequestResult sendMessage(ref ContextData contextData, string snmpKey, int deviceIndex, object snmpIndex, Hashtable idparam, Fenvevo.Core.Adaptors.Target dt, object value)
        {
            // Context data acquisition

            // message generation from Adapter (Snmp / IPP bridge)
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = snmpKey;
            if (value == null)
            {
                message.setType(AdaptorMessage.GET);
                message.setParameter(idparam);
            }
            else
            {
                message.setType(AdaptorMessage.SET);
                if (deviceIndex >= 0) message.addIndex(deviceIndex);
                if (snmpIndex != null) message.addIndex((int)snmpIndex);
                message.setParameter(idparam);
                message.Value = value;
            }
            // message sending
            contextData = context.sendMessage(adaptor, dt, message);
            ErrorObject error = context.getError();
            if (error.Error ) 
            {
                return new ErrorResult(error);
            }
            return null;
        }
        #endregion

        #region IOperatorToInitial Member
        #endregion
    }
}
