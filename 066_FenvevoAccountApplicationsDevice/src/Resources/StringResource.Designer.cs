namespace Fenvevo.Account.Applications.DeviceAccounts.Resources {
    /// <summary>
    ///   The accounts window's strings, registered with ResourceService by the Activator.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class StringResource {

        private static global::System.Resources.ResourceManager resourceMan;

        internal StringResource() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Fenvevo.Account.Applications.DeviceAccounts.Resources.StringResource", typeof(StringResource).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Device Accounts.
        /// </summary>
        internal static string device_accounts {
            get { return ResourceManager.GetString("device_accounts"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add Account.
        /// </summary>
        internal static string add_account {
            get { return ResourceManager.GetString("add_account"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete the selected accounts?.
        /// </summary>
        internal static string delete_accounts_confirm {
            get { return ResourceManager.GetString("delete_accounts_confirm"); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The accounts could not be read from or written to the device..
        /// </summary>
        internal static string accounts_failed {
            get { return ResourceManager.GetString("accounts_failed"); }
        }
    }
}
