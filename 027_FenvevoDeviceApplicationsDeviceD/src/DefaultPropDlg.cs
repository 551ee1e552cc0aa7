/*
 * Shows a device's default settings as a sections dialog built from the fixed sections path. When
 * only one device is given, the title names that device. Every constructor hands the path and its
 * arguments to the base dialog and then runs Init, which wires closing and help and sets the
 * title. Only the key constructor keeps a key, so only a dialog opened that way removes itself
 * from the window manager when it closes.
 */
namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
    using Fenvevo.Device.Applications.DeviceDefaultProperties.Resources;
    using Fenvevo.Device.Data.DeviceInfoData;
    using Fenvevo.Device.Services.DeviceSettings;

    /// <summary>
    /// The default settings of a device: the sections at /Fenvevo/DeviceDefaultProperties/Properties.
    /// Opened by a window key (the commands) it leaves the window manager when it closes.
    /// </summary>
    public sealed class DefaultPropDlg : SectionsDialog
    {
        private const string SectionsPath = "/Fenvevo/DeviceDefaultProperties/Properties";

        /// <summary>
        /// Null for every constructor but the key one.
        /// </summary>
        private readonly string dialogKey;

        public DefaultPropDlg(string dialogKey)
            : base(SectionsPath)
        {
            this.dialogKey = dialogKey;
            Init();
        }

        public DefaultPropDlg(IEnumerable<string> ids)
            : base(SectionsPath, ids, null, false)
        {
            Init();
        }

        public DefaultPropDlg(IEnumerable<string> ids, IPropertyController controller, bool multiSet, bool progress)
            : base(SectionsPath, ids, controller, multiSet, progress)
        {
            Init();
        }

        public DefaultPropDlg(IEnumerable<string> ids, IPropertyController controller, bool multiSet, IProgressSender sender)
            : base(SectionsPath, ids, controller, multiSet, sender)
        {
            Init();
        }

        private void Init()
        {
            Name = "DefaultPropDlg";
            // An empty or null key means the dialog was never registered, so closing skips the
            // window manager.
            FormClosed += delegate
            {
                if (!string.IsNullOrEmpty(dialogKey))
                    WindowManager.Instance().RemoveDialogWindow(dialogKey);
            };
            HelpRequested += delegate { CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.DefaultPropDlg); };
            // Runs after the base constructor has taken the ids, so the title reflects them.
            UpdateWindowText();
        }

        /// <summary>
        /// "Default Settings", with the model and address of a single device.
        /// </summary>
        protected override string GetWindowText()
        {
            // With no ids or with several, the title is only the resource text. With exactly one,
            // it is the text followed by the MODEL_NAME and IP_ADDRESS columns read for DeviceId,
            // as "text - model (address)".
            if (DeviceIds == null || DeviceIds.Count != 1)
                return StringResource.tool_default_prop;
            return string.Format("{0} - {1} ({2})", StringResource.tool_default_prop,
                DeviceInfoMemoryDB.GetPropertyByColumnName(DeviceId, "MODEL_NAME"),
                DeviceInfoMemoryDB.GetPropertyByColumnName(DeviceId, "IP_ADDRESS"));
        }
    }
}
