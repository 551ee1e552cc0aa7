namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StringResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvevo.Device.Applications.DeviceMediaCatalog.Resources.StringResource", typeof(StringResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ANTIQUE {
            get {
                return ResourceManager.GetString("ANTIQUE", resourceCulture);
            }
        }
        
        internal static string ANTIQUEGOLD {
            get {
                return ResourceManager.GetString("ANTIQUEGOLD", resourceCulture);
            }
        }
        
        internal static string AQUA {
            get {
                return ResourceManager.GetString("AQUA", resourceCulture);
            }
        }
        
        internal static string AUTO {
            get {
                return ResourceManager.GetString("AUTO", resourceCulture);
            }
        }
        
        internal static string BLACK {
            get {
                return ResourceManager.GetString("BLACK", resourceCulture);
            }
        }
        
        internal static string BLUE {
            get {
                return ResourceManager.GetString("BLUE", resourceCulture);
            }
        }
        
        internal static string BRICKRED {
            get {
                return ResourceManager.GetString("BRICKRED", resourceCulture);
            }
        }
        
        internal static string BROWN {
            get {
                return ResourceManager.GetString("BROWN", resourceCulture);
            }
        }
        
        internal static string BUFF {
            get {
                return ResourceManager.GetString("BUFF", resourceCulture);
            }
        }
        
        internal static string CALENDARED {
            get {
                return ResourceManager.GetString("CALENDARED", resourceCulture);
            }
        }
        
        internal static string CANARY {
            get {
                return ResourceManager.GetString("CANARY", resourceCulture);
            }
        }
        
        internal static string CHERRY {
            get {
                return ResourceManager.GetString("CHERRY", resourceCulture);
            }
        }
        
        internal static string COATED {
            get {
                return ResourceManager.GetString("COATED", resourceCulture);
            }
        }
        
        internal static string COCKLE {
            get {
                return ResourceManager.GetString("COCKLE", resourceCulture);
            }
        }
        
        internal static string copy_profiles_data {
            get {
                return ResourceManager.GetString("copy_profiles_data", resourceCulture);
            }
        }
        
        internal static string CORALRED {
            get {
                return ResourceManager.GetString("CORALRED", resourceCulture);
            }
        }
        
        internal static string CREAM {
            get {
                return ResourceManager.GetString("CREAM", resourceCulture);
            }
        }
        
        internal static string CYAN {
            get {
                return ResourceManager.GetString("CYAN", resourceCulture);
            }
        }
        
        internal static string DAFFODIL {
            get {
                return ResourceManager.GetString("DAFFODIL", resourceCulture);
            }
        }
        
        internal static string DETAILS_CARDBOARD {
            get {
                return ResourceManager.GetString("DETAILS_CARDBOARD", resourceCulture);
            }
        }
        
        internal static string DETAILS_CONTINUOUS_LONG {
            get {
                return ResourceManager.GetString("DETAILS_CONTINUOUS_LONG", resourceCulture);
            }
        }
        
        internal static string DETAILS_CONTINUOUS_SHORT {
            get {
                return ResourceManager.GetString("DETAILS_CONTINUOUS_SHORT", resourceCulture);
            }
        }
        
        internal static string DETAILS_ENVELOPE {
            get {
                return ResourceManager.GetString("DETAILS_ENVELOPE", resourceCulture);
            }
        }
        
        internal static string DETAILS_ENVELOPE_PLAIN {
            get {
                return ResourceManager.GetString("DETAILS_ENVELOPE_PLAIN", resourceCulture);
            }
        }
        
        internal static string DETAILS_ENVELOPE_WINDOW {
            get {
                return ResourceManager.GetString("DETAILS_ENVELOPE_WINDOW", resourceCulture);
            }
        }
        
        internal static string DETAILS_FULL_CUT_TABS {
            get {
                return ResourceManager.GetString("DETAILS_FULL_CUT_TABS", resourceCulture);
            }
        }
        
        internal static string DETAILS_LABELS {
            get {
                return ResourceManager.GetString("DETAILS_LABELS", resourceCulture);
            }
        }
        
        internal static string DETAILS_LETTERHEAD {
            get {
                return ResourceManager.GetString("DETAILS_LETTERHEAD", resourceCulture);
            }
        }
        
        internal static string DETAILS_MULTI_PART_FORM {
            get {
                return ResourceManager.GetString("DETAILS_MULTI_PART_FORM", resourceCulture);
            }
        }
        
        internal static string DETAILS_PHOTOGRAPHIC {
            get {
                return ResourceManager.GetString("DETAILS_PHOTOGRAPHIC", resourceCulture);
            }
        }
        
        internal static string DETAILS_PLAIN {
            get {
                return ResourceManager.GetString("DETAILS_PLAIN", resourceCulture);
            }
        }
        
        internal static string DETAILS_PRECUT_TABS {
            get {
                return ResourceManager.GetString("DETAILS_PRECUT_TABS", resourceCulture);
            }
        }
        
        internal static string DETAILS_STATIONERY {
            get {
                return ResourceManager.GetString("DETAILS_STATIONERY", resourceCulture);
            }
        }
        
        internal static string DETAILS_TAB_STOCK {
            get {
                return ResourceManager.GetString("DETAILS_TAB_STOCK", resourceCulture);
            }
        }
        
        internal static string DIN_2HOLE {
            get {
                return ResourceManager.GetString("DIN_2HOLE", resourceCulture);
            }
        }
        
        internal static string DIN_4HOLE_A4 {
            get {
                return ResourceManager.GetString("DIN_4HOLE_A4", resourceCulture);
            }
        }
        
        internal static string DIN_4HOLE_A5 {
            get {
                return ResourceManager.GetString("DIN_4HOLE_A5", resourceCulture);
            }
        }
        
        internal static string DIN_6HOLE_A5 {
            get {
                return ResourceManager.GetString("DIN_6HOLE_A5", resourceCulture);
            }
        }
        
        internal static string DULL {
            get {
                return ResourceManager.GetString("DULL", resourceCulture);
            }
        }
        
        internal static string EGGSHELL {
            get {
                return ResourceManager.GetString("EGGSHELL", resourceCulture);
            }
        }
        
        internal static string EMBOSSED_LINEN {
            get {
                return ResourceManager.GetString("EMBOSSED_LINEN", resourceCulture);
            }
        }
        
        internal static string EMERALD {
            get {
                return ResourceManager.GetString("EMERALD", resourceCulture);
            }
        }
        
        internal static string ENGLISH {
            get {
                return ResourceManager.GetString("ENGLISH", resourceCulture);
            }
        }
        
        internal static string EUROPEAN_PLASTIC_COMB {
            get {
                return ResourceManager.GetString("EUROPEAN_PLASTIC_COMB", resourceCulture);
            }
        }
        
        internal static string Export_ICC_data_confirm {
            get {
                return ResourceManager.GetString("Export_ICC_data_confirm", resourceCulture);
            }
        }
        
        internal static string Export_ICC_profile_data {
            get {
                return ResourceManager.GetString("Export_ICC_profile_data", resourceCulture);
            }
        }
        
        internal static string FALSE {
            get {
                return ResourceManager.GetString("FALSE", resourceCulture);
            }
        }
        
        internal static string FELT {
            get {
                return ResourceManager.GetString("FELT", resourceCulture);
            }
        }
        
        internal static string file_access_error {
            get {
                return ResourceManager.GetString("file_access_error", resourceCulture);
            }
        }
        
        internal static string FLAMINGO {
            get {
                return ResourceManager.GetString("FLAMINGO", resourceCulture);
            }
        }
        
        internal static string FOIL_LAMINATED {
            get {
                return ResourceManager.GetString("FOIL_LAMINATED", resourceCulture);
            }
        }
        
        internal static string FUCHSIA {
            get {
                return ResourceManager.GetString("FUCHSIA", resourceCulture);
            }
        }
        
        internal static string GENERIC_2HOLE {
            get {
                return ResourceManager.GetString("GENERIC_2HOLE", resourceCulture);
            }
        }
        
        internal static string GENERIC_3HOLE {
            get {
                return ResourceManager.GetString("GENERIC_3HOLE", resourceCulture);
            }
        }
        
        internal static string GENERIC_4HOLE {
            get {
                return ResourceManager.GetString("GENERIC_4HOLE", resourceCulture);
            }
        }
        
        internal static string GENERIC_5HOLE {
            get {
                return ResourceManager.GetString("GENERIC_5HOLE", resourceCulture);
            }
        }
        
        internal static string GENERIC_6HOLE {
            get {
                return ResourceManager.GetString("GENERIC_6HOLE", resourceCulture);
            }
        }
        
        internal static string GENERIC_7HOLE {
            get {
                return ResourceManager.GetString("GENERIC_7HOLE", resourceCulture);
            }
        }
        
        internal static string GLOSSY {
            get {
                return ResourceManager.GetString("GLOSSY", resourceCulture);
            }
        }
        
        internal static string GOLD {
            get {
                return ResourceManager.GetString("GOLD", resourceCulture);
            }
        }
        
        internal static string GOLDENROD {
            get {
                return ResourceManager.GetString("GOLDENROD", resourceCulture);
            }
        }
        
        internal static string GRAPE {
            get {
                return ResourceManager.GetString("GRAPE", resourceCulture);
            }
        }
        
        internal static string GRAY {
            get {
                return ResourceManager.GetString("GRAY", resourceCulture);
            }
        }
        
        internal static string GREEN {
            get {
                return ResourceManager.GetString("GREEN", resourceCulture);
            }
        }
        
        internal static string HIGH {
            get {
                return ResourceManager.GetString("HIGH", resourceCulture);
            }
        }
        
        internal static string HIGH_GLOSS {
            get {
                return ResourceManager.GetString("HIGH_GLOSS", resourceCulture);
            }
        }
        
        internal static string ICC_profile_data {
            get {
                return ResourceManager.GetString("ICC_profile_data", resourceCulture);
            }
        }
        
        internal static string ICEBLUE {
            get {
                return ResourceManager.GetString("ICEBLUE", resourceCulture);
            }
        }
        
        internal static string import_media_profiles {
            get {
                return ResourceManager.GetString("import_media_profiles", resourceCulture);
            }
        }
        
        internal static string import_size_profiles {
            get {
                return ResourceManager.GetString("import_size_profiles", resourceCulture);
            }
        }
        
        internal static string INCH {
            get {
                return ResourceManager.GetString("INCH", resourceCulture);
            }
        }
        
        internal static string INK_JET {
            get {
                return ResourceManager.GetString("INK_JET", resourceCulture);
            }
        }
        
        internal static string INTENSIVEYELLOW {
            get {
                return ResourceManager.GetString("INTENSIVEYELLOW", resourceCulture);
            }
        }
        
        internal static string ISO_2HOLE {
            get {
                return ResourceManager.GetString("ISO_2HOLE", resourceCulture);
            }
        }
        
        internal static string IVORY {
            get {
                return ResourceManager.GetString("IVORY", resourceCulture);
            }
        }
        
        internal static string LAID {
            get {
                return ResourceManager.GetString("LAID", resourceCulture);
            }
        }
        
        internal static string LAVENDER {
            get {
                return ResourceManager.GetString("LAVENDER", resourceCulture);
            }
        }
        
        internal static string LEF {
            get {
                return ResourceManager.GetString("LEF", resourceCulture);
            }
        }
        
        internal static string LEMON {
            get {
                return ResourceManager.GetString("LEMON", resourceCulture);
            }
        }
        
        internal static string LIGHT_COCKLE {
            get {
                return ResourceManager.GetString("LIGHT_COCKLE", resourceCulture);
            }
        }
        
        internal static string LILAC {
            get {
                return ResourceManager.GetString("LILAC", resourceCulture);
            }
        }
        
        internal static string LIME {
            get {
                return ResourceManager.GetString("LIME", resourceCulture);
            }
        }
        
        internal static string LINEN {
            get {
                return ResourceManager.GetString("LINEN", resourceCulture);
            }
        }
        
        internal static string LONG {
            get {
                return ResourceManager.GetString("LONG", resourceCulture);
            }
        }
        
        internal static string LOW {
            get {
                return ResourceManager.GetString("LOW", resourceCulture);
            }
        }
        
        internal static string LUSTER {
            get {
                return ResourceManager.GetString("LUSTER", resourceCulture);
            }
        }
        
        internal static string MACHINE_FINISHED {
            get {
                return ResourceManager.GetString("MACHINE_FINISHED", resourceCulture);
            }
        }
        
        internal static string MAGENTA {
            get {
                return ResourceManager.GetString("MAGENTA", resourceCulture);
            }
        }
        
        internal static string MAGNETIC {
            get {
                return ResourceManager.GetString("MAGNETIC", resourceCulture);
            }
        }
        
        internal static string manage_profile {
            get {
                return ResourceManager.GetString("manage_profile", resourceCulture);
            }
        }
        
        internal static string manage_profile_copy_from_device {
            get {
                return ResourceManager.GetString("manage_profile_copy_from_device", resourceCulture);
            }
        }
        
        internal static string manage_profile_copying_empty {
            get {
                return ResourceManager.GetString("manage_profile_copying_empty", resourceCulture);
            }
        }
        
        internal static string manage_profile_copying_error {
            get {
                return ResourceManager.GetString("manage_profile_copying_error", resourceCulture);
            }
        }
        
        internal static string manage_profile_copying_success {
            get {
                return ResourceManager.GetString("manage_profile_copying_success", resourceCulture);
            }
        }
        
        internal static string manage_profile_loading {
            get {
                return ResourceManager.GetString("manage_profile_loading", resourceCulture);
            }
        }
        
        internal static string manage_profile_method_subtitle {
            get {
                return ResourceManager.GetString("manage_profile_method_subtitle", resourceCulture);
            }
        }
        
        internal static string manage_profile_method_title {
            get {
                return ResourceManager.GetString("manage_profile_method_title", resourceCulture);
            }
        }
        
        internal static string manage_profile_select {
            get {
                return ResourceManager.GetString("manage_profile_select", resourceCulture);
            }
        }
        
        internal static string manage_profile_select_warning {
            get {
                return ResourceManager.GetString("manage_profile_select_warning", resourceCulture);
            }
        }
        
        internal static string manage_profile_target_devices {
            get {
                return ResourceManager.GetString("manage_profile_target_devices", resourceCulture);
            }
        }
        
        internal static string manage_profile_title {
            get {
                return ResourceManager.GetString("manage_profile_title", resourceCulture);
            }
        }
        
        internal static string manage_profile_type_media {
            get {
                return ResourceManager.GetString("manage_profile_type_media", resourceCulture);
            }
        }
        
        internal static string manage_profile_type_size {
            get {
                return ResourceManager.GetString("manage_profile_type_size", resourceCulture);
            }
        }
        
        internal static string MANILLA {
            get {
                return ResourceManager.GetString("MANILLA", resourceCulture);
            }
        }
        
        internal static string MATTE {
            get {
                return ResourceManager.GetString("MATTE", resourceCulture);
            }
        }
        
        internal static string MEDIUMBLUE {
            get {
                return ResourceManager.GetString("MEDIUMBLUE", resourceCulture);
            }
        }
        
        internal static string MEDIUMGREEN {
            get {
                return ResourceManager.GetString("MEDIUMGREEN", resourceCulture);
            }
        }
        
        internal static string menu_device_manage_profiles {
            get {
                return ResourceManager.GetString("menu_device_manage_profiles", resourceCulture);
            }
        }
        
        internal static string menu_device_media_profile {
            get {
                return ResourceManager.GetString("menu_device_media_profile", resourceCulture);
            }
        }
        
        internal static string menu_device_size_profile {
            get {
                return ResourceManager.GetString("menu_device_size_profile", resourceCulture);
            }
        }
        
        internal static string MILLI {
            get {
                return ResourceManager.GetString("MILLI", resourceCulture);
            }
        }
        
        internal static string MOTTLED {
            get {
                return ResourceManager.GetString("MOTTLED", resourceCulture);
            }
        }
        
        internal static string MULTI_COLOR {
            get {
                return ResourceManager.GetString("MULTI_COLOR", resourceCulture);
            }
        }
        
        internal static string MUSTARD {
            get {
                return ResourceManager.GetString("MUSTARD", resourceCulture);
            }
        }
        
        internal static string NATURAL {
            get {
                return ResourceManager.GetString("NATURAL", resourceCulture);
            }
        }
        
        internal static string NEONGREEN {
            get {
                return ResourceManager.GetString("NEONGREEN", resourceCulture);
            }
        }
        
        internal static string NEONORANGE {
            get {
                return ResourceManager.GetString("NEONORANGE", resourceCulture);
            }
        }
        
        internal static string NEONPINK {
            get {
                return ResourceManager.GetString("NEONPINK", resourceCulture);
            }
        }
        
        internal static string NEONYELLOW {
            get {
                return ResourceManager.GetString("NEONYELLOW", resourceCulture);
            }
        }
        
        internal static string NO {
            get {
                return ResourceManager.GetString("NO", resourceCulture);
            }
        }
        
        internal static string NO_COLOR {
            get {
                return ResourceManager.GetString("NO_COLOR", resourceCulture);
            }
        }
        
        internal static string NONE {
            get {
                return ResourceManager.GetString("NONE", resourceCulture);
            }
        }
        
        internal static string NORWEGIAN_4ROUND {
            get {
                return ResourceManager.GetString("NORWEGIAN_4ROUND", resourceCulture);
            }
        }
        
        internal static string OLDGOLD {
            get {
                return ResourceManager.GetString("OLDGOLD", resourceCulture);
            }
        }
        
        internal static string ORANGE {
            get {
                return ResourceManager.GetString("ORANGE", resourceCulture);
            }
        }
        
        internal static string ORCHID {
            get {
                return ResourceManager.GetString("ORCHID", resourceCulture);
            }
        }
        
        internal static string OTHER {
            get {
                return ResourceManager.GetString("OTHER", resourceCulture);
            }
        }
        
        internal static string PALEBLUE {
            get {
                return ResourceManager.GetString("PALEBLUE", resourceCulture);
            }
        }
        
        internal static string PAPER {
            get {
                return ResourceManager.GetString("PAPER", resourceCulture);
            }
        }
        
        internal static string PAPPERMINT {
            get {
                return ResourceManager.GetString("PAPPERMINT", resourceCulture);
            }
        }
        
        internal static string PARCHMENT {
            get {
                return ResourceManager.GetString("PARCHMENT", resourceCulture);
            }
        }
        
        internal static string PEACH {
            get {
                return ResourceManager.GetString("PEACH", resourceCulture);
            }
        }
        
        internal static string PEARLESCENT {
            get {
                return ResourceManager.GetString("PEARLESCENT", resourceCulture);
            }
        }
        
        internal static string PERIWINKLE {
            get {
                return ResourceManager.GetString("PERIWINKLE", resourceCulture);
            }
        }
        
        internal static string PINK {
            get {
                return ResourceManager.GetString("PINK", resourceCulture);
            }
        }
        
        internal static string POINT {
            get {
                return ResourceManager.GetString("POINT", resourceCulture);
            }
        }
        
        internal static string PRE_PRINTED {
            get {
                return ResourceManager.GetString("PRE_PRINTED", resourceCulture);
            }
        }
        
        internal static string profile_allowed {
            get {
                return ResourceManager.GetString("profile_allowed", resourceCulture);
            }
        }
        
        internal static string profiles_exporting_to_file_success {
            get {
                return ResourceManager.GetString("profiles_exporting_to_file_success", resourceCulture);
            }
        }
        
        internal static string profiles_filter_all_fields {
            get {
                return ResourceManager.GetString("profiles_filter_all_fields", resourceCulture);
            }
        }
        
        internal static string profiles_importing_failed {
            get {
                return ResourceManager.GetString("profiles_importing_failed", resourceCulture);
            }
        }
        
        internal static string profiles_importing_success {
            get {
                return ResourceManager.GetString("profiles_importing_success", resourceCulture);
            }
        }
        
        internal static string profiles_name {
            get {
                return ResourceManager.GetString("profiles_name", resourceCulture);
            }
        }
        
        internal static string profiles_weight {
            get {
                return ResourceManager.GetString("profiles_weight", resourceCulture);
            }
        }
        
        internal static string PUMPKIN {
            get {
                return ResourceManager.GetString("PUMPKIN", resourceCulture);
            }
        }
        
        internal static string PURPLE {
            get {
                return ResourceManager.GetString("PURPLE", resourceCulture);
            }
        }
        
        internal static string RED {
            get {
                return ResourceManager.GetString("RED", resourceCulture);
            }
        }
        
        internal static string S_GENERIC {
            get {
                return ResourceManager.GetString("S_GENERIC", resourceCulture);
            }
        }
        
        internal static string SALMON {
            get {
                return ResourceManager.GetString("SALMON", resourceCulture);
            }
        }
        
        internal static string SATIN {
            get {
                return ResourceManager.GetString("SATIN", resourceCulture);
            }
        }
        
        internal static string SEF {
            get {
                return ResourceManager.GetString("SEF", resourceCulture);
            }
        }
        
        internal static string select_media_profile_file {
            get {
                return ResourceManager.GetString("select_media_profile_file", resourceCulture);
            }
        }
        
        internal static string select_profile_empty_settings {
            get {
                return ResourceManager.GetString("select_profile_empty_settings", resourceCulture);
            }
        }
        
        internal static string select_profile_file {
            get {
                return ResourceManager.GetString("select_profile_file", resourceCulture);
            }
        }
        
        internal static string select_size_profile_file {
            get {
                return ResourceManager.GetString("select_size_profile_file", resourceCulture);
            }
        }
        
        internal static string SEMI_VELLUM {
            get {
                return ResourceManager.GetString("SEMI_VELLUM", resourceCulture);
            }
        }
        
        internal static string SEMIGLOSS {
            get {
                return ResourceManager.GetString("SEMIGLOSS", resourceCulture);
            }
        }
        
        internal static string Set_export_properties {
            get {
                return ResourceManager.GetString("Set_export_properties", resourceCulture);
            }
        }
        
        internal static string SHORT {
            get {
                return ResourceManager.GetString("SHORT", resourceCulture);
            }
        }
        
        internal static string SILK {
            get {
                return ResourceManager.GetString("SILK", resourceCulture);
            }
        }
        
        internal static string SILVER {
            get {
                return ResourceManager.GetString("SILVER", resourceCulture);
            }
        }
        
        internal static string size_profiles_exporting_to_file_success {
            get {
                return ResourceManager.GetString("size_profiles_exporting_to_file_success", resourceCulture);
            }
        }
        
        internal static string size_profiles_importing_success {
            get {
                return ResourceManager.GetString("size_profiles_importing_success", resourceCulture);
            }
        }
        
        internal static string SMOKE {
            get {
                return ResourceManager.GetString("SMOKE", resourceCulture);
            }
        }
        
        internal static string SMOOTH {
            get {
                return ResourceManager.GetString("SMOOTH", resourceCulture);
            }
        }
        
        internal static string source_file_filter_csv {
            get {
                return ResourceManager.GetString("source_file_filter_csv", resourceCulture);
            }
        }
        
        internal static string source_file_filter_xml {
            get {
                return ResourceManager.GetString("source_file_filter_xml", resourceCulture);
            }
        }
        
        internal static string source_file_filters {
            get {
                return ResourceManager.GetString("source_file_filters", resourceCulture);
            }
        }
        
        internal static string SPIRAL_BINDING {
            get {
                return ResourceManager.GetString("SPIRAL_BINDING", resourceCulture);
            }
        }
        
        internal static string SPRINGGREEN {
            get {
                return ResourceManager.GetString("SPRINGGREEN", resourceCulture);
            }
        }
        
        internal static string STIPPLE {
            get {
                return ResourceManager.GetString("STIPPLE", resourceCulture);
            }
        }
        
        internal static string SUEDE {
            get {
                return ResourceManager.GetString("SUEDE", resourceCulture);
            }
        }
        
        internal static string SUNYELLOW {
            get {
                return ResourceManager.GetString("SUNYELLOW", resourceCulture);
            }
        }
        
        internal static string SUPER_CALENDARED {
            get {
                return ResourceManager.GetString("SUPER_CALENDARED", resourceCulture);
            }
        }
        
        internal static string SUPER_SMOOTH {
            get {
                return ResourceManager.GetString("SUPER_SMOOTH", resourceCulture);
            }
        }
        
        internal static string SWEDISH_4HOLE {
            get {
                return ResourceManager.GetString("SWEDISH_4HOLE", resourceCulture);
            }
        }
        
        internal static string SYNTHETIC {
            get {
                return ResourceManager.GetString("SYNTHETIC", resourceCulture);
            }
        }
        
        internal static string TAN {
            get {
                return ResourceManager.GetString("TAN", resourceCulture);
            }
        }
        
        internal static string TRADITIONAL_LAID {
            get {
                return ResourceManager.GetString("TRADITIONAL_LAID", resourceCulture);
            }
        }
        
        internal static string TRANSPARENCY {
            get {
                return ResourceManager.GetString("TRANSPARENCY", resourceCulture);
            }
        }
        
        internal static string trh {
            get {
                return ResourceManager.GetString("trh", resourceCulture);
            }
        }
        
        internal static string TRUE {
            get {
                return ResourceManager.GetString("TRUE", resourceCulture);
            }
        }
        
        internal static string TURQUOISE {
            get {
                return ResourceManager.GetString("TURQUOISE", resourceCulture);
            }
        }
        
        internal static string ULTRA_SMOOTH {
            get {
                return ResourceManager.GetString("ULTRA_SMOOTH", resourceCulture);
            }
        }
        
        internal static string unable_export_media_profiles {
            get {
                return ResourceManager.GetString("unable_export_media_profiles", resourceCulture);
            }
        }
        
        internal static string unable_export_size_profiles {
            get {
                return ResourceManager.GetString("unable_export_size_profiles", resourceCulture);
            }
        }
        
        internal static string Unable_to_export_ICC_profile_data {
            get {
                return ResourceManager.GetString("Unable_to_export_ICC_profile_data", resourceCulture);
            }
        }
        
        internal static string Unable_to_import_ICC_profile_data {
            get {
                return ResourceManager.GetString("Unable_to_import_ICC_profile_data", resourceCulture);
            }
        }
        
        internal static string UNCALENDARED {
            get {
                return ResourceManager.GetString("UNCALENDARED", resourceCulture);
            }
        }
        
        internal static string US_2HOLE_A {
            get {
                return ResourceManager.GetString("US_2HOLE_A", resourceCulture);
            }
        }
        
        internal static string US_2HOLE_B {
            get {
                return ResourceManager.GetString("US_2HOLE_B", resourceCulture);
            }
        }
        
        internal static string US_3HOLE {
            get {
                return ResourceManager.GetString("US_3HOLE", resourceCulture);
            }
        }
        
        internal static string US_4HOLE {
            get {
                return ResourceManager.GetString("US_4HOLE", resourceCulture);
            }
        }
        
        internal static string US_5HOLE_A {
            get {
                return ResourceManager.GetString("US_5HOLE_A", resourceCulture);
            }
        }
        
        internal static string US_5HOLE_B {
            get {
                return ResourceManager.GetString("US_5HOLE_B", resourceCulture);
            }
        }
        
        internal static string US_5HOLE_C {
            get {
                return ResourceManager.GetString("US_5HOLE_C", resourceCulture);
            }
        }
        
        internal static string US_7HOLE_A {
            get {
                return ResourceManager.GetString("US_7HOLE_A", resourceCulture);
            }
        }
        
        internal static string US_7HOLE_B {
            get {
                return ResourceManager.GetString("US_7HOLE_B", resourceCulture);
            }
        }
        
        internal static string US_7HOLE_C {
            get {
                return ResourceManager.GetString("US_7HOLE_C", resourceCulture);
            }
        }
        
        internal static string US_PLASTIC_COMB {
            get {
                return ResourceManager.GetString("US_PLASTIC_COMB", resourceCulture);
            }
        }
        
        internal static string VANILLA {
            get {
                return ResourceManager.GetString("VANILLA", resourceCulture);
            }
        }
        
        internal static string VELLUM {
            get {
                return ResourceManager.GetString("VELLUM", resourceCulture);
            }
        }
        
        internal static string VELVET {
            get {
                return ResourceManager.GetString("VELVET", resourceCulture);
            }
        }
        
        internal static string VIOLET {
            get {
                return ResourceManager.GetString("VIOLET", resourceCulture);
            }
        }
        
        internal static string WATERBLUE {
            get {
                return ResourceManager.GetString("WATERBLUE", resourceCulture);
            }
        }
        
        internal static string WHITE {
            get {
                return ResourceManager.GetString("WHITE", resourceCulture);
            }
        }
        
        internal static string WIRE_COMB_ROUND {
            get {
                return ResourceManager.GetString("WIRE_COMB_ROUND", resourceCulture);
            }
        }
        
        internal static string WIRE_COMB_SQUARE {
            get {
                return ResourceManager.GetString("WIRE_COMB_SQUARE", resourceCulture);
            }
        }
        
        internal static string WIRE_COMB_SQUARE_SMALL {
            get {
                return ResourceManager.GetString("WIRE_COMB_SQUARE_SMALL", resourceCulture);
            }
        }
        
        internal static string WOVE {
            get {
                return ResourceManager.GetString("WOVE", resourceCulture);
            }
        }
        
        internal static string YELLOW {
            get {
                return ResourceManager.GetString("YELLOW", resourceCulture);
            }
        }
        
        internal static string YES {
            get {
                return ResourceManager.GetString("YES", resourceCulture);
            }
        }
    }
}
