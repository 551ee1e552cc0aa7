using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Workspace;
using Fenvevo.Core.Workspace.ExtensionPoints;

namespace Fenvevo.Core.Workbench
{
	/// <summary>A work on the open workspace, run on its worker while a window shows its progress.</summary>
	public class WorkspaceProgressDialog : Form
	{
		Exception error;

		WorkspaceProgressDialog(string title, BackgroundWorker worker, DoWorkEventHandler work)
		{
			Text = title;
			Size = new Size(360, 90);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ControlBox = false;
			ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill, Maximum = 100 };
			Controls.Add(bar);
			worker.WorkerReportsProgress = true;
			worker.DoWork += work;
			worker.ProgressChanged += (s, e) => bar.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
			worker.RunWorkerCompleted += (s, e) => { error = e.Error; Close(); };
			Shown += (s, e) => worker.RunWorkerAsync();
		}

		/// <summary>Runs the work to its end; a message box tells the error it ended with. True when it ended well.</summary>
		public static bool Run(object owner, string title, BackgroundWorker worker, DoWorkEventHandler work)
		{
			Exception error;
			using (WorkspaceProgressDialog dialog = new WorkspaceProgressDialog(title, worker, work)) {
				dialog.ShowDialog(owner as IWin32Window);
				error = dialog.error;
			}
			if (error != null)
				MessageBox.Show(owner as IWin32Window, error.Message, WorkspaceManager.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			return error == null;
		}
	}

	/// <summary>File > Export Workspace: the open workspace into the folder of the file chosen.</summary>
	public class ExportWorkspaceCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			using (SaveFileDialog dialog = new SaveFileDialog { FileName = WorkspaceManager.ExportFileName, Filter = "XML (*.xml)|*.xml" }) {
				if (dialog.ShowDialog(Owner as IWin32Window) != DialogResult.OK) return;
				string file = dialog.FileName;
				WorkspaceProgressDialog.Run(Owner, ResourceService.GetString("workbench_export_workspace"), new BackgroundWorker(),
					(s, e) => WorkspaceManager.Instance.Export(file));
			}
		}
	}

	/// <summary>File > Import Workspace: an exported workspace into the open one.</summary>
	public class ImportWorkspaceCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			using (OpenFileDialog dialog = new OpenFileDialog { FileName = WorkspaceManager.ExportFileName, Filter = "XML (*.xml)|*.xml" }) {
				if (dialog.ShowDialog(Owner as IWin32Window) != DialogResult.OK) return;
				string file = dialog.FileName;
				WorkspaceProgressDialog.Run(Owner, ResourceService.GetString("workbench_import_workspace"), new BackgroundWorker(),
					(s, e) => WorkspaceManager.Instance.Import(file));
			}
		}
	}

	/// <summary>File > Import File: a file of another program, by the file imports of its type.</summary>
	public class ImportFileCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			string filter = string.Join("|", WorkspaceManager.Instance.FileImports.Select(i => i.FileType + " (*." + i.FileType + ")|*." + i.FileType));
			using (OpenFileDialog dialog = new OpenFileDialog { Filter = filter }) {
				if (dialog.ShowDialog(Owner as IWin32Window) != DialogResult.OK) return;
				string file = dialog.FileName;
				bool imported = false;
				BackgroundWorker worker = new BackgroundWorker();
				if (WorkspaceProgressDialog.Run(Owner, ResourceService.GetString("workbench_import_file"), worker,
					(s, e) => imported = WorkspaceManager.Instance.ImportFile(file, worker)) && !imported)
					MessageBox.Show(Owner as IWin32Window, ResourceService.GetString("workbench_import_file_not_valid"), WorkspaceManager.Instance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}

	/// <summary>File > Refresh Workspace: the features' stored data cleared out and read again from the devices.</summary>
	public class RefreshWorkspaceCommand : AbstractKMMenuCommand
	{
		public override void Run()
		{
			RefreshBackgroundWorker worker = new RefreshBackgroundWorker();
			WorkspaceProgressDialog.Run(Owner, ResourceService.GetString("workbench_refresh_workspace"), worker,
				(s, e) => WorkspaceManager.Instance.Refresh(worker));
		}
	}
}
