using System;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Reads and writes the marker colour tone, shown as the ColorToneSwitch names.
    /// </summary>
    public class ColorToneOp : OperatorImpl
    {
        //SNMP key
        private string key = null;

        //Index値を送る時に使用する
        private int hrDeviceIndex = 1;
        private int prtMarkerIndex = 1;

        //Device object
        private ContextData cxData = null;

        /// <summary>
        /// enum ColorToneSwitch for ColorTone
        /// </summary>
        public enum ColorToneSwitch
        {
            /// <summary>
            /// These numbers are the device values; Type2 devices send Normal as 2, which is
            /// handled in both directions below.
            /// </summary>
            Normal = 1,
            Fine = 4
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ColorToneOp() : base()
        {
            propID = 5023;
            key = "kcprtMarkerColorTone";
        }

        /// <summary>
        /// Get adaptor type
        /// </summary>
        /// <returns>SNMP</returns>
        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        /// <summary>
        /// Get current ColorTone
        /// </summary>
        /// <param name="idparam">searching query</param>
        /// <returns>ColorTone obtained by mib/result</returns>
        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid())
            {
                return null;
            }

            //MIB
            AdaptorMessage adaptorMessage = AdaptorMessage.create(adaptor);
            adaptorMessage.Key = key;
            adaptorMessage.setType(AdaptorMessage.SNMP_TYPE_GET);
            adaptorMessage.setParameter((Hashtable)idparam);
            // The get request adds no indexes, while the set request adds device and marker index
            // 1.
            cxData = context.sendMessage(adaptor, target, adaptorMessage);

            //エラーをチェック
            ErrorObject errObj = context.getError();

            return ToRequestResult(errObj);
        }

        /// <summary>
        /// To return its result
        /// </summary>
        /// <param name="errObj">errObj</param>
        /// <returns>result of each MIB</returns>
        private RequestResult ToRequestResult(ErrorObject errObj)
        {
            RequestResult requestResult;

            if (errObj.Error)
            {
                requestResult = new ErrorResult(errObj);
            }
            else
            {
                // The response is converted even after a set, so a successful set returns the tone
                // the device reports.
                String colorTone = GetColorTone();
                if (colorTone != null)
                {
                    requestResult = new RequestResult(colorTone);
                }
                else
                {
                    requestResult = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
                }
            }

            return requestResult;
        }

        /// <summary>
        /// Get String of ColorTone 
        /// </summary>
        /// <returns>String of ColorTone</returns>
        private String GetColorTone()
        {
            int colorTone = cxData.getIntegerAt(0);

            // WM-N713
            // The device value 2 is reported as Normal.  PCLoader-VM 45303
            if (colorTone == 2) colorTone = 1;

            return GetEnumString(typeof(ColorToneSwitch), colorTone);
        }

        /// <summary>
        /// Set Property
        /// </summary>
        /// <param name="idparam">searching query</param>
        /// <param name="value">setting value for propery</param>
        /// <returns>result</returns>
        public override RequestResult SetProperty(object idparam, object value)
        {
            if (!IsValid())
            {
                return null;
            }
            if (!isWritable)
            {
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            }
            if (!(value is String) && !(value is int))
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            // -1 means the value is neither a ColorToneSwitch name nor a known value.
            int propertyValue = SetColorTone(value);

            if (propertyValue == -1)
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            // WM-N713
            // For Type2 devices Normal is sent as the device value 2.  PCLoader-VM 45303
            if (propertyValue == 1 && logicType == LogicType.Type2)
                propertyValue = 2;

            //MIB
            AdaptorMessage adaptorMessage = AdaptorMessage.create(adaptor);
            adaptorMessage.Key = key;
            adaptorMessage.setType(AdaptorMessage.SNMP_TYPE_SET);
            adaptorMessage.addIndex(hrDeviceIndex);
            adaptorMessage.addIndex(prtMarkerIndex);
            adaptorMessage.setParameter((Hashtable)idparam);
            adaptorMessage.Value = propertyValue;
            cxData = context.sendMessage(adaptor, target, adaptorMessage);

            //エラーをチェック
            ErrorObject errObj = context.getError();

            return ToRequestResult(errObj);
        }

        /// <summary>
        /// Set ColorTone
        /// </summary>
        /// <param name="value">value you want to set</param>
        /// <returns>value</returns>
        private static int SetColorTone(Object value)
        {
            return ParseEnumValue(typeof(ColorToneSwitch), value);
        }
    }
}
