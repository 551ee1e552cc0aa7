namespace Fenvevo.Device.Applications.DeviceVMB.Properties {
    /// <summary>
    ///   The part's image resources (only the one DeviceVMB reads), in the form of a StronglyTypedResourceBuilder class.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Fenvevo.Device.Applications.DeviceVMB.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Clear_Quick_Search {
            get {
                object obj = ResourceManager.GetObject("Clear_Quick_Search", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
