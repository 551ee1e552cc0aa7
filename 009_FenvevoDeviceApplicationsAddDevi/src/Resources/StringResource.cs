// <summary>The wizard's strings (StringResource.resx): a resource class in the form the designer writes.</summary>
namespace Fenvevo.Device.Applications.AddDeviceWizard.Resources {
    using System.Resources;

    internal class StringResource {
        private static ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) resourceMan = new ResourceManager("Fenvevo.Device.Applications.AddDeviceWizard.Resources.StringResource", typeof(StringResource).Assembly);
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>The first and the last address must be of the same IP version.</summary>
        internal static string ADDRESSES_VERSION_DIFFER { get { return ResourceManager.GetString("ADDRESSES_VERSION_DIFFER", resourceCulture); } }
        /// <summary>This IP version is not available on this computer.</summary>
        internal static string ADDRESS_NOT_SUPPORTED { get { return ResourceManager.GetString("ADDRESS_NOT_SUPPORTED", resourceCulture); } }
        /// <summary>Add Device Wizard</summary>
        internal static string ADD_DEVICE_WIZARD_TOOL { get { return ResourceManager.GetString("ADD_DEVICE_WIZARD_TOOL", resourceCulture); } }
        /// <summary>Apply changes</summary>
        internal static string APPLY_CHANGES_BUTTON_TEXT { get { return ResourceManager.GetString("APPLY_CHANGES_BUTTON_TEXT", resourceCulture); } }
        /// <summary>Settings applied to the devices found:</summary>
        internal static string APPLY_SETTINGS { get { return ResourceManager.GetString("APPLY_SETTINGS", resourceCulture); } }
        /// <summary>Authentication mode: </summary>
        internal static string Authenticate_mode_ { get { return ResourceManager.GetString("Authenticate_mode_", resourceCulture); } }
        /// <summary>The range holds many addresses; the discovery may take a long time. Continue?</summary>
        internal static string BIG_RANGE_WARNING { get { return ResourceManager.GetString("BIG_RANGE_WARNING", resourceCulture); } }
        /// <summary>Command Center password: </summary>
        internal static string COMMAND_CENTER_PASSWORD { get { return ResourceManager.GetString("COMMAND_CENTER_PASSWORD", resourceCulture); } }
        /// <summary>Retries: </summary>
        internal static string COMMUNICATION_RETRIES { get { return ResourceManager.GetString("COMMUNICATION_RETRIES", resourceCulture); } }
        /// <summary>Communication settings:</summary>
        internal static string COMMUNICATION_SETTINGS { get { return ResourceManager.GetString("COMMUNICATION_SETTINGS", resourceCulture); } }
        /// <summary>Timeout: </summary>
        internal static string COMMUNICATION_TIMEOUT { get { return ResourceManager.GetString("COMMUNICATION_TIMEOUT", resourceCulture); } }
        /// <summary>CSV files (*.csv)|*.csv</summary>
        internal static string CSV_FILE_FILTER { get { return ResourceManager.GetString("CSV_FILE_FILTER", resourceCulture); } }
        /// <summary>Delete the scheduled discovery</summary>
        internal static string DELETE_SCHEDULED_DISCOVERY { get { return ResourceManager.GetString("DELETE_SCHEDULED_DISCOVERY", resourceCulture); } }
        /// <summary>No devices were found.</summary>
        internal static string DEVICES_NOT_FOUND { get { return ResourceManager.GetString("DEVICES_NOT_FOUND", resourceCulture); } }
        /// <summary>Disabled</summary>
        internal static string DISABLED { get { return ResourceManager.GetString("DISABLED", resourceCulture); } }
        /// <summary>Discovery mode: </summary>
        internal static string DISCOVERY_MODE { get { return ResourceManager.GetString("DISCOVERY_MODE", resourceCulture); } }
        /// <summary>Start: </summary>
        internal static string DISCOVERY_START_TIME { get { return ResourceManager.GetString("DISCOVERY_START_TIME", resourceCulture); } }
        /// <summary>Discovery types: </summary>
        internal static string DISCOVERY_TYPES { get { return ResourceManager.GetString("DISCOVERY_TYPES", resourceCulture); } }
        /// <summary>Enter a domain name.</summary>
        internal static string DOMAIN_NAME_EMPTY { get { return ResourceManager.GetString("DOMAIN_NAME_EMPTY", resourceCulture); } }
        /// <summary>Device setting</summary>
        internal static string DeviceSetting { get { return ResourceManager.GetString("DeviceSetting", resourceCulture); } }
        /// <summary>The last address must not be lower than the first.</summary>
        internal static string ENDING_IP_SHOULD_BE_GREATER { get { return ResourceManager.GetString("ENDING_IP_SHOULD_BE_GREATER", resourceCulture); } }
        /// <summary>The file is empty.</summary>
        internal static string ERROR_FILE_IS_EMPTY { get { return ResourceManager.GetString("ERROR_FILE_IS_EMPTY", resourceCulture); } }
        /// <summary>The host name is not valid.</summary>
        internal static string ERROR_INVALID_HOSTNAME { get { return ResourceManager.GetString("ERROR_INVALID_HOSTNAME", resourceCulture); } }
        /// <summary>The file cannot be read.</summary>
        internal static string ERROR_READ_FILE { get { return ResourceManager.GetString("ERROR_READ_FILE", resourceCulture); } }
        /// <summary>The file lacks the required columns.</summary>
        internal static string ERROR_REQUIRED_COLUMNS_NOT_FOUND { get { return ResourceManager.GetString("ERROR_REQUIRED_COLUMNS_NOT_FOUND", resourceCulture); } }
        /// <summary>This is not an IP address.</summary>
        internal static string ERROR_STRING_IS_NOT_IP_ADDRESS { get { return ResourceManager.GetString("ERROR_STRING_IS_NOT_IP_ADDRESS", resourceCulture); } }
        /// <summary>This target is already in the list.</summary>
        internal static string ERROR_TARGET_ALREADY_SELECTED { get { return ResourceManager.GetString("ERROR_TARGET_ALREADY_SELECTED", resourceCulture); } }
        /// <summary>Finishing the discovery...</summary>
        internal static string FINISHING_DISCOVERY_JOBS { get { return ResourceManager.GetString("FINISHING_DISCOVERY_JOBS", resourceCulture); } }
        /// <summary>Devices found: {0}</summary>
        internal static string FOUND_COUNT_DEVICES { get { return ResourceManager.GetString("FOUND_COUNT_DEVICES", resourceCulture); } }
        /// <summary>Immediately</summary>
        internal static string IMMEDIATELY { get { return ResourceManager.GetString("IMMEDIATELY", resourceCulture); } }
        /// <summary>Import...</summary>
        internal static string IMPORT_BUTTON_TEXT { get { return ResourceManager.GetString("IMPORT_BUTTON_TEXT", resourceCulture); } }
        /// <summary>IPv4</summary>
        internal static string IPV4 { get { return ResourceManager.GetString("IPV4", resourceCulture); } }
        /// <summary>IPv4 and IPv6</summary>
        internal static string IPV4_AND_IPV6 { get { return ResourceManager.GetString("IPV4_AND_IPV6", resourceCulture); } }
        /// <summary>IPv4, IPv6</summary>
        internal static string IPV4_AND_IPV6_SHORT { get { return ResourceManager.GetString("IPV4_AND_IPV6_SHORT", resourceCulture); } }
        /// <summary>IPv4</summary>
        internal static string IPV4_SHORT { get { return ResourceManager.GetString("IPV4_SHORT", resourceCulture); } }
        /// <summary>IPv6</summary>
        internal static string IPV6 { get { return ResourceManager.GetString("IPV6", resourceCulture); } }
        /// <summary>IPv6</summary>
        internal static string IPV6_SHORT { get { return ResourceManager.GetString("IPV6_SHORT", resourceCulture); } }
        /// <summary>Local network</summary>
        internal static string LOCAL_NETWORK_DISCOVERY { get { return ResourceManager.GetString("LOCAL_NETWORK_DISCOVERY", resourceCulture); } }
        /// <summary>Local authentication</summary>
        internal static string LocalAuthentication { get { return ResourceManager.GetString("LocalAuthentication", resourceCulture); } }
        /// <summary>No more ranges can be added.</summary>
        internal static string MAX_NETWORKS_REACHED { get { return ResourceManager.GetString("MAX_NETWORKS_REACHED", resourceCulture); } }
        /// <summary>Change the scheduled discovery</summary>
        internal static string MODIFY_SCHEDULED_DISCOVERY { get { return ResourceManager.GetString("MODIFY_SCHEDULED_DISCOVERY", resourceCulture); } }
        /// <summary>The last address is not valid.</summary>
        internal static string NOT_VALID_ENDING_IP { get { return ResourceManager.GetString("NOT_VALID_ENDING_IP", resourceCulture); } }
        /// <summary>The first address is not valid.</summary>
        internal static string NOT_VALID_STARTING_IP { get { return ResourceManager.GetString("NOT_VALID_STARTING_IP", resourceCulture); } }
        /// <summary>Add at least one target.</summary>
        internal static string NO_DISCOVERY_TARGETS_SELECTED { get { return ResourceManager.GetString("NO_DISCOVERY_TARGETS_SELECTED", resourceCulture); } }
        /// <summary>Select at least one discovery type.</summary>
        internal static string NO_DISCOVERY_TYPES_SELECTED { get { return ResourceManager.GetString("NO_DISCOVERY_TYPES_SELECTED", resourceCulture); } }
        /// <summary>Off</summary>
        internal static string Off { get { return ResourceManager.GetString("Off", resourceCulture); } }
        /// <summary>On</summary>
        internal static string On { get { return ResourceManager.GetString("On", resourceCulture); } }
        /// <summary>The passwords do not match.</summary>
        internal static string PASSWORD_ERROR { get { return ResourceManager.GetString("PASSWORD_ERROR", resourceCulture); } }
        /// <summary>Discovering devices, please wait...</summary>
        internal static string PLEASE_WAIT_UNTIL_DISCOVERY_DONE { get { return ResourceManager.GetString("PLEASE_WAIT_UNTIL_DISCOVERY_DONE", resourceCulture); } }
        /// <summary>Ranges:</summary>
        internal static string RANGES { get { return ResourceManager.GetString("RANGES", resourceCulture); } }
        /// <summary>This range is already in the list.</summary>
        internal static string RANGE_ALREADY_EXISTS { get { return ResourceManager.GetString("RANGE_ALREADY_EXISTS", resourceCulture); } }
        /// <summary>Read community: </summary>
        internal static string READ_COMMUNITY { get { return ResourceManager.GetString("READ_COMMUNITY", resourceCulture); } }
        /// <summary> s</summary>
        internal static string SECONDS_SUFFIX { get { return ResourceManager.GetString("SECONDS_SUFFIX", resourceCulture); } }
        /// <summary>Authentication: </summary>
        internal static string SNMP_AUTHENTICATION { get { return ResourceManager.GetString("SNMP_AUTHENTICATION", resourceCulture); } }
        /// <summary>Encryption: </summary>
        internal static string SNMP_ENCRYPTION { get { return ResourceManager.GetString("SNMP_ENCRYPTION", resourceCulture); } }
        /// <summary>Password: </summary>
        internal static string SNMP_PASSWORD { get { return ResourceManager.GetString("SNMP_PASSWORD", resourceCulture); } }
        /// <summary>User name: </summary>
        internal static string SNMP_USERNAME { get { return ResourceManager.GetString("SNMP_USERNAME", resourceCulture); } }
        /// <summary>SNMP v1/v2c</summary>
        internal static string SNMP_V1 { get { return ResourceManager.GetString("SNMP_V1", resourceCulture); } }
        /// <summary>SNMP v3</summary>
        internal static string SNMP_V3 { get { return ResourceManager.GetString("SNMP_V3", resourceCulture); } }
        /// <summary>SNMP version: </summary>
        internal static string SNMP_VERSION { get { return ResourceManager.GetString("SNMP_VERSION", resourceCulture); } }
        /// <summary>Specified addresses</summary>
        internal static string SPECIFIED_ADDRESSES { get { return ResourceManager.GetString("SPECIFIED_ADDRESSES", resourceCulture); } }
        /// <summary>Specified addresses</summary>
        internal static string SPECIFIED_ADDRESS_DISCOVERY { get { return ResourceManager.GetString("SPECIFIED_ADDRESS_DISCOVERY", resourceCulture); } }
        /// <summary>Specified networks</summary>
        internal static string SPECIFIED_NETWORKS { get { return ResourceManager.GetString("SPECIFIED_NETWORKS", resourceCulture); } }
        /// <summary>Specified address ranges</summary>
        internal static string SPECIFIED_RANGE_DISCOVERY { get { return ResourceManager.GetString("SPECIFIED_RANGE_DISCOVERY", resourceCulture); } }
        /// <summary>SSL: </summary>
        internal static string SSL_ { get { return ResourceManager.GetString("SSL_", resourceCulture); } }
        /// <summary>Targets:</summary>
        internal static string TARGETS { get { return ResourceManager.GetString("TARGETS", resourceCulture); } }
        /// <summary>TCP/IP port: </summary>
        internal static string TCP_IP_PORT { get { return ResourceManager.GetString("TCP_IP_PORT", resourceCulture); } }
        /// <summary>User list login: </summary>
        internal static string USERLIST_LOGIN { get { return ResourceManager.GetString("USERLIST_LOGIN", resourceCulture); } }
        /// <summary>User list password: </summary>
        internal static string USERLIST_PASSWORD { get { return ResourceManager.GetString("USERLIST_PASSWORD", resourceCulture); } }
        /// <summary>Write community: </summary>
        internal static string WRITE_COMMUNITY { get { return ResourceManager.GetString("WRITE_COMMUNITY", resourceCulture); } }
        /// <summary>Discovery mode</summary>
        internal static string SELECT_MODE_CAPTION { get { return ResourceManager.GetString("SELECT_MODE_CAPTION", resourceCulture); } }
        /// <summary>Choose where to look for devices.</summary>
        internal static string SELECT_MODE_DESCRIPTION { get { return ResourceManager.GetString("SELECT_MODE_DESCRIPTION", resourceCulture); } }
        /// <summary>Add device</summary>
        internal static string tool_add_device { get { return ResourceManager.GetString("tool_add_device", resourceCulture); } }
    }
}
