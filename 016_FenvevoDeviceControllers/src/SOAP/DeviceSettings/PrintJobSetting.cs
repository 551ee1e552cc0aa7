using System;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.Diagnostics;
using System.CodeDom.Compiler;
namespace Fenvevo.Device.Controllers.SOAP.DeviceSettings
{

    // The XmlIncludeAttribute attributes are not required by this code fragment. They are present for use in other code that uses this class as a root element.
    /// <remarks/>
    [XmlType(Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/device_setting", TypeName = "JOB_SETTING_CAPABILITY_ENTRY")]
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public partial class JOB_SETTING_CAPABILITY_ENTRY
    {

        private JOB_NAME_SETTING_CAPABILITY_ENTRY job_name_setting_entryField;

        private SCAN_JOB_SETTING_CAPABILITY_ENTRY scan_setting_entryField;

        private PRINT_JOB_SETTING_CAPABILITY_ENTRY print_setting_entryField;

        private FILE_JOB_SETTING_CAPABILITY_ENTRY file_setting_entryField;

        private COPY_JOB_SETTING_CAPABILITY_ENTRY copy_setting_entryField;

        private FINISH_JOB_SETTING_CAPABILITY_ENTRY finish_setting_entryField;

        private SEND_JOB_SETTING_CAPABILITY_ENTRY send_setting_entryField;

        private SEND_JOB_ENCRYPTION_CAPABILITY_ENTRY send_encryption_entryField;

        /// <remarks/>
        public JOB_NAME_SETTING_CAPABILITY_ENTRY job_name_setting_entry
        {
            get
            {
                return this.job_name_setting_entryField;
            }
            set
            {
                this.job_name_setting_entryField = value;
            }
        }

        /// <remarks/>
        public SCAN_JOB_SETTING_CAPABILITY_ENTRY scan_setting_entry
        {
            get
            {
                return this.scan_setting_entryField;
            }
            set
            {
                this.scan_setting_entryField = value;
            }
        }

        /// <remarks/>
        public PRINT_JOB_SETTING_CAPABILITY_ENTRY print_setting_entry
        {
            get
            {
                return this.print_setting_entryField;
            }
            set
            {
                this.print_setting_entryField = value;
            }
        }

        /// <remarks/>
        public FILE_JOB_SETTING_CAPABILITY_ENTRY file_setting_entry
        {
            get
            {
                return this.file_setting_entryField;
            }
            set
            {
                this.file_setting_entryField = value;
            }
        }

        /// <remarks/>
        public COPY_JOB_SETTING_CAPABILITY_ENTRY copy_setting_entry
        {
            get
            {
                return this.copy_setting_entryField;
            }
            set
            {
                this.copy_setting_entryField = value;
            }
        }

        /// <remarks/>
        public FINISH_JOB_SETTING_CAPABILITY_ENTRY finish_setting_entry
        {
            get
            {
                return this.finish_setting_entryField;
            }
            set
            {
                this.finish_setting_entryField = value;
            }
        }

        /// <remarks/>
        public SEND_JOB_SETTING_CAPABILITY_ENTRY send_setting_entry
        {
            get
            {
                return this.send_setting_entryField;
            }
            set
            {
                this.send_setting_entryField = value;
            }
        }

        /// <remarks/>
        public SEND_JOB_ENCRYPTION_CAPABILITY_ENTRY send_encryption_entry
        {
            get
            {
                return this.send_encryption_entryField;
            }
            set
            {
                this.send_encryption_entryField = value;
            }
        }
    }

    // The XmlIncludeAttribute attributes are not required by this code fragment. They are present for use in other code that uses this class as a root element.
    /// <remarks/>
    [XmlType(Namespace = "http://www.cydalio.com/ws/km-wsdl/setting/device_setting", TypeName = "JOB_NAME_SETTING_CAPABILITY_ENTRY")]
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public partial class JOB_NAME_SETTING_CAPABILITY_ENTRY
    {

        private VARIABLE_TYPE_STRING_CAPABILITY_ENTRY job_nameField;

        private JOB_ADD_INFORMATION_TYPE_CAPABILITY_ENTRY job_add_informationField;

        /// <remarks/>
        public VARIABLE_TYPE_STRING_CAPABILITY_ENTRY job_name
        {
            get
            {
                return this.job_nameField;
            }
            set
            {
                this.job_nameField = value;
            }
        }

        /// <remarks/>
        public JOB_ADD_INFORMATION_TYPE_CAPABILITY_ENTRY job_add_information
        {
            get
            {
                return this.job_add_informationField;
            }
            set
            {
                this.job_add_informationField = value;
            }
        }
    }
}      
