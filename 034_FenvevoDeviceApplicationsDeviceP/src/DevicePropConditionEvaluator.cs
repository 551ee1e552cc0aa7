/*
 * Decides whether the device properties command is enabled, based on the selection in the
 * workbench's active manager view. Checks run in order, and the first one that fails sets the
 * condition's action to Disable and returns false. The checks are: single selection, the
 * communication-settings device condition, a non-empty selection, the open-dialog limit, a data
 * row for the first selected id, IsJalrovikPrinter, and the device not upgrading or configuring.
 * Only when every check passes is the action set to Nothing.
 */
#region usings
using System;
using ICSharpCode.Core;
using System.Data;

using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceProperties.Gui;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.CommunicationSettings;
#endregion

namespace Fenvevo.Device.Applications.DeviceProperties
{
    /// <summary>
    /// Determines whether the Device Properties window should be enabled
    /// or disabled depending on the selected device(s).
    /// </summary>
    public sealed class DevicePropConditionEvaluator : IConditionEvaluator
    {
        #region IConditionEvaluator Methods
        /// <summary>
        /// The condition is changed on every return path, so a false result always comes with
        /// Disable.
        /// </summary>
        public bool IsValid(object caller, Condition condition)
        {
            SingleSelectConditionEvaluator singleSelect = new SingleSelectConditionEvaluator();
            if (!singleSelect.IsValid(caller, condition))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // This is also where the selection count is checked, which guards the index read of
            // the first selected id below.
            CommunicationSettings.DeviceConditionEvaluator deviceCondition = new CommunicationSettings.DeviceConditionEvaluator();
            if (!deviceCondition.IsValid(caller, condition) ||
                !(Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count > 0))
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            try
            {
                string deviceId = Core.Workbench.WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0];

                // At the dialog limit, only a device already shown in an open dialog stays
                // enabled; with a limit of 3 and 3 open, a new device is disabled.
                if (SingleDevicePropDlg.ViewingDialogsCount >= SingleDevicePropDlg.MAX_DEVICE_PROP_DLGS
                    && !SingleDevicePropDlg.ViewingDialogs.Contains(deviceId))
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }

                // A missing row disables the command instead of failing later in the printer
                // check.
                DataRow row = SingleDevicePropDlg.GetDeviceCompleteDataRow(deviceId);
                if (row == null)
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }

                if (!Fenvevo.Device.Applications.DeviceInfo.DeviceInfo.Instance.IsJalrovikPrinter(row))
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }

                // Don't allow user to open Dev Prop window if the device is upgrading
                // or configuring
                if (DeviceInfo.DeviceInfo.Instance.IsDeviceUpgradingOrConfiguring(row))
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }

                // If we made it this far, then enable the button/menu item
                condition.Action = ConditionFailedAction.Nothing;
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged at debug level only and not rethrown, so any lookup
                // failure simply disables the command.
                if (SingleDevicePropDlg.logger.IsDebugEnabled)
                    SingleDevicePropDlg.logger.Debug("DevicePropCondition", ex);

                condition.Action = ConditionFailedAction.Disable;
                return false;
            }
        }
        #endregion
    }
}
