using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Fenvevo.Core.Services.DbController;
using FirebirdSql.Data.FirebirdClient;

namespace Fenvevo.Core.Workspace
{
	/// <summary>
	/// The open workspace: a folder holding the workspace database (fenvevo.gdb, on the Firebird
	/// server of DbSettings). A new workspace gets its database made from the schema shipped
	/// with the program (Workspace/fenvevo.sql).
	/// </summary>
	public sealed class WorkspaceManager
	{
		public const string DatabaseFileName = "fenvevo.gdb";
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
