using System;
using Fenvevo.Device.Operators;
using AdaptorMessage = Fenvevo.Device.Controllers.DeviceController.AdaptorMessage;
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	
	/// <summary>
	/// The operator for auto sleep settings.
    /// This class uses special treatment for the key "kmBAMMode" since its adaptor is not always available.
	/// </summary>
    public class AutoSleepOp : OperatorImpl
    {
        public const string OFF_VALUE_STRING = "Off";
        public const string ON_VALUE_STRING = "On";
        public const string HIDDEN_VALUE_STRING = "Hidden";

        private const int VALUE_OFF = 0;
        private const int VALUE_ON = 1;
        private const int INDEX_AUTOSLEEP = 0; //<- "kcprtsleepMode"
        private const int INDEX_BAM_MODE = 1; //<- "kmBAMMode"

        private string[] keyArray = null;
        
        private const int hrDeviceIndex = 1;

        private ContextData[] cxDataArray = new ContextData[0];

        public override string[] GetAdaptorType()
        {
            return new string[]{"Snmp"};
        }

        /// <summary>
        /// Sizes the context array to match keyArray so both indexes can hold a reply before any
        /// message has been sent.
        /// </summary>
        public AutoSleepOp()
        {
            propID = 5031;
            keyArray = new string[] { "kcprtsleepMode", "kmBAMMode" };
            this.cxDataArray = new ContextData[keyArray.Length];
        }
        
        /// <summary>
        /// Reads auto sleep first and returns at once on its error; a failed hidden-mode read only
        /// drops the tag and never fails the whole read.
        /// </summary>
        public override RequestResult GetProperty(System.Object idparam)
        {
            if (!IsValid())
            {
                return null;
            }
            RequestResult resp = null;
            resp = sendMessage(AutoSleepOp.INDEX_AUTOSLEEP, (System.Collections.Hashtable) idparam, target, null);
            if (resp != null)
            {
                return resp;
            }
            resp = sendMessage(AutoSleepOp.INDEX_BAM_MODE, (System.Collections.Hashtable) idparam, target, null);
            // The flag passed is true when the hidden-mode read failed, so toRequestResult then
            // skips that context.
            return toRequestResult(!(resp == null));
        }
        
        /// <summary>
        /// Create a request result based on two context data.
        /// </summary>
        /// <param name="isBAMError"> A flag indicates whether there's an error when retrieving BAM mode.
        ///                           Note, by the old BAR.byte file from nv1, there was no "kmBAMMode" for some printers.
        ///                           This method does not work for printers which do not have "kmBAMMode",
        ///                           but since the old BAR.byte file is obsolete, it's no longer a problem. </param>
        /// <returns> the result object </returns>
        private RequestResult toRequestResult(bool isBAMError)
        {
            // Starts empty so that getValue() stays null unless hidden mode is read as On, which
            // leaves the result's Tag unset.
            RequestResult bamMode = new RequestResult();
            System.Collections.ArrayList sublist;
            
            //fist, we deal with BAM mode
            if (!isBAMError)
            {
                 sublist = cxDataArray[AutoSleepOp.INDEX_BAM_MODE].SubList;
                System.String strValue = getStringValue(AutoSleepOp.INDEX_BAM_MODE);
                if (strValue != null && strValue.Equals(ON_VALUE_STRING))
                {
                    bamMode = new RequestResult(HIDDEN_VALUE_STRING);
                    bamMode.Index = sublist;
                }
            }
            
            sublist = cxDataArray[AutoSleepOp.INDEX_AUTOSLEEP].SubList;
            System.String autoSleepText = getStringValue(AutoSleepOp.INDEX_AUTOSLEEP);
            RequestResult result;
            // A device value other than 0 or 1 gives null here and turns into an
            // unexpected-response error rather than a value.
            if (autoSleepText != null)
            {
                result = new RequestResult(autoSleepText);
                result.Index = sublist;
            }
            else
            {
                result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            if (bamMode.getValue() != null) //if BAM mode is on, this will be attached to the result tag
                    result.Tag = bamMode.getValue();

            return result;
        }

        /// <summary>
        /// Get string value from the value based on INDEX.
        /// </summary>
        /// <param name="index">the index is always INDEX_AUTOSLEEP or INDEX_BAM_MODE defined by this class.</param>
        /// <returns> the string value from the oid value.</returns>
        private System.String getStringValue(int index)
        {
            System.String valueText = null;
            // Only the first integer of the reply is read; any further entries are ignored.
            int deviceValue = cxDataArray[index].getIntegerAt(0);
            
            if (AutoSleepOp.VALUE_OFF.Equals(deviceValue))
            {
                valueText = OFF_VALUE_STRING;
            }
            else if (AutoSleepOp.VALUE_ON.Equals(deviceValue))
            {
                valueText = ON_VALUE_STRING;
            }
            return valueText;
        }

        public override RequestResult SetProperty(System.Object idparam, System.Object value)
        {
            if (!IsValid())
            {
                return null;
            }
            
            if (!isWritable)
            {
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            }
            
            if (!(value is System.String))
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            // Clears replies from any earlier call so a stale hidden-mode or auto sleep context
            // cannot be read after a failed send.
            this.cxDataArray = new ContextData[keyArray.Length];

            RequestResult resp = null;
            resp = sendMessage(AutoSleepOp.INDEX_BAM_MODE, (System.Collections.Hashtable) idparam, target, null);
            // True when the hidden-mode read failed; the set then goes ahead without the hidden
            // check.
            bool bamIsError = !(resp == null);
            // The below value is saying that BAM is ON
            if (resp == null)
            {
                // While hidden mode is On, auto sleep cannot be changed, so the set is refused
                // before any write is sent.
                if (this.getStringValue( AutoSleepOp.INDEX_BAM_MODE ).Equals(ON_VALUE_STRING))
                    return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
            }
            
            // setAutoSleep returns an int, so after boxing value is never null and this check
            // never fires; unknown strings are sent as -1 instead.
            value = setAutoSleep((System.String) value);
            if (value == null)
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            RequestResult resp2 = sendMessage(AutoSleepOp.INDEX_AUTOSLEEP, (System.Collections.Hashtable) idparam, this.target, value);
            if (resp2 != null)
            {
                return resp2;
            }
            // After a successful set, the reply stored at INDEX_AUTOSLEEP is the set response, and
            // the result is built from it.
            return toRequestResult(bamIsError);
        }
        
        /// <summary>
        /// get the integer value from the string. VALUE_OFF is returned for OFF_VALUE_STRING and VALUE_ON
        /// for ON_VALUE_STRING. Otherwise, -1 is returned. The printer will return an exception for this special number.
        /// </summary>
        /// <param name="value">the auto sleep on or off string.</param>
        /// <returns>the integer value</returns>
        private int setAutoSleep(System.String value)
        {
            if (AutoSleepOp.OFF_VALUE_STRING.Equals(value))
            {
                return VALUE_OFF;
            }
            else if (AutoSleepOp.ON_VALUE_STRING.Equals(value))
            {
                return VALUE_ON;
            }
            else
            {
                return - 1; //a value which will trigger an exception by the printer.
            }
        }

        private RequestResult sendMessage(int index, System.Collections.Hashtable idparam, Fenvevo.Core.Adaptors.Target dt, System.Object value)
        {
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = keyArray[index];
            if (value == null) //then read the current value
            {
                message.setType(AdaptorMessage.GET);
                message.setParameter(idparam);
            }
            else //then set the current value
            {
                message.setType(AdaptorMessage.SET);
                // Writes go to device row 1; reads carry no index and take whatever the adaptor
                // returns.
                message.addIndex(hrDeviceIndex);
                message.setParameter(idparam);
                message.Value = value;
            }
            // Stores the reply by index so getStringValue and toRequestResult can read it later;
            // this overwrites the earlier reply for the same key.
            this.cxDataArray[index] = this.context.sendMessage(this.adaptor, dt, message);

            ErrorObject err = context.getError();
            if (err.Error)
            {
                return new ErrorResult(err);
            }

            return null;
        }
    }
}
