/*
 * Decides whether an ICSharpCode condition passes for the active manager view's selection. It
 * passes only for exactly one non-empty device id whose model or base model the address book
 * controller supports. Every path sets the condition's action before returning.
 */
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using System.Collections.Generic;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Commands
{
	internal class IndividualAddressBookCondition : IConditionEvaluator
	{
		public bool IsValid(object caller, ICSharpCode.Core.Condition condition)
		{
			// With no workbench or active view, the item is excluded outright rather than greyed
			// out.
			if (WorkbenchForm.Instance == null || WorkbenchForm.Instance.ActiveManagerView == null)
			{
				condition.Action = ICSharpCode.Core.ConditionFailedAction.Exclude;
				return false;
			}
			if (WorkbenchForm.Instance.ActiveManagerView.SelectedItemCount != 1)
			{
				condition.Action = ICSharpCode.Core.ConditionFailedAction.Disable;
				return false;
			}
			List<string> selectedItemIds = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds;
			// The id list is checked as well as the count, since the two are read separately.
			if (selectedItemIds == null || selectedItemIds.Count != 1)
			{
				condition.Action = ICSharpCode.Core.ConditionFailedAction.Disable;
				return false;
			}
			string text = selectedItemIds[0];
			if (text != null && !string.Empty.Equals(text))
			{
				string devicePropertyByDeviceId = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(text, "MODEL_NAME");
				string devicePropertyByDeviceId2 = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(text, "BASE_MODEL_NAME");
				// A match on either property suffices, so a device is accepted through its base
				// model name alone.
				if (DeviceAddressBookIndividualController.CheckSupportedModel(devicePropertyByDeviceId) || DeviceAddressBookIndividualController.CheckSupportedModel(devicePropertyByDeviceId2))
				{
					condition.Action = ICSharpCode.Core.ConditionFailedAction.Nothing;
					return true;
				}
				condition.Action = ICSharpCode.Core.ConditionFailedAction.Disable;
				return false;
			}
			// A null or empty id is disabled just like an unsupported model.
			condition.Action = ICSharpCode.Core.ConditionFailedAction.Disable;
			return false;
		}
	}
}
