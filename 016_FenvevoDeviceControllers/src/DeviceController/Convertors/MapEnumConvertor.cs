/*
 * Maps enum values between device value names and UI strings, using pairs read from XML, and
 * resolves UI strings back to an enum constant by reflection. Initialize must run first: it fills
 * one dictionary per direction and keeps the property whose PropertyTypeName names the enum type.
 * Vo2Ui looks up the string form of a value, while Ui2Vo finds the member name and then searches
 * that type's public static fields. Errors in all three methods are logged and end in null or a
 * skipped entry rather than being thrown.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using log4net;
using System.Reflection;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    class MapEnumConvertor : IPropertyConvertor
    {
        static readonly ILog Logger = LogManager.GetLogger("fenvevo.log");

        private KmwsProperty _torlelinProperty;

        public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {
            // Each node is read inside its own try, so a node that lacks a vo or ui attribute is
            // logged and skipped while the rest still load.
            for (int i = 0; i < convertorData.Count; i++)
            {
                try
                {
                    XmlNode data = convertorData[i];
                    if (null != data.Attributes)
                    {
                        string vo = data.Attributes.GetNamedItem("vo").Value;
                        string ui = data.Attributes.GetNamedItem("ui").Value;

                        // A later node with the same key overwrites an earlier one, so for
                        // duplicate ui or vo values the last pair wins.
                        _ui2Vo[ui] = vo;
                        _vo2UI[vo] = ui;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Exception while initializing MapEnumConvertor", ex);
                }
            }

            _torlelinProperty = torlelinProperty;
        }

        public object Vo2Ui(object value)
        {
            object result = null;
            try
            {
                // An unknown key or a null value throws here, and that is logged at debug level so
                // null is returned.
                result = _vo2UI[value.ToString()];
            }
            catch (Exception ex)
            {
                Logger.Debug("Exception in MapEnumConvertor.Vo2Ui()", ex);
            }

            return result;
        }

        public object Ui2Vo(object value)
        {
            object result = null;
            try
            {
                string enumKey = _ui2Vo[value.ToString()];
                // The type is looked up only in the executing assembly; if it is not found, the
                // GetFields call throws and the error is logged.
                Type type = Assembly.GetExecutingAssembly().GetType(_torlelinProperty.PropertyTypeName);

                FieldInfo value1;
                FieldInfo[] fields = type.GetFields(BindingFlags.Public | BindingFlags.Static);
                for (int index = 0; index < fields.Length; index++)
                {
                    value1 = fields[index];
                    if (value1.Name.Equals(enumKey))
                    {
                        // GetRawConstantValue gives the member's underlying constant, such as its
                        // integer, rather than a boxed enum value. If no field name matches,
                        // result stays null.
                        result = value1.GetRawConstantValue();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Exception in MapEnumConvertor.Ui2Vo()", ex);
            }
            return result;
        }

        private readonly Dictionary<string, string> _ui2Vo = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _vo2UI = new Dictionary<string, string>();
    }
}
