/*
 * Reads and writes the Wi-Fi access point pre-shared key over SNMP as a plain string at network
 * index 1. GetProperty returns the first string in the response. SetProperty sends the given value
 * without conversion or type checks and returns 1 on success. Each request uses the adaptor,
 * target and context already set on the operator, and any error the context reports comes back as
 * an ErrorResult.
 */
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController.Operators;
using log4net;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Defines WiFi PreShared Key operator class.
    /// </summary>
    public class WiFiPresharedKeyOp : OperatorImpl
    {
        private String key;

        private const int kmNetworkIndex = 1;

        /// <summary>
        /// WiFi PreShared Key class constructor.
        /// </summary>
        public WiFiPresharedKeyOp() : base()
        {
            propID = 10398;
            key = "kmnetWifiAPpreSharedKey";
        }

        /// <summary>
        /// Gets the adaptor type.
        /// </summary>
        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        /// <summary>
        /// Gets the WiFi PreShared Key.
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
                // Only the first string of the response is returned. Any index data in the
                // response is not copied to the result.
                ret.setValue(res.getStringAt(0));
            }

            return ret;
        }

        /// <summary>
        /// Sets the WiFi PreShared Key.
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

            // The value is set exactly as passed. No check is made on its type or length here.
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
