using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Workspace.ExtensionPoints;
using FirebirdSql.Data.FirebirdClient;
using ICSharpCode.Core;

namespace Fenvevo.Core.Workspace
{
	/// <summary>
	/// The open workspace: a folder holding the workspace database (fenvevo.gdb, on the Firebird
	/// server of DbSettings). A new workspace gets its database made from the schema shipped
	/// with the program (Workspace/fenvevo.sql). The features' workspace hooks of the add-in tree
	/// are called from here: export and import (/Fenvevo/Workspace/ImportExport), file import
	/// (/Fenvevo/Workspace/FileImport), refresh (/Fenvevo/Workspace/Refresh), migration of an older
	/// workspace (/Fenvevo/Workspace/Migration) and clear-out (/Fenvevo/Workspace/ClearOut).
	/// </summary>
	public sealed class WorkspaceManager
	{
		public const string DatabaseFileName = "fenvevo.gdb";
		/// <summary>The version of the workspaces this program writes (the one 055's migration leaves alone).</summary>
		public const string CurrentVersion = "1.7";
		/// <summary>The workspace property that names the version a workspace was written by.</summary>
		public const string VersionProperty = "WorkspaceVersion";
		/// <summary>The name offered for the file of an exported workspace (what each feature's export returned).</summary>
		public const string ExportFileName = "workspace_export.xml";
		private static readonly WorkspaceManager instance = new WorkspaceManager();
		private string workspaceDirectory;

		private WorkspaceManager() { }

		public static WorkspaceManager Instance { get { return instance; } }

		/// <summary>The product name, for the titles of message boxes.</summary>
		public string ApplicationName
		{
			get { return Fenvevo.Core.Services.Configuration.Configuration.ProductLabel; }
		}

		/// <summary>The folder of the open workspace.</summary>
		public string WorkspaceDirectory { get { return workspaceDirectory; } }

		/// <summary>
		/// The folder opened when the program opens none: Workspace in the program's settings folder
		/// ($FENVEVO_CONFIG_DIR, else the Fenvevo folder of the user's application data).
		/// </summary>
		public static string DefaultDirectory
		{
			get
			{
				string configDir = Environment.GetEnvironmentVariable("FENVEVO_CONFIG_DIR");
				if (string.IsNullOrEmpty(configDir))
					configDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Fenvevo");
				return Path.Combine(configDir, "Workspace");
			}
		}

		/// <summary>The database file of the open workspace; the default workspace is opened when none is.</summary>
		public string DatabasePath
		{
			get
			{
				lock (this)
				{
					if (workspaceDirectory == null)
						Open(DefaultDirectory);
				}
				return Path.Combine(workspaceDirectory, DatabaseFileName);
			}
		}

		/// <summary>Opens the workspace in the folder, making the folder and its database when new.</summary>
		public void Open(string directory)
		{
			string fullPath = Path.GetFullPath(directory);
			Directory.CreateDirectory(fullPath);
			workspaceDirectory = fullPath;
			string databasePath = Path.Combine(fullPath, DatabaseFileName);
			if (!File.Exists(databasePath))
				CreateDatabase(databasePath);
		}

		/// <summary>
		/// Writes the open workspace into the folder of the export file: each feature's export writes
		/// its files there, and what it returns is kept under its id in the export file, with the
		/// workspace version.
		/// </summary>
		public void Export(string exportFile)
		{
			string exportDir = Path.GetDirectoryName(Path.GetFullPath(exportFile));
			Directory.CreateDirectory(exportDir);
			Properties exportData = new Properties();
			exportData.Set(VersionProperty, CurrentVersion);
			foreach (Codon codon in Codons("/Fenvevo/Workspace/ImportExport"))
				exportData.Set(codon.Id, ((IWSImportExport)codon.BuildItem(this, new ArrayList())).GetExportData(exportDir));
			exportData.Save(exportFile);
		}

		/// <summary>Reads an export file written by Export, with the files beside it, into the open workspace.</summary>
		public void Import(string exportFile)
		{
			Properties exportData = Properties.Load(exportFile);
			if (exportData == null)
				throw new FileNotFoundException("No exported workspace", exportFile);
			string importDir = Path.GetDirectoryName(Path.GetFullPath(exportFile));
			foreach (Codon codon in Codons("/Fenvevo/Workspace/ImportExport"))
			{
				Properties wsData = exportData.Get<Properties>(codon.Id, null);
				if (wsData != null)
					((IWSImportExport)codon.BuildItem(this, new ArrayList())).ProcessImportData(wsData, importDir);
			}
		}

		/// <summary>The file imports whose file type is the file's extension, for an open dialog's filter.</summary>
		public List<IFileImport> FileImports
		{
			get { return AddInTree.BuildItems<IFileImport>("/Fenvevo/Workspace/FileImport", this, false); }
		}

		/// <summary>Imports the file with the first file import of its type that finds it valid; false when none does.</summary>
		public bool ImportFile(string fileName, BackgroundWorker bgwImport)
		{
			string extension = Path.GetExtension(fileName).TrimStart('.');
			foreach (IFileImport fileImport in FileImports)
			{
				if (string.Equals(fileImport.FileType, extension, StringComparison.OrdinalIgnoreCase) && fileImport.IsImportFileValid(fileName))
				{
					fileImport.Import(fileName, WorkspaceDirectory, bgwImport, 0, 100);
					return true;
				}
			}
			return false;
		}

		/// <summary>Clears the features' stored data out of the workspace, then refreshes it from the devices.</summary>
		public void Refresh(RefreshBackgroundWorker bgwRefresh)
		{
			foreach (Codon codon in Codons("/Fenvevo/Workspace/ClearOut"))
			{
				IWSClearOut clearOut = (IWSClearOut)codon.BuildItem(this, new ArrayList());
				clearOut.FeatureName = codon.Id;
				clearOut.ClearOutWSData();
			}
			List<Codon> refreshes = Codons("/Fenvevo/Workspace/Refresh");
			for (int i = 0; i < refreshes.Count; i++)
			{
				IWSRefresh refresh = (IWSRefresh)refreshes[i].BuildItem(this, new ArrayList());
				refresh.FeatureName = refreshes[i].Id;
				refresh.RefreshWSData(bgwRefresh, 100 * i / refreshes.Count, 100 * (i + 1) / refreshes.Count);
			}
		}

		/// <summary>
		/// Brings the open workspace up to this program's version when an older one wrote it (its
		/// workspace property WorkspaceVersion): each feature's migration, then the version is stored.
		/// </summary>
		public void Migrate(BackgroundWorker bgwImport)
		{
			string version = Configuration.WorkspaceProperty.Get(VersionProperty, CurrentVersion);
			if (version != CurrentVersion)
			{
				List<Codon> migrations = Codons("/Fenvevo/Workspace/Migration");
				for (int i = 0; i < migrations.Count; i++)
				{
					IWSMigration migration = (IWSMigration)migrations[i].BuildItem(this, new ArrayList());
					migration.FeatureName = migrations[i].Id;
					migration.MigrateWSData(version, bgwImport, 100 * i / migrations.Count, 100 * (i + 1) / migrations.Count);
				}
			}
			Configuration.WorkspaceProperty.Set(VersionProperty, CurrentVersion);
			Configuration.WorkspaceProperty.Save();
		}

		static List<Codon> Codons(string path)
		{
			AddInTreeNode node = AddInTree.GetTreeNode(path, false);
			return node == null ? new List<Codon>() : node.Codons;
		}

		/// <summary>Makes the database file and its tables from the shipped schema.</summary>
		public static void CreateDatabase(string databasePath)
		{
			string connectionString = FirebirdDbController.GetConnectionString(databasePath);
			FbConnection.CreateDatabase(connectionString, 8192, true, false);
			using (FbConnection connection = new FbConnection(connectionString))
			{
				connection.Open();
				foreach (string sql in SchemaStatements())
				{
					using (FbTransaction transaction = connection.BeginTransaction())
					using (FbCommand command = new FbCommand(sql, connection, transaction))
					{
						command.ExecuteNonQuery();
						transaction.Commit();
					}
				}
			}
		}

		/// <summary>The statements of the schema, split at each ';' that ends a line.</summary>
		public static IList<string> SchemaStatements()
		{
			List<string> statements = new List<string>();
			using (Stream stream = typeof(WorkspaceManager).Assembly.GetManifestResourceStream("Fenvevo.Core.Workspace.fenvevo.sql"))
			using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
			{
				StringBuilder current = new StringBuilder();
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					string trimmed = line.Trim();
					if (trimmed.Length == 0 || trimmed.StartsWith("--"))
						continue;
					current.AppendLine(line);
					if (trimmed.EndsWith(";"))
					{
						statements.Add(current.ToString().Trim().TrimEnd(';'));
						current.Length = 0;
					}
				}
			}
			return statements;
		}
	}
}
