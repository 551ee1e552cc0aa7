/*
 * Reads and writes a sleep timer over SNMP, with a second key for a mode flag that can cap the
 * value on SET. The logicType from init picks the units: type 1 keeps the device value in steps of
 * five, while types 2 and 3 pass values through unchanged. Type 3 also carries extra values taken
 * from related property results set through ISubjection.RelatedProps. Both GET and SET go through
 * sendMessage, which stores each reply in cxDataArray at the key's position. toRequestResult,
 * getSleepTimer and getStringValue read that array, so it is recreated at the start of each call
 * before any send.
 */
using System;
using System.Collections.Generic;
using Device.Operators.Common;
using Device.Operators.Common.ID;
using Device.Operators.Common.Parameter;
using Device.Operators.Common.Errors;
using Fenvevo.Core.Adaptors;
using System.Collections;


namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class SleepTimerOp : OperatorImpl , ISubjection
    {
        #region "Constructor"
        public const string OFF_VALUE_STRING = "Off";
        public const string ON_VALUE_STRING = "On";

        private const int VALUE_OFF = 0;
        private const int VALUE_ON = 1;

        /// <summary>
        /// These are the positions in keyArray and cxDataArray of the timer key and the mode key.
        /// </summary>
        private const int INDEX_SLEEPTIMER = 0;
        private const int INDEX_BAM_MODE = 1;

        /// <summary>
        /// This is the inclusive range a caller may SET, checked before any unit conversion.
        /// </summary>
        private const int MAX_TIMER = 240;
        private const int MIN_TIMER = 1;

        public SleepTimerOp()
        {
            propID = 5030;
            keyArray = new string[] { "kcprtSleepTimer", "kmBAMMode"};
        }
        #endregion

        #region "OperatorImpl"
        private string[] keyArray=null;
        private ContextData[] cxDataArray=null;
        private int hrDeviceIndex = 1;
        
        private Dictionary<int, RequestResult> _relatedProperties;

        Dictionary<int, RequestResult> ISubjection.RelatedProps
        {
            set { _relatedProperties = value; }
        }

        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        /// <summary>
        /// These are the IDs used to look up the RelatedProps dictionary: three IDs for logic type
        /// 3, and only 31101 otherwise.
        /// </summary>
        public List<int> RelatedPropIDs
        {
            get
            {
                List<int> propIDs = new List<int>();

                if(logicType == 3)
                {
                    propIDs.AddRange(new int[] {31100, 
                        31101,
                        31102});
                }
                else
                {
                    propIDs.Add(31101);
                }
                return propIDs;
            }
        }

        /// <summary>
        /// Sends a GET for the mode key; sendMessage returns null on success. In that case the mode
        /// counts as enabled only when the first integer of the reply is 1, which maps to "On".
        /// </summary>
        private bool isBAMModeEnabled(object idparam)
        {
            RequestResult ret = null;

            ret = sendMessage(INDEX_BAM_MODE, (Hashtable)idparam, target, null);
            bool retVal = (ret != null);
            if (ret == null)
            {
                string strValue = getStringValue(INDEX_BAM_MODE);
                retVal = (strValue != null && strValue.Equals(ON_VALUE_STRING));
            }
            return retVal;
        }
        
        /// <summary>
        /// Maps the first integer of the reply at index to "Off" for 0 and "On" for 1; any other
        /// value gives null.
        /// </summary>
        private string getStringValue(int index)
        {
            string strValue = null;
            int i = cxDataArray[index].getIntegerAt(0);

            if(VALUE_OFF.Equals(i))
            {
                strValue = OFF_VALUE_STRING;
            }
            else if(VALUE_ON.Equals(i))
            {
                strValue = ON_VALUE_STRING;
            }
            return strValue;
        }

        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid()) return null;

            cxDataArray = new ContextData[keyArray.Length];
            RequestResult ret = null;
            // A non-null ret is an ErrorResult from the timer GET, and it is returned as is. For
            // logic type 3 with related properties present, it first receives the extra-values
            // list as its value.
            ret = sendMessage(INDEX_SLEEPTIMER, (Hashtable)idparam, target, null);
            if (ret != null)
            {
                if (logicType == 3)
                {
                    if (_relatedProperties != null && _relatedProperties.Count > 0)
                    {
                        ret.setValue(getMinMaxValueFromDevice());
                    }
                }
                return ret;
            }

            return toRequestResult();
        }

        /// <summary>
        /// Get minimum and maximum values of Sleep Timer
        /// </summary>
        /// <returns>Min/Max timer values</returns>
        private ArrayList getMinMaxValueFromDevice()
        {
            // Builds the list [logicType, value of 31100, value of 31101, value of 31102] only for
            // logic type 3 with a non-empty dictionary; otherwise the list stays empty.
            ArrayList result = new ArrayList();
            RequestResult requestResult = new RequestResult();

            if (logicType == 3)
            {
                if (_relatedProperties != null && _relatedProperties.Count > 0)
                {
                    //set min value
                    RequestResult rsLogicType = _relatedProperties[31100];
                    result.Add(this.logicType);
                    result.Add(rsLogicType.IntegerValue);

                    //set max value
                    RequestResult rsMax = _relatedProperties[31101];
                    result.Add(rsMax.IntegerValue);


                    //set BAM mode in OEM is ON or OFF
                    RequestResult rsBamMode = _relatedProperties[31102];

                    result.Add(rsBamMode.IntegerValue);
                }
            }

            return result;
        }
        
        private RequestResult toRequestResult()
        {
            RequestResult result;

            // The index list comes from the reply's SubList. For logic type 3 the extra values are
            // then appended to result.Index, so the caller finds them after the row index rather
            // than in the value.
            ArrayList index = cxDataArray[INDEX_SLEEPTIMER].SubList;
            ArrayList minMaxValues = getMinMaxValueFromDevice();
            int value = getSleepTimer();

            result = new RequestResult(value);
            result.Index = index;
            if (logicType == 3)
            {
                for(int i = 0; i < minMaxValues.Count; i++)
                {
                    result.Index.Add((int)minMaxValues[i]);
                }
            }
            return result;
        }

        /// <summary>
        /// Converts the first integer of the reply to the caller's units. Type 1 multiplies by
        /// five, so 12 gives 60; types 2 and 3 pass the value through; any other type gives 0.
        /// </summary>
        private int getSleepTimer()
        {
            int ret = 0;
            int value = cxDataArray[INDEX_SLEEPTIMER].getIntegerAt(0);

            switch (logicType)
            {
                case 1:
                    int value1 = value * 5;
                    ret = value1;
                    break;
                case 2:
                    ret = value;
                    break;
                case 3:
                    ret = value;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// The checks run in this order: validity, writability, int value, the mode cap, then range
        /// and unit conversion. The device is written only after all of them pass.
        /// </summary>
        public override RequestResult SetProperty(object idparam, object value)
        {
            if (!IsValid()) return null;

            RequestResult ret;
            if (this.isWritable == false)
            {
                ret = new ErrorResult(Operator_Fields.OP_READ_ONLY); 
                return ret;
            }

            if (!(value is int))
            {
                ret = new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER); 
                return ret;
            }

            cxDataArray = new ContextData[keyArray.Length];

            // When the mode is on and the 31101 value is positive, a request above that value is
            // rejected. For example, with 31101 at 60, a value of 90 fails here, before the range
            // check.
            if (isBAMModeEnabled(idparam))
            {
                RequestResult autoMaxOffValue = _relatedProperties[31101];
                if (autoMaxOffValue != null && autoMaxOffValue.IntegerValue > 0)
                {
                    if (autoMaxOffValue.IntegerValue < (int)value)
                    {
                        return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
                    }
                }
            }

            // setSleepTimer returns null for a rejected value; otherwise it returns the boxed
            // device value that goes into the SET message.
            value = setSleepTimer(value);

            if (value == null)
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            ret = sendMessage(INDEX_SLEEPTIMER, (Hashtable)idparam, target, value);
            if (ret != null) return ret;

            // A successful SET is reported from the SET reply just stored in cxDataArray, using
            // the same conversion as a GET.
            return toRequestResult();
        }

        /// <summary>
        /// Accepts 1 to 240 inclusive. For type 1 the value must also be a multiple of five and is
        /// divided by five, so 60 gives 12 and 62 gives null. Types 2 and 3 keep the value
        /// unchanged, and any other type sends 0.
        /// </summary>
        private object setSleepTimer(object value)
        {
            int ret = 0;
            int value2 = Convert.ToInt32(value);
            if (MIN_TIMER.CompareTo(value2) <= 0 && MAX_TIMER.CompareTo(value2) >= 0)
            {
            }
            else
            {
                return null;
            }
            switch (logicType)
            {
                case 1:
                    int i = value2 % 5;
                    if (i != 0)
                    {
                        return null;
                    }
                    else
                    {
                        int value1 = value2 / 5;
                        ret = value1;
                    }
                    break;
                case 2:
                case 3:
                    ret = value2;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// GET messages carry no index, while SET messages add device index 1. The reply is stored
        /// at cxDataArray[index] even when an error follows. The method returns an ErrorResult on
        /// error and null on success.
        /// </summary>
        private RequestResult sendMessage(int index, Hashtable idparam, Fenvevo.Core.Adaptors.Target dt ,object value)
        {
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = keyArray[index];
            if(value == null)
            {
                message.setType(AdaptorMessage.GET);
                message.setParameter(idparam);
            }
            else
            {
                message.setType(AdaptorMessage.SET);
                message.addIndex(this.hrDeviceIndex);
                message.setParameter(idparam);
                message.Value = value;
            }

            cxDataArray[index] = context.sendMessage(adaptor, dt, message);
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
