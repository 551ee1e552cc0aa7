/*
 * Decides whether a TcpSendData command is offered: it is hidden without a workbench or active
 * manager view, and disabled when nothing is selected.
 */
using System;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.TcpSendData;

namespace Fenvevo.Device.Applications.TcpSendData
{
	public sealed class TcpSendDataConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			if (WorkbenchForm.Instance == null)
			{
				condition.Action = ConditionFailedAction.Exclude;
				return false;
			}
			if (WorkbenchForm.Instance.ActiveManagerView == null)
			{
				condition.Action = ConditionFailedAction.Exclude;
				return false;
			}
			// A view that exists but has no selection greys the item out rather than hiding it.
			if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount == 0)
			{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			condition.Action = ConditionFailedAction.Nothing;
			return true;
		}
	}
}
