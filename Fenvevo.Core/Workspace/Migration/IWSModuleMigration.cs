namespace Fenvevo.Core.Workspace.Migration
{
	/// <summary>One module's part of a workspace migration: SQL queued first, XML data after it ran.</summary>
	public interface IWSModuleMigration
	{
		void PrepareMigrationSQL(UpdateDatabase migrateDatabase, string oldVersion);
		void MigrateXmlData(string oldVersion);
	}
}
