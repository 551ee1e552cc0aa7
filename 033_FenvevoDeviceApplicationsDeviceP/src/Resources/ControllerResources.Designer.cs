namespace Fenvevo.Device.Applications.DevicePAC.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ControllerResources {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ControllerResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvevo.Device.Applications.DevicePAC.Resources.ControllerResources", typeof(ControllerResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string exc_is_not_inited {
            get {
                return ResourceManager.GetString("exc_is_not_inited", resourceCulture);
            }
        }
        
        internal static string exc_pac_file_not_found {
            get {
                return ResourceManager.GetString("exc_pac_file_not_found", resourceCulture);
            }
        }
        
        internal static string pac_auth_fail {
            get {
                return ResourceManager.GetString("pac_auth_fail", resourceCulture);
            }
        }
        
        internal static string pac_cannot_add_group_already_exists {
            get {
                return ResourceManager.GetString("pac_cannot_add_group_already_exists", resourceCulture);
            }
        }
        
        internal static string pac_cannot_add_group_maximum_number_template {
            get {
                return ResourceManager.GetString("pac_cannot_add_group_maximum_number_template", resourceCulture);
            }
        }
        
        internal static string pac_cannot_add_group_other_group_already_exists {
            get {
                return ResourceManager.GetString("pac_cannot_add_group_other_group_already_exists", resourceCulture);
            }
        }
        
        internal static string pac_cannot_add_group_unexpected {
            get {
                return ResourceManager.GetString("pac_cannot_add_group_unexpected", resourceCulture);
            }
        }
        
        internal static string pac_cannot_add_other_group {
            get {
                return ResourceManager.GetString("pac_cannot_add_other_group", resourceCulture);
            }
        }
        
        internal static string pac_cannot_delete_other_group {
            get {
                return ResourceManager.GetString("pac_cannot_delete_other_group", resourceCulture);
            }
        }
        
        internal static string pac_cannot_edit_group {
            get {
                return ResourceManager.GetString("pac_cannot_edit_group", resourceCulture);
            }
        }
        
        internal static string pac_cannot_edit_group_unexpected {
            get {
                return ResourceManager.GetString("pac_cannot_edit_group_unexpected", resourceCulture);
            }
        }
        
        internal static string pac_cannot_find_group {
            get {
                return ResourceManager.GetString("pac_cannot_find_group", resourceCulture);
            }
        }
        
        internal static string pac_cannot_find_group_template {
            get {
                return ResourceManager.GetString("pac_cannot_find_group_template", resourceCulture);
            }
        }
        
        internal static string pac_cannot_get_model {
            get {
                return ResourceManager.GetString("pac_cannot_get_model", resourceCulture);
            }
        }
        
        internal static string pac_cannot_read_group {
            get {
                return ResourceManager.GetString("pac_cannot_read_group", resourceCulture);
            }
        }
        
        internal static string pac_cannot_read_group_unexpected {
            get {
                return ResourceManager.GetString("pac_cannot_read_group_unexpected", resourceCulture);
            }
        }
        
        internal static string pac_cannot_remove_group {
            get {
                return ResourceManager.GetString("pac_cannot_remove_group", resourceCulture);
            }
        }
        
        internal static string pac_cannot_remove_group_unexpected {
            get {
                return ResourceManager.GetString("pac_cannot_remove_group_unexpected", resourceCulture);
            }
        }
        
        internal static string pac_group_None {
            get {
                return ResourceManager.GetString("pac_group_None", resourceCulture);
            }
        }
        
        internal static string pac_group_Other {
            get {
                return ResourceManager.GetString("pac_group_Other", resourceCulture);
            }
        }
        
        internal static string pac_illegal_credentials {
            get {
                return ResourceManager.GetString("pac_illegal_credentials", resourceCulture);
            }
        }
        
        internal static string pac_locked_by_other {
            get {
                return ResourceManager.GetString("pac_locked_by_other", resourceCulture);
            }
        }
        
        internal static string pac_maximum_number_template {
            get {
                return ResourceManager.GetString("pac_maximum_number_template", resourceCulture);
            }
        }
        
        internal static string pac_not_found_group {
            get {
                return ResourceManager.GetString("pac_not_found_group", resourceCulture);
            }
        }
        
        internal static string pac_timeout {
            get {
                return ResourceManager.GetString("pac_timeout", resourceCulture);
            }
        }
        
        internal static string pac_unexpected_device_response {
            get {
                return ResourceManager.GetString("pac_unexpected_device_response", resourceCulture);
            }
        }
        
        internal static string pac_unsupported_device {
            get {
                return ResourceManager.GetString("pac_unsupported_device", resourceCulture);
            }
        }
        
        internal static string paca_cannot_edit_auth_settings {
            get {
                return ResourceManager.GetString("paca_cannot_edit_auth_settings", resourceCulture);
            }
        }
        
        internal static string paca_cannot_edit_auth_settings_unexpected {
            get {
                return ResourceManager.GetString("paca_cannot_edit_auth_settings_unexpected", resourceCulture);
            }
        }
        
        internal static string paca_cannot_read_auth_settings {
            get {
                return ResourceManager.GetString("paca_cannot_read_auth_settings", resourceCulture);
            }
        }
        
        internal static string paca_cannot_read_auth_settings_unexpected {
            get {
                return ResourceManager.GetString("paca_cannot_read_auth_settings_unexpected", resourceCulture);
            }
        }
        
        internal static string paca_illegal_credentials {
            get {
                return ResourceManager.GetString("paca_illegal_credentials", resourceCulture);
            }
        }
        
        internal static string paca_prop_AuthenticationMode {
            get {
                return ResourceManager.GetString("paca_prop_AuthenticationMode", resourceCulture);
            }
        }
        
        internal static string paca_prop_DomainName {
            get {
                return ResourceManager.GetString("paca_prop_DomainName", resourceCulture);
            }
        }
        
        internal static string paca_prop_EMailAddress {
            get {
                return ResourceManager.GetString("paca_prop_EMailAddress", resourceCulture);
            }
        }
        
        internal static string paca_prop_LDAPEncryption {
            get {
                return ResourceManager.GetString("paca_prop_LDAPEncryption", resourceCulture);
            }
        }
        
        internal static string paca_prop_LDAPPortNumber {
            get {
                return ResourceManager.GetString("paca_prop_LDAPPortNumber", resourceCulture);
            }
        }
        
        internal static string paca_prop_LDAPServerName {
            get {
                return ResourceManager.GetString("paca_prop_LDAPServerName", resourceCulture);
            }
        }
        
        internal static string paca_prop_Name1 {
            get {
                return ResourceManager.GetString("paca_prop_Name1", resourceCulture);
            }
        }
        
        internal static string paca_prop_Name2 {
            get {
                return ResourceManager.GetString("paca_prop_Name2", resourceCulture);
            }
        }
        
        internal static string paca_prop_ObtainNetworkUserProperty {
            get {
                return ResourceManager.GetString("paca_prop_ObtainNetworkUserProperty", resourceCulture);
            }
        }
        
        internal static string paca_prop_PermitAJobWithUnknownID {
            get {
                return ResourceManager.GetString("paca_prop_PermitAJobWithUnknownID", resourceCulture);
            }
        }
        
        internal static string paca_prop_SearchTimeout {
            get {
                return ResourceManager.GetString("paca_prop_SearchTimeout", resourceCulture);
            }
        }
        
        internal static string paca_prop_ServerName {
            get {
                return ResourceManager.GetString("paca_prop_ServerName", resourceCulture);
            }
        }
        
        internal static string paca_prop_ServerType {
            get {
                return ResourceManager.GetString("paca_prop_ServerType", resourceCulture);
            }
        }
        
        internal static string paca_unsupported_device {
            get {
                return ResourceManager.GetString("paca_unsupported_device", resourceCulture);
            }
        }
        
        internal static string paca_unsupported_property {
            get {
                return ResourceManager.GetString("paca_unsupported_property", resourceCulture);
            }
        }
        
        internal static string paca_unsupported_property_template {
            get {
                return ResourceManager.GetString("paca_unsupported_property_template", resourceCulture);
            }
        }
    }
}
