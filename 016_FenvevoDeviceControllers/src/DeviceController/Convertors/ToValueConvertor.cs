using System;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    class ToValueConvertor : IPropertyConvertor
    {
        private const string SPECIFIED = "ValueSpecified";
        private const string PROPERTY = "Value";

        DeviceSettingsController.KmwsDeviceController.KmwsProperty torlelinProperty;

        #region IPropertyConvertor Members

        public void Initialize(XmlNodeList convertorData, DeviceSettingsController.KmwsDeviceController.KmwsProperty torlelinProperty)
        {
            this.torlelinProperty = torlelinProperty;
        }

        /// <summary>
        /// Converts soap object property to an UI object
        /// </summary>
        /// <param name="value">soap object</param>
        /// <returns>UI object</returns>
        public object Vo2Ui(object value)
        {
            try
            {
                // A null soap object maps to null, the same result as an unspecified value.
                if (value == null) return null;

                PropertyInfo valueProperty = value.GetType().GetProperty(PROPERTY);
                PropertyInfo specified = value.GetType().GetProperty(SPECIFIED);

                // Because of optional property: property is not valid.
                if (valueProperty == null) return null;
                // The ValueSpecified flag is optional: types without one are always read, and
                // types with one are read only when it is true.
                if (specified != null)
                {
                    // Current object is not valid.
                    var success = bool.Parse(specified.GetValue(value, null).ToString());
                    if (!success) return null;
                }

                // Convert soap object's property to UI object.
                object tResult = valueProperty.GetValue(value, null);
                // A present but null value becomes an empty string, so callers can tell "specified
                // but empty" apart from the null returned for absent or unspecified values.
                return tResult ?? "";
                
            }
            catch(Exception e)
            {
                // Failures are logged at Debug level only and reported to the caller as null.
                log4net.LogManager.GetLogger("fenvevo.log").Debug("Exception in ToValueConvertor.Vo2Ui()", e);
                return null;
            }
        }

        /// <summary>
        /// Converts UI objects to wsdl soap object
        /// </summary>
        /// <param name="value">UI object</param>
        /// <returns>Soap object</returns>
        public object Ui2Vo(object value)
        {
            try
            {
                if (value == null) return null;

                // Create wsdl soap instance
                object wsdl_soap_type = System.Activator.CreateInstance(System.Type.GetType(torlelinProperty.PropertyTypeName));

                PropertyInfo valueProperty = wsdl_soap_type.GetType().GetProperty(PROPERTY);
                PropertyInfo specified = wsdl_soap_type.GetType().GetProperty(SPECIFIED);

                // Because of optional property: property is not valid.
                if (valueProperty == null) return null;
                // The flag must be set, or XmlSerializer leaves Value out of the request even
                // though it was assigned.
                if (specified != null)
                {
                    // Current object is valid and property is specified.
                    specified.SetValue(wsdl_soap_type, true, null);
                }

                // Convert UI object to soap type.
                valueProperty.SetValue(wsdl_soap_type, value, null);
                return wsdl_soap_type;
            }
            catch (Exception e)
            {
                log4net.LogManager.GetLogger("fenvevo.log").Debug("Exception in ToValueConvertor.Ui2Vo()", e);
                return null;
            }
        }

        #endregion
    }
}
