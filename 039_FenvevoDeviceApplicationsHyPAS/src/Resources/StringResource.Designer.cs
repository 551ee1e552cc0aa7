namespace Fenvevo.Device.Applications.HyPAS.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class StringResource {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Fenvevo.Device.Applications.HyPAS.Resources.StringResource", typeof(StringResource).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        ///   Looks up a localized string similar to All fields.
        /// </summary>
        internal static string hypas_filter_all_fields {
            get { return ResourceManager.GetString("hypas_filter_all_fields", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Application name.
        /// </summary>
        internal static string hypas_filter_application_name {
            get { return ResourceManager.GetString("hypas_filter_application_name", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Version.
        /// </summary>
        internal static string hypas_filter_application_version {
            get { return ResourceManager.GetString("hypas_filter_application_version", resourceCulture); }
        }
    }
}
