/*
 * Passes only when the workspace check passes and a non-task quick view is selected whose manager
 * view ID, lowered, starts with "device", so "DeviceList" matches. Every failure disables rather
 * than excludes the command; the add and edit conditions run this check first.
 */
using ICSharpCode.Core;

using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
	/// <summary>
	/// Quick View nesnesini kontrol eder.
	/// </summary>
	public sealed class SelectedDeviceQVCondition : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			if (!new WorkspaceConditionEvaluator().IsValid(caller, condition))
			{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}

			QuickView viewItem = WorkbenchForm.Instance.SelectedQuickView;

			if (viewItem == null || viewItem.ViewType == QuickView.QuickViewType.TaskView)
			{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}

			if (!viewItem.ManagerView.ViewId.ToLower().StartsWith("device"))
			{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}

			condition.Action = ConditionFailedAction.Nothing;
			return true;
		}
	}
}
