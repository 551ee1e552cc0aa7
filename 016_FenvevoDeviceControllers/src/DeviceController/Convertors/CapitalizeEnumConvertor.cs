using System;
using System.Xml;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using System.Reflection;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// This convertor class is used to normalize enum names that always start with capital letters but that tend to be
    /// in CAPSLOCK, by lowercasing the input value and upper cases the first character for the output.
    /// 
    /// Main goal is to have a more client friendly UI representation and to minimize the mistakes that are related with forgetting to set the case.
    /// </summary>
    class CapitalizeEnumConvertor:IPropertyConvertor
    {
        private KmwsProperty kmwsProperty;

        public void Initialize(XmlNodeList convertorData,KmwsProperty kmwsProperty)
        {
            this.kmwsProperty = kmwsProperty;
        }

        public Object Vo2Ui(Object value)
        {
            if (value == null) return null;

            // Lowercasing first means "ON" becomes "On" and "on" also becomes "On".
            String str = value.ToString().ToLower();

            if (str.Length > 0)
            {
                return str[0].ToString().ToUpper() + str.Substring(1);
            }
            else
            {
                return str;
            }
        }

        public Object Ui2Vo(Object value)
        {
            // Without a type name, the target enum cannot be looked up, so the value is rejected
            // with null.
            if (value == null || kmwsProperty == null || kmwsProperty.PropertyTypeName == null) return null;
            // Matching relies on the enum members being written fully in capitals; a mixed-case
            // member name never matches.
            String str = value.ToString().ToUpper();
            // The type is searched first in the executing assembly, then in the other loaded
            // assemblies; a type that cannot be found rejects the value with null.
            Type type = Assembly.GetExecutingAssembly().GetType(kmwsProperty.PropertyTypeName);
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (type != null) break;
                type = assembly.GetType(kmwsProperty.PropertyTypeName);
            }
            if (type == null) return null;
            
            FieldInfo[] properties = type.GetFields(BindingFlags.Public | BindingFlags.Static);

            foreach (FieldInfo property in properties)
            {
                // Returns the member's underlying constant; a name matching no member gives null.
                if (property.Name.Equals(str)) return property.GetRawConstantValue();
            }

            return null;
        }
    }
}
