using System.Collections;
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
