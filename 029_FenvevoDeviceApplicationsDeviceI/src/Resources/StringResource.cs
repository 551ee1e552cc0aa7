/*
 * Strongly typed access to this module's string table. A lazily created ResourceManager reads the
 * embedded resource named after this class, and each static property fetches one key using the
 * optional Culture override. Activator builds its own ResourceManager from this type and registers
 * it with ResourceService. Export reads the same keys by name through ResourceService.GetString,
 * not through these properties.
 */
namespace Fenvevo.Device.Applications.DeviceInfoExport.Resources
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StringResource
    {
        
        /// <summary>
        /// Created on the first read of ResourceManager and reused for every later lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null until Culture is set; a null culture makes GetString use the current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringResource()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded resource's name in this assembly, or
                    // the lookups below throw MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvevo.Device.Applications.DeviceInfoExport.Resources.StringResource", typeof(StringResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// The filter description; Export appends "|*.csv" to the text stored under this key to
        /// form a dialog filter.
        /// </summary>
        internal static string csv_file_filter {
            get {
                return ResourceManager.GetString("csv_file_filter", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the dialog that ExportAllDevices opens.
        /// </summary>
        internal static string export_devices_csv_xml_title {
            get {
                return ResourceManager.GetString("export_devices_csv_xml_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the dialog that ExportList opens.
        /// </summary>
        internal static string export_list_csv_xml_title {
            get {
                return ResourceManager.GetString("export_list_csv_xml_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the single-format dialog that ExportToCSV opens.
        /// </summary>
        internal static string export_to_csv_title {
            get {
                return ResourceManager.GetString("export_to_csv_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text of the error box shown after an exception during the CSV write or during the XML
        /// file write.
        /// </summary>
        internal static string export_to_file_error {
            get {
                return ResourceManager.GetString("export_to_file_error", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text of the box shown after either dialog-driven save method finishes writing.
        /// </summary>
        internal static string export_to_file_success {
            get {
                return ResourceManager.GetString("export_to_file_success", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the single-format dialog that ExportToXML opens.
        /// </summary>
        internal static string export_to_xml_title {
            get {
                return ResourceManager.GetString("export_to_xml_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title of the dialog that ExportView() opens.
        /// </summary>
        internal static string export_view_csv_xml_title {
            get {
                return ResourceManager.GetString("export_view_csv_xml_title", resourceCulture);
            }
        }
        
        internal static string menu_file_export_devices {
            get {
                return ResourceManager.GetString("menu_file_export_devices", resourceCulture);
            }
        }
        
        internal static string menu_file_export_list {
            get {
                return ResourceManager.GetString("menu_file_export_list", resourceCulture);
            }
        }
        
        internal static string menu_file_export_view {
            get {
                return ResourceManager.GetString("menu_file_export_view", resourceCulture);
            }
        }
        
        internal static string menu_file_exportlv_csv {
            get {
                return ResourceManager.GetString("menu_file_exportlv_csv", resourceCulture);
            }
        }
        
        internal static string menu_file_exportlv_xml {
            get {
                return ResourceManager.GetString("menu_file_exportlv_xml", resourceCulture);
            }
        }
        
        /// <summary>
        /// OpenFolder passes this text to String.Format with the saved path as argument 0.
        /// </summary>
        internal static string msg_export_file_saved {
            get {
                return ResourceManager.GetString("msg_export_file_saved", resourceCulture);
            }
        }
        
        /// <summary>
        /// Appended by OpenFolder after the saved-path line as its yes/no question.
        /// </summary>
        internal static string msg_open_folder {
            get {
                return ResourceManager.GetString("msg_open_folder", resourceCulture);
            }
        }
        
        /// <summary>
        /// The filter description; Export appends an "|*.xml" pattern to the text stored under this
        /// key.
        /// </summary>
        internal static string xml_file_filter {
            get {
                return ResourceManager.GetString("xml_file_filter", resourceCulture);
            }
        }
    }
}
