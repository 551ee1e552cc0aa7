/*
 * Defines the device operations the firmware upgraders use: one FTP upload, a TCP write and read,
 * and SNMP reads of firmware versions and system values, plus one SNMP write. The SNMP getters
 * fall into three groups. The first group needs only connection parameters. The second also takes
 * the model name. The last group, starting at SnmpGetOptionalLanguagesFirmware, is the category
 * getters that DeviceCommunicator resolves through FirmwareModels.xml into a single
 * SnmpGetFirmwareFromTable call. Depending on the interface rather than the class lets an upgrader
 * run against any implementation of these calls.
 */
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Core.Adaptors.Ftp;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator
{
	/// <summary>
	/// The FTP, TCP and SNMP calls the upgraders make on a device; DeviceCommunicator implements it.
	/// </summary>
	public interface IDeviceCommunicator
	{
		/// <summary>
		/// Uploads the whole byte array to targetPath on the device; the int is the call's outcome
		/// code.
		/// </summary>
		int FtpPutFile(FtpParams parameters, byte[] bytes, string targetPath);
		/// <summary>
		/// Both TCP calls return a TcpData so that the caller can inspect the reply or the failure.
		/// </summary>
		TcpData TcpWriteData(TcpParams parameters, string data);
		TcpData TcpReadData(TcpParams parameters);
		/// <summary>
		/// The getters up to SnmpGetStatus read device-wide values and need no model name.
		/// </summary>
		string SnmpGetSystemFirmware(SnmpParams parameters);
		string SnmpGetFaxSystemFirmware(SnmpParams parameters);
		string SnmpGetScannerSystemFirmware(SnmpParams parameters);
		string SnmpGetPanelSystemFirmware(SnmpParams parameters);
		string SnmpGetSysLocation(SnmpParams parameters);
		string SnmpGetSysUpTime(SnmpParams parameters);
		/// <summary>
		/// The only SNMP write in the interface: it sets sysLocation and returns a string result.
		/// </summary>
		string SnmpSetSysLocation(SnmpParams parameters, string location);
		string SnmpGetStatus(SnmpParams parameters);
		/// <summary>
		/// From here on, the getters take the model name so that the implementation can choose
		/// per-model table entries.
		/// </summary>
		string SnmpGetMotorFirmware(string modelName, SnmpParams parameters);
		string SnmpGetFinisher1000Firmware(string modelName, SnmpParams parameters);
		string SnmpGetFinisher3000MainframeFirmware(string modelName, SnmpParams parameters);
		string SnmpGetFinisher3000MiddleFirmware(string modelName, SnmpParams parameters);
		string SnmpGetSleepFirmware(string modelName, SnmpParams parameters);
		string SnmpGetFeeder500Firmware(string modelName, SnmpParams parameters);
		string SnmpGetFeeder3000Firmware(string modelName, SnmpParams parameters);
		string SnmpGetPanelDictionaryFirmware(string modelName, SnmpParams parameters);
		string SnmpGetPanelOptionalLanguageFirmware(string modelName, SnmpParams parameters);
		string SnmpGetHighVoltFirmware(string modelName, SnmpParams parameters);
		string SnmpGetColorTableFirmware(string modelName, SnmpParams parameters);
		string SnmpGetColorTable2Firmware(string modelName, SnmpParams parameters);
		string SnmpGetMailbox3000Firmware(string modelName, SnmpParams parameters);
		string SnmpGetPanelBrowserFirmware(string modelName, SnmpParams parameters);
		string SnmpGetSolutionFirmware(string modelName, SnmpParams parameters);
		string SnmpGetDocumentProcessorFirmware(string modelName, SnmpParams parameters);
		string SnmpGetFeeder500ExFirmware(string modelName, SnmpParams parameters);
		string SnmpGetOptionalCassette2Firmware(string modelName, SnmpParams parameters);
		string SnmpGetOptionalCassette3Firmware(string modelName, SnmpParams parameters);
		string SnmpGetOptionalCassette4Firmware(string modelName, SnmpParams parameters);
		string SnmpGetSubPanelFirmware(string modelName, SnmpParams parameters);
		string SnmpGetOCRFirmware(string modelName, SnmpParams parameters);
		/// <summary>
		/// SnmpGetFirmwareDetailsFromTable and every category getter in DeviceCommunicator delegate
		/// to this method. kmFirmwareInfoType is a type value taken from FirmwareModels.xml.
		/// </summary>
		string SnmpGetFirmwareFromTable(string modelName, SnmpParams snmpParams, string kmFirmwareInfoType);
		string SnmpGetColorTable1ForCopyFirmware(string modelName, SnmpParams parameters);
		string SnmpGetColorTable2ForCopyFirmware(string modelName, SnmpParams parameters);
		string SnmpGetNICVersion(SnmpParams parameters);
		string SnmpGetEngineSystemFirmware(SnmpParams parameters);
		/// <summary>
		/// Takes a detail type directly instead of a category, so it performs no configuration
		/// lookup.
		/// </summary>
		string SnmpGetFirmwareDetailsFromTable(string modelName, SnmpParams snmpParams, string kmFirmwareInfoDetailType);
		/// <summary>
		/// In DeviceCommunicator, each getter from here to the end returns null without any SNMP
		/// traffic when FirmwareModels.xml gives its category no type.
		/// </summary>
		string SnmpGetOptionalLanguagesFirmware(string modelName, SnmpParams parameters);
		string SnmpGetECMFirmware(string modelName, SnmpParams parameters);
		string SnmpGetFinisher300InnerFirmware(string modelName, SnmpParams parameters);
		string SnmpGetFeederCommonFirmware(string modelName, SnmpParams parameters);
		string SnmpGetFinisher10003000MainFirmware(string modelName, SnmpParams parameters);
		string SnmpGetProductLinePlatformFirmware(string modelName, SnmpParams parameters);
		string SnmpGetPanelControlSystemApp(string modelName, SnmpParams parameters);
		string SnmpGetExtensionServicePlatformFirmware(string modelName, SnmpParams parameters);
		string SnmpGetCommonBasicAppFirmware(string modelName, SnmpParams parameters);
		string SnmpGetSystemSettingAppFirmware(string modelName, SnmpParams parameters);
		string SnmpGetMaintenaceAppFirmware(string modelName, SnmpParams parameters);
		string SnmpGetCopyAppFirmware(string modelName, SnmpParams parameters);
		string SnmpGetPrintAppFirmware(string modelName, SnmpParams parameters);
		string SnmpGetSendAppFirmware(string modelName, SnmpParams parameters);
		string SnmpGetBoxAppFirmware(string modelName, SnmpParams parameters);
		string SnmpGetFaxAppFirmware(string modelName, SnmpParams parameters);
		string SnmpGetWebPageAppFirmware(string modelName, SnmpParams parameters);
		string SnmpGetAUTHAppFirmware(string modelName, SnmpParams parameters);
		string SnmpGetServiceCooperationAppFirmware(string modelName, SnmpParams parameters);
		string SnmpGetPackageVersionInfo(string modelName, SnmpParams parameters);
	}
}
