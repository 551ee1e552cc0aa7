/*
 * Opens the system settings dialog for the device selected in the active manager view, keeping at
 * most one dialog per device. The window manager stores open dialogs under a key made from the
 * dialog type and device id. A second run for the same device brings the stored window to the
 * front. The dialog's FormClosed handler removes that key again.
 */
namespace Fenvevo.Device.Applications.SystemSettings
{
    #region Using Directives

    using System.Windows.Forms;
    using System.Collections.Generic;

    using Fenvevo.Core.Workbench;
    using Fenvevo.Device.Applications.SystemSettings.Gui;
    using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

    #endregion

    /// <summary>
    /// DeviceSystemSettingsToolCommand 类用于根据用户右键查询出的数据
    /// 进行系统设定处理.
    /// </summary>
    public sealed class DeviceSystemSettingsToolCommand : AbstractKMToolCommand
    {
        #region Public Methods

        /// <summary>
        /// 显示系统设定窗口，创建窗口时会对属性面板的拆分进行处理，
        /// 然后用实例化的对象的 Dialogresult 属性值作为运行结果.
        /// </summary>
        public override void Run()
        {
            // If no item is selected, indexing [0] throws. With several selections, only the first
            // id is used.
            List<string> deviceIds = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;

            // 目前系统设定暂时限制为单选.
            string id = deviceIds[0];
            IWindowManager windowManager = WindowManager.Instance();

            // The same dialog type and id always produce the same key, so this lookup finds a
            // dialog already opened for this device.
            string key = windowManager.GenerateKey(typeof(SystemSettingsDlg), id);
            Form dlg = windowManager.GetDialogWindow(key);
            
            if (dlg != null)
            {
                dlg.Activate();
            }
            else
            {
                // Once the allowed number of open SystemSettingsDlg windows is reached, the
                // command returns without showing anything or telling the user.
                if (!windowManager.IsMaximumWindowsOpened(typeof(SystemSettingsDlg)))
                {
                    SystemSettingsDlg targetDlg = new SystemSettingsDlg(key);

                    // A dialog whose IsOk is false is neither registered nor shown.
                    if (targetDlg.IsOk)
                    {
                        // Registering before Show lets a repeated run find this window, and the
                        // key is cleared by the dialog when it closes.
                        windowManager.SetDialogWindow(key, targetDlg);
                        
                        windowManager.CenterFormTo(targetDlg, WorkbenchForm.Instance);
                        targetDlg.Show();
                    }
                }
            }
        }

        #endregion
    }
}
