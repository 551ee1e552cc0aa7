/*
 * Evaluates a workbench condition from the selected quick view, and sets the condition's failed
 * action to Exclude whenever it returns false.
 */
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using System;
using System.Windows.Forms;

namespace Fenvevo.Account.Applications.CounterReport
{
	public sealed class IsAccountReportCondition : IConditionEvaluator
	{
        public bool IsValid(object caller, Condition condition)
		{
			// The selected quick view is inspected only when SelectedQVCondition passes; otherwise
			// the condition is excluded.
			if (new SelectedQVCondition().IsValid(caller, condition))
            {
                QuickView quickView = WorkbenchForm.Instance.SelectedQuickView;
                // A null view or view type 0 passes before ManagerView is read, so a null view is
                // never dereferenced.
                if (quickView == null || quickView.ViewType == 0)
                {
                    condition.Action = ConditionFailedAction.Nothing;
                    return true;
                }
                else
                {
                    // Lower-casing makes the prefix test case-insensitive, so an id like
                    // "DeviceList" is excluded.
                    if (quickView.ManagerView.ViewId.ToLower().StartsWith("device"))
                    {
                        condition.Action = ConditionFailedAction.Exclude;
                        return false;
                    }
                    else
                    {
                        condition.Action = ConditionFailedAction.Nothing;
                        return true;
                    }
                }
            }
            else
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }
        }
	}
}
