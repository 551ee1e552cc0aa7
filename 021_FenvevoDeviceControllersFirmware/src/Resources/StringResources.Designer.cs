namespace Fenvevo.Device.Controllers.FirmwareController.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StringResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal StringResources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvevo.Device.Controllers.FirmwareController.Resources.StringResources", typeof(StringResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Access error.
        /// </summary>
        internal static string AccessError {
            get {
                return ResourceManager.GetString("AccessError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Authentication error..
        /// </summary>
        internal static string AuthenticationError {
            get {
                return ResourceManager.GetString("AuthenticationError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Authorization OK..
        /// </summary>
        internal static string AutorizationOK {
            get {
                return ResourceManager.GetString("AutorizationOK", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Category: .
        /// </summary>
        internal static string Category {
            get {
                return ResourceManager.GetString("Category", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Comparison logic: .
        /// </summary>
        internal static string CompLogic {
            get {
                return ResourceManager.GetString("CompLogic", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Data not acceptable error..
        /// </summary>
        internal static string DataNotAcceptableError {
            get {
                return ResourceManager.GetString("DataNotAcceptableError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to failed.
        /// </summary>
        internal static string Failed {
            get {
                return ResourceManager.GetString("Failed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to File error.
        /// </summary>
        internal static string FileError {
            get {
                return ResourceManager.GetString("FileError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Format error.
        /// </summary>
        internal static string FormatError {
            get {
                return ResourceManager.GetString("FormatError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Model: .
        /// </summary>
        internal static string Model {
            get {
                return ResourceManager.GetString("Model", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No response from the device.
        /// </summary>
        internal static string NoResponse {
            get {
                return ResourceManager.GetString("NoResponse", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to  Reason: .
        /// </summary>
        internal static string Reason {
            get {
                return ResourceManager.GetString("Reason", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Command sent..
        /// </summary>
        internal static string SendingCommandOK {
            get {
                return ResourceManager.GetString("SendingCommandOK", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sending firmware file ok..
        /// </summary>
        internal static string SendingFirmwareFileOK {
            get {
                return ResourceManager.GetString("SendingFirmwareFileOK", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The device status does not allow an upgrade: {0}.
        /// </summary>
        internal static string StatusError {
            get {
                return ResourceManager.GetString("StatusError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Device status OK..
        /// </summary>
        internal static string StatusOK {
            get {
                return ResourceManager.GetString("StatusOK", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Storing firmware error on device..
        /// </summary>
        internal static string StoringFirmwareErrorOnDevice {
            get {
                return ResourceManager.GetString("StoringFirmwareErrorOnDevice", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to succeeded.
        /// </summary>
        internal static string Succeeded {
            get {
                return ResourceManager.GetString("Succeeded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Type: .
        /// </summary>
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to undefined.
        /// </summary>
        internal static string Undefined {
            get {
                return ResourceManager.GetString("Undefined", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unknown error.
        /// </summary>
        internal static string UnknownErr {
            get {
                return ResourceManager.GetString("UnknownErr", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unknown error.
        /// </summary>
        internal static string UnknownError {
            get {
                return ResourceManager.GetString("UnknownError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Upgrade failed..
        /// </summary>
        internal static string UpgradeFailed {
            get {
                return ResourceManager.GetString("UpgradeFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Upgrade started..
        /// </summary>
        internal static string UpgradeStarted {
            get {
                return ResourceManager.GetString("UpgradeStarted", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Upgrading....
        /// </summary>
        internal static string Upgrading___ {
            get {
                return ResourceManager.GetString("Upgrading___", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Verifying results....
        /// </summary>
        internal static string VerifyingResults {
            get {
                return ResourceManager.GetString("VerifyingResults", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Version: .
        /// </summary>
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to  version check failed.
        /// </summary>
        internal static string VersionCheckFailed {
            get {
                return ResourceManager.GetString("VersionCheckFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Version error.
        /// </summary>
        internal static string VersionError {
            get {
                return ResourceManager.GetString("VersionError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Write error.
        /// </summary>
        internal static string WriteError {
            get {
                return ResourceManager.GetString("WriteError", resourceCulture);
            }
        }
    }
}
