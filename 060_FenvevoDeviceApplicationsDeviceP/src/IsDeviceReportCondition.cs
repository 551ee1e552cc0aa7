/*
 * Passes unless the workspace check fails, which disables the command, or the selected quick view
 * belongs to a manager view whose ID starts with "account" in any letter case, which excludes it.
 */
using ICSharpCode.Core;

using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DevicePropertiesReport.Data;

namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
	/// <summary>
	/// Quick View nesnesini kontrol eder.
	/// </summary>
	public sealed class IsDeviceReportCondition : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			if (!new WorkspaceConditionEvaluator().IsValid(caller, condition))
			{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}

            QuickView quickView = WorkbenchForm.Instance.SelectedQuickView;

            // No selected view, or a task view, counts as valid; returning here also keeps the
            // ManagerView lookup below from seeing a null view.
            if (quickView == null || quickView.ViewType == QuickView.QuickViewType.TaskView)
            {
                condition.Action = ConditionFailedAction.Nothing;
                return true;
            }

			if (quickView.ManagerView.ViewId.ToLower().StartsWith("account"))
			{
				condition.Action = ConditionFailedAction.Exclude;
				return false;
			}

			condition.Action = ConditionFailedAction.Nothing;
			return true;
		}
	}
}
