/*
 * Creates Firebird ADO.NET connections, commands, parameters and data adapters for the current
 * workspace's database. The connection string is built from the server settings in DbSettings and
 * the database path held by WorkspaceManager.
 */
using System.Data.Common;
using Fenvevo.Core.Workspace;
using FirebirdSql.Data.FirebirdClient;

namespace Fenvevo.Core.Services.DbController
{
	/// <summary>
	/// Database controller of a workspace kept in a Firebird database on the server of DbSettings.
	/// </summary>
	public class FirebirdDbController : IDbController
	{
		public DbConnection CreateConnection()
		{
			return new FbConnection(GetConnectionString());
		}

		public DbCommand CreateCommand()
		{
			return new FbCommand();
		}

		public DbParameter CreateParameter()
		{
			return new FbParameter();
		}

		public DbDataAdapter CreateDataApdaper()
		{
			return new FbDataAdapter();
		}

		public string GetConnectionString()
		{
			// The path is read at each call, so a connection made after the workspace changes
			// points to the new database.
			return GetConnectionString(WorkspaceManager.Instance.DatabasePath);
		}

		public static string GetConnectionString(string databasePath)
		{
			FbConnectionStringBuilder builder = new FbConnectionStringBuilder();
			builder.DataSource = DbSettings.DataSource;
			builder.Port = DbSettings.Port;
			builder.Database = databasePath;
			builder.UserID = DbSettings.User;
			builder.Password = DbSettings.Password;
			// Text passes to and from the server as UTF8. With pooling off, closing a connection
			// really ends it on the server instead of returning it to a pool.
			builder.Charset = "UTF8";
			builder.Pooling = false;
			return builder.ToString();
		}
	}
}
