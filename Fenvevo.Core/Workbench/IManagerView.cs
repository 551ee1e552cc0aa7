/*
 * Defines the contract between the workbench and the views it lists and shows: the view's
 * identity, its shown control, selection and search state, clipboard commands, quick views and
 * refresh commands. DefaultManagerView answers every member with a no-op, a false flag or an empty
 * value. A concrete view derives from it and overrides only what it supports, and the rest reads
 * as disabled or empty.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.Core;

namespace Fenvevo.Core.Workbench
{
	/// <summary>
	/// A view the workbench lists on its left (registered at /Fenvevo/Workbench/ManagerViews) and shows
	/// on its right when chosen: it owns the items shown, their selection and the quick views made from them.
	/// </summary>
	public interface IManagerView
	{
		string ViewId { get; }
		string ViewName { get; }
		int ViewType { get; }
		/// <summary>The view's own setting from its codon (the columns of a list view).</summary>
		string Data { get; }

		Control ContentView { get; set; }
		List<string> SelectedItemIds { get; }
		int SelectedItemCount { get; }
		int DisplayItemTotalCount { get; }
		string SearchCriteria { get; }
		string DisplaySearchCriteria { get; }
		string DisplayItemsCriteria { get; }
		string QuickSearchCriteria { get; }
		string QuickSearchText { get; }

		Image ManualViewImage { get; }
		Image DynamicViewImage { get; }
		Image DefaultViewImage { get; }

		void Select(Properties quickViewProperties);
		void Search(string searchCriteria);
		void UpdateToolbar();
		void FocusQuickSearch();
		void SelectAll();
		void Cut();
		void Copy();
		void Paste();
		bool EnablePaste { get; }

		Properties AddQuickView(int quickViewType);
		Properties UpdateQuickView(int quickViewType);
		bool DeleteQuickView(Properties quickViewProperties);
		void AddItemsToQV(QuickView qv);
		bool SupportDrop(string targetViewId);

		bool IsRefreshEnabled { get; }
		bool IsRefreshAllEnabled { get; }
		bool IsRemoveFromViewEnabled { get; }
		void RefreshCommand();
		void RefreshAllCommand();
		void RemoveFromViewCommand();
	}

	/// <summary>The base of the manager views: an empty view; the codon gives its id, name, type and data.</summary>
	public class DefaultManagerView : IManagerView
	{
		Control contentView;

		/// <summary>
		/// These four members have public setters, unlike the interface's get-only members, so
		/// whatever builds the view can fill them in after construction.
		/// </summary>
		public virtual string ViewId { get; set; }
		public virtual string ViewName { get; set; }
		public virtual int ViewType { get; set; }
		public virtual string Data { get; set; }

		public virtual Control ContentView { get { return contentView; } set { contentView = value; } }
		/// <summary>
		/// A new empty list is returned on every call, so adding to it changes nothing the view
		/// keeps.
		/// </summary>
		public virtual List<string> SelectedItemIds { get { return new List<string>(); } }
		public virtual int SelectedItemCount { get { return 0; } }
		public virtual int DisplayItemTotalCount { get { return 0; } }
		/// <summary>
		/// The search and criteria strings default to null rather than an empty string, so code
		/// reading them sees null.
		/// </summary>
		public virtual string SearchCriteria { get { return null; } }
		public virtual string DisplaySearchCriteria { get { return null; } }
		public virtual string DisplayItemsCriteria { get { return null; } }
		public virtual string QuickSearchCriteria { get { return null; } }
		public virtual string QuickSearchText { get { return null; } }

		public virtual Image ManualViewImage { get { return null; } }
		public virtual Image DynamicViewImage { get { return null; } }
		public virtual Image DefaultViewImage { get { return null; } }

		public virtual void Select(Properties quickViewProperties) { }
		public virtual void Search(string searchCriteria) { }
		public virtual void UpdateToolbar() { }
		public virtual void FocusQuickSearch() { }
		public virtual void SelectAll() { }
		public virtual void Cut() { }
		public virtual void Copy() { }
		public virtual void Paste() { }
		public virtual bool EnablePaste { get { return false; } }

		/// <summary>
		/// Adding or updating a quick view returns null, yet DeleteQuickView reports true. A delete
		/// on a plain view therefore looks successful while doing nothing.
		/// </summary>
		public virtual Properties AddQuickView(int quickViewType) { return null; }
		public virtual Properties UpdateQuickView(int quickViewType) { return null; }
		public virtual bool DeleteQuickView(Properties quickViewProperties) { return true; }
		public virtual void AddItemsToQV(QuickView qv) { }
		/// <summary>
		/// SupportDrop answers false whatever targetViewId is.
		/// </summary>
		public virtual bool SupportDrop(string targetViewId) { return false; }

		/// <summary>
		/// The three Is...Enabled flags are false and the three commands below are empty. A view
		/// that gives one of these commands real work needs to override its flag as well.
		/// </summary>
		public virtual bool IsRefreshEnabled { get { return false; } }
		public virtual bool IsRefreshAllEnabled { get { return false; } }
		public virtual bool IsRemoveFromViewEnabled { get { return false; } }
		public virtual void RefreshCommand() { }
		public virtual void RefreshAllCommand() { }
		public virtual void RemoveFromViewCommand() { }
	}
}
