/*
 * Converts the Wi-Fi access point security value to and from the names "Disable" and "WEP" over
 * SNMP, always at network index 1. GetProperty reports 0 as "Disable", 1 as "WEP" and any other
 * value as an empty string. SetProperty turns those two names into 0 and 1 and sends any other
 * value unchanged. It reads and writes the same device key as the encryption-algorithm and
 * authentication operators, so a write here replaces whatever those operators wrote.
 */
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController.Operators;
using log4net;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Defines WiFi Encryption operator class.
    /// </summary>
    public class WiFiEncryptionOp : OperatorImpl
    {
        private String key;

        private const int kmNetworkIndex = 1;
        private const String DISABLE = "Disable";
        private const String WEP = "WEP";

        /// <summary>
        /// WiFiEncryption class constructor.
        /// </summary>
        public WiFiEncryptionOp()
            : base()
        {
            propID = 10394;
            key = "kmnetWifiAPsecurity";
        }

        /// <summary>
        /// Gets the adaptor type.
        /// </summary>
        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        /// <summary>
        /// Gets the WiFiEncryption.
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

                // Check security type.
                int WifiEncryptionType = res.getIntegerAt(0);

                // Values 2 to 4, which the other operators on this key use, all read here as an
                // empty string.
                if (WifiEncryptionType == 0)
                {
                    ret.setValue(DISABLE);
                }
                else if (WifiEncryptionType == 1)
                {
                    ret.setValue(WEP);
                }
                else
                {
                    ret.setValue("");
                }
            }

            return ret;
        }

        /// <summary>
        /// Sets the WiFiEncryption.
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
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            }

            // Create message
            AdaptorMessage msg = AdaptorMessage.create(this.adaptor);
            msg.Key = key;
            msg.setType(AdaptorMessage.TYPE_SET);
            msg.addIndex(kmNetworkIndex);
            msg.setParameter((Hashtable)idparam);

            // Both name checks are case-sensitive, so "wep" is sent as the literal string. After a
            // match the value is an int, so the next check compares "0" or "1" and cannot match.
            if (value.ToString().Equals(DISABLE))
            {
                value = 0;
            }

            if (value.ToString().Equals(WEP))
            {
                value = 1;
            }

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
                // On success the result holds 1, not the value that was written.
                ret = new RequestResult(1);
                return ret;
            }
        }
    }
}
