/*
 * Loads the part's bitmaps by name from the embedded ImageResource resources, through one lazily
 * made ResourceManager and the Culture set here.
 */
namespace Fenvevo.Device.Applications.DeviceInfo.Resources {
    using System.Resources;

    /// <summary>The part's images (ImageResource.resx), in the form StronglyTypedResourceBuilder writes.</summary>
    internal class ImageResource {
        private static ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager {
            get {
                // Made on first use and reused afterwards; the base name must match the embedded
                // resource's full name.
                if (resourceMan == null) resourceMan = new ResourceManager("Fenvevo.Device.Applications.DeviceInfo.Resources.ImageResource", typeof(ImageResource).Assembly);
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture {
            // Null, the default, makes ResourceManager use the current UI culture.
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap device {
            get {
                // The object found is cast to Bitmap; a name not in the resources gives null.
                object obj = ResourceManager.GetObject("device", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dynamic_device {
            get {
                object obj = ResourceManager.GetObject("dynamic_device", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

    }
}
