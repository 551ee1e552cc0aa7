/*
 * Decides whether a command is available for the device selected in the workbench's active manager
 * view, and records on the condition how a failure should show. A missing workbench or view
 * excludes the command. Any other failed check disables it: a selection that is not exactly one
 * item, an empty id, an unsupported model, or a model that requires a KM WSDL version check that
 * the device fails against "1.1".
 */
using System;
using Fenvevo.Device.Applications.DeviceInfo;

namespace Fenvevo.Device.Applications.DevicePAC.Commands
{
    using ICSharpCode.Core;
    using Fenvevo.Core.Workbench;
    using Fenvevo.Device.Controllers.DevicePACController;
    using Fenvevo.Device.Controllers.DevicePACController.ModelHandling;

    class DeviceGroupsCondition : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
            // Exclude rather than Disable is used only here, where there is no view to read a
            // selection from.
            if (WorkbenchForm.Instance == null || WorkbenchForm.Instance.ActiveManagerView == null)
            {
                condition.Action = ConditionFailedAction.Exclude;
                return false;
            }

            // Zero selected items and two or more both disable; only a single selection goes on to
            // the device checks.
            if (1 != WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }


	        var deviceIds = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
	        var deviceId  = deviceIds[0];

			if (null != deviceId && !deviceId.Equals(String.Empty))
			{
				var deviceRealModelName = DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceId);

				if (SNMPPACController.CheckSupportedModel(deviceRealModelName))
				{
					var pacModel = SNMPPACController.GetPACModel(deviceRealModelName);

					var kmWsdlVersion = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "KM_WSDL_VERSION");

					// The version is checked only when the model's CheckKMWSDLVersion flag is set;
					// otherwise a supported model passes without reading the version.
					if (pacModel.CheckKMWSDLVersion && !UIController.CheckKmwsdlVersion(kmWsdlVersion, "1.1"))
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

			// Reached only when every check passed, so the action is reset to Nothing.
			condition.Action = ConditionFailedAction.Nothing;
			return true;
		}
	}
}
