namespace Fenvevo.Device.Applications.HyPAS.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Fenvevo.Device.Applications.HyPAS.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap install {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("install", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap activate {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("activate", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap deactivate {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("deactivate", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap uninstall {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("uninstall", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap refresh {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("refresh", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap Clear_Quick_Search {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Clear_Quick_Search", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap help {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("help", resourceCulture))); }
        }
    }
}
