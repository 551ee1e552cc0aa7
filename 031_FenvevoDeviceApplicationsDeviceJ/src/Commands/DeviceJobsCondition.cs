/*
 * Lets a command apply only when the workbench's active manager view has exactly one selected item
 * whose device reports job-log support; with no workbench or view the command is excluded, and
 * otherwise it is disabled.
 */
using System;
using System.Collections.Generic;
using Core.CoreServices;
using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;

namespace Fenvevo.Device.Applications.DeviceJobs.Commands
{
    class DeviceJobsCondition : IConditionEvaluator
    {
        public bool IsValid(object caller, Condition condition)
        {
            if (WorkbenchForm.Instance == null || WorkbenchForm.Instance.ActiveManagerView == null)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count != 1)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            List<string> ids = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
            string id = ids[0];
            // A null or empty id skips the property lookup and falls through to the disabled
            // result at the end.
            if (id != null && !String.Empty.Equals(id))
            {
                String supportJobLog = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(id, "SUPPORT_JOB_LOG");
                // Contains is a case-sensitive substring test, so "Yes" or "Yes (v2)" enables the
                // command, while "yes" or a missing property disables it.
                if (!String.IsNullOrEmpty(supportJobLog) && supportJobLog.Contains("Yes"))
                {
                    condition.Action = ConditionFailedAction.Nothing;
                    return true;
                }
                else
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }
            }
            condition.Action = ConditionFailedAction.Disable;
            return false;
        }
    }
}
