namespace Fenvevo.Account.Applications.DeviceAccounts.Resources {
    /// <summary>
    ///   The accounts command's images, registered with ResourceService by the Activator.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class ImageResource {

        private static global::System.Resources.ResourceManager resourceMan;

        internal ImageResource() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Fenvevo.Account.Applications.DeviceAccounts.Resources.ImageResource", typeof(ImageResource).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap device_accounts_icon {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("device_accounts_icon"); }
        }
    }
}
