using System.Data.Common;

namespace Fenvevo.Core.Services.DbController
{
	/// <summary>
	/// Creates the ADO.NET objects for the current workspace's database.
	/// </summary>
	public interface IDbController
	{
		DbConnection CreateConnection();
		DbCommand CreateCommand();
		DbParameter CreateParameter();
		DbDataAdapter CreateDataApdaper();
		string GetConnectionString();
	}
}
