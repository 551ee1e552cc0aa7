/*
 * Converts the Wi-Fi access point authentication type to and from names over SNMP, always at
 * network index 1. GetProperty maps 0 or 1 to "Open", 2 or 3 to "WPA2/WPA-PSK" and 4 to
 * "WPA2-PSK". SetProperty maps those names to 1, 3 and 4 and sends any other value unchanged.
 * WiFiEncryptionAlgorithmOp calls GetProperty on its own instance of this class to choose which
 * number to write for "AES".
 */
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController.Operators;
using log4net;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Defines WiFi Network Aunthentication Operator class.
    /// </summary>
    public class WiFiNetworkAuthenticationOp : OperatorImpl
    {
        private String key;

        private const int kmNetworkIndex = 1;
        private const String OPEN = "Open";
        private const String WPA2_WPA_PSK = "WPA2/WPA-PSK";
        private const String WPA2_PSK = "WPA2-PSK";

        /// <summary>
        /// WiFiNetworkAuthenticationOp class constructor.
        /// </summary>
        public WiFiNetworkAuthenticationOp() : base()
        {
            propID = 10393;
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
        /// Gets the WiFiNetworkAuthentication.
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
                int wifiNetworkType = res.getIntegerAt(0);

                // Two raw values share each of the first two names, so reading a value and writing
                // the same name back can change the stored number. For example, 0 reads as "Open"
                // and is written back as 1, and 2 reads as "WPA2/WPA-PSK" and is written back as
                // 3.
                if (wifiNetworkType == 0 || wifiNetworkType == 1)
                {
                    ret.setValue(OPEN);
                }
                else if (wifiNetworkType == 2 || wifiNetworkType == 3)
                {
                    ret.setValue(WPA2_WPA_PSK);
                }
                else if (wifiNetworkType == 4)
                {
                    ret.setValue(WPA2_PSK);
                }
                // A raw value above 4 or below 0 matches no branch, so the result is returned
                // without a value being set.
                return ret;
            }
        }

        /// <summary>
        /// Sets the WiFiNetworkAuthentication.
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

            // Matching is case-sensitive and exact. Once a name matches, the value becomes an int,
            // so the later string checks cannot match it.
            if (value.ToString().Equals(OPEN))
            {
                value = 1;
            }

            if (value.ToString().Equals(WPA2_WPA_PSK))
            {
                value = 3;
            }

            if (value.ToString().Equals(WPA2_PSK))
            {
                value = 4;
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
