/*
 * Converts between a SOAP settings object that holds five optional ON/OFF cipher flags and a UI
 * EncryptionProtocol whose matching fields hold the strings "On" or "Off", using reflection in
 * both directions. Each flag property is paired with a bool "<name>Specified" property. Vo2Ui
 * reads a flag only when its Specified value is true, and Ui2Vo writes the flag and then sets its
 * Specified to true. Initialize must run before Ui2Vo, because Ui2Vo builds the SOAP instance from
 * the type name of the stored property. A failure on one flag is swallowed so the other flags
 * still convert; a failure outside the per-flag blocks is logged and null is returned.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Reflection;
using log4net;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    class EncryptionProtocolConvertors : IPropertyConvertor
    {
        /// <summary>
        /// These names are looked up by case-sensitive GetProperty on the SOAP type, so they must
        /// match its property names exactly. Each block also writes the matching "Specified" name
        /// as a literal, so renaming a constant means changing that literal too.
        /// </summary>
        private const string desProperty = "des";
        private const string _3desProperty = "_3des";
        private const string aesProperty = "aes";
        private const string arcfourProperty = "arcfour";
        private const string aes_gcmProperty = "aes_gcm";

        private const string SPECIFIED = "Specified";

        /// <summary>
        /// Set by Initialize and read only by Ui2Vo for PropertyTypeName. Until Initialize runs it
        /// is null, so Ui2Vo throws into its outer catch and returns null.
        /// </summary>
        DeviceSettingsController.KmwsDeviceController.KmwsProperty torlelinProperty;

        #region IPropertyConvertor Members

        /// <summary>
        /// convertorData is ignored; only the property description is kept.
        /// </summary>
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
            // A null SOAP object gives null, not an empty EncryptionProtocol.
            if (value == null) return null;

            try
            {
                // Starts from a fresh instance. A flag that is skipped keeps whatever value the
                // EncryptionProtocol constructor gave it.
                EncryptionProtocol sEncryptionProtocol = new EncryptionProtocol();

                string strSp = "desSpecified";
                // GetProperty returns null when the SOAP type lacks a property, which skips the
                // whole block. This lets the converter accept types that carry only some of the
                // flags.
                var desPI = value.GetType().GetProperty(desProperty);
                var desSpecifiedPI = value.GetType().GetProperty(strSp);

                if (null != desPI && null != desSpecifiedPI)
                {
                    try
                    {

                        // A bool value stringifies to "True" or "False", which bool.Parse accepts.
                        // A value that does not parse throws, and the inner catch leaves Des
                        // unset.
                        bool success = bool.Parse(desSpecifiedPI.GetValue(value, null).ToString());
                        if (success)
                        {
                            // The unboxing cast throws if the property is not ON_OFF_TYPE; the
                            // inner catch then skips this flag.
                            ON_OFF_TYPE desON_OFF_type = (ON_OFF_TYPE)desPI.GetValue(value, null);
                            // Only ON maps to "On"; every other enum value maps to "Off". Example:
                            // desSpecified true and des ON gives Des "On", while desSpecified
                            // false leaves Des untouched whatever des holds.
                            sEncryptionProtocol.Des = (desON_OFF_type == ON_OFF_TYPE.ON) ? "On" : "Off";

                        }
                    }
                    catch
                    {
                    }

                }


                // Same pattern as the des block. The desPI and desSpecifiedPI variables are reused
                // for the _3des pair, and the result is written to _3Des.
                strSp = "_3desSpecified";
                desPI = value.GetType().GetProperty(_3desProperty);
                desSpecifiedPI = value.GetType().GetProperty(strSp);

                if (null != desPI && null != desSpecifiedPI)
                {
                    try
                    {

                        bool success = bool.Parse(desSpecifiedPI.GetValue(value, null).ToString());
                        if (success)
                        {
                            ON_OFF_TYPE desON_OFF_type = (ON_OFF_TYPE)desPI.GetValue(value, null);
                            sEncryptionProtocol._3Des = (desON_OFF_type == ON_OFF_TYPE.ON) ? "On" : "Off";

                        }
                    }
                    catch
                    {
                    }

                }


                // Same pattern for aes, written to Aes.
                strSp = "aesSpecified";
                desPI = value.GetType().GetProperty(aesProperty);
                desSpecifiedPI = value.GetType().GetProperty(strSp);

                if (null != desPI && null != desSpecifiedPI)
                {
                    try
                    {

                        bool success = bool.Parse(desSpecifiedPI.GetValue(value, null).ToString());
                        if (success)
                        {
                            ON_OFF_TYPE desON_OFF_type = (ON_OFF_TYPE)desPI.GetValue(value, null);
                            sEncryptionProtocol.Aes = (desON_OFF_type == ON_OFF_TYPE.ON) ? "On" : "Off";

                        }
                    }
                    catch
                    {
                    }

                }


                // Same pattern for arcfour, written to Arc_four.
                strSp = "arcfourSpecified";
                desPI = value.GetType().GetProperty(arcfourProperty);
                desSpecifiedPI = value.GetType().GetProperty(strSp);

                if (null != desPI && null != desSpecifiedPI)
                {
                    try
                    {

                        bool success = bool.Parse(desSpecifiedPI.GetValue(value, null).ToString());
                        if (success)
                        {
                            ON_OFF_TYPE desON_OFF_type = (ON_OFF_TYPE)desPI.GetValue(value, null);
                            sEncryptionProtocol.Arc_four = (desON_OFF_type == ON_OFF_TYPE.ON) ? "On" : "Off";

                        }
                    }
                    catch
                    {
                    }

                }


                // Same pattern for aes_gcm, written to Aes_gcm.
                strSp = "aes_gcmSpecified";
                desPI = value.GetType().GetProperty(aes_gcmProperty);
                desSpecifiedPI = value.GetType().GetProperty(strSp);

                if (null != desPI && null != desSpecifiedPI)
                {
                    try
                    {

                        bool success = bool.Parse(desSpecifiedPI.GetValue(value, null).ToString());
                        if (success)
                        {
                            ON_OFF_TYPE desON_OFF_type = (ON_OFF_TYPE)desPI.GetValue(value, null);
                            sEncryptionProtocol.Aes_gcm = (desON_OFF_type == ON_OFF_TYPE.ON) ? "On" : "Off";

                        }
                    }
                    catch
                    {
                    }

                }

                

                // Returned even when every flag was skipped, so a non-null result does not mean
                // any field was filled.
                return sEncryptionProtocol;
            }
            catch (Exception e)
            {
                // Reached only for failures outside the per-flag try blocks; logged at Error
                // level.
                log4net.LogManager.GetLogger("fenvevo.log").Error("Exception in EncryptionProtocolConvertors.Vo2Ui()", e);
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
            // Null UI input gives null before the SOAP type is created.
            if (value == null) return null;

            try
            {
                EncryptionProtocol uiEncryptionProtocol = value as EncryptionProtocol;
                // Input of any other type gives null without logging.
                if (null == uiEncryptionProtocol) return null;

                // Create wsdl soap instance
                object wsdl_soap_type = System.Activator.CreateInstance(System.Type.GetType(torlelinProperty.PropertyTypeName));

                // A null UI field means this method neither sets the flag nor its Specified
                // property on the new instance.
                if (null != uiEncryptionProtocol.Des)
                {
                    string strSp = "desSpecified";
                    PropertyInfo desPI = wsdl_soap_type.GetType().GetProperty(desProperty);
                    PropertyInfo desSpecifiedPI = wsdl_soap_type.GetType().GetProperty(strSp);

                    if (null != desPI && null != desSpecifiedPI)
                    {
                        try
                        {
                            // The comparison is exact and case-sensitive: only "On" gives ON.
                            // "on", "Off", or any other string gives OFF.
                            ON_OFF_TYPE desON_OFF_type = (uiEncryptionProtocol.Des == "On") ? ON_OFF_TYPE.ON : ON_OFF_TYPE.OFF;
                            desPI.SetValue(wsdl_soap_type, desON_OFF_type, null);
                            // Specified is set after the value, so if writing the value throws,
                            // Specified is left unset for this flag. XmlSerializer emits an
                            // optional value-type element only when its Specified property is
                            // true.
                            desSpecifiedPI.SetValue(wsdl_soap_type, true, null);


                        }
                        catch
                        {

                        }
                    }
                }

                if (null != uiEncryptionProtocol._3Des)
                {
                    string strSp = "_3desSpecified";
                    PropertyInfo desPI = wsdl_soap_type.GetType().GetProperty(_3desProperty);
                    PropertyInfo desSpecifiedPI = wsdl_soap_type.GetType().GetProperty(strSp);

                    if (null != desPI && null != desSpecifiedPI)
                    {
                        try
                        {
                            // Same "On" test applied to _3Des.
                            ON_OFF_TYPE desON_OFF_type = (uiEncryptionProtocol._3Des == "On") ? ON_OFF_TYPE.ON : ON_OFF_TYPE.OFF;
                            desPI.SetValue(wsdl_soap_type, desON_OFF_type, null);
                            desSpecifiedPI.SetValue(wsdl_soap_type, true, null);


                        }
                        catch
                        {

                        }
                    }
                }

                if (null != uiEncryptionProtocol.Aes)
                {
                    string strSp = "aesSpecified";
                    PropertyInfo desPI = wsdl_soap_type.GetType().GetProperty(aesProperty);
                    PropertyInfo desSpecifiedPI = wsdl_soap_type.GetType().GetProperty(strSp);

                    if (null != desPI && null != desSpecifiedPI)
                    {
                        try
                        {
                            // Same "On" test applied to Aes.
                            ON_OFF_TYPE desON_OFF_type = (uiEncryptionProtocol.Aes == "On") ? ON_OFF_TYPE.ON : ON_OFF_TYPE.OFF;
                            desPI.SetValue(wsdl_soap_type, desON_OFF_type, null);
                            desSpecifiedPI.SetValue(wsdl_soap_type, true, null);


                        }
                        catch
                        {

                        }
                    }
                }

                if (null != uiEncryptionProtocol.Arc_four)
                {
                    string strSp = "arcfourSpecified";
                    PropertyInfo desPI = wsdl_soap_type.GetType().GetProperty(arcfourProperty);
                    PropertyInfo desSpecifiedPI = wsdl_soap_type.GetType().GetProperty(strSp);

                    if (null != desPI && null != desSpecifiedPI)
                    {
                        try
                        {
                            // Same "On" test applied to Arc_four.
                            ON_OFF_TYPE desON_OFF_type = (uiEncryptionProtocol.Arc_four == "On") ? ON_OFF_TYPE.ON : ON_OFF_TYPE.OFF;
                            desPI.SetValue(wsdl_soap_type, desON_OFF_type, null);
                            desSpecifiedPI.SetValue(wsdl_soap_type, true, null);


                        }
                        catch
                        {

                        }
                    }
                }


                if (null != uiEncryptionProtocol.Aes_gcm)
                {
                    string strSp = "aes_gcmSpecified";
                    PropertyInfo desPI = wsdl_soap_type.GetType().GetProperty(aes_gcmProperty);
                    PropertyInfo desSpecifiedPI = wsdl_soap_type.GetType().GetProperty(strSp);

                    if (null != desPI && null != desSpecifiedPI)
                    {
                        try
                        {
                            // Same "On" test applied to Aes_gcm.
                            ON_OFF_TYPE desON_OFF_type = (uiEncryptionProtocol.Aes_gcm == "On") ? ON_OFF_TYPE.ON : ON_OFF_TYPE.OFF;
                            desPI.SetValue(wsdl_soap_type, desON_OFF_type, null);
                            desSpecifiedPI.SetValue(wsdl_soap_type, true, null);


                        }
                        catch
                        {

                        }
                    }
                }

                

                // The instance carries only the flags whose UI field was non-null and whose two
                // properties exist on the SOAP type.
                return wsdl_soap_type;
            }
            catch (Exception e)
            {
                // Covers failures such as an unresolvable PropertyTypeName or a missing Initialize
                // call; logged at Error level.
                log4net.LogManager.GetLogger("fenvevo.log").Error("Exception in EncryptionProtocolConvertors.Ui2Vo()", e);
                return null;
            }
        }

        #endregion
    }
}
