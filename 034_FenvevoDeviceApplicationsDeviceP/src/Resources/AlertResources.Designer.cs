namespace Fenvevo.Device.Applications.DeviceProperties.Resources {
    /// <summary>
    ///   Lớp tài nguyên cường kiểu, dùng để tra cứu cụ thể các chuỗi được bản địa hóa, v.v.
    /// </summary>
    // Lớp này được tạo tự động bởi lớp StronglyTypedResourceBuilder
    // thông qua một công cụ chẳng hạn như ResGen hoặc Visual Studio.
    // Để thêm hoặc loại bỏ thành viên, hãy chỉnh sửa tệp .ResX rồi chạy lại ResGen
    // với tùy chọn /str hoặc xây dựng lại dự án VS của bạn.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AlertResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AlertResources() {
        }
        
        /// <summary>
        ///   Trả về thực thể ResourceManager được lưu trong bộ nhớ cache bởi lớp này.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvevo.Device.Applications.DeviceProperties.Resources.AlertResources", typeof(AlertResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Ghi đè thuộc tính CurrentUICulture của luồng hiện hành cho tất cả
        ///   các tra cứu tài nguyên bằng lớp Strongly Typed Resource này.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string APPERR_INVALIDDRIVER {
            get {
                return ResourceManager.GetString("APPERR_INVALIDDRIVER", resourceCulture);
            }
        }
        
        internal static string APPERR_NOTSUPPORT {
            get {
                return ResourceManager.GetString("APPERR_NOTSUPPORT", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_BODY_BUTTON_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_BODY_BUTTON_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_BODY_BUTTON_GO {
            get {
                return ResourceManager.GetString("BLN_ERR_BODY_BUTTON_GO", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_BODY_BUTTON_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_BODY_BUTTON_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_BODY_FINISHER {
            get {
                return ResourceManager.GetString("BLN_ERR_BODY_FINISHER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_BODY_FOLD_STAPLE_NEEDLE {
            get {
                return ResourceManager.GetString("BLN_ERR_BODY_FOLD_STAPLE_NEEDLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_BODY_STAPLE_NEEDLE {
            get {
                return ResourceManager.GetString("BLN_ERR_BODY_STAPLE_NEEDLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CARDERROR_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_CARDERROR_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CARDERROR_BODY_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_CARDERROR_BODY_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CARDERROR_BODY_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_CARDERROR_BODY_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CARDERROR_BODY_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_CARDERROR_BODY_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CARDERROR_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_CARDERROR_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CASSETTEERR_BODY_BF {
            get {
                return ResourceManager.GetString("BLN_ERR_CASSETTEERR_BODY_BF", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CASSETTEERR_BODY_CAS1 {
            get {
                return ResourceManager.GetString("BLN_ERR_CASSETTEERR_BODY_CAS1", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CASSETTEERR_BODY_CAS2 {
            get {
                return ResourceManager.GetString("BLN_ERR_CASSETTEERR_BODY_CAS2", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CASSETTEERR_BODY_CAS3 {
            get {
                return ResourceManager.GetString("BLN_ERR_CASSETTEERR_BODY_CAS3", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CASSETTEERR_BODY_CAS4 {
            get {
                return ResourceManager.GetString("BLN_ERR_CASSETTEERR_BODY_CAS4", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CASSETTEERR_BODY_CAS5 {
            get {
                return ResourceManager.GetString("BLN_ERR_CASSETTEERR_BODY_CAS5", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CASSETTEERR_BODY_GENERAL {
            get {
                return ResourceManager.GetString("BLN_ERR_CASSETTEERR_BODY_GENERAL", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CASSETTEERR_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_CASSETTEERR_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CASSETTEOPEN_BODY_BF {
            get {
                return ResourceManager.GetString("BLN_ERR_CASSETTEOPEN_BODY_BF", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CASSETTEOPEN_BODY_CAS1 {
            get {
                return ResourceManager.GetString("BLN_ERR_CASSETTEOPEN_BODY_CAS1", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CASSETTEOPEN_BODY_CAS2 {
            get {
                return ResourceManager.GetString("BLN_ERR_CASSETTEOPEN_BODY_CAS2", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CASSETTEOPEN_BODY_CAS3 {
            get {
                return ResourceManager.GetString("BLN_ERR_CASSETTEOPEN_BODY_CAS3", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CASSETTEOPEN_BODY_CAS4 {
            get {
                return ResourceManager.GetString("BLN_ERR_CASSETTEOPEN_BODY_CAS4", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CASSETTEOPEN_BODY_CAS5 {
            get {
                return ResourceManager.GetString("BLN_ERR_CASSETTEOPEN_BODY_CAS5", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CASSETTEOPEN_BODY_DF {
            get {
                return ResourceManager.GetString("BLN_ERR_CASSETTEOPEN_BODY_DF", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CASSETTEOPEN_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_CASSETTEOPEN_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CLEANPRINTER_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_CLEANPRINTER_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CLEANPRINTER_BODY_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_CLEANPRINTER_BODY_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CLEANPRINTER_BODY_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_CLEANPRINTER_BODY_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CLEANPRINTER_BODY_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_CLEANPRINTER_BODY_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_CLEANPRINTER_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_CLEANPRINTER_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_COVEROPEN_BODY_COVER1 {
            get {
                return ResourceManager.GetString("BLN_ERR_COVEROPEN_BODY_COVER1", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_COVEROPEN_BODY_COVER2 {
            get {
                return ResourceManager.GetString("BLN_ERR_COVEROPEN_BODY_COVER2", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_COVEROPEN_BODY_COVER3 {
            get {
                return ResourceManager.GetString("BLN_ERR_COVEROPEN_BODY_COVER3", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_COVEROPEN_BODY_COVER4 {
            get {
                return ResourceManager.GetString("BLN_ERR_COVEROPEN_BODY_COVER4", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_COVEROPEN_BODY_FINISHER {
            get {
                return ResourceManager.GetString("BLN_ERR_COVEROPEN_BODY_FINISHER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_COVEROPEN_BODY_FRONT {
            get {
                return ResourceManager.GetString("BLN_ERR_COVEROPEN_BODY_FRONT", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_COVEROPEN_BODY_LEFT {
            get {
                return ResourceManager.GetString("BLN_ERR_COVEROPEN_BODY_LEFT", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_COVEROPEN_BODY_MAIL_BOX {
            get {
                return ResourceManager.GetString("BLN_ERR_COVEROPEN_BODY_MAIL_BOX", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_COVEROPEN_BODY_REAR_COVER {
            get {
                return ResourceManager.GetString("BLN_ERR_COVEROPEN_BODY_REAR_COVER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_COVEROPEN_BODY_REAR_COVER1 {
            get {
                return ResourceManager.GetString("BLN_ERR_COVEROPEN_BODY_REAR_COVER1", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_COVEROPEN_BODY_REAR_COVER2 {
            get {
                return ResourceManager.GetString("BLN_ERR_COVEROPEN_BODY_REAR_COVER2", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_COVEROPEN_BODY_REAR_COVER3 {
            get {
                return ResourceManager.GetString("BLN_ERR_COVEROPEN_BODY_REAR_COVER3", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_COVEROPEN_BODY_REAR_COVER4 {
            get {
                return ResourceManager.GetString("BLN_ERR_COVEROPEN_BODY_REAR_COVER4", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_COVEROPEN_BODY_RIGHT {
            get {
                return ResourceManager.GetString("BLN_ERR_COVEROPEN_BODY_RIGHT", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_COVEROPEN_BODY_TOP {
            get {
                return ResourceManager.GetString("BLN_ERR_COVEROPEN_BODY_TOP", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_COVEROPEN_BODY_WASTETONER {
            get {
                return ResourceManager.GetString("BLN_ERR_COVEROPEN_BODY_WASTETONER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_COVEROPEN_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_COVEROPEN_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_DISKERROR_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_DISKERROR_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_DISKERROR_BODY_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_DISKERROR_BODY_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_DISKERROR_BODY_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_DISKERROR_BODY_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_DISKERROR_BODY_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_DISKERROR_BODY_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_DISKERROR_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_DISKERROR_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_DUPLEX_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_DUPLEX_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_DUPLEX_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_DUPLEX_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_DUPLEXDISABLED_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_DUPLEXDISABLED_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_DUPLEXDISABLED_BODY_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_DUPLEXDISABLED_BODY_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_DUPLEXDISABLED_BODY_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_DUPLEXDISABLED_BODY_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_DUPLEXDISABLED_BODY_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_DUPLEXDISABLED_BODY_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_DUPLEXDISABLED_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_DUPLEXDISABLED_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_EMVELOPEMISMATCH_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_EMVELOPEMISMATCH_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_EMVELOPEMISMATCH_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_EMVELOPEMISMATCH_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_ERR_PTH_DUPLEX_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_ERR_PTH_DUPLEX_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_EXCEEDEDMAXCOPY_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_EXCEEDEDMAXCOPY_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_EXCEEDEDMAXCOPY_BODY_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_EXCEEDEDMAXCOPY_BODY_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_EXCEEDEDMAXCOPY_BODY_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_EXCEEDEDMAXCOPY_BODY_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_EXCEEDEDMAXCOPY_BODY_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_EXCEEDEDMAXCOPY_BODY_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_EXCEEDEDMAXCOPY_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_EXCEEDEDMAXCOPY_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_EXT_BOOKLET_UNIT_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_EXT_BOOKLET_UNIT_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_EXT_BOOKLET_UNIT_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_EXT_BOOKLET_UNIT_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_FORMAT_HDD_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_FORMAT_HDD_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_FORMAT_MEM_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_FORMAT_MEM_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_FORMAT_MEM_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_FORMAT_MEM_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_FORMAT_USB_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_FORMAT_USB_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_FUL_FINISHER_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_FUL_FINISHER_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_FUL_FINISHER_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_FUL_FINISHER_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_FUL_JOBSEPA_TRAY_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_FUL_JOBSEPA_TRAY_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_FUL_JOBSEPA_TRAY_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_FUL_JOBSEPA_TRAY_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_FUL_MBOX_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_FUL_MBOX_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_FUL_MBOX_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_FUL_MBOX_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_GENERIC_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_GENERIC_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_GENERIC_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_GENERIC_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_ILGL_USER_ACCOUNT_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_ILGL_USER_ACCOUNT_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_ILGL_USER_ACCOUNT_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_ILGL_USER_ACCOUNT_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_ILLEGALACCOUNT_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_ILLEGALACCOUNT_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_ILLEGALACCOUNT_BODY_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_ILLEGALACCOUNT_BODY_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_ILLEGALACCOUNT_BODY_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_ILLEGALACCOUNT_BODY_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_ILLEGALACCOUNT_BODY_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_ILLEGALACCOUNT_BODY_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_ILLEGALACCOUNT_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_ILLEGALACCOUNT_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_BODY_BASEFEED {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_BODY_BASEFEED", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_BODY_BF {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_BODY_BF", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_BODY_CAS1 {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_BODY_CAS1", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_BODY_CAS2 {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_BODY_CAS2", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_BODY_CAS3 {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_BODY_CAS3", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_BODY_CAS4 {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_BODY_CAS4", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_BODY_CAS5 {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_BODY_CAS5", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_BODY_DP {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_BODY_DP", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_BODY_DUPLEXER {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_BODY_DUPLEXER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_BODY_EF {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_BODY_EF", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_BODY_FINISHER {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_BODY_FINISHER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_BODY_GENERAL {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_BODY_GENERAL", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_BODY_LEFT_COVER {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_BODY_LEFT_COVER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_BODY_LEFT_COVER1 {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_BODY_LEFT_COVER1", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_BODY_MF {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_BODY_MF", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_BODY_MP_TRANS {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_BODY_MP_TRANS", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_BODY_MPT {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_BODY_MPT", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_BODY_REAR {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_BODY_REAR", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_BODY_REAR_COVER {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_BODY_REAR_COVER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_JAM_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_JAM_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_KPDL_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_KPDL_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_KPDL_BODY_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_KPDL_BODY_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_KPDL_BODY_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_KPDL_BODY_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_KPDL_BODY_NOTPRINT {
            get {
                return ResourceManager.GetString("BLN_ERR_KPDL_BODY_NOTPRINT", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_KPDL_BODY_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_KPDL_BODY_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_KPDL_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_KPDL_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_LIMITFUNCTION_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_LIMITFUNCTION_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_LIMITFUNCTION_BODY_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_LIMITFUNCTION_BODY_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_LIMITFUNCTION_BODY_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_LIMITFUNCTION_BODY_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_LIMITFUNCTION_BODY_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_LIMITFUNCTION_BODY_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_LIMITFUNCTION_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_LIMITFUNCTION_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_MANUAL_STAPLE_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_MANUAL_STAPLE_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_MEDIA_BODY_MF {
            get {
                return ResourceManager.GetString("BLN_ERR_MEDIA_BODY_MF", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_MISMATCH_BODY_BF {
            get {
                return ResourceManager.GetString("BLN_ERR_MISMATCH_BODY_BF", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_MISMATCH_BODY_CAS1 {
            get {
                return ResourceManager.GetString("BLN_ERR_MISMATCH_BODY_CAS1", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_MISMATCH_BODY_CAS2 {
            get {
                return ResourceManager.GetString("BLN_ERR_MISMATCH_BODY_CAS2", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_MISMATCH_BODY_CAS3 {
            get {
                return ResourceManager.GetString("BLN_ERR_MISMATCH_BODY_CAS3", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_MISMATCH_BODY_CAS4 {
            get {
                return ResourceManager.GetString("BLN_ERR_MISMATCH_BODY_CAS4", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_MISMATCH_BODY_CAS5 {
            get {
                return ResourceManager.GetString("BLN_ERR_MISMATCH_BODY_CAS5", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_MISMATCH_BODY_EF {
            get {
                return ResourceManager.GetString("BLN_ERR_MISMATCH_BODY_EF", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_MISMATCH_BODY_MPT {
            get {
                return ResourceManager.GetString("BLN_ERR_MISMATCH_BODY_MPT", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_MISSING_DEVELOPER_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_MISSING_DEVELOPER_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_MISSING_DEVELOPER_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_MISSING_DEVELOPER_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_MISSING_DEVELOPER_UNIT_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_MISSING_DEVELOPER_UNIT_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_MISSING_DEVELOPER_UNIT_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_MISSING_DEVELOPER_UNIT_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOMULTICOPIES_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_NOMULTICOPIES_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOMULTICOPIES_BODY_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_NOMULTICOPIES_BODY_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOMULTICOPIES_BODY_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_NOMULTICOPIES_BODY_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOMULTICOPIES_BODY_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_NOMULTICOPIES_BODY_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOMULTICOPIES_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_NOMULTICOPIES_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOPAPER_BODY_BF {
            get {
                return ResourceManager.GetString("BLN_ERR_NOPAPER_BODY_BF", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOPAPER_BODY_CAS1 {
            get {
                return ResourceManager.GetString("BLN_ERR_NOPAPER_BODY_CAS1", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOPAPER_BODY_CAS2 {
            get {
                return ResourceManager.GetString("BLN_ERR_NOPAPER_BODY_CAS2", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOPAPER_BODY_CAS3 {
            get {
                return ResourceManager.GetString("BLN_ERR_NOPAPER_BODY_CAS3", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOPAPER_BODY_CAS4 {
            get {
                return ResourceManager.GetString("BLN_ERR_NOPAPER_BODY_CAS4", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOPAPER_BODY_CAS5 {
            get {
                return ResourceManager.GetString("BLN_ERR_NOPAPER_BODY_CAS5", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOPAPER_BODY_EF {
            get {
                return ResourceManager.GetString("BLN_ERR_NOPAPER_BODY_EF", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOPAPER_BODY_LOADPAPER {
            get {
                return ResourceManager.GetString("BLN_ERR_NOPAPER_BODY_LOADPAPER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOPAPER_BODY_MF {
            get {
                return ResourceManager.GetString("BLN_ERR_NOPAPER_BODY_MF", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOPAPER_BODY_MPT {
            get {
                return ResourceManager.GetString("BLN_ERR_NOPAPER_BODY_MPT", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOPAPER_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_NOPAPER_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_CORRECT_ENV_SWITCH_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_CORRECT_ENV_SWITCH_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_CORRECT_ENV_SWITCH_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_CORRECT_ENV_SWITCH_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_FIT_TONER_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_FIT_TONER_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_PUNCH_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_PUNCH_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_PUNCH_BODY_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_PUNCH_BODY_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_PUNCH_BODY_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_PUNCH_BODY_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_PUNCH_BODY_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_PUNCH_BODY_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_PUNCH_POS_BODY_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_PUNCH_POS_BODY_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_SHIFT_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_SHIFT_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_SHIFT_BODY_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_SHIFT_BODY_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_SHIFT_BODY_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_SHIFT_BODY_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_SHIFT_BODY_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_SHIFT_BODY_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_SHIFT_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_SHIFT_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_STAPLE_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_STAPLE_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_STAPLE_CART_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_STAPLE_CART_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_STAPLE_POS_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_STAPLE_POS_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_STAPLE_POS_BODY_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_STAPLE_POS_BODY_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_STAPLE_POS_BODY_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_STAPLE_POS_BODY_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_STAPLE_POS_BODY_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_STAPLE_POS_BODY_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_STAPLE_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_STAPLE_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_STORED_USRBOX_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_STORED_USRBOX_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_STORED_USRBOX_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_STORED_USRBOX_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOT_WPUNCH_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_NOT_WPUNCH_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOTONER_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_NOTONER_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOTONER_BODY_C {
            get {
                return ResourceManager.GetString("BLN_ERR_NOTONER_BODY_C", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOTONER_BODY_K {
            get {
                return ResourceManager.GetString("BLN_ERR_NOTONER_BODY_K", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOTONER_BODY_M {
            get {
                return ResourceManager.GetString("BLN_ERR_NOTONER_BODY_M", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOTONER_BODY_Y {
            get {
                return ResourceManager.GetString("BLN_ERR_NOTONER_BODY_Y", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOTONER_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_NOTONER_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOTONERUNIT_BODY_C {
            get {
                return ResourceManager.GetString("BLN_ERR_NOTONERUNIT_BODY_C", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOTONERUNIT_BODY_K {
            get {
                return ResourceManager.GetString("BLN_ERR_NOTONERUNIT_BODY_K", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOTONERUNIT_BODY_M {
            get {
                return ResourceManager.GetString("BLN_ERR_NOTONERUNIT_BODY_M", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOTONERUNIT_BODY_Y {
            get {
                return ResourceManager.GetString("BLN_ERR_NOTONERUNIT_BODY_Y", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_NOTONERUNIT_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_NOTONERUNIT_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_OVERFLOW_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_OVERFLOW_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_OVERFLOW_BODY_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_OVERFLOW_BODY_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_OVERFLOW_BODY_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_OVERFLOW_BODY_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_OVERFLOW_BODY_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_OVERFLOW_BODY_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_OVERFLOW_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_OVERFLOW_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_OVERRUN_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_OVERRUN_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_OVERRUN_BODY_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_OVERRUN_BODY_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_OVERRUN_BODY_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_OVERRUN_BODY_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_OVERRUN_BODY_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_OVERRUN_BODY_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_OVERRUN_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_OVERRUN_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_OVR_PUNCH_COUNT_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_OVR_PUNCH_COUNT_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_OVR_STAPLE_COUNT_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_OVR_STAPLE_COUNT_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_OVR_STAPLE_COUNT_BODY_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_OVR_STAPLE_COUNT_BODY_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_OVR_STAPLE_COUNT_BODY_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_OVR_STAPLE_COUNT_BODY_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_OVR_STAPLE_COUNT_BODY_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_OVR_STAPLE_COUNT_BODY_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_OVR_STAPLE_COUNT_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_OVR_STAPLE_COUNT_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_PAPERPATH_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_PAPERPATH_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_PAPERPATH_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_PAPERPATH_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_PRESSGO_BODY_GENERAL {
            get {
                return ResourceManager.GetString("BLN_ERR_PRESSGO_BODY_GENERAL", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_PRESSGO_BODY_GENERAL_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_PRESSGO_BODY_GENERAL_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_PRESSGO_BODY_GENERAL_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_PRESSGO_BODY_GENERAL_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_PRESSGO_BODY_GENERAL_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_PRESSGO_BODY_GENERAL_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_PRESSGO_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_PRESSGO_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_PTH_PAPER_FEED_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_PTH_PAPER_FEED_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_PTH_PAPER_FEED_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_PTH_PAPER_FEED_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_PYH_BF_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_PYH_BF_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_PYH_BF_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_PYH_BF_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_PYH_FINISHER_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_PYH_FINISHER_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_PYH_FINISHER_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_PYH_FINISHER_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_RAMDISKERROR_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_RAMDISKERROR_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_RAMDISKERROR_BODY_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_RAMDISKERROR_BODY_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_RAMDISKERROR_BODY_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_RAMDISKERROR_BODY_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_RAMDISKERROR_BODY_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_RAMDISKERROR_BODY_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_RAMDISKERROR_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_RAMDISKERROR_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_REM_DP_ORIGINAL_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_REM_DP_ORIGINAL_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_SIZE_BODY_MPT {
            get {
                return ResourceManager.GetString("BLN_ERR_SIZE_BODY_MPT", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_TONER_HOPPER_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_TONER_HOPPER_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_TONER_HOPPER_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_TONER_HOPPER_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_TOPTRAYFULL_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_TOPTRAYFULL_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_TOPTRAYFULL_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_TOPTRAYFULL_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_UNIT_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_UNIT_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_UNIT_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_UNIT_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_UNITOPEN_BODY_REAR {
            get {
                return ResourceManager.GetString("BLN_ERR_UNITOPEN_BODY_REAR", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_UNITOPEN_TITLE_REAR {
            get {
                return ResourceManager.GetString("BLN_ERR_UNITOPEN_TITLE_REAR", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_USBMEMERROR_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_USBMEMERROR_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_USBMEMERROR_BODY_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_USBMEMERROR_BODY_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_USBMEMERROR_BODY_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_USBMEMERROR_BODY_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_USBMEMERROR_BODY_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_USBMEMERROR_BODY_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_USBMEMERROR_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_USBMEMERROR_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_USBREMOVED_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_USBREMOVED_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_USBREMOVED_BODY_BTN {
            get {
                return ResourceManager.GetString("BLN_ERR_USBREMOVED_BODY_BTN", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_USBREMOVED_BODY_ENTER {
            get {
                return ResourceManager.GetString("BLN_ERR_USBREMOVED_BODY_ENTER", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_USBREMOVED_BODY_OK {
            get {
                return ResourceManager.GetString("BLN_ERR_USBREMOVED_BODY_OK", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_USBREMOVED_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_USBREMOVED_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_WASTETONERFULL_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_WASTETONERFULL_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_WASTETONERFULL_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_WASTETONERFULL_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_WTONER_DEVELOP_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_WTONER_DEVELOP_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_WTONER_DEVELOP_DIS2_BODY {
            get {
                return ResourceManager.GetString("BLN_ERR_WTONER_DEVELOP_DIS2_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_ERR_WTONER_DEVELOP_TITLE {
            get {
                return ResourceManager.GetString("BLN_ERR_WTONER_DEVELOP_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_CALIBRATING_BODY {
            get {
                return ResourceManager.GetString("BLN_INFO_CALIBRATING_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_CALIBRATING_TITLE {
            get {
                return ResourceManager.GetString("BLN_INFO_CALIBRATING_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_CLEANING_BODY {
            get {
                return ResourceManager.GetString("BLN_INFO_CLEANING_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_CONNECTING_BODY {
            get {
                return ResourceManager.GetString("BLN_INFO_CONNECTING_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_CONNECTING_TITLE {
            get {
                return ResourceManager.GetString("BLN_INFO_CONNECTING_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_EMVELOPEWARNING_BODY {
            get {
                return ResourceManager.GetString("BLN_INFO_EMVELOPEWARNING_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_EMVELOPEWARNING_TITLE {
            get {
                return ResourceManager.GetString("BLN_INFO_EMVELOPEWARNING_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_HALFTONE_ADJUST_BODY {
            get {
                return ResourceManager.GetString("BLN_INFO_HALFTONE_ADJUST_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_HALFTONE_ADJUST_TITLE {
            get {
                return ResourceManager.GetString("BLN_INFO_HALFTONE_ADJUST_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_IMAGE_ADAPT_BODY {
            get {
                return ResourceManager.GetString("BLN_INFO_IMAGE_ADAPT_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_IMAGE_ADAPT_TITLE {
            get {
                return ResourceManager.GetString("BLN_INFO_IMAGE_ADAPT_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_LOWPOWER_BODY {
            get {
                return ResourceManager.GetString("BLN_INFO_LOWPOWER_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_LOWPOWER_TITLE {
            get {
                return ResourceManager.GetString("BLN_INFO_LOWPOWER_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_LSU_CLEANING_TITLE {
            get {
                return ResourceManager.GetString("BLN_INFO_LSU_CLEANING_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_MCH_CLEANING_TITLE {
            get {
                return ResourceManager.GetString("BLN_INFO_MCH_CLEANING_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_MEMORY_LOW_BODY {
            get {
                return ResourceManager.GetString("BLN_INFO_MEMORY_LOW_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_MEMORY_LOW_TITLE {
            get {
                return ResourceManager.GetString("BLN_INFO_MEMORY_LOW_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_OFFLINE_BODY {
            get {
                return ResourceManager.GetString("BLN_INFO_OFFLINE_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_OFFLINE_TITLE {
            get {
                return ResourceManager.GetString("BLN_INFO_OFFLINE_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_READY_BODY {
            get {
                return ResourceManager.GetString("BLN_INFO_READY_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_READY_TITLE {
            get {
                return ResourceManager.GetString("BLN_INFO_READY_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_SLEEP_BODY {
            get {
                return ResourceManager.GetString("BLN_INFO_SLEEP_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_SLEEP_TITLE {
            get {
                return ResourceManager.GetString("BLN_INFO_SLEEP_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_TONER_BODY_ILLEGAL {
            get {
                return ResourceManager.GetString("BLN_INFO_TONER_BODY_ILLEGAL", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_TONER_BODY_ILLEGAL_TCA {
            get {
                return ResourceManager.GetString("BLN_INFO_TONER_BODY_ILLEGAL_TCA", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_TONER_BODY_ILLEGAL_TCO {
            get {
                return ResourceManager.GetString("BLN_INFO_TONER_BODY_ILLEGAL_TCO", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_TONER_BODY_LEGAL {
            get {
                return ResourceManager.GetString("BLN_INFO_TONER_BODY_LEGAL", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_TONER_TITLE {
            get {
                return ResourceManager.GetString("BLN_INFO_TONER_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_TONERADDING_BODY {
            get {
                return ResourceManager.GetString("BLN_INFO_TONERADDING_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_TONERADDING_TITLE {
            get {
                return ResourceManager.GetString("BLN_INFO_TONERADDING_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_TONERLOW_BODY {
            get {
                return ResourceManager.GetString("BLN_INFO_TONERLOW_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_TONERLOW_BODY_C {
            get {
                return ResourceManager.GetString("BLN_INFO_TONERLOW_BODY_C", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_TONERLOW_BODY_K {
            get {
                return ResourceManager.GetString("BLN_INFO_TONERLOW_BODY_K", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_TONERLOW_BODY_M {
            get {
                return ResourceManager.GetString("BLN_INFO_TONERLOW_BODY_M", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_TONERLOW_BODY_Y {
            get {
                return ResourceManager.GetString("BLN_INFO_TONERLOW_BODY_Y", resourceCulture);
            }
        }
        
        internal static string BLN_INFO_TONERLOW_TITLE {
            get {
                return ResourceManager.GetString("BLN_INFO_TONERLOW_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_NML_DSBL_OUT_NIGHT_MODE_BODY {
            get {
                return ResourceManager.GetString("BLN_NML_DSBL_OUT_NIGHT_MODE_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_NML_DSBL_OUT_NIGHT_MODE_TITLE {
            get {
                return ResourceManager.GetString("BLN_NML_DSBL_OUT_NIGHT_MODE_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_PROC_END_BODY {
            get {
                return ResourceManager.GetString("BLN_PROC_END_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_PROC_END_TITLE {
            get {
                return ResourceManager.GetString("BLN_PROC_END_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_PROCESSING_TITLE {
            get {
                return ResourceManager.GetString("BLN_PROCESSING_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_WAR_CHG_MAINTE_KIT_BODY {
            get {
                return ResourceManager.GetString("BLN_WAR_CHG_MAINTE_KIT_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_WAR_CHG_MAINTE_KIT_NEAR_BODY {
            get {
                return ResourceManager.GetString("BLN_WAR_CHG_MAINTE_KIT_NEAR_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_WAR_CHG_MAINTE_KIT_NEAR_TITLE {
            get {
                return ResourceManager.GetString("BLN_WAR_CHG_MAINTE_KIT_NEAR_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_WAR_CHG_MAINTE_KIT_TITLE {
            get {
                return ResourceManager.GetString("BLN_WAR_CHG_MAINTE_KIT_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_WAR_EXT_WPUNCH_BOX_BODY {
            get {
                return ResourceManager.GetString("BLN_WAR_EXT_WPUNCH_BOX_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_WAR_FUL_WPUNCH_BODY {
            get {
                return ResourceManager.GetString("BLN_WAR_FUL_WPUNCH_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_WAR_NO_STAPLE2_BODY {
            get {
                return ResourceManager.GetString("BLN_WAR_NO_STAPLE2_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_WAR_NO_STAPLE2_TITLE {
            get {
                return ResourceManager.GetString("BLN_WAR_NO_STAPLE2_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_WAR_OUT_HIGH_TEMPERATURE_BODY {
            get {
                return ResourceManager.GetString("BLN_WAR_OUT_HIGH_TEMPERATURE_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_WAR_OUT_LOW_TEMPERATURE_BODY {
            get {
                return ResourceManager.GetString("BLN_WAR_OUT_LOW_TEMPERATURE_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_WAR_OUT_TEMPERATURE_TITLE {
            get {
                return ResourceManager.GetString("BLN_WAR_OUT_TEMPERATURE_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_WAR_WASTETONER_NEAR_FULL_BODY {
            get {
                return ResourceManager.GetString("BLN_WAR_WASTETONER_NEAR_FULL_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_WAR_WASTETONER_NEAR_FULL_DOL_BODY {
            get {
                return ResourceManager.GetString("BLN_WAR_WASTETONER_NEAR_FULL_DOL_BODY", resourceCulture);
            }
        }
        
        internal static string BLN_WAR_WASTETONER_NEAR_FULL_TITLE {
            get {
                return ResourceManager.GetString("BLN_WAR_WASTETONER_NEAR_FULL_TITLE", resourceCulture);
            }
        }
        
        internal static string BLN_WAR_WPUNCH_TITLE {
            get {
                return ResourceManager.GetString("BLN_WAR_WPUNCH_TITLE", resourceCulture);
            }
        }
    }
}
