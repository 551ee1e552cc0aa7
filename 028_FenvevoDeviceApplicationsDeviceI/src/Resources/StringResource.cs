/*
 * Exposes the part's localized strings through static properties that read them from the
 * assembly's embedded resource set. One ResourceManager is created on first use and shared by
 * every property. Each property passes the Culture value to GetString, so setting Culture changes
 * the language of every later lookup; left null, lookups use the current thread's UI culture.
 */
namespace Fenvevo.Device.Applications.DeviceInfo.Resources {
    using System.Resources;

    /// <summary>The part's strings (StringResource.resx), in the form StronglyTypedResourceBuilder writes.</summary>
    internal class StringResource {
        /// <summary>
        /// Null until the first read of ResourceManager; after that the same instance serves every
        /// string property.
        /// </summary>
        private static ResourceManager resourceMan;
        /// <summary>
        /// Null by default, which makes GetString use the calling thread's current UI culture.
        /// </summary>
        private static System.Globalization.CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager {
            get {
                // The base name must match the embedded resource's full name (namespace plus the
                // .resx file name without extension); if no resource has that name, the first
                // GetString call throws MissingManifestResourceException instead of returning a
                // string.
                if (resourceMan == null) resourceMan = new ResourceManager("Fenvevo.Device.Applications.DeviceInfo.Resources.StringResource", typeof(StringResource).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// A new value affects only lookups made after it is set; strings already read are not
        /// refreshed.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>The device information is up to date.</summary>
        internal static string msg_update_finished { get { return ResourceManager.GetString("msg_update_finished", resourceCulture); } }
        /// <summary>Refresh device properties</summary>
        internal static string tool_refresh_device_launcher { get { return ResourceManager.GetString("tool_refresh_device_launcher", resourceCulture); } }
        /// <summary>Delete the selected devices from the workspace?</summary>
        internal static string msg_confirm_del_device { get { return ResourceManager.GetString("msg_confirm_del_device", resourceCulture); } }
        /// <summary>Devices</summary>
        internal static string menu_devices { get { return ResourceManager.GetString("menu_devices", resourceCulture); } }
        /// <summary>Refresh</summary>
        internal static string menu_refresh_device { get { return ResourceManager.GetString("menu_refresh_device", resourceCulture); } }
        /// <summary>Refresh all</summary>
        internal static string menu_refresh_all { get { return ResourceManager.GetString("menu_refresh_all", resourceCulture); } }
        /// <summary>Device home page</summary>
        internal static string menu_device_home_page { get { return ResourceManager.GetString("menu_device_home_page", resourceCulture); } }
        /// <summary>Remove from view</summary>
        internal static string menu_remove_from_view { get { return ResourceManager.GetString("menu_remove_from_view", resourceCulture); } }
        /// <summary>Delete device</summary>
        internal static string menu_delete_device { get { return ResourceManager.GetString("menu_delete_device", resourceCulture); } }
        /// <summary>Name</summary>
        internal static string DISPLAY_NAME { get { return ResourceManager.GetString("DISPLAY_NAME", resourceCulture); } }
        /// <summary>Status</summary>
        internal static string DEVICE_STATUS { get { return ResourceManager.GetString("DEVICE_STATUS", resourceCulture); } }
        /// <summary>IP address</summary>
        internal static string IP_ADDRESS { get { return ResourceManager.GetString("IP_ADDRESS", resourceCulture); } }
        /// <summary>Host name</summary>
        internal static string HOST_NAME { get { return ResourceManager.GetString("HOST_NAME", resourceCulture); } }
        /// <summary>MAC address</summary>
        internal static string MAC_ADDRESS { get { return ResourceManager.GetString("MAC_ADDRESS", resourceCulture); } }
        /// <summary>Model</summary>
        internal static string MODEL_NAME { get { return ResourceManager.GetString("MODEL_NAME", resourceCulture); } }
        /// <summary>Serial number</summary>
        internal static string SERIAL_NUMBER { get { return ResourceManager.GetString("SERIAL_NUMBER", resourceCulture); } }
        /// <summary>Location</summary>
        internal static string SYS_LOCATION { get { return ResourceManager.GetString("SYS_LOCATION", resourceCulture); } }
        /// <summary>Description</summary>
        internal static string DESCRIPTION { get { return ResourceManager.GetString("DESCRIPTION", resourceCulture); } }
    }
}
