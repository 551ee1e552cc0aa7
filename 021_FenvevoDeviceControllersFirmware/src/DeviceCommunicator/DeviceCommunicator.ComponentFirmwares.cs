/*
 * Reads component firmware versions from the device's firmware information table over SNMP. Each
 * public getter fixes one category name and hands it to FirmwareOfCategory. That method looks the
 * category up in ModelHandler.Instance.KmFirmwareInfoTypes and passes the resulting table type to
 * SnmpGetFirmwareFromTable. The first use of ModelHandler.Instance loads the configuration files,
 * so the first getter call in a process pays that cost. A category that has no type gets null
 * before any SNMP request is sent.
 */
using System.Collections.Generic;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator
{
	using ModelHandler = Fenvevo.Device.Controllers.FirmwareController.ModelHandling.ModelHandler;

	/// <summary>
	/// The rest of DeviceCommunicator: the component firmwares that FirmwareUpgradeService reads,
	/// each an entry of the device's firmware information table whose type Conf\FirmwareModels.xml
	/// gives for the category (km-firmware-info); a category without one gives null.
	/// </summary>
	public partial class DeviceCommunicator
	{
		/// <summary>
		/// Shared path of every category getter below: a mapping lookup, then one table read.
		/// </summary>
		private string FirmwareOfCategory(string modelName, SnmpParams parameters, string category)
		{
			string type;
			// A km-firmware-info element without a type attribute stores an empty string, and that
			// case returns null just like a missing category. Keys are compared case-sensitively,
			// so "ECM" and "Ecm" are different categories.
			if (!ModelHandler.Instance.KmFirmwareInfoTypes.TryGetValue(category, out type) || string.IsNullOrEmpty(type))
				return null;
			// modelName and parameters pass through unchanged; only the type comes from the
			// configuration.
			return SnmpGetFirmwareFromTable(modelName, parameters, type);
		}

		/// <summary>
		/// The entry of the firmware information table of the given detail type.
		/// </summary>
		public string SnmpGetFirmwareDetailsFromTable(string modelName, SnmpParams snmpParams, string kmFirmwareInfoDetailType)
		{
			// No configuration lookup is made here, so the caller must supply the detail type
			// itself; ModelHandler.KmFirmwareInfoDetailTypes holds one per category.
			return SnmpGetFirmwareFromTable(modelName, snmpParams, kmFirmwareInfoDetailType);
		}

		public string SnmpGetOptionalLanguagesFirmware(string modelName, SnmpParams parameters)
		{
			// Each literal must match a category attribute of FirmwareModels.xml exactly, or the
			// getter always returns null.
			return FirmwareOfCategory(modelName, parameters, "Optional Language");
		}

		public string SnmpGetECMFirmware(string modelName, SnmpParams parameters)
		{
			return FirmwareOfCategory(modelName, parameters, "ECM");
		}

		public string SnmpGetFinisher300InnerFirmware(string modelName, SnmpParams parameters)
		{
			return FirmwareOfCategory(modelName, parameters, "Inner Finisher 300");
		}

		public string SnmpGetFeederCommonFirmware(string modelName, SnmpParams parameters)
		{
			return FirmwareOfCategory(modelName, parameters, "Common Paper Feeder");
		}

		public string SnmpGetFinisher10003000MainFirmware(string modelName, SnmpParams parameters)
		{
			return FirmwareOfCategory(modelName, parameters, "Finisher 1000/3000 Main");
		}

		public string SnmpGetProductLinePlatformFirmware(string modelName, SnmpParams parameters)
		{
			return FirmwareOfCategory(modelName, parameters, "Product Line Platform");
		}

		public string SnmpGetPanelControlSystemApp(string modelName, SnmpParams parameters)
		{
			return FirmwareOfCategory(modelName, parameters, "Panel Control App");
		}

		public string SnmpGetExtensionServicePlatformFirmware(string modelName, SnmpParams parameters)
		{
			return FirmwareOfCategory(modelName, parameters, "Extension Service Platform");
		}

		public string SnmpGetCommonBasicAppFirmware(string modelName, SnmpParams parameters)
		{
			return FirmwareOfCategory(modelName, parameters, "Common Basic App");
		}

		public string SnmpGetSystemSettingAppFirmware(string modelName, SnmpParams parameters)
		{
			return FirmwareOfCategory(modelName, parameters, "System Setting App");
		}

		public string SnmpGetMaintenaceAppFirmware(string modelName, SnmpParams parameters)
		{
			return FirmwareOfCategory(modelName, parameters, "Maintenance App");
		}

		public string SnmpGetCopyAppFirmware(string modelName, SnmpParams parameters)
		{
			return FirmwareOfCategory(modelName, parameters, "Copy App");
		}

		public string SnmpGetPrintAppFirmware(string modelName, SnmpParams parameters)
		{
			return FirmwareOfCategory(modelName, parameters, "Print App");
		}

		public string SnmpGetSendAppFirmware(string modelName, SnmpParams parameters)
		{
			return FirmwareOfCategory(modelName, parameters, "Send App");
		}

		public string SnmpGetBoxAppFirmware(string modelName, SnmpParams parameters)
		{
			return FirmwareOfCategory(modelName, parameters, "Box App");
		}

		public string SnmpGetFaxAppFirmware(string modelName, SnmpParams parameters)
		{
			return FirmwareOfCategory(modelName, parameters, "Fax App");
		}

		public string SnmpGetWebPageAppFirmware(string modelName, SnmpParams parameters)
		{
			return FirmwareOfCategory(modelName, parameters, "Web Page App");
		}

		public string SnmpGetAUTHAppFirmware(string modelName, SnmpParams parameters)
		{
			return FirmwareOfCategory(modelName, parameters, "Auth App");
		}

		public string SnmpGetServiceCooperationAppFirmware(string modelName, SnmpParams parameters)
		{
			return FirmwareOfCategory(modelName, parameters, "Service Cooperation App");
		}

		public string SnmpGetPackageVersionInfo(string modelName, SnmpParams parameters)
		{
			// This category goes through the same table read as the firmware categories, even
			// though it names a package version.
			return FirmwareOfCategory(modelName, parameters, "Package version information");
		}
	}
}
