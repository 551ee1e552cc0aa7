// Property ids that the sections read from the polled data (DevicePolling) by these names. Their
// values were lost: the asset number is 016's operator id (def/common/Operator.xml); the others are
// given here, in a range no operator uses.
namespace Fenvevo.Device.Applications.DeviceProperties
{
	public enum DEVICE_POLLING_REFRESH
	{
		ASSET_NUMBER = 5013,
		MAC_ADDRESS = 90001,
		SERIAL_NUMBER = 90002,
		FW_Sys_Ver = 90010,
		FW_Engine_Ver = 90011,
		FW_NIC_Ver = 90012,
		FW_OpePnl_Ver = 90013,
		FW_Scn_Prt_Ver = 90014,
		FW_Fax_Ver = 90015,
		FW_Fax_Port2_Ver = 90016,
	}
}

namespace SXP.PROTOCOL.COMMON.PROPERTY
{
	/// <summary>Firmware package and component version ids of the later device families.</summary>
	public enum ID
	{
		PROP_FIRM_NAME = 90100,
		PROP_FIRM_PACKAGE_VERSION,
		PROP_FIRM_SYSSET,
		PROP_FIRM_PANEL,
		PROP_FIRM_PANELCTRL_SYSTEM,
		PROP_FIRM_HOME,
		PROP_FIRM_COPY,
		PROP_FIRM_SEND,
		PROP_FIRM_FAX,
		PROP_FIRM_BOX,
		PROP_FIRM_PRINT,
		PROP_FIRM_EXTERNAL_PRINT,
		PROP_FIRM_BROWSER,
		PROP_FIRM_AUTH,
		PROP_FIRM_MAINT,
		PROP_FIRM_COMBASIC,
		PROP_FIRM_EXTSRV,
		PROP_FIRM_SERCOOP,
		PROP_FIRM_WEBBIND,
	}
}
