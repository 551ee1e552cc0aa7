using System;
using System.Collections;
using System.Reflection;
using ICSharpCode.Core;

namespace Fenvevo.Core.Workbench
{
	/// <summary>Valid when a manager view is active and, where the condition names one (viewid), its id starts with it.</summary>
	public class ActiveMVConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			IManagerView view = WorkbenchForm.Instance == null ? null : WorkbenchForm.Instance.ActiveManagerView;
			if (view == null) return false;
			string viewId = condition["viewid"];
			return string.IsNullOrEmpty(viewId) || (view.ViewId ?? "").StartsWith(viewId);
		}
	}

	/// <summary>Valid when the active manager view has at least one item selected.</summary>
	public class SelectConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			IManagerView view = WorkbenchForm.Instance == null ? null : WorkbenchForm.Instance.ActiveManagerView;
			return view != null && view.SelectedItemCount > 0;
		}
	}

	/// <summary>Valid when the active manager view has exactly one item selected.</summary>
	public class SingleSelectConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			IManagerView view = WorkbenchForm.Instance == null ? null : WorkbenchForm.Instance.ActiveManagerView;
			return view != null && view.SelectedItemCount == 1;
		}
	}

	/// <summary>Valid when a quick view is selected in the workbench.</summary>
	public class SelectedQVCondition : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			return WorkbenchForm.Instance != null && WorkbenchForm.Instance.SelectedQuickView != null;
		}
	}

	/// <summary>Valid when the workbench is up with a workspace open.</summary>
	public class WorkspaceConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			return WorkbenchForm.Instance != null && Fenvevo.Core.Workspace.WorkspaceManager.Instance.WorkspaceDirectory != null;
		}
	}

	/// <summary>
	/// Valid when the selected quick view lists its items by id (QUICKVIEW_TYPE_DEVICE) and the active
	/// manager view has items selected: the items can then be taken out of that list.
	/// </summary>
	public class RemoveFromViewConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			if (WorkbenchForm.Instance == null) return false;
			QuickView qv = WorkbenchForm.Instance.SelectedQuickView;
			IManagerView view = WorkbenchForm.Instance.ActiveManagerView;
			return qv != null && (int)qv.ViewType == QuickView.QUICKVIEW_TYPE_DEVICE && view != null && view.SelectedItemCount > 0;
		}
	}

	/// <summary>
	/// Valid when the active manager view has devices selected and each is connected: the device list
	/// holds a status for it other than "Not Connected". IsConnected answers for one device.
	/// </summary>
	public class ConnectedDeviceConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			return DeviceList.AllSelected(IsConnected);
		}

		public bool IsConnected(string deviceId)
		{
			string status = DeviceList.GetProperty(deviceId, "DEVICE_STATUS");
			return status != null && !status.Equals("Not Connected", StringComparison.InvariantCultureIgnoreCase);
		}
	}

	/// <summary>
	/// Valid when the active manager view has devices selected and each is one of the maker's (Jalrovik)
	/// devices, as the device list tells by its brand. IsJalrovik answers for one device.
	/// </summary>
	public class JalrovikPrinterConditionEvaluator : IConditionEvaluator
	{
		public bool IsValid(object caller, Condition condition)
		{
			return DeviceList.AllSelected(IsJalrovik);
		}

		public bool IsJalrovik(string deviceId)
		{
			object row = DeviceList.Call("GetDeviceDataRow", deviceId);
			return row != null && true.Equals(DeviceList.Call("IsJalrovikPrinter", row));
		}
	}

	/// <summary>
	/// The program's device list (the DeviceInfo part's singleton). It is an add-in the workbench does not
	/// reference, so it is found by its type name among the loaded assemblies.
	/// </summary>
	static class DeviceList
	{
		const string TypeName = "Fenvevo.Device.Applications.DeviceInfo.DeviceInfo";

		static object Instance {
			get {
				foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies()) {
					Type type = asm.GetType(TypeName);
					if (type != null) return type.GetProperty("Instance").GetValue(null, null);
				}
				return null;
			}
		}

		internal static object Call(string method, object arg)
		{
			object list = Instance;
			return list == null ? null : list.GetType().GetMethod(method).Invoke(list, new object[] { arg });
		}

		internal static string GetProperty(string deviceId, string column)
		{
			object list = Instance;
			return list == null ? null : (string)list.GetType().GetMethod("GetDevicePropertyByDeviceId").Invoke(list, new object[] { deviceId, column });
		}

		internal static bool AllSelected(Predicate<string> test)
		{
			IManagerView view = WorkbenchForm.Instance == null ? null : WorkbenchForm.Instance.ActiveManagerView;
			if (view == null || view.SelectedItemCount == 0) return false;
			foreach (string id in view.SelectedItemIds) {
				if (!test(id)) return false;
			}
			return true;
		}
	}

	/// <summary>Builds a manager view: its class, with the codon's id, label, type and data.</summary>
	public class ManagerViewDoozer : IDoozer
	{
		public bool HandleConditions { get { return false; } }

		public object BuildItem(object caller, Codon codon, ArrayList subItems)
		{
			IManagerView view = (IManagerView)codon.AddIn.CreateObject(codon.Properties["class"]);
			DefaultManagerView dv = view as DefaultManagerView;
			if (dv != null) {
				dv.ViewId = codon.Id;
				dv.ViewName = WorkbenchForm.ParseLabel(codon.Properties["label"]);
				dv.ViewType = codon.Properties.Get("type", 0);
				dv.Data = codon.Properties["data"];
			}
			return view;
		}
	}
}
