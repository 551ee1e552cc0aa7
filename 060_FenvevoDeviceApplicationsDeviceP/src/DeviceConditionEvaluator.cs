/*
 * Enables a command only when the workspace check passes and the active manager view is either the
 * devices view or the map view. A failed workspace check disables the command; a missing or any
 * other manager view excludes it.
 */
using ICSharpCode.Core;

using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.DevicePropertiesReport.Data;
using Fenvevo.Device.Applications.DeviceMap;
namespace Fenvevo.Device.Applications.DevicePropertiesReport
{
	/// <summary>
	/// Workspace sekmelerinde, bilgisayar hesap ve cihaz nesnesi derlemesini kontrol eder.
	/// </summary>
	public sealed class DeviceConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
        {
			if (!new WorkspaceConditionEvaluator().IsValid(caller, condition))
            {
				condition.Action = ConditionFailedAction.Disable;
				return false;
			}

			if (WorkbenchForm.Instance.ActiveManagerView == null)
            {
				condition.Action = ConditionFailedAction.Exclude;
				return false;
			}

			// Both view types are accepted here, while the add and edit conditions disable their
			// commands on the map view.
			if (!(WorkbenchForm.Instance.ActiveManagerView is DevicesManagerView) && !(WorkbenchForm.Instance.ActiveManagerView is MapViewManagerView))
            {
				condition.Action = ConditionFailedAction.Exclude;
				return false;
			}

			condition.Action = ConditionFailedAction.Nothing;
			return true;
		}
	}
}
