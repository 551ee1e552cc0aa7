/*
 * Reads and writes device data for firmware handling. FTP uploads and TCP writes and reads go
 * straight to adaptors from AdaptorFactory. The SNMP readers build an OID from ModelHandler's
 * name-to-OID map and send a get, get-next or set. The remaining firmware readers ask a
 * DeviceController for a numbered property and turn its RequestResult into a string. Most readers
 * follow one return convention: a value on success, an empty string when the device answers but
 * the value is absent or cannot be converted, and null on failure, though each method applies it a
 * little differently. Each call fetches its adaptor or controller anew, and these methods keep no
 * fields of their own.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using log4net;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Core.Adaptors.Ftp;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Device.Controllers.FirmwareController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Controllers.FirmwareController.DeviceCommunicator
{
	using DeviceController = Fenvevo.Device.Controllers.DeviceController.DeviceController;
	using ModelHandler = Fenvevo.Device.Controllers.FirmwareController.ModelHandling.ModelHandler;
	/// <summary>
	/// Provides the methods to communicate with devices via FTP, TCP and SNMP.
	/// </summary>
	public partial class DeviceCommunicator : IDeviceCommunicator
	{
		/// <summary>
		/// Prefixes of sysDescr that SnmpGetNICVersion recognises; IB_HEAD marks where its returned
		/// text starts, and SEH_HEAD prefixes the fallback version it assembles.
		/// </summary>
		private const string KEYWORD_IB2X = "JALROVIK Printer I/F IB";
		private const string KEYWORD_IB1X = "JALROVIK Print System IB";
		private const string IB_HEAD = "IB";
		private const string SEH_HEAD = "SEH ";
		private const string DOT = ".";

		/// <summary>
		/// These string constants are keys into ModelHandler.Instance.OidsDictionary, not OIDs
		/// themselves; a key missing from that map makes the dictionary indexer throw
		/// KeyNotFoundException.
		/// </summary>
		private const string SYS_DESCR = "sysDescr";

		/// <summary>
		/// Keys for the three version parts that SnmpGetNICVersion joins with dots when sysDescr
		/// does not match either keyword.
		/// </summary>
		private const string SEH_NIC_VERSION_MAJOR = "sehNicVersionMajor";
		private const string SEH_NIC_VERSION_RELEASE = "sehNicVersionRelease";
		private const string SEH_NIC_VERSION_SUB = "sehNicVersionSub";

		//  sequence OID list private constants
		private const string SYSTEM_FIRMWARE = "kcprtFirmwareVersion";
		private const string SYS_LOCATION = "sysLocation";
		private const string SYS_UP_TIME = "sysUpTime";
		private const string PRINTER_DETECTED_ERROR = "hrPrinterDetectedErrorState";
		private const string PRINTER_STATUS = "hrPrinterStatus";
		private const string FAX_SYSTEM_FIRMWARE = "kmFaxApliFirmwareVersion";
		private const string SCANNER_SYSTEM_FIRMWARE = "kmscnFirmWareVersion";
		/// <summary>
		/// Same key as SYSTEM_FIRMWARE, so the engine and system readers use the same table entry
		/// and differ only in the instance suffix, .1.2 against .1.1.
		/// </summary>
		private const string ENGINE_SYSTEM_FIRMWARE = "kcprtFirmwareVersion";
		private const string PANEL_SYSTEM_FIRMWARE = "kmPanelFirmwareVersion";

		/// <summary>
		/// Display strings that GetStatusString picks from, returned to callers of SnmpGetStatus.
		/// </summary>
		internal const string STATUS_PAPER_JAM = "Paper Jam";
		internal const string STATUS_COVER_OPEN = "Cover Open";
		internal const string STATUS_ADD_TONER = "Add Toner";
		internal const string STATUS_ADD_PAPER = "Add Paper";
		internal const string STATUS_OFFLINE = "Offline";
		internal const string STATUS_NEEDS_ATTENTION = "Needs Attention";
		internal const string STATUS_LOW_TONER = "Low Toner";
		internal const string STATUS_LOW_PAPER = "Low Paper";
		internal const string STATUS_UNKNOWN = "Unknown";
		internal const string STATUS_READY = "Ready";
		internal const string STATUS_PRINTING = "Printing";

		// device property ids
		private const int PROPERTY_ID_HIGH_VOLTAGE_FIRMWARE_VERSION = 5300;
		/// <summary>
		/// Property numbers passed to IDeviceController.GetProperty; each single-value firmware
		/// reader below maps to one of them.
		/// </summary>
		private const int PROPERTY_ID_MOTOR_FIRMWARE_VERSION = 5301;
		private const int PROPERTY_ID_SLEEP_FIRMWARE_VERSION = 5302;
		private const int PROPERTY_ID_FINISHER_1000_FIRMWARE_VERSION = 5303;
		private const int PROPERTY_ID_FINISHER_3K_MAINFRAME_FIRMWARE_VERSION = 5304;
		private const int PROPERTY_ID_FINISHER_3K_MIDDLE_FIRMWARE_VERSION = 5305;
		private const int PROPERTY_ID_MAILBOX_3000_FIRMWARE_VERSION = 5306;
		private const int PROPERTY_ID_FEEDER_500_FIRMWARE_VERSION = 5307;
		private const int PROPERTY_ID_DOCUMENT_PROCESSOR_FIRMWARE_VERSION = 5309;
		private const int PROPERTY_ID_FEEDER_3000_FIRMWARE_VERSION = 5310;
		private const int PROPERTY_ID_PANEL_OPTIONAL_LANGUAGE_FIRMWARE_VERSION = 5313;
		private const int PROPERTY_ID_PANEL_DICTIONARY_FIRMWARE_VERSION = 5314;
		private const int PROPERTY_ID_COLOR_TABLE_FIRMWARE_VERSION = 5315;
		private const int PROPERTY_ID_PANEL_BROWSER_FIRMWARE_VERSION = 5317;
		private const int PROPERTY_ID_SOLUTION_FIRMWARE_VERSION = 5318;
		private const int PROPERTY_ID_COLOR_TABLE_2_FIRMWARE_VERSION = 5319;
		private const int PROPERTY_ID_KM_FIRMWARE_INFO_LIST = 5320;
		private const int PROPERTY_ID_OPTIONAL_CASSETTE_2_FIRMWARE_VERSION = 5321;
		private const int PROPERTY_ID_OPTIONAL_CASSETTE_3_FIRMWARE_VERSION = 5322;
		private const int PROPERTY_ID_OPTIONAL_CASSETTE_4_FIRMWARE_VERSION = 5323;
		private const int PROPERTY_ID_COLOR_TABLE_1_FOR_COPY_FIRMWARE_VERSION = 5329;
		private const int PROPERTY_ID_COLOR_TABLE_2_FOR_COPY_FIRMWARE_VERSION = 5330;
		private const int PROPERTY_ID_SUB_PANEL_FIRMWARE_VERSION = 5336;
		private const int PROPERTY_ID_OCR_FIRMWARE_VERSION = 5337;
		/// <summary>
		/// Read by SnmpGetFeeder3000Firmware, SnmpGetFeeder500ExFirmware and
		/// SnmpGetFirmwareFromTable; its value is a Dictionary&lt;int, string&gt; keyed by the
		/// constants that follow.
		/// </summary>
		private const int PROPERTY_ID_FEEDER_500_EX_OID_VALUE_LIST = 5399;

		// keys of the oid value list
		private const int FEEDER_500_EX_FEED_CONTROL_FIRMWARE = 12;
		/// <summary>
		/// Keys into the 5399 dictionary: SnmpGetFeeder500ExFirmware prefers 36 and then 12, while
		/// SnmpGetFeeder3000Firmware prefers 37 and then 13.
		/// </summary>
		private const int FEEDER_500_FEED_CONTROL_FIRMWARE = 13;
		private const int FEEDER_500_EX_FUNCTIONS_FIRMWARE = 36;
		private const int MARKER_PAPER_FEED_2_FIRMWARE = 37;

		// request result error code
		private const int CONVERT_ERROR = 8002;

		// hrPrinterDetectedErrorState bits
		private const int ERR_STATE_NEEDS_ATTENTION = 1;
		/// <summary>
		/// Single-bit masks on the first octet of the error state. GetStatusString tests them in
		/// its own order (jam, cover, add toner, add paper, attention, low toner, low paper,
		/// offline), not in bit order.
		/// </summary>
		private const int ERR_STATE_OFF_LINE = 2;
		private const int ERR_STATE_PAPER_JAM = 4;
		private const int ERR_STATE_COVER_OPEN = 8;
		private const int ERR_STATE_ADD_TONER = 16;
		private const int ERR_STATE_LOW_TONER = 32;
		private const int ERR_STATE_ADD_PAPER = 64;
		private const int ERR_STATE_LOW_PAPER = 128;

		// hrPrinterStatus value
		private const int PRINTER_STATUS_PRINTING = 4;

		// Creates the data accessor for external use
		public static IDeviceCommunicator GetDataAccessor()
		{
			// Each call returns a new instance behind the interface.
			return new DeviceCommunicator();
		}

		public int FtpPutFile(FtpParams parameters, byte[] bytes, string targetPath)
		{
			// The adaptor is fetched from the factory on every call, and the int result is
			// whatever the FTP adaptor's Put returns.
			AdaptorFactory factory = AdaptorFactory.Instance;
			IFtpAdaptor ftpAdaptor = factory.GetFtpAdaptor();
			return ftpAdaptor.Put(parameters, bytes, targetPath);
		}


		public TcpData TcpWriteData(TcpParams parameters, string data)
		{
			TcpData data1;
			AdaptorFactory factory = AdaptorFactory.Instance;
			ITcpAdaptor tcpAdaptor = factory.GetTcpAdaptor();
			// A nonzero Connect result skips Write and Disconnect and yields a fresh TcpData with
			// ErrorStatus 1; Disconnect runs only after a successful connect.
			int ret = tcpAdaptor.Connect(parameters);
			if (ret == 0)
			{
				data1 = tcpAdaptor.Write(data);
				tcpAdaptor.Disconnect();
			}
			else { data1 = new TcpData(); data1.ErrorStatus = 1; }
			return data1;
		}

		public TcpData TcpReadData(TcpParams parameters)
		{
			TcpData data;
			AdaptorFactory factory = AdaptorFactory.Instance;
			ITcpAdaptor tcpAdaptor = factory.GetTcpAdaptor();
			// Waits one second before every connect, so each call takes at least that long.
			Thread.Sleep(1000);
			int ret = tcpAdaptor.Connect(parameters);
			if (ret == 0)
			{
				data = tcpAdaptor.Read();
				tcpAdaptor.Disconnect();
			}
			else { data = new TcpData(); data.ErrorStatus = 1; }
			return data;
		}

		public string SnmpGetSystemFirmware(SnmpParams parameters)
		{

			// The OID is the table entry followed by .1.1, so an entry X is requested as X.1.1;
			// SendGet needs that exact instance.
			int majorNum = 1;
			int minorNum = 1;

			Dictionary<string, string> dictionary = ModelHandler.Instance.OidsDictionary;

			SnmpTarget target = new SnmpTarget(parameters.ToHashtable());

			string systemFirmware = dictionary[SYSTEM_FIRMWARE];
			StringBuilder builder = new StringBuilder(systemFirmware);
			builder.Append(DOT).Append(majorNum).Append(DOT).Append(minorNum);

			SnmpData data = GetSnmpAdaptor().SendGet(target, builder.ToString());
			// A null reply or any non-success status gives null; only success returns the first
			// value as text.
			if (data != null)
			{
				if (data.OpStatus == SnmpWrapper.OperationStatus.Success)
				{
					SnmpValue value = data.ToValue(0);

					return value.ToString();
				}
			}
			return null;
		}

		public string SnmpGetFaxSystemFirmware(SnmpParams parameters)
		{

			// The request is the table entry plus .4, read with an exact get.
			int instance = 4;

			Dictionary<string, string> dictionary = ModelHandler.Instance.OidsDictionary;

			SnmpTarget target = new SnmpTarget(parameters.ToHashtable());

			string faxSystemFirmware = string.Concat(dictionary[FAX_SYSTEM_FIRMWARE], DOT, instance);

			SnmpData data = GetSnmpAdaptor().SendGet(target, faxSystemFirmware);
			if (data != null)
			{
				if (data.OpStatus == SnmpWrapper.OperationStatus.Success)
				{
					SnmpValue value = data.ToValue(0);

					return value.ToString();
				}

				// Separates the failure kinds: a general error or no reply gives null, while any
				// other non-success status gives an empty string.
				if (data.OpStatus != SnmpWrapper.OperationStatus.Generrerr)
					return "";
			}
			return null;
		}

		public string SnmpGetScannerSystemFirmware(SnmpParams parameters)
		{

			// Same shape as the fax reader, with instance 3.
			int instance = 3;

			Dictionary<string, string> dictionary = ModelHandler.Instance.OidsDictionary;

			SnmpTarget target = new SnmpTarget(parameters.ToHashtable());

			string scannerSystemFirmware = string.Concat(dictionary[SCANNER_SYSTEM_FIRMWARE], DOT, instance);

			SnmpData data = GetSnmpAdaptor().SendGet(target, scannerSystemFirmware);
			if (data != null)
			{
				if (data.OpStatus == SnmpWrapper.OperationStatus.Success)
				{
					SnmpValue value = data.ToValue(0);

					return value.ToString();
				}

				if (data.OpStatus != SnmpWrapper.OperationStatus.Generrerr)
					return "";
			}
			return null;
		}

		public string SnmpGetPanelSystemFirmware(SnmpParams parameters)
		{

			// Entry plus .1. Unlike the fax and scanner readers, any non-success status here gives
			// null and never an empty string.
			int instance = 1;

			Dictionary<string, string> dictionary = ModelHandler.Instance.OidsDictionary;

			SnmpTarget target = new SnmpTarget(parameters.ToHashtable());

			string panelFirmware = dictionary[PANEL_SYSTEM_FIRMWARE];
			StringBuilder builder = new StringBuilder(panelFirmware);
			builder.Append(DOT).Append(instance);

			SnmpData data = GetSnmpAdaptor().SendGet(target, builder.ToString());
			if (data != null)
			{
				if (data.OpStatus == SnmpWrapper.OperationStatus.Success)
				{
					SnmpValue value = data.ToValue(0);

					return value.ToString();
				}
			}
			return null;
		}

		public string SnmpGetSysLocation(SnmpParams parameters)
		{
			Dictionary<string, string> dictionary = ModelHandler.Instance.OidsDictionary;

			SnmpTarget target = new SnmpTarget(parameters.ToHashtable());

			string location = dictionary[SYS_LOCATION];

			// Get-next on the bare OID returns the first object after it, so no instance suffix is
			// needed here, unlike the set further down.
			SnmpData data = GetSnmpAdaptor().SendGetNext(target, location);
			if (data != null)
			{
				if (data.OpStatus == SnmpWrapper.OperationStatus.Success)
				{
					SnmpValue value = data.ToValue(0);
					return value.ToString();
				}
			}
			return null;
		}

		public string SnmpGetSysUpTime(SnmpParams parameters)
		{
			Dictionary<string, string> dictionary = ModelHandler.Instance.OidsDictionary;

			SnmpTarget target = new SnmpTarget(parameters.ToHashtable());

			string sysUpTime = dictionary[SYS_UP_TIME];

			// Same get-next pattern as SnmpGetSysLocation. The text is produced by
			// SnmpValue.ToString, so its format is decided by that type.
			SnmpData data = GetSnmpAdaptor().SendGetNext(target, sysUpTime);
			if (data != null)
			{
				if (data.OpStatus == SnmpWrapper.OperationStatus.Success)
				{
					SnmpValue value = data.ToValue(0);
					return value.ToString();
				}
			}
			return null;
		}

		public string SnmpSetSysLocation(SnmpParams parameters, string location)
		{
			Dictionary<string, string> dictionary = ModelHandler.Instance.OidsDictionary;

			SnmpTarget target = new SnmpTarget(parameters.ToHashtable());

			// A set must name the exact scalar instance, hence the .0 suffix; the location text is
			// sent as a UTF-8 octet string.
			string sysLocation = string.Concat(dictionary[SYS_LOCATION], DOT, 0);
			UTF8Encoding encoder = new UTF8Encoding();
			SnmpValue value = new SnmpValue(SnmpWrapper.AsnTypeOctetStr, encoder.GetBytes(location));
			SnmpData snmpRc = GetSnmpAdaptor().SendSet(target, sysLocation, value);
			if (snmpRc != null)
			{
				// Returns the value echoed in the set response, or null when there is no reply or
				// the set fails.
				if (snmpRc.OpStatus == SnmpWrapper.OperationStatus.Success)
				{
					SnmpValue sv = snmpRc.ToValue(0);
					return sv.ToString();
				}
			}
			return null;
		}

		/// <summary>
		/// Reads the detected error state first, then the printer status. Returns null as soon as
		/// either reply arrives with a non-success status, or when any step throws. A null reply is
		/// skipped, so its value stays at its default.
		/// </summary>
		public string SnmpGetStatus(SnmpParams parameters)
		{
			string status;
			// 0 and -1 mark "not read". GetStatusString treats them as no error and as not printing.
			sbyte detectedErrorState = 0;
			sbyte printerStatus = -1;

			Dictionary<string, string> dictionary = ModelHandler.Instance.OidsDictionary;

			SnmpTarget target = new SnmpTarget(parameters.ToHashtable());
			// This lookup sits outside the try, so a missing key throws to the caller instead of
			// yielding null.
			string errorState = dictionary[PRINTER_DETECTED_ERROR];

			try
			{
				SnmpData data = GetSnmpAdaptor().SendGetNext(target, errorState);
				SnmpValue value;
				if (data != null)
				{
					if (data.OpStatus == SnmpWrapper.OperationStatus.Success)
					{
						value = data.ToValue(0);
						// Only the first octet is used, so error bits past the eighth are ignored.
						// The unchecked cast turns 0x80 into -128 instead of overflowing.
						if (value.Octet.Length > 0)
						{
							detectedErrorState = unchecked((sbyte)value.Octet[0]);
						}
					}
					else { return null; }

				}

				string printerStatusName = dictionary[PRINTER_STATUS];

				data = GetSnmpAdaptor().SendGetNext(target, printerStatusName);
				if (data != null)
				{
					if (data.OpStatus == SnmpWrapper.OperationStatus.Success)
					{
						value = data.ToValue(0);
						if (value != null)
						{
							// Convert.ToSByte throws OverflowException for values outside -128 to
							// 127, and the catch turns that into a null status.
							printerStatus = Convert.ToSByte(value.Num);
						}
					}
					else { return null; }
				}

				// Also reached when both replies were null; the defaults 0 and -1 then give Ready.
				status = GetStatusString(detectedErrorState, printerStatus);
			}
			catch (Exception)
			{
				status = null;

			}
			return status;
		}

		public string SnmpGetMotorFirmware(string modelName, SnmpParams parameters)
		{
			// The single-property readers are thin wrappers over getStringViaController and differ
			// only in the property number.
			return getStringViaController(modelName, parameters, PROPERTY_ID_MOTOR_FIRMWARE_VERSION);
		}

		public string SnmpGetFinisher1000Firmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_FINISHER_1000_FIRMWARE_VERSION);
		}

		public string SnmpGetFinisher3000MainframeFirmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_FINISHER_3K_MAINFRAME_FIRMWARE_VERSION);
		}

		public string SnmpGetFinisher3000MiddleFirmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_FINISHER_3K_MIDDLE_FIRMWARE_VERSION);
		}

		public string SnmpGetSleepFirmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_SLEEP_FIRMWARE_VERSION);
		}

		public string SnmpGetFeeder500Firmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_FEEDER_500_FIRMWARE_VERSION);
		}

		public string SnmpGetFeeder3000Firmware(string modelName, SnmpParams parameters)
		{
			try
			{
				// A new controller is built for the model and connection settings on every call.
				IDeviceController dc = DeviceController.GetController(modelName, new AdaptorParams(parameters.ToHashtable()));
				RequestResult oidValueList = dc.GetProperty(PROPERTY_ID_FEEDER_500_EX_OID_VALUE_LIST) as RequestResult;
				if(oidValueList == null)
					return null;
				
				// Order matters: the conversion error is checked before isError, so an 8002 result
				// reads as present but empty rather than as a failure.
				if(CONVERT_ERROR.Equals(oidValueList.getError()))
					return "";
				
				if(oidValueList.isError())
					return null;
				
				Dictionary<int, string> dict = oidValueList.getValue() as Dictionary<int, string>;
				
				if(dict == null)
					return "";
				
				// Key 37 wins only when it holds text. Otherwise key 13 is returned even if it is
				// empty, and with neither key the result is empty. For example {37:"", 13:"2.0"}
				// gives "2.0".
				if(dict.ContainsKey(MARKER_PAPER_FEED_2_FIRMWARE) && !string.IsNullOrEmpty(dict[MARKER_PAPER_FEED_2_FIRMWARE]))
					return dict[MARKER_PAPER_FEED_2_FIRMWARE];
				else
					if(dict.ContainsKey(FEEDER_500_FEED_CONTROL_FIRMWARE))
						return dict[FEEDER_500_FEED_CONTROL_FIRMWARE];
				
				return "";
			}
			catch(Exception exception)
			{
				// Any exception is logged and the method then returns null.
				ILog log = LogManager.GetLogger("fenvevo.log");
				if(log != null)
					log.Error("DeviceCommunicator:SnmpGetFeeder3000Firmware(): Exception caught:", exception);
			}
			return null;
		}

		public string SnmpGetPanelDictionaryFirmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_PANEL_DICTIONARY_FIRMWARE_VERSION);
		}

		public string SnmpGetPanelOptionalLanguageFirmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_PANEL_OPTIONAL_LANGUAGE_FIRMWARE_VERSION);
		}

		public string SnmpGetHighVoltFirmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_HIGH_VOLTAGE_FIRMWARE_VERSION);
		}

		public string SnmpGetColorTableFirmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_COLOR_TABLE_FIRMWARE_VERSION);
		}

		public string SnmpGetColorTable2Firmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_COLOR_TABLE_2_FIRMWARE_VERSION);
		}

		public string SnmpGetMailbox3000Firmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_MAILBOX_3000_FIRMWARE_VERSION);
		}

		public string SnmpGetPanelBrowserFirmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_PANEL_BROWSER_FIRMWARE_VERSION);
		}
		
		public string SnmpGetSolutionFirmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_SOLUTION_FIRMWARE_VERSION);
		}

		public string SnmpGetDocumentProcessorFirmware(string modelName, SnmpParams parameters)
		{
			// A null or empty document-processor value falls back to property 5310, which costs a
			// second controller call.
			string result = getStringViaController(modelName, parameters, PROPERTY_ID_DOCUMENT_PROCESSOR_FIRMWARE_VERSION);
			if(string.IsNullOrEmpty(result))
				result = getStringViaController(modelName, parameters, PROPERTY_ID_FEEDER_3000_FIRMWARE_VERSION);
			
			return result;
		}

		public string SnmpGetFeeder500ExFirmware(string modelName, SnmpParams parameters)
		{
			try
			{
				IDeviceController dc = DeviceController.GetController(modelName, new AdaptorParams(parameters.ToHashtable()));
				RequestResult oidValueList = dc.GetProperty(PROPERTY_ID_FEEDER_500_EX_OID_VALUE_LIST) as RequestResult;
				if(oidValueList == null)
					return null;
				
				if(CONVERT_ERROR.Equals(oidValueList.getError()))
					return "";
				
				if(oidValueList.isError())
					return null;

				Dictionary<int, string> dict = oidValueList.getValue() as Dictionary<int, string>;
				
				if(dict == null)
					return "";
				
				// Key 36 wins when it is non-empty; otherwise key 12 is returned as stored, and
				// with neither key the result is empty.
				if(dict.ContainsKey(FEEDER_500_EX_FUNCTIONS_FIRMWARE) && !string.IsNullOrEmpty(dict[FEEDER_500_EX_FUNCTIONS_FIRMWARE]))
					return dict[FEEDER_500_EX_FUNCTIONS_FIRMWARE];
				else
					if(dict.ContainsKey(FEEDER_500_EX_FEED_CONTROL_FIRMWARE))
						return dict[FEEDER_500_EX_FEED_CONTROL_FIRMWARE];
				
				return "";
			}
			catch(Exception exception)
			{
				ILog log = LogManager.GetLogger("fenvevo.log");
				if(log != null)
					log.Error("DeviceCommunicator:SnmpGetFeeder500exFirmware(): Exception caught:", exception);
			}
			return null;
		}

		public string SnmpGetOptionalCassette2Firmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_OPTIONAL_CASSETTE_2_FIRMWARE_VERSION);
		}

		public string SnmpGetOptionalCassette3Firmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_OPTIONAL_CASSETTE_3_FIRMWARE_VERSION);
		}

		public string SnmpGetOptionalCassette4Firmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_OPTIONAL_CASSETTE_4_FIRMWARE_VERSION);
		}

		public string SnmpGetSubPanelFirmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_SUB_PANEL_FIRMWARE_VERSION);
		}

		public string SnmpGetOCRFirmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_OCR_FIRMWARE_VERSION);
		}
		
		public string SnmpGetFirmwareFromTable(string modelName, SnmpParams snmpParams, string kmFirmwareInfoType)
		{
			try
			{
				IDeviceController dc = DeviceController.GetController(modelName, new AdaptorParams(snmpParams.ToHashtable()));
				RequestResult oidValueList = dc.GetProperty(PROPERTY_ID_FEEDER_500_EX_OID_VALUE_LIST) as RequestResult;
				if(oidValueList == null)
					return null;
				
				if(CONVERT_ERROR.Equals(oidValueList.getError()))
					return "";
				
				if(oidValueList.isError())
					return null;
				
				Dictionary<int, string> dict = oidValueList.getValue() as Dictionary<int, string>;
				
				if(dict == null)
					return "";
				
				// A null type lists every value, each in brackets, in the dictionary's enumeration
				// order; {12:"A", 36:"B"} gives "[A][B]", and an empty dictionary gives an empty
				// string.
				if(kmFirmwareInfoType == null)
				{
					string strListFirmInfo = "";
					foreach(KeyValuePair<int, string> kvp in dict)
						strListFirmInfo += ("[" + kvp.Value + "]");
					return strListFirmInfo;
				}

				int nFirmwareInfoType;
				// The type must parse as an int key: "36" returns entry 36, while "x" or a key
				// that is not present returns an empty string.
				if(int.TryParse(kmFirmwareInfoType, out nFirmwareInfoType) && dict.ContainsKey(nFirmwareInfoType))
					return dict[nFirmwareInfoType];
				else
					return "";
			}
			catch(Exception exception)
			{
				ILog log = LogManager.GetLogger("fenvevo.log");
				if(log != null)
					log.Error("DeviceCommunicator: Exception caught while getting " + PROPERTY_ID_KM_FIRMWARE_INFO_LIST + " property.", exception);
			}
			return null;
		}

		public string SnmpGetColorTable1ForCopyFirmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_COLOR_TABLE_1_FOR_COPY_FIRMWARE_VERSION);
		}

		public string SnmpGetColorTable2ForCopyFirmware(string modelName, SnmpParams parameters)
		{
			return getStringViaController(modelName, parameters, PROPERTY_ID_COLOR_TABLE_2_FOR_COPY_FIRMWARE_VERSION);
		}

		/// <summary>
		/// Tries sysDescr first. If it starts with either keyword, the text from "IB" onward is
		/// returned, for example "JALROVIK Print System IB-x" becomes "IB-x". A general error on
		/// sysDescr returns null. Any other outcome falls through to the three SEH version objects.
		/// </summary>
		public string SnmpGetNICVersion(SnmpParams parameters)
		{
			Dictionary<string, string> dictionary = ModelHandler.Instance.OidsDictionary;

			SnmpTarget target = new SnmpTarget(parameters.ToHashtable());
			string oid = dictionary[SYS_DESCR];

			ISnmpAdaptor adaptor = GetSnmpAdaptor();

			SnmpData data = adaptor.SendGetNext(target, oid);
			SnmpValue value;
			string version;
			if (data != null)
			{
				if (data.OpStatus == SnmpWrapper.OperationStatus.Success)
				{
					value = data.ToValue(0);
					version = value.ToString();
					if (version.StartsWith(KEYWORD_IB2X) || version.StartsWith(KEYWORD_IB1X))
					{
						version = version.Substring(version.IndexOf(IB_HEAD));
						return version;
					}
				}
				else if (data.OpStatus == SnmpWrapper.OperationStatus.Generrerr)
				{
					return null;
				}
			}

			// Reached when sysDescr got no reply, did not start with either keyword, or failed
			// with a status other than a general error.
			StringBuilder builder = new StringBuilder();

			oid = dictionary[SEH_NIC_VERSION_MAJOR];
			data = adaptor.SendGetNext(target, oid);
			// For each part, a null reply is skipped without failing, any non-success status
			// aborts with null, and each value read is followed by a dot.
			if (data != null)
			{
				if (data.OpStatus == SnmpWrapper.OperationStatus.Success)
				{
					builder.Append(data.ToValue(0).ToString()).Append(DOT);
				}
				else { return null; }
			}

			oid = dictionary[SEH_NIC_VERSION_RELEASE];
			data = adaptor.SendGetNext(target, oid);
			if (data != null)
			{
				if (data.OpStatus == SnmpWrapper.OperationStatus.Success)
				{
					builder.Append(data.ToValue(0).ToString()).Append(DOT);
				}
				else { return null; }
			}

			oid = dictionary[SEH_NIC_VERSION_SUB];
			data = adaptor.SendGetNext(target, oid);
			if (data != null)
			{
				if (data.OpStatus == SnmpWrapper.OperationStatus.Success)
				{
					builder.Append(data.ToValue(0).ToString()).Append(DOT);
				}
				else { return null; }
			}


			// removing extra period
			if (builder.Length > 0)
			{
				// Drops the trailing dot and adds the prefix, so parts 3, 2 and 1 give "SEH
				// 3.2.1". If all three replies were null the result is an empty string, not null.
				builder.Remove(builder.Length - 1, 1);
				builder.Insert(0, SEH_HEAD);
			}
			return builder.ToString();
		}

		public string SnmpGetEngineSystemFirmware(SnmpParams parameters)
		{

			// Same table entry as SnmpGetSystemFirmware, but instance .1.2.
			int majorNum = 1;
			int minorNum = 2;

			Dictionary<string, string> dictionary = ModelHandler.Instance.OidsDictionary;

			SnmpTarget target = new SnmpTarget(parameters.ToHashtable());

			string systemFirmware = dictionary[ENGINE_SYSTEM_FIRMWARE];
			StringBuilder builder = new StringBuilder(systemFirmware);
			builder.Append(DOT).Append(majorNum).Append(DOT).Append(minorNum);

			SnmpData data = GetSnmpAdaptor().SendGet(target, builder.ToString());
			if (data != null)
			{
				if (data.OpStatus == SnmpWrapper.OperationStatus.Success)
				{
					SnmpValue value = data.ToValue(0);

					return value.ToString();
				}
			}
			return null;
		}

		#region private methods

		/// <summary>
		/// Maps the two raw SNMP readings to one display string. Any nonzero error state wins over
		/// the printer status, and the error bits are tested from most to least severe, so only the
		/// first matching bit is reported. For example, a state of 4 | 32 = 36 (paper jam plus low
		/// toner) yields "Paper Jam". A state of 0, the default when nothing was read, falls
		/// through to the printer status.
		/// </summary>
		private static string GetStatusString(sbyte detectedErrorState, sbyte printerStatus)
		{
			// we compare the detectedErrorState FIRST
			// because we want to the worst status to be displayed
			// versus "printing"

			string status;
			// Zero means no error bit is set, so the printer status decides between
			// "Printing" and "Ready". Any value other than 4, including the -1 default, reads as
			// "Ready".
			if (detectedErrorState != 0)
			{
				// The & promotes the sbyte to int with sign extension, so -128 matches only the
				// 128 mask and its low bits are tested as usual.
				if ((detectedErrorState & ERR_STATE_PAPER_JAM) > 0)
				{
					status = STATUS_PAPER_JAM;
				}
				else if ((detectedErrorState & ERR_STATE_COVER_OPEN) > 0)
				{
					status = STATUS_COVER_OPEN;
				}
				else if ((detectedErrorState & ERR_STATE_ADD_TONER) > 0)
				{
					status = STATUS_ADD_TONER;
				}
				else if ((detectedErrorState & ERR_STATE_ADD_PAPER) > 0)
				{
					status = STATUS_ADD_PAPER;
				}
				else if ((detectedErrorState & ERR_STATE_NEEDS_ATTENTION) > 0)
				{
					status = STATUS_NEEDS_ATTENTION;
				}
				else if ((detectedErrorState & ERR_STATE_LOW_TONER) > 0)
				{
					status = STATUS_LOW_TONER;
				}
				else if ((detectedErrorState & ERR_STATE_LOW_PAPER) > 0)
				{
					status = STATUS_LOW_PAPER;
				}
				else if ((detectedErrorState & ERR_STATE_OFF_LINE) > 0)
				{
					status = STATUS_OFFLINE;
				}
				else
				{
					status = STATUS_UNKNOWN;
				}
			}
			else
			{
				if (printerStatus == PRINTER_STATUS_PRINTING)
				{
					status = STATUS_PRINTING;
				}
				else
				{
					status = STATUS_READY;
				}
			}

			return status;
		}

		private static ISnmpAdaptor GetSnmpAdaptor()
		{
			// Fetched from the factory singleton each time it is used.
			AdaptorFactory factory = AdaptorFactory.Instance;
			return factory.GetSnmpAdaptor();
		}

		private static string getStringViaController(string modelName, SnmpParams parameters, int propID)
		{
			try
			{
				// The connection settings reach the controller as a hashtable built from the SNMP
				// parameters.
				IDeviceController dc = DeviceController.GetController(modelName, new AdaptorParams(parameters.ToHashtable()));
				RequestResult rr = dc.GetProperty(propID) as RequestResult;
				if (rr == null)
					return null;

				// Results: null when the property is missing or reports an error, empty on
				// conversion error 8002, and otherwise StringValue, which is also logged at debug
				// level.
				if (CONVERT_ERROR.Equals(rr.getError()))
					return "";

				if (rr.isError())
					return null;
				
				ILog log = LogManager.GetLogger("fenvevo.log");
				if (log != null)
					log.Debug("DeviceCommunicator: getStringViaController: " + propID + " = " + rr.StringValue);

				return rr.StringValue;
			}
			catch (Exception exception)
			{
				ILog log = LogManager.GetLogger("fenvevo.log");
				if (log != null)
					log.Error("DeviceCommunicator: Exception caught while getting " + propID + " property.", exception);
			}
			return null;
		}


		#endregion private methods
	}
}
