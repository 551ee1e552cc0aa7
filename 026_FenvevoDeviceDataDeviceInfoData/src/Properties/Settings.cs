namespace Fenvevo.Device.Data.DeviceInfoData.Properties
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

		public string ConnectionString5
		{
			get { return global::Fenvevo.Core.Services.DbController.DbControllerFactory.GetDbController().GetConnectionString(); }
		}
	}
}
