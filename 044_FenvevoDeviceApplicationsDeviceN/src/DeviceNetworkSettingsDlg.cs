namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Fenvevo.Core.Common.Gui;
    using Fenvevo.Core.Services.Messaging;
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

        /// <summary>
        /// The event a section fires when a state AirPrint shares with another section changes: the
        /// AirPrint section with AirPrintEventArg (switched on), the wireless IPv4 section with
        /// AirPrintEventArgBack (its auto-IP). The dialog hands it to its other dependent sections.
        /// </summary>
        public const string AirPrintEvent = "DeviceNetworkSettingsDlg.AirPrint";
        public const string AirPrintEventArg = "AirPrint";
        public const string AirPrintEventArgBack = "AirPrintBack";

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
            InterSectionalDependence.Reset();
            GlobalEventHandler airPrintHandler = OnAirPrintEvent;
            EventManagerFactory.GetEventManager().AddHandler(AirPrintEvent, airPrintHandler);
            FormClosed += delegate { EventManagerFactory.GetEventManager().RemoveHandler(AirPrintEvent, airPrintHandler); };
            FormClosed += delegate
            {
                if (!string.IsNullOrEmpty(dialogKey))
                    WindowManager.Instance().RemoveDialogWindow(dialogKey);
            };
            HelpRequested += delegate { CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.DeviceNetworkSettingsDlg); };
            UpdateWindowText();
        }

        /// <summary>
        /// A dependent section of this dialog changed: the other dependent sections update theirs.
        /// </summary>
        private void OnAirPrintEvent(object sender, GlobalEventArgs e)
        {
            IPropertiesSection source = sender as IPropertiesSection;
            if (source == null || !pnlProperties.Sections.Contains(source))
                return;
            foreach (IPropertiesSection section in pnlProperties.Sections)
            {
                ISectionDependency dependent = section as ISectionDependency;
                if (dependent != null && section != source)
                    dependent.UpdateDependentProperties(true);
            }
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
