/*
 * Turns an array of AVAILABLE_BOX_TYPE values from the device into a "Yes" or "No" display string,
 * and passes values the other way unchanged. Vo2Ui answers "Yes" unless the array holds NONE or is
 * exactly one USB_BOX. Input that is not such an array yields null.
 */
using System;
using System.Xml;
using Fenvevo.Core.Converters;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using Fenvevo.Device.Controllers.SOAP.DocumentBoxInformation;


namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    class AvailableBoxTypeConvertor : IPropertyConvertor
    {
        
        public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {
                        
        } 
               
        public object Vo2Ui(object value)
        {
            var availableBoxTypes = value as AVAILABLE_BOX_TYPE[];
            if (availableBoxTypes != null)
            {
                // The result starts at "Yes", so an empty array also reads as "Yes". For example,
                // a lone USB_BOX gives "No", but USB_BOX next to another type stays "Yes".
                object documentBoxType = "Yes";
                foreach (var valueAvailableBoxTypes in availableBoxTypes)
                {
                    if (valueAvailableBoxTypes.ToString().Equals("NONE")) documentBoxType = "No";
                    if (valueAvailableBoxTypes.ToString().Equals("USB_BOX") && availableBoxTypes.Length.Equals(1)) documentBoxType = "No"; 
                }    
                return (documentBoxType);
            }
            else
            {
                return null;
            }
        }

        public object Ui2Vo(object value)
        {
            return value;
        }
    }
}
