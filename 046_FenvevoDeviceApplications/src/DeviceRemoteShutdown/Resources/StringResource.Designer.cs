namespace Fenvevo.Device.Applications.DeviceRemoteShutdown.Resources {
    /// <summary>
    ///   The part's strings (registered by its Activator), in the form of a StronglyTypedResourceBuilder class.
    /// </summary>
    internal class StringResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Fenvevo.Device.Applications.DeviceRemoteShutdown.Resources.StringResource", typeof(StringResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote Shutdown.
        /// </summary>
        internal static string menu_remote_shutdown {
            get {
                return ResourceManager.GetString("menu_remote_shutdown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shut down devices.
        /// </summary>
        internal static string shutdown_select_action_step_title {
            get {
                return ResourceManager.GetString("shutdown_select_action_step_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The devices below will be shut down. Click Finish to shut them down..
        /// </summary>
        internal static string shutdown_select_action_step_subtitle {
            get {
                return ResourceManager.GetString("shutdown_select_action_step_subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target devices:.
        /// </summary>
        internal static string shutdown_confirm_info_target_devices {
            get {
                return ResourceManager.GetString("shutdown_confirm_info_target_devices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote Shutdown.
        /// </summary>
        internal static string shutdown_loading_window_title {
            get {
                return ResourceManager.GetString("shutdown_loading_window_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shutting down the devices....
        /// </summary>
        internal static string shutdown_in_progress {
            get {
                return ResourceManager.GetString("shutdown_in_progress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shut down device.
        /// </summary>
        internal static string shutdown_action {
            get {
                return ResourceManager.GetString("shutdown_action", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Succeeded.
        /// </summary>
        internal static string shutdown_result_success {
            get {
                return ResourceManager.GetString("shutdown_result_success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed.
        /// </summary>
        internal static string shutdown_result_failed {
            get {
                return ResourceManager.GetString("shutdown_result_failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote shutdown has completed..
        /// </summary>
        internal static string shutdown_completed {
            get {
                return ResourceManager.GetString("shutdown_completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote shutdown has completed with errors..
        /// </summary>
        internal static string shutdown_complete_with_errors {
            get {
                return ResourceManager.GetString("shutdown_complete_with_errors", resourceCulture);
            }
        }
    }
}
