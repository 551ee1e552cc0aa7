using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace Fenvevo.Device.Controllers.SOAP.ApplicationManagement
{
    [Serializable]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.devicevendor.example/ws/km-wsdl/extension/hypas_application_management")]
    public class get_service_informationRequest
    {
    }

    [Serializable]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://www.devicevendor.example/ws/km-wsdl/extension/hypas_application_management")]
    [DesignerCategory("code")]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    public class ICON_INFORMATION_ENTRY
    {
        private IMAGE_FILE_FORMAT_TYPE file_typeField;
        private int file_sizeField;
        private BINARY_DATA_TYPE icon_dataField;

        public IMAGE_FILE_FORMAT_TYPE file_type
        {
            get { return file_typeField; }
            set { file_typeField = value; }
        }

        public int file_size
        {
            get { return file_sizeField; }
            set { file_sizeField = value; }
        }

        public BINARY_DATA_TYPE icon_data
        {
            get { return icon_dataField; }
            set { icon_dataField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [XmlType(Namespace = "http://www.devicevendor.example/ws/km-wsdl/extension/hypas_application_management")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class BINARY_DATA_TYPE
    {
        private XmlAttribute[] anyAttrField;
        private byte[] valueField;

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return anyAttrField; }
            set { anyAttrField = value; }
        }

        [XmlText(DataType = "base64Binary")]
        public byte[] Value
        {
            get { return valueField; }
            set { valueField = value; }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.devicevendor.example/ws/km-wsdl/extension/hypas_application_management")]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    public class DATE_TIME_ENTRY
    {
        private int secondField;
        private int minuteField;
        private int hourField;
        private int dayField;
        private int monthField;
        private int yearField;
        private int wdayField;
        private int ydayField;
        private int is_dstField;
        private int time_zoneField;

        public int second
        {
            get { return secondField; }
            set { secondField = value; }
        }

        public int minute
        {
            get { return minuteField; }
            set { minuteField = value; }
        }

        public int hour
        {
            get { return hourField; }
            set { hourField = value; }
        }

        public int day
        {
            get { return dayField; }
            set { dayField = value; }
        }

        public int month
        {
            get { return monthField; }
            set { monthField = value; }
        }

        public int year
        {
            get { return yearField; }
            set { yearField = value; }
        }

        public int wday
        {
            get { return wdayField; }
            set { wdayField = value; }
        }

        public int yday
        {
            get { return ydayField; }
            set { ydayField = value; }
        }

        public int is_dst
        {
            get { return is_dstField; }
            set { is_dstField = value; }
        }

        public int time_zone
        {
            get { return time_zoneField; }
            set { time_zoneField = value; }
        }
    }

    [Serializable]
    [XmlType(Namespace = "http://www.devicevendor.example/ws/km-wsdl/extension/hypas_application_management")]
    [DesignerCategory("code")]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough]
    public class HYPAS_APPLICATION_ENTRY
    {
        private string application_numberField;
        private string application_nameField;
        private string versionField;
        private PROGRAM_TYPE program_typeField;
        private bool program_typeFieldSpecified;
        private LICENSE_TYPE license_typeField;
        private bool license_typeFieldSpecified;
        private ACTIVATION_KEY_REQUIRED_TYPE activation_key_requiredField;
        private bool activation_key_requiredFieldSpecified;
        private TRIAL_LICENSE_ENABLED_TYPE trial_license_can_be_enabledField;
        private bool trial_license_can_be_enabledFieldSpecified;
        private DATE_TIME_ENTRY licensed_dateField;
        private int remaining_trial_countsField;
        private bool remaining_trial_countsFieldSpecified;
        private DATE_TIME_ENTRY expiration_date_of_trialField;
        private APPLICATION_STATE_TYPE application_stateField;
        private bool application_stateFieldSpecified;
        private string manufacturerField;
        private APPLICATION_CATEGORY_TYPE[] application_categoryField;
        private ICON_INFORMATION_ENTRY iconField;

        public string application_number
        {
            get { return application_numberField; }
            set { application_numberField = value; }
        }

        public string application_name
        {
            get { return application_nameField; }
            set { application_nameField = value; }
        }

        public string version
        {
            get { return versionField; }
            set { versionField = value; }
        }

        public PROGRAM_TYPE program_type
        {
            get { return program_typeField; }
            set { program_typeField = value; }
        }

        [XmlIgnore]
        public bool program_typeSpecified
        {
            get { return program_typeFieldSpecified; }
            set { program_typeFieldSpecified = value; }
        }

        public LICENSE_TYPE license_type
        {
            get { return license_typeField; }
            set { license_typeField = value; }
        }

        [XmlIgnore]
        public bool license_typeSpecified
        {
            get { return license_typeFieldSpecified; }
            set { license_typeFieldSpecified = value; }
        }

        public ACTIVATION_KEY_REQUIRED_TYPE activation_key_required
        {
            get { return activation_key_requiredField; }
            set { activation_key_requiredField = value; }
        }

        [XmlIgnore]
        public bool activation_key_requiredSpecified
        {
            get { return activation_key_requiredFieldSpecified; }
            set { activation_key_requiredFieldSpecified = value; }
        }

        public TRIAL_LICENSE_ENABLED_TYPE trial_license_can_be_enabled
        {
            get { return trial_license_can_be_enabledField; }
            set { trial_license_can_be_enabledField = value; }
        }

        [XmlIgnore]
        public bool trial_license_can_be_enabledSpecified
        {
            get { return trial_license_can_be_enabledFieldSpecified; }
            set { trial_license_can_be_enabledFieldSpecified = value; }
        }

        public DATE_TIME_ENTRY licensed_date
        {
            get { return licensed_dateField; }
            set { licensed_dateField = value; }
        }

        public int remaining_trial_counts
        {
            get { return remaining_trial_countsField; }
            set { remaining_trial_countsField = value; }
        }

        [XmlIgnore]
        public bool remaining_trial_countsSpecified
        {
            get { return remaining_trial_countsFieldSpecified; }
            set { remaining_trial_countsFieldSpecified = value; }
        }

        public DATE_TIME_ENTRY expiration_date_of_trial
        {
            get { return expiration_date_of_trialField; }
            set { expiration_date_of_trialField = value; }
        }

        public APPLICATION_STATE_TYPE application_state
        {
            get { return application_stateField; }
            set { application_stateField = value; }
        }

        [XmlIgnore]
        public bool application_stateSpecified
        {
            get { return application_stateFieldSpecified; }
            set { application_stateFieldSpecified = value; }
        }

        public string manufacturer
        {
            get { return manufacturerField; }
            set { manufacturerField = value; }
        }

        [XmlElement("application_category")]
        public APPLICATION_CATEGORY_TYPE[] application_category
        {
            get { return application_categoryField; }
            set { application_categoryField = value; }
        }

        public ICON_INFORMATION_ENTRY icon
        {
            get { return iconField; }
            set { iconField = value; }
        }
    }

    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [XmlType(AnonymousType = true, Namespace = "http://www.devicevendor.example/ws/km-wsdl/extension/hypas_application_management")]
    public class get_service_informationResponse
    {
        private RESULT_CODE_TYPE resultField;
        private string informationField;
        private string versionField;
        private string release_dateField;
        private string model_nameField;

        public RESULT_CODE_TYPE result
        {
            get { return resultField; }
            set { resultField = value; }
        }

        public string information
        {
            get { return informationField; }
            set { informationField = value; }
        }

        public string version
        {
            get { return versionField; }
            set { versionField = value; }
        }

        public string release_date
        {
            get { return release_dateField; }
            set { release_dateField = value; }
        }

        public string model_name
        {
            get { return model_nameField; }
            set { model_nameField = value; }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.devicevendor.example/ws/km-wsdl/extension/hypas_application_management")]
    [DesignerCategory("code")]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    public class install_hypas_applicationRequest
    {
        private BINARY_DATA_TYPE application_dataField;

        public BINARY_DATA_TYPE application_data
        {
            get { return application_dataField; }
            set { application_dataField = value; }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.devicevendor.example/ws/km-wsdl/extension/hypas_application_management")]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DesignerCategory("code")]
    public class install_hypas_applicationResponse
    {
        private RESULT_CODE_TYPE resultField;
        private int idField;
        private bool idFieldSpecified;

        public RESULT_CODE_TYPE result
        {
            get { return resultField; }
            set { resultField = value; }
        }

        public int id
        {
            get { return idField; }
            set { idField = value; }
        }

        [XmlIgnore]
        public bool idSpecified
        {
            get { return idFieldSpecified; }
            set { idFieldSpecified = value; }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [XmlType(AnonymousType = true, Namespace = "http://www.devicevendor.example/ws/km-wsdl/extension/hypas_application_management")]
    [DesignerCategory("code")]
    public class check_hypas_application_install_statusRequest
    {
        private int idField;

        public int id
        {
            get { return idField; }
            set { idField = value; }
        }
    }

    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [XmlType(AnonymousType = true, Namespace = "http://www.devicevendor.example/ws/km-wsdl/extension/hypas_application_management")]
    public class check_hypas_application_install_statusResponse
    {
        private RESULT_CODE_TYPE resultField;
        private INSTALL_STATUS_TYPE install_statusField;
        private bool install_statusFieldSpecified;
        private string application_numberField;

        public RESULT_CODE_TYPE result
        {
            get { return resultField; }
            set { resultField = value; }
        }

        public INSTALL_STATUS_TYPE install_status
        {
            get { return install_statusField; }
            set { install_statusField = value; }
        }

        [XmlIgnore]
        public bool install_statusSpecified
        {
            get { return install_statusFieldSpecified; }
            set { install_statusFieldSpecified = value; }
        }

        public string application_number
        {
            get { return application_numberField; }
            set { application_numberField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.devicevendor.example/ws/km-wsdl/extension/hypas_application_management")]
    [DebuggerStepThrough]
    public class get_hypas_application_countRequest
    {
    }

    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.devicevendor.example/ws/km-wsdl/extension/hypas_application_management")]
    public class get_hypas_application_countResponse
    {
        private RESULT_CODE_TYPE resultField;
        private int countField;
        private bool countFieldSpecified;

        public RESULT_CODE_TYPE result
        {
            get { return resultField; }
            set { resultField = value; }
        }

        public int count
        {
            get { return countField; }
            set { countField = value; }
        }

        [XmlIgnore]
        public bool countSpecified
        {
            get { return countFieldSpecified; }
            set { countFieldSpecified = value; }
        }
    }

    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [XmlType(AnonymousType = true, Namespace = "http://www.devicevendor.example/ws/km-wsdl/extension/hypas_application_management")]
    public class create_hypas_application_enumerationRequest
    {
        private int numberField;

        public int number
        {
            get { return numberField; }
            set { numberField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.devicevendor.example/ws/km-wsdl/extension/hypas_application_management")]
    public class create_hypas_application_enumerationResponse
    {
        private RESULT_CODE_TYPE resultField;
        private int enumerationField;
        private bool enumerationFieldSpecified;

        public RESULT_CODE_TYPE result
        {
            get { return resultField; }
            set { resultField = value; }
        }

        public int enumeration
        {
            get { return enumerationField; }
            set { enumerationField = value; }
        }

        [XmlIgnore]
        public bool enumerationSpecified
        {
            get { return enumerationFieldSpecified; }
            set { enumerationFieldSpecified = value; }
        }
    }

    [Serializable]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.devicevendor.example/ws/km-wsdl/extension/hypas_application_management")]
    [DesignerCategory("code")]
    public class get_hypas_application_listRequest
    {
        private int enumerationField;

        public int enumeration
        {
            get { return enumerationField; }
            set { enumerationField = value; }
        }
    }
}
