/*
 * Lazily creates one ResourceManager over this assembly's embedded ImageResource table and hands
 * out its two bitmaps by name. Each property asks that manager at call time, so no image is read
 * until its first use.
 */
namespace Fenvevo.Device.Applications.DeviceProperties.Resources {
    /// <summary>
    ///   The images of the device properties dialog, registered with the ResourceService by the
    ///   Activator (ImageResource.resx): the device picture while it loads and the generic printer.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class ImageResource {
        
        /// <summary>
        /// Null until ResourceManager is first read; from then on every lookup goes through this
        /// one manager.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Built on first read and kept for later reads. The base name must match the
                // embedded table's full name, or lookups fail.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvevo.Device.Applications.DeviceProperties.Resources.ImageResource", typeof(ImageResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap loading_device84_140 {
            get {
                // No culture is passed, so the current UI culture picks the table. A key the table
                // lacks gives null rather than an exception.
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("loading_device84_140")));
            }
        }
        
        internal static System.Drawing.Bitmap genericPrinter84_140 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("genericPrinter84_140")));
            }
        }
    }
}
