namespace Fenvevo.Core.Services.DbController
{
	/// <summary>
	/// Hands out the one database controller of the program.
	/// </summary>
	public static class DbControllerFactory
	{
		private static readonly IDbController controller = new FirebirdDbController();

		public static IDbController GetDbController()
		{
			return controller;
		}
	}
}
