/*
 * Decides whether a document-box command is available for the workbench's current selection,
 * reporting the result through both the return value and the condition's failure action. It needs
 * exactly one selected device whose properties show hard-disk or fax support and document-box
 * support, and whose base model passes the controller's model check. A missing workbench or view
 * excludes the command; every other failure, including a caught exception, only disables it.
 */
namespace Fenvevo.Device.Applications.DocumentBox.Commands
{
    using ICSharpCode.Core;
    using Fenvevo.Core.Workbench;
    using Fenvevo.Device.Applications.DeviceInfo;
    using Fenvevo.Device.Controllers.DocumentBoxController;
    using log4net;
    using System;
    using System.Collections.Generic;

    internal class DocBoxCondition : IConditionEvaluator
    {
        /// <summary>
        /// Static logger shared by every instance and named by the "fenvevo.log" key.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

        public bool IsValid(object caller, Condition condition)
        {
            try
            {
                // Exclude rather than Disable, so the command is dropped when no manager view is
                // active at all.
                if (WorkbenchForm.Instance == null || WorkbenchForm.Instance.ActiveManagerView == null)
                {
                    condition.Action = ConditionFailedAction.Exclude;
                    return false;
                }
                // Zero or several selected items disable the command; only a single-device
                // selection can proceed.
                if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount != 1)
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }
                if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count != 1)
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }
                List<string> states = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
                if (states != null && states.Count == 1)
                {
                    string deviceId = states[0];

                    if (!string.IsNullOrEmpty(deviceId))
                    {
                        string supportHardDisk = DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "SUPPORT_HARD_DISK");
                        string supportFax;
                        // A property counts as supported unless it is null, empty or exactly "No",
                        // so a value such as "no" still passes. If SUPPORT_HARD_DISK is "No" and
                        // SUPPORT_FAX is absent, the command is disabled before document-box
                        // support is read.
                        if (string.IsNullOrEmpty(supportHardDisk) || supportHardDisk.Equals("No") || supportHardDisk.Equals(""))
                        {
                            supportFax = DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "SUPPORT_FAX");
                            if (string.IsNullOrEmpty(supportFax) || supportFax.Equals("No") || supportFax.Equals(""))
                            {
                                condition.Action = ConditionFailedAction.Disable;
                                return false;
                            }
                        }

                        // Both this lookup and the model check run whenever the hard-disk or fax
                        // test passes, even if document-box support is absent.
                        string supportDocBox = DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "SUPPORT_DOCUMENT_BOX");
                        string baseModelName = DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "BASE_MODEL_NAME");
                        bool checkSupportedModel = DocumentBoxController.CheckSupportedModel(baseModelName);
                        // Contains rather than Equals, so any value with "Yes" inside it is
                        // accepted.
                        if (!string.IsNullOrEmpty(supportDocBox) && supportDocBox.Contains("Yes") && checkSupportedModel)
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
                    else
                    {
                        condition.Action = ConditionFailedAction.Disable;
                        return false;
                    }
                }
                else
                {
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so control falls through to the
                // Disable below.
                logger.Error("DocBoxCondition.Error: ", ex);
            }
            // Reached only after a caught exception, because every path inside the try returns.
            condition.Action = ConditionFailedAction.Disable;
            return false;
        }
    }
}
