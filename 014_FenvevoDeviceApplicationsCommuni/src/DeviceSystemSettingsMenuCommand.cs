/*
 * Handles the communication settings menu command by counting the items selected in the
 * workbench's active manager view. With none selected it does nothing. With one selected it reuses
 * or opens a modeless single-device dialog tracked by the window manager. With several selected it
 * shows the multi-device dialog modally. Errors are caught here and either logged at debug level
 * or dropped, so none escape to the caller of Run.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ICSharpCode.Core;
using log4net;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.CommunicationSettings.Gui;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Device.Applications.CommunicationSettings
{
    public sealed class DeviceSystemSettingsMenuCommand : AbstractKMMenuCommand
    {
        /// <summary>
        /// Run logs caught errors through this logger at debug level.
        /// </summary>
        private static readonly ILog log = log4net.LogManager.GetLogger("fenvevo.log");


        public override void Run()
        {
            try
            {
                if (Fenvevo.Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount == 0)
                {
                    return;
                }

                if (Fenvevo.Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount == 1)
                {
                    string viewId = Fenvevo.Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0];
                    IWindowManager windowMgr = WindowManager.Instance();
                    // The key combines the dialog type with the selected item id. Each device
                    // therefore has at most one dialog in the window manager, and later clicks
                    // bring that dialog to the front.
                    string formKey = windowMgr.GenerateKey(typeof(DeviceCommunicationSettingsDlg), viewId);
                    Form form = windowMgr.GetDialogWindow(formKey);
                    if (form != null)
                    {
                        // If dialog window exists already bring it to focus.
                        form.Activate();
                    }
                    else
                    {
                        // When the window manager reports its limit of open dialogs of this type,
                        // the click is ignored without any message.
                        if (!windowMgr.IsMaximumWindowsOpened(typeof(DeviceCommunicationSettingsDlg)))
                        {
                            DeviceCommunicationSettingsDlg dialog;
                            try
                            {
                                // Else create new dialog window.
                                dialog = new DeviceCommunicationSettingsDlg(viewId);
                            }
                            catch (Exception ex)
                            {
                                log.Debug("DeviceCommunicationSettingsDlg->DeviceCommunicationSettingsDlg (0) catch exception", ex);
                                // A dialog whose constructor fails is never registered or shown.
                                return;
                            }
                            // Registering under formKey before Show lets the next click on the
                            // same device find and activate this window instead of creating
                            // another.
                            windowMgr.SetDialogWindow(formKey, dialog);
                            windowMgr.CenterFormTo(dialog, WorkbenchForm.Instance);
                            dialog.Show();
                        }
                    }
                }
                else
                {
                    try
                    {
                        // The multi-device dialog is modal and is disposed when it closes. Its
                        // constructor throws when none of the selected devices has a primary
                        // connection. This empty catch drops that error, and any other, without
                        // logging.
                        using (MultiDeviceCommunicationSettingsDlg multiDeviceCommunicationSettingsDlg =
                                    new MultiDeviceCommunicationSettingsDlg(
                                    Fenvevo.Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds))
                        {
                            multiDeviceCommunicationSettingsDlg.ShowDialog();
                        }
                    }
                    catch
                    {
                        
                    }
                }
            }
            catch (Exception ex)
            {
                log.Debug("DeviceSystemSettingsMenuCommand->Run() (communications settings)", ex);
            } // End catch.
        } // End Run().
    }
}
