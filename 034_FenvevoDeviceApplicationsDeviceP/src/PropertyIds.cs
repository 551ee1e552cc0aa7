// Property ids that the sections poll (DevicePolling) and read back from the device record by these
// names: each is the DeviceProperty id whose name DeviceInfoDBConstant maps to the record's column.
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Applications.DeviceProperties
{
	public enum DEVICE_POLLING_REFRESH
	{
		ASSET_NUMBER = DeviceProperty.DEV_ASSETNUMBER,
		MAC_ADDRESS = DeviceProperty.DEV_MACADDRESS,
		SERIAL_NUMBER = DeviceProperty.DEV_SERIALNUMBER,
		FW_Sys_Ver = DeviceProperty.DEV_SYSTEMFIRMWARE,
		FW_Engine_Ver = DeviceProperty.DEV_ENGINEFIRMWARE,
		FW_NIC_Ver = DeviceProperty.DEV_NICVERSION,
		FW_OpePnl_Ver = DeviceProperty.DEV_PANELFIRMWARE,
		FW_Scn_Prt_Ver = DeviceProperty.DEV_SCANNERFIRMWARE,
		FW_Fax_Ver = DeviceProperty.DEV_FAXSYSTEMFIRMWARE,
		FW_Fax_Port2_Ver = DeviceProperty.DEV_FAXPORT2FIRMWARE,
	}
}

namespace SXP.PROTOCOL.COMMON.PROPERTY
{
	/// <summary>Firmware package and component version ids of the later device families (the ids FirmwareDetailsSection polls).</summary>
	public enum ID
	{
		PROP_FIRM_NAME = 5344,
		PROP_FIRM_PACKAGE_VERSION = 5358,
		PROP_FIRM_SYSSET = 5347,
		PROP_FIRM_PANEL = 5049,
		PROP_FIRM_PANELCTRL_SYSTEM = 5359,
		PROP_FIRM_HOME = 5362,
		PROP_FIRM_COPY = 5349,
		PROP_FIRM_SEND = 5351,
		PROP_FIRM_FAX = 5353,
		PROP_FIRM_BOX = 5352,
		PROP_FIRM_PRINT = 5350,
		PROP_FIRM_EXTERNAL_PRINT = 5361,
		PROP_FIRM_BROWSER = 5317,
		PROP_FIRM_AUTH = 5355,
		PROP_FIRM_MAINT = 5348,
		PROP_FIRM_COMBASIC = 5346,
		PROP_FIRM_EXTSRV = 5345,
		PROP_FIRM_SERCOOP = 5356,
		PROP_FIRM_WEBBIND = 5354,
	}
}
