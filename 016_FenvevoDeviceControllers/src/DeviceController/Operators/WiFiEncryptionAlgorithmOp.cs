/*
 * Converts the Wi-Fi access point's encryption algorithm between names and numbers over SNMP,
 * using the same device key as the authentication and encryption operators. GetProperty reads the
 * value at network index 1 and reports 2 or 4 as "AES", 3 as "AUTO" and anything else as an empty
 * string. SetProperty turns "AES" into 2 or 4 after reading the current authentication type
 * through an embedded WiFiNetworkAuthenticationOp, and turns "AUTO" into 3. init, SetAdaptor and
 * SetTarget pass their values to that embedded operator first, so both operators must be set up
 * before SetProperty can query authentication.
 */
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController.Operators;
using log4net;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Defines WiFi Encryption Algorithm operator class.
    /// </summary>
    public class WiFiEncryptionAlgorithmOp : OperatorImpl
    {
        private String key;

        /// <summary>
        /// Every get and set request addresses index 1 of the key.
        /// </summary>
        private const int kmNetworkIndex = 1;
        private const String AES = "AES";
        private const String AUTO = "AUTO";
        private const String WPA2_WPA_PSK = "WPA2/WPA-PSK";

        /// <summary>
        /// Object for WiFiNetworkAuthentication Operator class. AES Encryption Type depend on 
        /// WiFiNetworkAuthentication Type.
        /// </summary>
        private readonly WiFiNetworkAuthenticationOp wiFiNetworkAuthenticationOp = new WiFiNetworkAuthenticationOp();
        /// <summary>
        /// WiFiEncryptionAlgorithm class constructor.
        /// </summary>
        public WiFiEncryptionAlgorithmOp()
        {
            propID = 10397;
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
        /// Initializes the specified model name.
        /// </summary>
        public override int init(string modelName, int propID)
        {
            // The embedded operator is always initialised with its own property id 10393, not with
            // the id passed in here.
            wiFiNetworkAuthenticationOp.init(modelName, 10393);
            return base.init(modelName, propID);
        }

        /// <summary>
        /// Sets the adaptor.
        /// </summary>
        /// <param name="adaptor">The adaptor.</param>
        public override void SetAdaptor(Adaptor adaptor)
        {
            Log.Debug("WiFiEncryptionAlgorithmOp.SetAdaptor(): Started");

            // The embedded operator gets the same adaptor, so the authentication read inside
            // SetProperty goes through the same adaptor as this operator.
            wiFiNetworkAuthenticationOp.SetAdaptor(adaptor);
            base.SetAdaptor(adaptor);
        }

        /// <summary>
        /// Sets the target.
        /// </summary>
        /// <param name="target">The target.</param>
        public override void SetTarget(Target target)
        {
            Log.Debug("WiFiEncryptionAlgorithmOp.SetTarget(): Started");

            wiFiNetworkAuthenticationOp.SetTarget(target);
            base.SetTarget(target);
        }

        /// <summary>
        /// Gets the WiFiEncryptionAlgorithm.
        /// </summary>
        public override RequestResult GetProperty(object idparam)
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

                // Two raw values both read as "AES", so which one was stored cannot be seen in the
                // result. Values 0 and 1 end in the empty-string branch.
                if (WifiEncryptionType == 2 || WifiEncryptionType == 4)
                {
                    ret.setValue(AES);
                }
                else if (WifiEncryptionType == 3)
                {
                    ret.setValue(AUTO);
                }
                else
                {
                    ret.setValue("");
                }
            }

            return ret;
        }

        /// <summary>
        /// Sets the WiFiEncryptionAlgorithm.
        /// </summary>
        public override RequestResult SetProperty(object idparam, Object value)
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

            // The "AES" check is case-sensitive. If authentication reads "WPA2/WPA-PSK", 2 is
            // written, and any other authentication name gives 4. If the authentication read
            // returns an error, the value stays the string "AES" and is sent as it is.
            if (value.ToString().Equals(AES))
            {
                RequestResult res1 = wiFiNetworkAuthenticationOp.GetProperty(idparam);
                if (!res1.isError())
                {
                    if (res1.StringValue.Equals(WPA2_WPA_PSK))
                    {
                        value = 2;
                    }
                    else
                    {
                        value = 4;
                    }
                }
            }

            // This comparison ignores case, so "auto" also becomes 3. Values that match neither
            // name, numbers included, are sent unchanged.
            if (value.ToString().ToLower().Equals(AUTO.ToLower()))
            {
                value = 3;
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
