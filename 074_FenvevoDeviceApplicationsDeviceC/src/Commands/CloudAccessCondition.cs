/*
 * Decides whether the cloud access menu item is shown, enabled or disabled by setting
 * condition.Action, and returns true only when every check passes. The checks run in order: the
 * workbench and its active view exist, exactly one item is selected, that item has a status that
 * is non-empty and not one of three busy states, and CloudAccessController accepts the device's
 * real model name.
 */
using System;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.CloudAccessController;
using ICSharpCode.Core;


namespace Fenvevo.Device.Applications.DeviceCloudAccess.Commands
{
	/// <summary>
	/// Condition evaluator for the cloud access menu item.
	/// </summary>
	public sealed class CloudAccessCondition : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			// WorkbenchForm MainForm has not been created yet.
			// Parent container not initialized.
			if(WorkbenchForm.Instance == null || WorkbenchForm.Instance.ActiveManagerView == null)
			{
				// Exclude is used only here, when there is no view to read a selection from; every
				// later failure uses Disable.
				condition.Action = ConditionFailedAction.Exclude;
				return false;
			}

			// Select multiple devices, disable menu item.
			if(WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.Count != 1)
			{
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}

			string devId = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0];
			if( devId!= null && !string.Empty.Equals(devId) )
			{
				try
				{
					string deviceStatus = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(devId,"DEVICE_STATUS");
					if (String.IsNullOrEmpty(deviceStatus))
					{
						condition.Action = ConditionFailedAction.Disable;
						return false;
					}
					
					// The status is upper-cased first, so "Upgrading" and "upgrading" also disable
					// the item.
					if (deviceStatus.ToUpperInvariant() == "NOT CONNECTED"
					   	|| deviceStatus.ToUpperInvariant() == "UPGRADING"
					   	|| deviceStatus.ToUpperInvariant() == "CONFIGURING")
					{
						condition.Action = ConditionFailedAction.Disable;
						return false;
					}
					
						string modelName = DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(devId);
					
					if (CloudAccessController.CheckSupportedModelCloudAccess(modelName))
					{
						condition.Action = ConditionFailedAction.Nothing;
						return true;
					}
					condition.Action = ConditionFailedAction.Disable;
					return false;
				}
				catch (Exception)
				{
					// No such key, the device may be removed.
				}
			}
			
			// Reached for a null or empty id and after any exception from the lookups above.
			condition.Action = ConditionFailedAction.Disable;
			return false;
		}
	}
}
