/*
 * Builds a modal options window from the option nodes the add-in tree yields for the options path.
 * Each node's tree node is listed on the left, and selecting one docks the control held in its Tag
 * into the right-hand panel. OK asks every node to save in order. Only when all of them succeed
 * does it write the property service and close with OK. A menu command opens the dialog over its
 * owner and disposes it afterwards.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.Core;

namespace Fenvevo.Core.Workbench
{
	/// <summary>Tools > Options: the option pages registered at /Fenvevo/Workbench/Options, saved together on OK.</summary>
	public class OptionsDialog : Form
	{
		readonly List<IOptionNode> nodes;
		readonly Panel page = new Panel { Dock = DockStyle.Fill };

		public OptionsDialog()
		{
			Text = ResourceService.GetString("workbench_options");
			Size = new Size(640, 460);
			StartPosition = FormStartPosition.CenterParent;
			nodes = AddInTree.BuildItems("/Fenvevo/Workbench/Options", this, false).OfType<IOptionNode>().ToList();
			var tree = new TreeView { Dock = DockStyle.Left, Width = 180, HideSelection = false };
			foreach (IOptionNode node in nodes) tree.Nodes.Add(node.GetTreeNode());
			tree.AfterSelect += (s, e) => {
				page.Controls.Clear();
				// A node whose Tag holds no control leaves the page empty.
				Control c = e.Node.Tag as Control;
				if (c != null) {
					c.Dock = DockStyle.Fill;
					page.Controls.Add(c);
				}
			};
			// OK carries no dialog result of its own, so pressing it, or Enter through
			// AcceptButton, closes the dialog only when the Click handler sets OK after every page
			// has saved.
			var ok = new Button { Text = "OK", DialogResult = DialogResult.None };
			var cancel = new Button { Text = ResourceService.GetString("workbench_cancel"), DialogResult = DialogResult.Cancel };
			ok.Click += (s, e) => {
				// A page whose values are not valid keeps the dialog open; the pages before it are stored.
				if (nodes.All(n => n.Save())) {
					PropertyService.Save();
					DialogResult = DialogResult.OK;
				}
			};
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			Controls.Add(page);
			Controls.Add(tree);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
			// Selecting the first node raises AfterSelect, so the dialog opens on that page.
			if (tree.Nodes.Count > 0) tree.SelectedNode = tree.Nodes[0];
		}
	}

	/// <summary>Opens the options dialog.</summary>
	public class OptionsCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			using (var dialog = new OptionsDialog()) {
				dialog.ShowDialog(Owner as IWin32Window);
			}
		}
	}
}
