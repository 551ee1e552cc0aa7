/*
 * Sets the condition's "checked" property when its "viewid" matches the ViewId of the workbench's
 * active manager view, and removes the property otherwise. The evaluator never rejects a
 * condition: any exception is logged at debug level, the failed action is set to Nothing, and
 * IsValid returns true.
 */
using System;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.DeviceInfo {
    public sealed class SetCheckedStateConditionEvaluator : IConditionEvaluator {
        public bool IsValid(object caller, Condition condition) {
            try {
                // If there is no workbench or no active view, the "checked" property keeps its
                // previous state.
                if(WorkbenchForm.Instance != null
                   && WorkbenchForm.Instance.ActiveManagerView != null) {
                    var viewid_from_framework = condition["viewid"];
                    var viewid_from_cs = WorkbenchForm.Instance.ActiveManagerView.ViewId;
                    if(viewid_from_framework == viewid_from_cs) {
                        condition.Properties["checked"] = "true";
                    } else if(condition.Properties.Contains("checked")) {
                        condition.Properties.Remove("checked");
                    }
                }
            } catch(Exception e) {
                DeviceInfo.logger.Debug("SetCheckedStateConditionEvaluator.IsValid() Eception catch : ", e);
            }

            condition.Action = ConditionFailedAction.Nothing;

            return true;
        }
    }
}
