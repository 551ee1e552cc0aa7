/*
 * Gives access to the string table embedded in this assembly under the StringResource base name,
 * through one cached ResourceManager.
 */
namespace Fenvevo.Device.Applications.DevicePropertiesReport.Resources {
    /// <summary>
    ///   The report strings (menu labels), registered with ResourceService by the Activator.
    /// </summary>
    internal class StringResource {

        private static global::System.Resources.ResourceManager resourceMan;

        internal StringResource() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created on first read and then kept, so later reads share it and
                // the resource sets it has loaded.
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Fenvevo.Device.Applications.DevicePropertiesReport.Resources.StringResource", typeof(StringResource).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
