namespace Fenvevo.Device.Services.DeviceConnection.Properties
{
	/// <summary>
	/// The settings the TableAdapters read: the connection string of the open workspace's database.
	/// </summary>
	internal sealed class Settings
	{
		private static readonly Settings defaultInstance = new Settings();

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		public string KMNVDB_ConnectionString
		{
			get { return global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().GetConnectionString(); }
		}
	}
}
