namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
    using Fenvevo.Device.Data.DeviceInfoData;
    using Fenvevo.Device.Services.DeviceSettings;

    /// <summary>
    /// The network settings of a device: the sections at /Fenvevo/DeviceNetworkSettings/Properties.
    /// Opened by a window key (the menu command) it leaves the window manager when it closes; the
    /// multi-set copier opens it without a key on its own flow controller.
    /// </summary>
    public sealed class DeviceNetworkSettingsDlg : SectionsDialog
    {
        private const string SectionsPath = "/Fenvevo/DeviceNetworkSettings/Properties";

        private readonly string dialogKey;

        public DeviceNetworkSettingsDlg(string dialogKey, IEnumerable<string> ids, IPropertyController controller, bool multiSet, bool progress)
            : base(SectionsPath, ids, controller, multiSet, progress)
        {
            this.dialogKey = dialogKey;
            Init();
        }

        public DeviceNetworkSettingsDlg(IEnumerable<string> ids, IPropertyController controller, bool multiSet, bool progress)
            : base(SectionsPath, ids, controller, multiSet, progress)
        {
            Init();
        }

        public DeviceNetworkSettingsDlg(IEnumerable<string> ids, IPropertyController controller, bool multiSet, IProgressSender sender)
            : base(SectionsPath, ids, controller, multiSet, sender)
        {
            Init();
        }

        private void Init()
        {
            Name = "DeviceNetworkSettingsDlg";
            FormClosed += delegate
            {
                if (!string.IsNullOrEmpty(dialogKey))
                    WindowManager.Instance().RemoveDialogWindow(dialogKey);
            };
            HelpRequested += delegate { CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.DeviceNetworkSettingsDlg); };
            UpdateWindowText();
        }

        /// <summary>
        /// "Network Settings", with the model and address of a single device.
        /// </summary>
        protected override string GetWindowText()
        {
            string title = LocalizeManager.GetLocalized("DssDeviceNetworkSettings");
            if (DeviceIds == null || DeviceIds.Count != 1)
                return title;
            return string.Format("{0} - {1} ({2})", title,
                DeviceInfoMemoryDB.GetPropertyByColumnName(DeviceId, "MODEL_NAME"),
                DeviceInfoMemoryDB.GetPropertyByColumnName(DeviceId, "IP_ADDRESS"));
        }

        /// <summary>
        /// Network settings take effect after the device's network restarts.
        /// </summary>
        public override bool IsRebootWarningNeeded
        {
            get { return isAnyProprtyChanged && !multiSetStyle; }
        }

        protected override bool IsRebooteAfterSet()
        {
            return true;
        }

        protected override string GetRebootWarningMessage()
        {
            return LocalizeManager.GetLocalized("restart_network_required");
        }
    }
}
