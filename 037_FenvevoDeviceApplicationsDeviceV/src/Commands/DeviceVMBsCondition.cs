/*
 * Decides whether a workbench command appears for the current selection. It passes only when
 * exactly one device is selected, that device has a model name whose generation includes the
 * TypeMfp flag, and its SUPPORT_VMB property contains "Yes". With no workbench or active view the
 * command is disabled, and every other failure excludes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ICSharpCode.Core;
using Fenvevo.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.DeviceVMB;

namespace Fenvevo.Device.Applications.DeviceVMB.Commands
{
	internal class DeviceVMBsCondition : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			if (WorkbenchForm.Instance == null || WorkbenchForm.Instance.ActiveManagerView == null)
			{
				// Here there is no view to read a selection from, so the item is disabled rather
				// than excluded.
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}
			else if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count != 1)
			{
				condition.Action = ConditionFailedAction.Exclude;
				return false;
			}
			else
			{
				List<string> selectedIds = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
				var firstDeviceId = selectedIds[0];

				var modelName = DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(firstDeviceId);
				if (string.IsNullOrEmpty(modelName))
				{
					condition.Action = ConditionFailedAction.Exclude;
					return false;
				}
				Fenvevo.Device.Services.DeviceSettings.DeviceGeneration deviceGeneration = Fenvevo.Device.Services.DeviceSettings.PropertyControllerBase.GetDeviceGeneration(modelName);

				// The generation is tested as a bit flag, so this passes whenever the TypeMfp bit
				// is set, whatever other bits are set.
				if (firstDeviceId != null && firstDeviceId != string.Empty && ((deviceGeneration & Fenvevo.Device.Services.DeviceSettings.DeviceGeneration.TypeMfp) != 0))
				{
					string vmbSupported = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(firstDeviceId, "SUPPORT_VMB");
					// This is a substring test, so any property value containing "Yes" passes.
					if (!string.IsNullOrEmpty(vmbSupported) && vmbSupported.Contains("Yes"))
					{
						condition.Action = ConditionFailedAction.Nothing;
						return true;
					}
					
					condition.Action = ConditionFailedAction.Exclude;
					return false;
				}
				condition.Action = ConditionFailedAction.Exclude;
				return false;
			}
		}
	}
}
