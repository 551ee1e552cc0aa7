using System.Collections.Generic;
using System.Data.Common;
using Fenvevo.Core.Services.DbController;

namespace Fenvevo.Core.Workspace.Migration
{
	/// <summary>
	/// Queues SQL statements and runs them on the workspace database in the order they came,
	/// each committed on its own so that a table made by one statement is there for the next.
	/// </summary>
	public class UpdateDatabase
	{
		private readonly List<string> statements = new List<string>();

		public void PrepareSQL(params string[] sqls)
		{
			statements.AddRange(sqls);
		}

		public void RunSQL()
		{
			RunSQL(statements.ToArray());
			statements.Clear();
		}

		public void RunSQL(string[] sqls)
		{
			using (DbConnection connection = DbControllerFactory.GetDbController().CreateConnection())
			{
				connection.Open();
				foreach (string sql in sqls)
				{
					using (DbTransaction transaction = connection.BeginTransaction())
					using (DbCommand command = connection.CreateCommand())
					{
						command.Transaction = transaction;
						command.CommandText = sql.Trim().TrimEnd(';');
						command.ExecuteNonQuery();
						transaction.Commit();
					}
				}
			}
		}
	}
}
