/*
 * Holds view identifier strings, each a category and a view name joined by a vertical bar;
 * VIEW_DEVICE alone ends in an underscore.
 */
namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	public static class ConditionConst
	{
		
		public const string VIEW_ACCOUNTS = "Account|AccountInfo_MV_Accounts";
		public const string VIEW_ACCOUNTING_DEVICE = "Account|AccountInfo_MV_Accounting_Devices";
		public const string VIEW_DEVICE = "Device|DeviceInfo_MV_";
		public const string VIEW_DEVICE_MAP = "Device|DeviceMap_MV_Map";
		public const string VIEW_HOST = "Host|HostInfo_Driver";
	} 
}
