namespace Fenvevo.Device.Applications.DeviceRestart.Resources {
    using System;
    
    
    /// <summary>
    ///   厳密に型指定されたリソース クラスです。文字列の検索などを行います。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder というクラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには .ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StringResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvevo.Device.Applications.DeviceRestart.Resources.StringResource", typeof(StringResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、
        ///   すべての検索リソースの現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        /// <summary>
        ///   {0} has completed. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string blank_completed {
            get {
                return ResourceManager.GetString("blank_completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Completed with error(s). に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string complete_with_errors {
            get {
                return ResourceManager.GetString("complete_with_errors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Restart Device に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string menu_restart_device {
            get {
                return ResourceManager.GetString("menu_restart_device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Successfully message に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string res_device_finish_successfully {
            get {
                return ResourceManager.GetString("res_device_finish_successfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Finished with error message に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string res_device_finish_with_errors {
            get {
                return ResourceManager.GetString("res_device_finish_with_errors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Processing device message に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rst_device_in_progress {
            get {
                return ResourceManager.GetString("rst_device_in_progress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Restart Device に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rst_info_action_restartdevice {
            get {
                return ResourceManager.GetString("rst_info_action_restartdevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Restart Network に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rst_info_action_restartnetwork {
            get {
                return ResourceManager.GetString("rst_info_action_restartnetwork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please wait message に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rst_please_wait {
            get {
                return ResourceManager.GetString("rst_please_wait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Operation is cancelled message に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rst_reason_cancelled_on_the_way {
            get {
                return ResourceManager.GetString("rst_reason_cancelled_on_the_way", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Failed に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rst_result_failed {
            get {
                return ResourceManager.GetString("rst_result_failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Succeeded に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rst_result_success {
            get {
                return ResourceManager.GetString("rst_result_success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Target Device(s) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rstDev_confirm_info_target_devices {
            get {
                return ResourceManager.GetString("rstDev_confirm_info_target_devices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Confirm the restart settings and click [Finish] to restart. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rstDev_confirmation_step_subtitle {
            get {
                return ResourceManager.GetString("rstDev_confirmation_step_subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Confirm the settings に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rstDev_confirmation_step_title {
            get {
                return ResourceManager.GetString("rstDev_confirmation_step_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Display Name 類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rstDev_dgv_display_name {
            get {
                return ResourceManager.GetString("rstDev_dgv_display_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Host Name 類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rstDev_dgv_host_name {
            get {
                return ResourceManager.GetString("rstDev_dgv_host_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IP Address 類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rstDev_dgv_ip_address {
            get {
                return ResourceManager.GetString("rstDev_dgv_ip_address", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Account 類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rstDev_dgv_login_name {
            get {
                return ResourceManager.GetString("rstDev_dgv_login_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Password 類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rstDev_dgv_password {
            get {
                return ResourceManager.GetString("rstDev_dgv_password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Connection 類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rstDev_dgv_try_all {
            get {
                return ResourceManager.GetString("rstDev_dgv_try_all", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Connection 類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rstDev_dgv_try_login {
            get {
                return ResourceManager.GetString("rstDev_dgv_try_login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Restart Device に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rstDev_loading_window_title {
            get {
                return ResourceManager.GetString("rstDev_loading_window_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Login to selected device(s) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rstDev_loging_step_subtitle {
            get {
                return ResourceManager.GetString("rstDev_loging_step_subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Device login に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rstDev_loging_step_title {
            get {
                return ResourceManager.GetString("rstDev_loging_step_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Restart Device 類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rstDev_restart_device {
            get {
                return ResourceManager.GetString("rstDev_restart_device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Restart Network 類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rstDev_restart_network {
            get {
                return ResourceManager.GetString("rstDev_restart_network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Restart Type 類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rstDev_restart_type {
            get {
                return ResourceManager.GetString("rstDev_restart_type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Select action you want (1/2) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rstDev_select_action_step_subtitle {
            get {
                return ResourceManager.GetString("rstDev_select_action_step_subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Select the action に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string rstDev_select_action_step_title {
            get {
                return ResourceManager.GetString("rstDev_select_action_step_title", resourceCulture);
            }
        }
    }
}
