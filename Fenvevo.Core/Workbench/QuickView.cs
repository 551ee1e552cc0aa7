using System;
using ICSharpCode.Core;

namespace Fenvevo.Core.Workbench
{
	/// <summary>
	/// A saved view of a manager view, kept in the workspace properties under QV&lt;n&gt; (folders under QVF&lt;n&gt;):
	/// Id, Name, Type (0 folder, 1 rule, 2 list of items), ManagerView, ParentFolder and the view's own keys.
	/// </summary>
	public class QuickView
	{
		public enum QuickViewType
		{
			TaskView = 0,
			Group = 1,
			Device = 2
		}

		/// <summary>A quick view that lists chosen items (devices) by their ids.</summary>
		public const int QUICKVIEW_TYPE_DEVICE = 2;

		public QuickView(Properties properties, IManagerView managerView)
		{
			Properties = properties;
			ManagerView = managerView;
		}

		public Properties Properties { get; set; }

		public IManagerView ManagerView { get; set; }

		public string ViewID { get { return Properties["Id"]; } }

		public string ViewName {
			get { return Properties["Name"]; }
			set { Properties["Name"] = value; }
		}

		public QuickViewType ViewType {
			get { return (QuickViewType)Properties.Get("Type", 0); }
		}
	}

	/// <summary>The help topic of a window, by its class name: in the current help (.html) and the older one (.htm).</summary>
	public static class HelpTopicTitles
	{
		public static string GetNewTopicTitle(string className)
		{
			return className + ".html";
		}

		public static string GetOldTopicTitle(string className)
		{
			return className + ".htm";
		}
	}

	/// <summary>A page of the options dialog (registered at /Fenvevo/Workbench/Options).</summary>
	public interface IOptionNode
	{
		/// <summary>The tree node of the page; its Tag is the page's panel.</summary>
		System.Windows.Forms.TreeNode GetTreeNode();

		/// <summary>Stores the page's values; false when they are not valid.</summary>
		bool Save();
	}
}
