/*
 * Decides whether the add-report command is enabled. A device quick view must be selected, the
 * five-report cap must not be reached, and the map view must not be active. There must also be no
 * report settings stored yet for that view's ID. A view that already has settings gets Exclude
 * instead of Disable, so the add command is left out rather than greyed.
 */
using ICSharpCode.Core;

using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DevicePropertiesReport.Data;
using Fenvevo.Device.Applications.DeviceMap;

namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
	/// <summary>
	/// Rapor ekleme izni var mı?
	/// </summary>
	public sealed class CanAddDeviceReportCondition : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
        {
			SelectedDeviceQVCondition selectedDevice = new SelectedDeviceQVCondition();
			if (!selectedDevice.IsValid(caller, condition))
            {
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}

			// This reads SelectedQuickView.ViewID with no null check and relies on the device
			// check above having rejected a missing view.
			if (ReportMemoryDB.GetReportSettings(WorkbenchForm.Instance.SelectedQuickView.ViewID) == null)
			{
				IsMaxReportsCondition isMaxReportsCondition = new IsMaxReportsCondition();
				if (!isMaxReportsCondition.IsValid(caller, condition))
                {
					condition.Action = ConditionFailedAction.Disable;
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
