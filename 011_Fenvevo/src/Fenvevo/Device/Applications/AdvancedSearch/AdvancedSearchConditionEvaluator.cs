/*
 * Evaluates a menu condition against the workbench state: it marks the condition checked while the
 * active manager view has search criteria, and returns true only when a workbench exists, the
 * active view is not a host driver or queue view, and no group quick view is selected.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Core.Workbench;
using System.Windows.Forms;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.AdvancedSearch
{
    public sealed class AdvancedSearchConditionEvaluator : IConditionEvaluator
    {

        public bool IsValid(object caller, Condition condition)
        {
            // The checked flag is refreshed before any return, so it follows the current search
            // state even when the condition then fails.
            if (WorkbenchForm.Instance != null && WorkbenchForm.Instance.ActiveManagerView != null && !string.IsNullOrEmpty(WorkbenchForm.Instance.ActiveManagerView.SearchCriteria))
                condition.Properties["checked"] = "true";
            else if (condition.Properties.Contains("checked"))
                condition.Properties.Remove("checked");

            if (WorkbenchForm.Instance != null) {
                IManagerView managerView = WorkbenchForm.Instance.ActiveManagerView;
                if (managerView != null) {
                    // Host driver and queue views get a disabled item rather than a hidden one.
                    if (managerView.ViewId.Equals("Host|HostInfo_Driver") || managerView.ViewId.Equals("Host|HostInfo_Queue")) {
                        condition.Action = ConditionFailedAction.Disable;
                        return false;
                    }
                }

                QuickView quickView = WorkbenchForm.Instance.SelectedQuickView;
                // A missing or non-group quick view passes; a group quick view falls through to
                // false with Disable.
                if (quickView == null || quickView.ViewType != QuickView.QuickViewType.Group) {
                    condition.Action = ConditionFailedAction.Exclude;
                    return true;
                }
                else {
                    condition.Action = ConditionFailedAction.Disable;
                }
            }
            // Also reached with no workbench instance, where Action is left as it was.
            return false;
        }
    }
}
