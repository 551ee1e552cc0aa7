/*
 * Reads and writes the Wi-Fi access point WEP key over SNMP as a plain string at network index 1.
 * GetProperty returns the first string in the response. SetProperty sends the given value
 * unchanged and returns 1 on success. This class follows the same request pattern as
 * WiFiPresharedKeyOp, using a different device key and property id.
 */
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController.Operators;
using log4net;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Defines WiFi WEP Key operator class.
    /// </summary>
    public class WiFiWEPKeyOp : OperatorImpl
    {
        private String key;

        private const int kmNetworkIndex = 1;

        /// <summary>
        /// WiFi WEP Key class constructor.
        /// </summary>
        public WiFiWEPKeyOp():base()
        {
            propID = 10395;
            key = "kmnetWifiAPwepKey";
        }

        /// <summary>
        /// Gets the adaptor type.
        /// </summary>
        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        /// <summary>
        /// Gets the WiFi WEP Key.
        /// </summary>
        public override RequestResult GetProperty(Object idparam)
        {
            // Returns null, not an error result, when the operator is invalid.
            if (!IsValid())
            {
                return null;
            }

            // Create message
            AdaptorMessage msg = AdaptorMessage.create(this.adaptor);
            msg.Key = key;
            msg.setType(AdaptorMessage.TYPE_GET);
            msg.addIndex(kmNetworkIndex);
            msg.setParameter((Hashtable)idparam);

            // Send message.
            ContextData res = context.sendMessage(adaptor, target, msg);

            // Retrieve error information
            ErrorObject errObj = context.getError();

            RequestResult ret;
            if (errObj.Error)
            {
                ret = new ErrorResult();
                ret.setValue(errObj);
                return ret;
            }
            else
            {
                ret = new RequestResult();
                // Only the first string of the response is returned. No index data is attached to
                // the result.
                ret.setValue(res.getStringAt(0));
            }

            return ret;
        }

        /// <summary>
        /// Sets the WiFi WEP Key.
        /// </summary>
        public override RequestResult SetProperty(Object idparam, Object value)
        {
            if (!IsValid())
            {
                return null;
            }

            // Determine if this property is writable.
            if (!isWritable)
            {
                // A read-only property is refused before any message is built.
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            }

            // Create message
            AdaptorMessage msg = AdaptorMessage.create(this.adaptor);
            msg.Key = key;
            msg.setType(AdaptorMessage.TYPE_SET);
            msg.addIndex(kmNetworkIndex);
            msg.setParameter((Hashtable)idparam);

            // The value is sent as passed, with no type or format check here.
            msg.Value = value;

            // Send Message
            context.sendMessage(adaptor, target, msg);

            // Retrieve error information
            ErrorObject errObj = context.getError();
            RequestResult ret;
            if (errObj.Error)
            {
                ret = new ErrorResult(errObj);
                return ret;
            }
            else
            {
                // On success the result holds 1, not the key that was written.
                ret = new RequestResult(1);
                return ret;
            }
        }
    }
}
