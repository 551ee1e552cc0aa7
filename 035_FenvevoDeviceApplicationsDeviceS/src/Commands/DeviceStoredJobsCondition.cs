/*
 * Decides whether stored-jobs commands are excluded, disabled or enabled for the workbench's
 * current selection. With no workbench or active manager view the command is excluded, and any
 * selection other than exactly one item disables it. For a single device it looks up the real
 * model name and enables only New-generation devices whose SUPPORT_STORED_JOB property contains
 * "Yes".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.Core;
using log4net;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.DeviceInfo;

namespace Fenvevo.Device.Applications.DeviceStoredJobs.Commands
{
	internal class DeviceStoredJobsCondition : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			// Exclude hides the command entirely, unlike Disable, because there is no view to act
			// on.
			if (WorkbenchForm.Instance == null || WorkbenchForm.Instance.ActiveManagerView == null)
			{
				condition.Action = ConditionFailedAction.Exclude;
				return false;
			}
		   	
			if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count != 1)
			{
				condition.Action =ConditionFailedAction.Disable;
				return false;
			}
			
            List<String> selectedItemIds = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
            String deviceId = selectedItemIds[0];
            String realModelName = DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(deviceId);
            DeviceGeneration gen = PropertyControllerBase.GetDeviceGeneration(realModelName);
			// The generation is a flag set, so a model counts when the New bit is among its flags.
			if ((deviceId != null) && (!string.Empty.Equals(deviceId)) && (gen & DeviceGeneration.New) != 0)
			{	
				String supportStoredJob = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "SUPPORT_STORED_JOB");
				// Contains rather than Equals, so any property value with "Yes" in it enables the
				// command.
				if((!String.IsNullOrEmpty(supportStoredJob))  && (supportStoredJob.Contains("Yes"))){
					condition.Action = ConditionFailedAction.Nothing;
					return true;
				}
				else
				{
					condition.Action =ConditionFailedAction.Disable;
					return false;
				}
			}
			
			condition.Action =ConditionFailedAction.Disable;
			return false;
		}
	}
}
