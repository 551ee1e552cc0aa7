/*
 * Specializes SectionsDialog for system settings, loading its sections from the fixed extension
 * path. It supplies the window title, the reboot and restart prompt texts, and fixed reboot
 * answers to the base class. The single-key constructor is the one the tool command uses, and its
 * key is handed back to the window manager on close. The other two constructors take device ids, a
 * property controller and a multi-set flag, and they leave the key unset. Help requests open the
 * help page for this dialog.
 */
namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    #region Using Directives

    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Globalization;

    using Fenvevo.Device.Data.DeviceInfoData;
    using Fenvevo.Device.Services.DeviceSettings;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
    using log4net;

    #endregion

    /// <summary>
    /// 系统设定窗体的逻辑实现
    /// </summary>
    public sealed partial class SystemSettingsDlg : SectionsDialog
    {
		#region Members
		
		/// <summary>
		/// Section 节点路径.
		/// </summary>
        private const string SectionsPath = "/Fenvevo/SystemSettings/Properties";

        /// <summary>
        /// Set only by the single-key constructor, so dialogs built from ids close without touching
        /// the window manager.
        /// </summary>
        private string dialogKey;

        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        #endregion

        #region Properties

        /// <summary>
        /// Uses two fields from the base class. For example, if a property changed on a
        /// single-device dialog, this returns true. If a property changed in multi-set mode, it
        /// returns false.
        /// </summary>
        public override bool IsRebootWarningNeeded
        {
            get
            {
                return isAnyProprtyChanged && !this.multiSetStyle;
            }
        }

        #endregion

        #region Constructors & Methods

        /// <summary>
		/// SystemSettingsDlg 构造函数.
		/// </summary>
        public SystemSettingsDlg(string dialogKey)
            :base(SectionsPath)
        {
            // Stored so that FormClosed can remove this window from the window manager under the
            // same key that Run registered it with.
            this.dialogKey = dialogKey;

            InitializeComponent();

            this.UpdateWindowText();
        }

        public SystemSettingsDlg(IEnumerable<string> ids, IPropertyController controller, bool multiSet, bool progress)
            : base(SectionsPath, ids, controller, multiSet, progress)
        {
            InitializeComponent();

            this.UpdateWindowText();
        }

        public SystemSettingsDlg(IEnumerable<string> ids, IPropertyController controller, bool multiSet, IProgressSender sender)
            : base(SectionsPath, ids, controller, multiSet, sender)
        {
            InitializeComponent();

            this.UpdateWindowText();
        }

        protected override string GetWindowText()
        {
            string windowText = string.Empty;

            // A device-specific suffix is built only for exactly one device; a null list or
            // several ids leave it as the empty string.
            if (DeviceIds != null && DeviceIds.Count == 1)
            {
                // get model info.
                string modelName = DeviceInfoMemoryDB.GetPropertyByColumnName(DeviceId, "MODEL_NAME") as string;
                // Using "as" turns a missing or non-string value into null, and string.Format
                // prints null as empty text.
                string ipAddress = DeviceInfoMemoryDB.GetPropertyByColumnName(DeviceId, "IP_ADDRESS") as string;

                windowText = "DssDeviceSystemSettingsSuffix";
                windowText = LocalizeManager.GetLocalized(windowText);
                // The localized suffix format is filled with model name as {0} and IP address as
                // {1}.
                windowText = string.Format(windowText, modelName, ipAddress);
            }

            string magnifiedstring = "DssDeviceSystemSettings";
            magnifiedstring = LocalizeManager.GetLocalized(magnifiedstring);

            // The suffix is inserted at {0} of the localized title, so for several devices the
            // title has an empty slot.
            magnifiedstring = string.Format(magnifiedstring, windowText);

            return magnifiedstring;
        }

        protected override string GetRebootWarningMessage()
        {
            return LocalizeManager.GetLocalized("mes_restart_to_apply");
        }

        public override DialogResult ShowRestartNWWarningMessage()
        {
            // For right-to-left UI cultures, the box is right-aligned with RTL reading order, and
            // Yes is kept as the default button.
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                // for arabic culture.
                return MessageBox.Show(
                    this,
                    LocalizeManager.GetLocalized("mes_question_to_restart_the_device"),
                    this.Text,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1,
                    (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading));
            }
            else
            {
                return MessageBox.Show(
                    this,
                    LocalizeManager.GetLocalized("mes_question_to_restart_the_device"),
                    this.Text,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// 获取实际的需要设备重启的类型.
        /// </summary>
        public override RebootEnum GetNecessaryRebootType()
        {
            // The dialog reports no reboot type, while the two overrides below always answer true
            // for rebooting after a set and for supporting a network restart.
            return RebootEnum.None;
        }

        protected override bool IsRebooteAfterSet()
        {
            return true;
        }

        public override bool SupportNetworkRestart()
        {
            return true;
        }

        #endregion
        
        #region event delegates

        private void SystemSettingsDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // An empty or null key means this dialog came from an ids constructor and was never
            // registered.
            if (!string.IsNullOrEmpty(dialogKey))
            {
                IWindowManager windowManager = WindowManager.Instance();
                windowManager.RemoveDialogWindow(dialogKey);
            }
        }

        private void SystemSettingsDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Opens the help page tied to this dialog's entry in CommonOperations.FenvevoWindow.
            CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.SystemSettingsDlg);
        }
		
		#endregion
    }
}
