namespace FunctionManagement.Presentation.Resources.Strings {
    /// <summary>
    ///   The optional functions' strings (dialog, wizard, licence key), registered with ResourceService by the Activator.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class StringResource {

        private static global::System.Resources.ResourceManager resourceMan;

        internal StringResource() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("FunctionManagement.Presentation.Resources.Strings.StringResource", typeof(StringResource).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Not activated.
        /// </summary>
        internal static string ACTIVATE_MODE_TYPE_NOT_ACTIVATED {
            get { return ResourceManager.GetString("ACTIVATE_MODE_TYPE_NOT_ACTIVATED"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Official.
        /// </summary>
        internal static string ACTIVATE_MODE_TYPE_OFFICIAL {
            get { return ResourceManager.GetString("ACTIVATE_MODE_TYPE_OFFICIAL"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Trial.
        /// </summary>
        internal static string ACTIVATE_MODE_TYPE_TRIAL {
            get { return ResourceManager.GetString("ACTIVATE_MODE_TYPE_TRIAL"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Target devices:.
        /// </summary>
        internal static string CONFIRM_STEP_TARGET_DEVICES_MESSAGE {
            get { return ResourceManager.GetString("CONFIRM_STEP_TARGET_DEVICES_MESSAGE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to CSV files (*.csv)|*.csv.
        /// </summary>
        internal static string CSV_FILE_FILTER {
            get { return ResourceManager.GetString("CSV_FILE_FILTER"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The device has no optional functions..
        /// </summary>
        internal static string DEVICE_HAS_NO_INSTALLED_OPTIONAL_FUNCTIONS_MESSAGE {
            get { return ResourceManager.GetString("DEVICE_HAS_NO_INSTALLED_OPTIONAL_FUNCTIONS_MESSAGE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to No license keys were imported..
        /// </summary>
        internal static string IMPORT_LICENSE_KEYS_NOT_IMPORTED_MESSAGE {
            get { return ResourceManager.GetString("IMPORT_LICENSE_KEYS_NOT_IMPORTED_MESSAGE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter a license key for each device..
        /// </summary>
        internal static string LICENSE_KEY_IS_REQUIRED_MESSAGE {
            get { return ResourceManager.GetString("LICENSE_KEY_IS_REQUIRED_MESSAGE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sending data to the device....
        /// </summary>
        internal static string OPERATION_SENDING_DATA_TO_DEVICE_MESSAGE {
            get { return ResourceManager.GetString("OPERATION_SENDING_DATA_TO_DEVICE_MESSAGE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Activating {0}....
        /// </summary>
        internal static string OPTIONAL_FUNCTION_ACTION_NAME_ACTIVATING_FORMAT_MESSAGE {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_ACTION_NAME_ACTIVATING_FORMAT_MESSAGE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Activation.
        /// </summary>
        internal static string OPTIONAL_FUNCTION_ACTION_NAME_ACTIVATION {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_ACTION_NAME_ACTIVATION"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Action:.
        /// </summary>
        internal static string OPTIONAL_FUNCTION_ACTION_TITLE {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_ACTION_TITLE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Activation mode:.
        /// </summary>
        internal static string OPTIONAL_FUNCTION_ACTIVATION_MODE_TITLE {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_ACTIVATION_MODE_TITLE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The operation in progress cannot be canceled..
        /// </summary>
        internal static string OPTIONAL_FUNCTION_CANCELATION_IS_IGNORED_INFORMATION_MESSAGE {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_CANCELATION_IS_IGNORED_INFORMATION_MESSAGE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected: {0} of {1} optional functions.
        /// </summary>
        internal static string OPTIONAL_FUNCTION_DIALOG_STATUS_INFO_FORMAT_MESSAGE {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_DIALOG_STATUS_INFO_FORMAT_MESSAGE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Optional function:.
        /// </summary>
        internal static string OPTIONAL_FUNCTION_NAME_TITLE {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_NAME_TITLE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Canceled.
        /// </summary>
        internal static string OPTIONAL_FUNCTION_OPERATION_RESULT_CANCELED {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_OPERATION_RESULT_CANCELED"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failed.
        /// </summary>
        internal static string OPTIONAL_FUNCTION_OPERATION_RESULT_FAILED {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_OPERATION_RESULT_FAILED"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Processing.
        /// </summary>
        internal static string OPTIONAL_FUNCTION_OPERATION_RESULT_PROCESSING {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_OPERATION_RESULT_PROCESSING"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Succeeded.
        /// </summary>
        internal static string OPTIONAL_FUNCTION_OPERATION_RESULT_SUCCESS {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_OPERATION_RESULT_SUCCESS"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Waiting.
        /// </summary>
        internal static string OPTIONAL_FUNCTION_OPERATION_RESULT_WAITING {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_OPERATION_RESULT_WAITING"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please wait....
        /// </summary>
        internal static string OPTIONAL_FUNCTION_PLEASE_WAIT_MESSAGE {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_PLEASE_WAIT_MESSAGE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The optional function is already activated..
        /// </summary>
        internal static string OPTIONAL_FUNCTION_REASON_ALREADY_ACTIVATED_ERROR {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_REASON_ALREADY_ACTIVATED_ERROR"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Authentication failed..
        /// </summary>
        internal static string OPTIONAL_FUNCTION_REASON_AUTH_ERROR {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_REASON_AUTH_ERROR"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Canceled..
        /// </summary>
        internal static string OPTIONAL_FUNCTION_REASON_CANCEL {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_REASON_CANCEL"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The device is not ready ({0})..
        /// </summary>
        internal static string OPTIONAL_FUNCTION_REASON_DEVICE_STATUS_ERROR {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_REASON_DEVICE_STATUS_ERROR"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failed to send data with Enhanced WSD over SSL..
        /// </summary>
        internal static string OPTIONAL_FUNCTION_REASON_FAIL_TO_SEND_WITH_ENHANCED_WSD_OVER_SSL {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_REASON_FAIL_TO_SEND_WITH_ENHANCED_WSD_OVER_SSL"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The optional function is not supported..
        /// </summary>
        internal static string OPTIONAL_FUNCTION_REASON_NOT_SUPPORTED_ERROR {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_REASON_NOT_SUPPORTED_ERROR"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to No more trials remain..
        /// </summary>
        internal static string OPTIONAL_FUNCTION_REASON_NO_MORE_TRIALS {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_REASON_NO_MORE_TRIALS"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The license key is invalid..
        /// </summary>
        internal static string OPTIONAL_FUNCTION_REASON_REASON_INVALID_LICENSE_KEY {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_REASON_REASON_INVALID_LICENSE_KEY"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The device did not answer in time..
        /// </summary>
        internal static string OPTIONAL_FUNCTION_REASON_TIMEOUT {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_REASON_TIMEOUT"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Trial mode is not supported..
        /// </summary>
        internal static string OPTIONAL_FUNCTION_REASON_TRIAL_MODE_NOT_SUPPORTED_ERROR {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_REASON_TRIAL_MODE_NOT_SUPPORTED_ERROR"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to An unknown error occurred..
        /// </summary>
        internal static string OPTIONAL_FUNCTION_REASON_UNKNOWN {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_REASON_UNKNOWN"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to No SSD or hard disk is installed..
        /// </summary>
        internal static string OPTIONAL_FUNCTION_SSD_HDD_NOT_INSTALLED_ERROR {
            get { return ResourceManager.GetString("OPTIONAL_FUNCTION_SSD_HDD_NOT_INSTALLED_ERROR"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Installed.
        /// </summary>
        internal static string OPTION_KIT_STATUS_TYPE_INSTALLED {
            get { return ResourceManager.GetString("OPTION_KIT_STATUS_TYPE_INSTALLED"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Not installed.
        /// </summary>
        internal static string OPTION_KIT_STATUS_TYPE_NOT_INSTALLED {
            get { return ResourceManager.GetString("OPTION_KIT_STATUS_TYPE_NOT_INSTALLED"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Printed Document Guard Kit.
        /// </summary>
        internal static string OPTION_KIT_TYPE_DOCUMENT_GUARD_KIT {
            get { return ResourceManager.GetString("OPTION_KIT_TYPE_DOCUMENT_GUARD_KIT"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Data Security Kit 10.
        /// </summary>
        internal static string OPTION_KIT_TYPE_FIPS140_2_IPSEC_KIT {
            get { return ResourceManager.GetString("OPTION_KIT_TYPE_FIPS140_2_IPSEC_KIT"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Card Authentication Kit.
        /// </summary>
        internal static string OPTION_KIT_TYPE_IC_CARD_AUTHENTICATION_KIT {
            get { return ResourceManager.GetString("OPTION_KIT_TYPE_IC_CARD_AUTHENTICATION_KIT"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Internet FAX Kit.
        /// </summary>
        internal static string OPTION_KIT_TYPE_IFAX_KIT {
            get { return ResourceManager.GetString("OPTION_KIT_TYPE_IFAX_KIT"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to UG-34 (Printer Emulation).
        /// </summary>
        internal static string OPTION_KIT_TYPE_PRINTER_EMULATION_KIT {
            get { return ResourceManager.GetString("OPTION_KIT_TYPE_PRINTER_EMULATION_KIT"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scan Extension Kit.
        /// </summary>
        internal static string OPTION_KIT_TYPE_SEARCHABLE_PDF_KIT {
            get { return ResourceManager.GetString("OPTION_KIT_TYPE_SEARCHABLE_PDF_KIT"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Data Security Kit.
        /// </summary>
        internal static string OPTION_KIT_TYPE_SECURITY_KIT {
            get { return ResourceManager.GetString("OPTION_KIT_TYPE_SECURITY_KIT"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Data Security Kit (F).
        /// </summary>
        internal static string OPTION_KIT_TYPE_SECURITY_KIT_F {
            get { return ResourceManager.GetString("OPTION_KIT_TYPE_SECURITY_KIT_F"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Data encryption/overwrite.
        /// </summary>
        internal static string OPTION_KIT_TYPE_SECURITY_KIT_STANDARD {
            get { return ResourceManager.GetString("OPTION_KIT_TYPE_SECURITY_KIT_STANDARD"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to UG-33 (ThinPrint).
        /// </summary>
        internal static string OPTION_KIT_TYPE_THINPRINT_KIT {
            get { return ResourceManager.GetString("OPTION_KIT_TYPE_THINPRINT_KIT"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Completed {0} of {1}.
        /// </summary>
        internal static string PROGRESS_STRING {
            get { return ResourceManager.GetString("PROGRESS_STRING"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Restarting the device....
        /// </summary>
        internal static string RESTART_DEVICE_MESSAGE {
            get { return ResourceManager.GetString("RESTART_DEVICE_MESSAGE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The result could not be saved: {0}.
        /// </summary>
        internal static string SAVE_LOG_FILE_ERROR_REASON_PARAM {
            get { return ResourceManager.GetString("SAVE_LOG_FILE_ERROR_REASON_PARAM"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        internal static string WIZARD_BUTTON_CAPTION_CLOSE {
            get { return ResourceManager.GetString("WIZARD_BUTTON_CAPTION_CLOSE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Next &gt;.
        /// </summary>
        internal static string WIZARD_DIALOG_BUTTON_TITLE_NEXT {
            get { return ResourceManager.GetString("WIZARD_DIALOG_BUTTON_TITLE_NEXT"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        internal static string WIZARD_DIALOG_BUTTON_TITLE_START {
            get { return ResourceManager.GetString("WIZARD_DIALOG_BUTTON_TITLE_START"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Choose how to activate the optional function..
        /// </summary>
        internal static string WIZARD_STEP_CHOOSE_ACTIVATE_MODE_SUBTITLE {
            get { return ResourceManager.GetString("WIZARD_STEP_CHOOSE_ACTIVATE_MODE_SUBTITLE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Activation mode.
        /// </summary>
        internal static string WIZARD_STEP_CHOOSE_ACTIVATE_MODE_TITLE {
            get { return ResourceManager.GetString("WIZARD_STEP_CHOOSE_ACTIVATE_MODE_TITLE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The optional function is being activated on the devices..
        /// </summary>
        internal static string WIZARD_STEP_OPERATION_PROCESS_SUBTITLE {
            get { return ResourceManager.GetString("WIZARD_STEP_OPERATION_PROCESS_SUBTITLE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Activation.
        /// </summary>
        internal static string WIZARD_STEP_OPERATION_PROCESS_TITLE {
            get { return ResourceManager.GetString("WIZARD_STEP_OPERATION_PROCESS_TITLE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select the optional function to activate..
        /// </summary>
        internal static string WIZARD_STEP_SELECT_OPTIONAL_FUNCTION_SUBTITLE {
            get { return ResourceManager.GetString("WIZARD_STEP_SELECT_OPTIONAL_FUNCTION_SUBTITLE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Optional function.
        /// </summary>
        internal static string WIZARD_STEP_SELECT_OPTIONAL_FUNCTION_TITLE {
            get { return ResourceManager.GetString("WIZARD_STEP_SELECT_OPTIONAL_FUNCTION_TITLE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select the devices..
        /// </summary>
        internal static string WIZARD_STEP_SELECT_SOURCE_DEVICE_SUBTITLE {
            get { return ResourceManager.GetString("WIZARD_STEP_SELECT_SOURCE_DEVICE_SUBTITLE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Devices.
        /// </summary>
        internal static string WIZARD_STEP_SELECT_SOURCE_DEVICE_TITLE {
            get { return ResourceManager.GetString("WIZARD_STEP_SELECT_SOURCE_DEVICE_TITLE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to License keys.
        /// </summary>
        internal static string WIZARD_STEP_CHOOSE_ACTIVATION_KEYS_TITLE {
            get { return ResourceManager.GetString("WIZARD_STEP_CHOOSE_ACTIVATION_KEYS_TITLE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter the license key of each device..
        /// </summary>
        internal static string WIZARD_STEP_CHOOSE_ACTIVATION_KEYS_SUBTITLE {
            get { return ResourceManager.GetString("WIZARD_STEP_CHOOSE_ACTIVATION_KEYS_SUBTITLE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Confirmation.
        /// </summary>
        internal static string WIZARD_STEP_CONFIRMATION_TITLE {
            get { return ResourceManager.GetString("WIZARD_STEP_CONFIRMATION_TITLE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Check the settings and click Start..
        /// </summary>
        internal static string WIZARD_STEP_CONFIRMATION_SUBTITLE {
            get { return ResourceManager.GetString("WIZARD_STEP_CONFIRMATION_SUBTITLE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to License Key.
        /// </summary>
        internal static string LICENSE_KEY_DIALOG_TITLE {
            get { return ResourceManager.GetString("LICENSE_KEY_DIALOG_TITLE"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to License key (XXXX-XXXX-XXXX-XXXX-XXXX):.
        /// </summary>
        internal static string LICENSE_KEY_DIALOG_LABEL {
            get { return ResourceManager.GetString("LICENSE_KEY_DIALOG_LABEL"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Optional Functions....
        /// </summary>
        internal static string menu_optional_functions {
            get { return ResourceManager.GetString("menu_optional_functions"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Manage Optional Functions.
        /// </summary>
        internal static string WIZARD_DIALOG_MANAGE_OPTIONAL_FUNCTIONS_TITLE {
            get { return ResourceManager.GetString("WIZARD_DIALOG_MANAGE_OPTIONAL_FUNCTIONS_TITLE"); }
        }
    }
}
