/*
 * Counterpart of the add condition for editing. It passes only when a device quick view is
 * selected, report settings already exist for its view ID and the map view is not active. When the
 * device check fails, the command is excluded if no view is selected or the view has no settings;
 * otherwise it is only disabled.
 */
using ICSharpCode.Core;

using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DevicePropertiesReport.Data;
using Fenvevo.Device.Applications.DeviceMap;
namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
	/// <summary>
	/// Rapor düzenleme izni var mı?
	/// </summary>
	public sealed class CanEditDeviceReportCondition : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
        {
			SelectedDeviceQVCondition selectedDevice = new SelectedDeviceQVCondition();
			if (!selectedDevice.IsValid(caller, condition))
            {
				// The workbench and quick view are null-checked here because a failed device check
				// may mean no view is selected at all.
				if (WorkbenchForm.Instance != null && WorkbenchForm.Instance.SelectedQuickView != null && ReportMemoryDB.GetReportSettings(WorkbenchForm.Instance.SelectedQuickView.ViewID) == null)
                {
					condition.Action = ConditionFailedAction.Exclude;
					return false;
				}
				else if (WorkbenchForm.Instance != null && WorkbenchForm.Instance.SelectedQuickView == null)
                {
					condition.Action = ConditionFailedAction.Exclude;
					return false;
				}

				condition.Action = ConditionFailedAction.Disable;
				return false;
			}

			if (ReportMemoryDB.GetReportSettings(WorkbenchForm.Instance.SelectedQuickView.ViewID) != null)
            {
				IsMaxReportsCondition isMaxReportsCondition = new IsMaxReportsCondition();
				// Settings exist on this branch, so the cap check cannot fail here: it only
				// rejects views that have no settings.
				if (!isMaxReportsCondition.IsValid(caller, condition))
                {
					condition.Action = ConditionFailedAction.Exclude;
					return false;
				}

                if (WorkbenchForm.Instance.ActiveManagerView is MapViewManagerView)
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }

				condition.Action = ConditionFailedAction.Nothing;
				return true;
			}

			condition.Action = ConditionFailedAction.Exclude;
			return false;
		}
	}
}
