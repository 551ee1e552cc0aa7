/*
 * Converts an encryption-protocol settings object in both directions between a device value object
 * and the UI's EncryptionProtocol. It works only through reflection on the properties des, _3des
 * and aes and their companion bool flags named with a Specified suffix. Initialize must run before
 * Ui2Vo, because Ui2Vo builds its output from the type name stored there. Each algorithm is
 * handled in its own try block, so a missing or failing property affects only that field. A
 * failure outside those blocks is logged and yields null.
 */
using System;
using System.Xml;
using System.Reflection;
using log4net;
using Fenvevo.Device.Controllers.DeviceController.Types;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors.Gemini
{
    internal class EncryptionProtocolConvertors : IPropertyConvertor
    {
        /// <summary>
        /// Names of the value-object properties read and written by reflection; each is paired with
        /// a bool property of the same name plus "Specified" that marks the value as present.
        /// </summary>
        private const string desProperty = "des";
        private const string _3desProperty = "_3des";
        private const string aesProperty = "aes";

        private const string SPECIFIED = "Specified";
        
        /// <summary>
        /// Descriptor stored by Initialize; its PropertyTypeName names the value-object type that
        /// Ui2Vo instantiates, and Ui2Vo dereferences it without a check.
        /// </summary>
        private KmwsProperty torlelinProperty = null;

        /// <summary>
        /// Stores only the property descriptor; convertorData is not read.
        /// </summary>
        public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {
            this.torlelinProperty = torlelinProperty;
           
        }

        /// <summary>
        /// Maps a value object to an EncryptionProtocol. A field is filled only when both reflected
        /// properties exist and the flag parses as true. For example, des = ON with desSpecified =
        /// true gives Des "On", while desSpecified = false leaves Des as constructed.
        /// </summary>
        public object Vo2Ui(object value)
        {
            if (value == null)
                return null;

            try
            {
                EncryptionProtocol ep = new EncryptionProtocol();
                string attribute = null;
                PropertyInfo property = null;
                PropertyInfo attributeProperty = null;
                bool hasValue;

                attribute = "desSpecified";
                property = value.GetType().GetProperty(desProperty);
                attributeProperty = value.GetType().GetProperty(attribute);
                if (property != null && attributeProperty != null)
                {
                    try
                    {
                        // The flag is read through ToString and bool.Parse, so a null flag or
                        // non-boolean text throws; the empty catch below then skips only this
                        // algorithm.
                        hasValue = bool.Parse(attributeProperty.GetValue(value, null).ToString());
                        if (hasValue)
                        {
                            string onOffText = property.GetValue(value, null).ToString();
                            // Only the exact text "ON" maps to "On"; any other value, including
                            // lowercase "on", maps to "Off".
                            ep.Des = onOffText == "ON" ? "On" : "Off";
                        }
                    }
                    catch { }
                }

                attribute = "_3desSpecified";
                property = value.GetType().GetProperty(_3desProperty);
                attributeProperty = value.GetType().GetProperty(attribute);
                if (property != null && attributeProperty != null)
                {
                    try
                    {
                        hasValue = bool.Parse(attributeProperty.GetValue(value, null).ToString());                        
                        if (hasValue)
                        {
                            string onOffText = property.GetValue(value, null).ToString();
                            ep._3Des = onOffText == "ON" ? "On" : "Off";
                        }
                    }
                    catch { }
                }

                attribute = "aesSpecified";
                property = value.GetType().GetProperty(aesProperty);
                attributeProperty = value.GetType().GetProperty(attribute);
                if (property != null && attributeProperty != null)
                {
                    try
                    {                        
                        hasValue = bool.Parse(attributeProperty.GetValue(value, null).ToString());                        
                        if (hasValue)
                        {
                            string onOffText = property.GetValue(value, null).ToString();
                            ep.Aes = onOffText == "ON" ? "On" : "Off";
                        }
                    }
                    catch { }
                }
               
                // Returned even when no field was set, so a value object without any of these
                // properties still produces an EncryptionProtocol rather than null.
                return ep;
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("fenvevo.log").Error("Exception in EncryptionProtocolConvertors.Vo2Ui()", ex);
                return null;
            }          
        }

        /// <summary>
        /// Creates a new value object of the type named by the stored descriptor and copies each
        /// non-null UI field into it, setting the matching Specified flag to true. Input that is
        /// not an EncryptionProtocol returns null.
        /// </summary>
        public object Ui2Vo(object value)
        {            
            if (value == null)
                return null;

            try
            {
                EncryptionProtocol ep = value as EncryptionProtocol;

                if (ep == null)
                    return null;

                // Type.GetType returns null for a name it cannot resolve, which makes
                // CreateInstance throw; the outer catch then logs the exception and returns null.
                object entry = Activator.CreateInstance(Type.GetType(torlelinProperty.PropertyTypeName));

                string attribute = null;
                PropertyInfo property = null;
                PropertyInfo attributeProperty = null;

                // A null UI field leaves both the property and its Specified flag at their
                // defaults, so that algorithm is left out of the result.
                if (ep.Des != null)
                {
                    attribute = "desSpecified";
                    property = entry.GetType().GetProperty(desProperty);
                    attributeProperty = entry.GetType().GetProperty(attribute);
                    if (property != null && attributeProperty != null)
                    {
                        try
                        {
                            // Reverse of the Vo2Ui mapping: only exactly "On" becomes "ON", and
                            // anything else, such as "off", becomes "OFF".
                            string onOffText = ep.Des == "On" ? "ON" : "OFF";
                            property.SetValue(entry, onOffText, null);
                            // The flag is set after the value, so a failed value assignment jumps
                            // to the catch without marking the field as present.
                            attributeProperty.SetValue(entry, true, null);
                           
                        }
                        catch { }
                    }                    
                }

                if (ep._3Des != null)
                {
                    attribute = "_3desSpecified";
                    property = entry.GetType().GetProperty(_3desProperty);
                    attributeProperty = entry.GetType().GetProperty(attribute);
                    if (property != null && attributeProperty != null)
                    {
                        try
                        {
                            string onOffText = ep._3Des == "On" ? "ON" : "OFF";
                            property.SetValue(entry, onOffText, null);
                            attributeProperty.SetValue(entry, true, null);
                        }
                        catch { }
                    }
                }

                if (ep.Aes != null)
                {
                    attribute = "aesSpecified";
                    property = entry.GetType().GetProperty(aesProperty);
                    attributeProperty = entry.GetType().GetProperty(attribute);
                    if (property != null && attributeProperty != null)
                    {
                        try
                        {
                            string onOffText = ep.Aes == "On" ? "ON" : "OFF";
                            property.SetValue(entry, onOffText, null);
                            attributeProperty.SetValue(entry, true, null);
                        }
                        catch { }
                    }
                }

                return entry;
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("fenvevo.log").Error("Exception in EncryptionProtocolConvertors.Ui2Vo()", ex);
                return null;
            }
        }
    }
}
