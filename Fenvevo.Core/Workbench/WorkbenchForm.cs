/*
 * Builds the main window's menu, toolbar and left-hand tree from add-in tree paths once
 * InitializeWorkbench runs after construction, and keeps the workspace's quick views as nodes
 * under a fixed root node. Selecting a node goes through OnTreeSelect, which makes the node's
 * manager view active, hands it the quick view's properties and docks its content view on the
 * right. Quick views exist both as nodes and as "QV<n>" and "QVF<n>" entries of the workspace
 * properties. A change flag decides whether closing saves the workspace. A one-second timer, each
 * command run and each menu opening re-evaluate the codon conditions that show, enable and check
 * the items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.Core;
using log4net;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Workbench.Gui;

namespace Fenvevo.Core.Workbench
{
	/// <summary>
	/// The main window: the menu (/Fenvevo/Workbench/MainMenu) and toolbar (/Fenvevo/Workbench/Toolbar) built
	/// from the add-in tree, whose entries follow their conditions; on the left the manager views
	/// (/Fenvevo/Workbench/ManagerViews) and the workspace's quick views, on the right the chosen view.
	/// </summary>
	public class WorkbenchForm : Form
	{
		public delegate void UpdateUIByPropertiesDelegate(Properties properties);

		const string QuickViewsNode = "QuickViews";
		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
		/// <summary>
		/// Set by each constructor, so Instance is the most recently created form, and null before
		/// any exists.
		/// </summary>
		static WorkbenchForm instance;

		readonly MenuStrip menu = new MenuStrip();
		readonly ToolStrip toolbar = new ToolStrip();
		readonly TreeView tree = new TreeView();
		readonly Panel content = new Panel();
		readonly StatusStrip status = new StatusStrip();
		readonly Timer toolbarTimer = new Timer();
		readonly List<IManagerView> managerViews = new List<IManagerView>();
		readonly List<ToolStripItem> toolbarItems = new List<ToolStripItem>();
		IManagerView activeManagerView;
		QuickView selectedQuickView;
		/// <summary>
		/// Set when a quick view is added or updated or through SetQuickViewChanged, and read only
		/// when the form closes, where it decides whether the workspace properties are saved.
		/// </summary>
		bool quickViewChanged;

		public static WorkbenchForm Instance {
			get { return instance; }
		}

		public WorkbenchForm()
		{
			instance = this;
			Text = ApplicationName;
			Width = 1000;
			Height = 700;
			var split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
			// With FixedPanel.Panel1 the left pane keeps this width when the window is resized; it
			// is set on Load, once the form has its size.
			Load += (s, e) => split.SplitterDistance = 240;
			tree.Dock = DockStyle.Fill;
			tree.HideSelection = false;
			tree.AfterSelect += (s, e) => OnTreeSelect(e.Node);
			content.Dock = DockStyle.Fill;
			split.Panel1.Controls.Add(tree);
			split.Panel2.Controls.Add(content);
			// WinForms docks the last added control first, so the status strip takes the bottom
			// edge and the menu the top. The toolbar sits under the menu, and the split, added
			// first, fills what is left.
			Controls.Add(split);
			Controls.Add(toolbar);
			Controls.Add(menu);
			Controls.Add(status);
			MainMenuStrip = menu;
			toolbarTimer.Interval = 1000;
			toolbarTimer.Tick += (s, e) => UpdateToolbarStates();
			FormClosing += (s, e) => SaveQuickViews();
		}

		/// <summary>Builds menus, toolbar and views from the add-in tree and loads the workspace's quick views.</summary>
		public void InitializeWorkbench()
		{
			foreach (object o in AddInTree.BuildItems("/Fenvevo/Workbench/ManagerViews", this, false)) {
				IManagerView view = o as IManagerView;
				if (view != null) managerViews.Add(view);
			}
			foreach (object o in AddInTree.BuildItems("/Fenvevo/Workbench/MainMenu", this, false)) {
				// Every item built at the menu path must be a MenuItemDescriptor or the cast
				// throws; a null result is an empty menu and is left out.
				ToolStripItem item = CreateMenuItem((MenuItemDescriptor)o);
				if (item != null) menu.Items.Add(item);
			}
			foreach (object o in AddInTree.BuildItems("/Fenvevo/Workbench/Toolbar", this, false)) {
				ToolStripItem item = CreateToolbarItem((ToolbarItemDescriptor)o);
				toolbarItems.Add(item);
				toolbar.Items.Add(item);
			}
			// An id "Group|View" lists the view under the group's node.
			foreach (IManagerView view in managerViews) {
				// Example: "Device|DeviceInfo_MV_General" puts the view under a group node
				// "Device", created by the first such view and found by its key after that. An id
				// without a bar, or starting with one, stays at the top level. The node's Name is
				// always the whole id, which is what SelectManagerView searches for.
				string id = view.ViewId ?? "";
				int bar = id.IndexOf('|');
				TreeNodeCollection parent = tree.Nodes;
				if (bar > 0) {
					string group = id.Substring(0, bar);
					TreeNode groupNode = tree.Nodes[group] ?? tree.Nodes.Add(group, group);
					parent = groupNode.Nodes;
				}
				parent.Add(new TreeNode(view.ViewName ?? id) { Name = id, Tag = view });
			}
			tree.ExpandAll();
			// The quick views root is added after ExpandAll, so the quick views loaded into it
			// below start collapsed.
			tree.Nodes.Add(new TreeNode(ResourceService.GetString("workbench_quick_views")) { Name = QuickViewsNode });
			Properties ws = Configuration.WorkspaceProperty.Properties;
			// Folders go in first so that a quick view's ParentFolder can find its folder node in
			// AddQuickViewNode.
			LoadQuickViewFolders(ws);
			LoadQuickViews(ws);
			// Setting the selected node raises AfterSelect, so the first view is shown through
			// OnTreeSelect.
			if (managerViews.Count > 0) SelectManagerView(managerViews[0].ViewId);
			UpdateToolbarStates();
			toolbarTimer.Start();
		}

		#region Members the parts use

		public IManagerView ActiveManagerView {
			get { return activeManagerView; }
			set { activeManagerView = value; }
		}

		/// <summary>The manager view whose node (or whose quick view's node) is selected on the left.</summary>
		public IManagerView SelectedManagerView {
			get {
				TreeNode n = tree.SelectedNode;
				if (n == null) return null;
				QuickView qv = n.Tag as QuickView;
				return qv != null ? qv.ManagerView : n.Tag as IManagerView;
			}
		}

		public QuickView SelectedQuickView {
			get { return selectedQuickView; }
		}

		/// <summary>When set, the next SelectManagerView only marks the node and does not show the view.</summary>
		public bool HighlightManagerViewOnly { get; set; }

		public string ApplicationName {
			get { return Configuration.ProductLabel; }
		}

		public string HelpFilePath {
			// Example: with UI language "ja" this is help/ja.chm in the assembly directory; with
			// "de" it falls back to help/en.chm.
			get { return Path.Combine(Path.Combine(Configuration.AssemblyDirectory, "help"), IsHelpFileENorJA ? CultureInfo.CurrentUICulture.TwoLetterISOLanguageName + ".chm" : "en.chm"); }
		}

		/// <summary>True when the help comes in the user's language (English or Japanese).</summary>
		public bool IsHelpFileENorJA {
			get {
				string lang = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
				return lang == "en" || lang == "ja";
			}
		}

		public void SetWorkbenchTitle(string title)
		{
			Text = string.IsNullOrEmpty(title) ? ApplicationName : title + " - " + ApplicationName;
		}

		public void SetQuickViewChanged(bool changed)
		{
			quickViewChanged = changed;
		}

		/// <summary>Shows the active manager view's content on the right.</summary>
		public void ShowContentView()
		{
			Control view = activeManagerView == null ? null : activeManagerView.ContentView;
			// When the view is already the panel's only control it is left in place, and the
			// toolbar is not updated either.
			if (view != null && content.Controls.Contains(view) && content.Controls.Count == 1) return;
			content.Controls.Clear();
			if (view != null) {
				view.Dock = DockStyle.Fill;
				content.Controls.Add(view);
			}
			UpdateToolbarStates();
		}

		/// <summary>
		/// An exact id wins over a suffix match. Among several suffix matches the first registered
		/// view is taken, and no match gives null.
		/// </summary>
		public IManagerView GetManagerView(string viewId)
		{
			// Quick views may name a view without its group ("DeviceInfo_MV_General" for "Device|DeviceInfo_MV_General").
			return managerViews.FirstOrDefault(v => v.ViewId == viewId)
				?? managerViews.FirstOrDefault(v => v.ViewId != null && v.ViewId.EndsWith("|" + viewId));
		}

		public void SelectManagerView(string viewId)
		{
			IManagerView view = GetManagerView(viewId);
			// Find matches node Names, which hold the whole id, at every level; an unknown id
			// leaves the selection as it was.
			TreeNode[] found = view == null ? new TreeNode[0] : tree.Nodes.Find(view.ViewId, true);
			if (found.Length > 0) tree.SelectedNode = found[0];
		}

		/// <summary>Asks the active view for a new quick view of the type and adds it to the workspace.</summary>
		public void AddQuickView(int quickViewType)
		{
			if (activeManagerView == null) return;
			Properties p = activeManagerView.AddQuickView(quickViewType);
			if (p == null) return;
			Properties ws = Configuration.WorkspaceProperty.Properties;
			// Takes the lowest free number: with QV0 and QV1 present, n is 2, the key and Id are
			// "QV2", and a nameless quick view is named after the view with " 3".
			int n = 0;
			while (ws.Contains("QV" + n)) n++;
			p.Set("Id", "QV" + n);
			if (!p.Contains("Type")) p.Set("Type", quickViewType);
			if (!p.Contains("ManagerView")) p.Set("ManagerView", activeManagerView.ViewId);
			if (string.IsNullOrEmpty(p["Name"])) p.Set("Name", activeManagerView.ViewName + " " + (n + 1));
			ws.Set("QV" + n, p);
			TreeNode node = AddQuickViewNode(p);
			quickViewChanged = true;
			if (node != null) tree.SelectedNode = node;
		}

		/// <summary>Takes the active view's current state into the selected quick view.</summary>
		public void UpdateQuickView()
		{
			if (selectedQuickView == null || activeManagerView == null) return;
			Properties p = activeManagerView.UpdateQuickView((int)selectedQuickView.ViewType);
			if (p == null) return;
			foreach (string key in p.Keys) {
				// Id is kept so the quick view stays under its workspace key.
				if (key != "Id") selectedQuickView.Properties.Set(key, p.Get(key));
			}
			quickViewChanged = true;
		}

		public QuickView FindQvById(string id)
		{
			return AllNodes(tree.Nodes).Select(n => n.Tag as QuickView).FirstOrDefault(q => q != null && q.ViewID == id);
		}

		/// <summary>Adds the folders (QVF&lt;n&gt;) of the properties to the quick views and the workspace.</summary>
		public void LoadQuickViewFolders(Properties properties)
		{
			foreach (string key in properties.Keys.Where(k => k.StartsWith("QVF")).ToList()) {
				Properties p = properties.Get(key) as Properties;
				if (p == null) continue;
				// Properties from another source are copied into the workspace under the same key,
				// replacing an entry with that key; quick views below do the same.
				if (properties != Configuration.WorkspaceProperty.Properties) Configuration.WorkspaceProperty.Properties.Set(key, p);
				AddQuickViewNode(p);
			}
		}

		/// <summary>Adds the quick views (QV&lt;n&gt;) of the properties to the tree and the workspace.</summary>
		public void LoadQuickViews(Properties properties)
		{
			// Every folder key also starts with "QV", so folders are excluded here.
			foreach (string key in properties.Keys.Where(k => k.StartsWith("QV") && !k.StartsWith("QVF")).ToList()) {
				Properties p = properties.Get(key) as Properties;
				if (p == null) continue;
				if (properties != Configuration.WorkspaceProperty.Properties) Configuration.WorkspaceProperty.Properties.Set(key, p);
				AddQuickViewNode(p);
			}
		}

		/// <summary>Rebuilds the quick views from the open workspace and shows the first manager view.</summary>
		public void UpdateUIByCurWorkspace()
		{
			TreeNode qvRoot = tree.Nodes[QuickViewsNode];
			if (qvRoot != null) qvRoot.Nodes.Clear();
			// The old nodes are gone, so the selected quick view is cleared with them.
			selectedQuickView = null;
			Properties ws = Configuration.WorkspaceProperty.Properties;
			LoadQuickViewFolders(ws);
			LoadQuickViews(ws);
			if (managerViews.Count > 0) SelectManagerView(managerViews[0].ViewId);
		}

		#endregion

		TreeNode AddQuickViewNode(Properties p)
		{
			TreeNode root = tree.Nodes[QuickViewsNode];
			if (root == null) return null;
			string parent = p["ParentFolder"];
			// The folder is looked up by node Name, which is its Id, at any depth under the root;
			// a missing or unknown folder puts the node directly under the root.
			TreeNode parentNode = string.IsNullOrEmpty(parent) ? null : AllNodes(root.Nodes).FirstOrDefault(n => n.Name == parent);
			var node = new TreeNode(p["Name"]) { Name = p["Id"] };
			// Type "0" marks a folder: its node gets no Tag, so selecting it shows nothing and
			// FindQvById passes over it.
			if (p["Type"] != "0") node.Tag = new QuickView(p, GetManagerView(p["ManagerView"]));
			(parentNode ?? root).Nodes.Add(node);
			return node;
		}

		static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
		{
			foreach (TreeNode n in nodes) {
				yield return n;
				foreach (TreeNode c in AllNodes(n.Nodes)) yield return c;
			}
		}

		void OnTreeSelect(TreeNode node)
		{
			QuickView qv = node.Tag as QuickView;
			IManagerView view = qv != null ? qv.ManagerView : node.Tag as IManagerView;
			selectedQuickView = qv;
			// Folder and group nodes clear the selected quick view but keep the active view and
			// the content shown.
			if (view == null) return;
			// The flag covers exactly one selection of a node that has a view, and that selection
			// clears it.
			if (HighlightManagerViewOnly) {
				HighlightManagerViewOnly = false;
				return;
			}
			activeManagerView = view;
			view.Select(qv == null ? null : qv.Properties);
			SetWorkbenchTitle(qv == null ? view.ViewName : qv.ViewName);
			ShowContentView();
		}

		void SaveQuickViews()
		{
			if (quickViewChanged) Configuration.WorkspaceProperty.Save();
		}

		/// <summary>"${res:key}" becomes the registered string of key; any other label stays as it is.</summary>
		public static string ParseLabel(string label)
		{
			if (label != null && label.StartsWith("${res:") && label.EndsWith("}")) {
				// Example: "${res:workbench_cancel}" has 23 characters, and Substring(6, 16) gives
				// the key "workbench_cancel".
				return ResourceService.GetString(label.Substring(6, label.Length - 7));
			}
			return label;
		}

		ToolStripItem CreateMenuItem(MenuItemDescriptor d)
		{
			Properties p = d.Codon.Properties;
			if (p["type"] == "Separator") return new ToolStripSeparator { Tag = d };
			// A menu whose sub items were all excluded, or never given, is left out.
			if (p["type"] == "Menu" && d.SubItems.Count == 0) return null;
			var item = new KMMenuItem { ID = d.Codon.Id, Text = ParseLabel(p["label"]), Tag = d };
			if (p.Contains("icon")) item.Image = ResourceService.GetBitmap(p["icon"]);
			// The shortcut text is parsed with the invariant culture, in the form "Ctrl+S".
			if (p.Contains("shortcut")) item.ShortcutKeys = (Keys)new KeysConverter().ConvertFromInvariantString(p["shortcut"]);
			if (d.SubItems.Count > 0 || p["type"] == "Menu") {
				foreach (MenuItemDescriptor sub in d.SubItems) {
					ToolStripItem s = CreateMenuItem(sub);
					if (s != null) item.DropDownItems.Add(s);
				}
				// Sub items are updated each time the menu opens; the timer covers only the
				// toolbar.
				item.DropDownOpening += (s, e) => UpdateStates(item.DropDownItems.Cast<ToolStripItem>());
			} else {
				item.Click += (s, e) => RunCommand(item, d);
			}
			return item;
		}

		ToolStripItem CreateToolbarItem(ToolbarItemDescriptor d)
		{
			Properties p = d.Codon.Properties;
			if (p["type"] == "Separator") return new ToolStripSeparator { Tag = d };
			string tip = ParseLabel(p["tooltip"]);
			if (p["type"] == "NumericTextBox") {
				var box = new ToolBarNumericTextBox { ID = d.Codon.Id, ToolTipText = tip, Tag = d, Width = 50 };
				box.KeyDown += (s, e) => { if (e.KeyCode == System.Windows.Forms.Keys.Enter) RunCommand(box, d); };
				return box;
			}
			var button = new ToolbarButton { ID = d.Codon.Id, ToolTipText = tip, Tag = d };
			if (p.Contains("icon")) button.Image = ResourceService.GetBitmap(p["icon"]);
			// A button with no icon, or with a label of its own, shows text: the label when there
			// is one, otherwise the tooltip.
			if (button.Image == null || p.Contains("label")) button.Text = ParseLabel(p.Contains("label") ? p["label"] : p["tooltip"]);
			button.Click += (s, e) => RunCommand(button, d);
			return button;
		}

		/// <summary>Creates the codon's command (once per item) and runs it.</summary>
		void RunCommand(ToolStripItem item, ItemDescriptor d)
		{
			try {
				// Only menu items keep their command, so a toolbar item creates a new command
				// object on every run.
				object command = item is KMMenuItem ? (object)((KMMenuItem)item).Command : null;
				if (command == null) {
					command = d.Codon.AddIn.CreateObject(d.Codon.Properties["class"]);
					if (item is KMMenuItem) ((KMMenuItem)item).Command = command as AbstractKMMenuCommand;
				}
				AbstractKMMenuCommand mc = command as AbstractKMMenuCommand;
				AbstractKMToolCommand tc = command as AbstractKMToolCommand;
				if (mc != null) {
					mc.Owner = this;
					mc.MenuItem = item as KMMenuItem;
					mc.Run();
				} else if (tc != null) {
					tc.Owner = this;
					tc.ToolbarItem = item;
					tc.Run();
				}
			} catch (Exception ex) {
				// A failing command is logged and shown in a message box, and the toolbar is still
				// updated afterwards.
				logger.Error("WorkbenchForm: command " + d.Codon.Id + " failed", ex);
				MessageBox.Show(this, ex.Message, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			UpdateToolbarStates();
		}

		void UpdateToolbarStates()
		{
			UpdateStates(toolbarItems);
		}

		/// <summary>Shows, hides, enables and checks each item as its conditions say.</summary>
		void UpdateStates(IEnumerable<ToolStripItem> items)
		{
			foreach (ToolStripItem item in items) {
				ItemDescriptor d = item.Tag as ItemDescriptor;
				if (d == null) continue;
				ConditionFailedAction action;
				try {
					action = d.Codon.GetFailedAction(this);
				} catch (Exception ex) {
					logger.Debug("WorkbenchForm: condition of " + d.Codon.Id + " failed", ex);
					// A condition that throws disables its item instead of stopping the update of
					// the items after it.
					action = ConditionFailedAction.Disable;
				}
				// Exclude hides the item, Disable shows it greyed out, and Nothing shows it
				// enabled.
				item.Visible = action != ConditionFailedAction.Exclude;
				item.Enabled = action == ConditionFailedAction.Nothing;
				ToolStripMenuItem mi = item as ToolStripMenuItem;
				ToolStripButton bi = item as ToolStripButton;
				// An item is checked when any of its conditions carries checked="true", whatever
				// that condition evaluates to.
				bool check = d.Codon.Conditions.Any(c => c.Properties["checked"] == "true");
				if (mi != null) mi.Checked = check;
				if (bi != null) bi.Checked = check;
			}
		}
	}
}
