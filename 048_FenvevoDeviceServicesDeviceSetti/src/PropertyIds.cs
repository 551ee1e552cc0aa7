// Property ids of the device settings that the section builders name. Their values were lost;
// an id's access id is the id plus 0x100000 and its value-list id the id plus 0x200000, as the
// builders that give literal ids have them.
namespace Fenvevo.Device.Services.DeviceSettings
{
	/// <summary>
	/// Base ids of the fax settings. The access and value-list enums below pair with these only by
	/// number, so convert between them by casting to int and adding or subtracting the offset. The
	/// run skips 80039, a number FaxPropertyValueIDs still uses for PrintDensityReceptionSingle.
	/// </summary>
	public enum FaxPropertyIDs
	{
		/// <summary>
		/// Worked pair: 80000 + 1048576 = 1128576 and 80000 + 2097152 = 2177152, the first members
		/// of the access and value-list enums.
		/// </summary>
		ApplicationPresentation = 80000,
		AutoLogoutTime = 80001,
		AutoResetTime = 80002,
		BeepPower = 80003,
		Capabilities = 80004,
		ContinueCopyJob = 80005,
		Contrast = 80006,
		DeviceName = 80007,
		DialtoneCheckType = 80008,
		DisableSleepTime = 80009,
		DuplexPrintRxFile = 80010,
		DuplexPrinting = 80011,
		DuplexReductionRate = 80012,
		DuplexReductionRateCover = 80013,
		DuplexReductionRateRxMain = 80014,
		EcmHTimer = 80015,
		EcmMtu = 80016,
		EcmNegotiationDisplay = 80017,
		EcmSizeSettingPriority = 80018,
		EcmSwitch = 80019,
		EcmToTiff = 80020,
		EcmVrcMode = 80021,
		EmitterVolume = 80022,
		Function = 80023,
		InternetFaxTTISetup = 80024,
		JamCountRestart = 80025,
		JamMaximumCount = 80026,
		JamReceivePageMaximum = 80027,
		MemoryAreaReception = 80028,
		Mode = 80029,
		MutualITUT35 = 80030,
		NameOfService = 80031,
		NegotiationStartRate = 80032,
		NowLoading = 80033,
		PageDividePrint = 80034,
		PaperSource = 80035,
		PopAddressResolution = 80036,
		PrintDensity = 80037,
		PrintDensityReception = 80038,
		PrinterPriorityCopy = 80040,
		ProtocolMonitorErrorCount = 80041,
		ReceiveMode = 80042,
		ReceivedFileSend = 80043,
		ReceivedFormat3 = 80044,
		RemoteErrorCheckMode = 80045,
		ResetAccessFlag = 80046,
		RetriesAfterTsiNotReceived = 80047,
		RingsToAnswer = 80048,
		RoninDocumentOriginalSetup = 80049,
		SleepModeTime = 80050,
		SpbSwitch = 80051,
		StreamID = 80052,
		T1timer = 80053,
		T2timer = 80054,
		T4timer = 80055,
		ToNationalUse = 80056,
		ToneOrPulse = 80057,
		USLetter = 80058,
		UnknownTSITimer = 80059,
		WeekStartDay = 80060,
	}

	/// <summary>
	/// NowLoading (80033) and ResetAccessFlag (80046) have no access member, so 1128609 and 1128622
	/// are gaps. Casting either number to this enum gives an unnamed value, and Enum.IsDefined
	/// returns false for it.
	/// </summary>
	public enum FaxPropertyAccessIDs
	{
		ApplicationPresentation = 1128576,
		AutoLogoutTime = 1128577,
		AutoResetTime = 1128578,
		BeepPower = 1128579,
		Capabilities = 1128580,
		ContinueCopyJob = 1128581,
		Contrast = 1128582,
		DeviceName = 1128583,
		DialtoneCheckType = 1128584,
		DisableSleepTime = 1128585,
		DuplexPrintRxFile = 1128586,
		DuplexPrinting = 1128587,
		DuplexReductionRate = 1128588,
		DuplexReductionRateCover = 1128589,
		DuplexReductionRateRxMain = 1128590,
		EcmHTimer = 1128591,
		EcmMtu = 1128592,
		EcmNegotiationDisplay = 1128593,
		EcmSizeSettingPriority = 1128594,
		EcmSwitch = 1128595,
		EcmToTiff = 1128596,
		EcmVrcMode = 1128597,
		EmitterVolume = 1128598,
		Function = 1128599,
		InternetFaxTTISetup = 1128600,
		JamCountRestart = 1128601,
		JamMaximumCount = 1128602,
		JamReceivePageMaximum = 1128603,
		MemoryAreaReception = 1128604,
		Mode = 1128605,
		MutualITUT35 = 1128606,
		NameOfService = 1128607,
		NegotiationStartRate = 1128608,
		PageDividePrint = 1128610,
		PaperSource = 1128611,
		PopAddressResolution = 1128612,
		PrintDensity = 1128613,
		PrintDensityReception = 1128614,
		PrinterPriorityCopy = 1128616,
		ProtocolMonitorErrorCount = 1128617,
		ReceiveMode = 1128618,
		ReceivedFileSend = 1128619,
		ReceivedFormat3 = 1128620,
		RemoteErrorCheckMode = 1128621,
		RetriesAfterTsiNotReceived = 1128623,
		RingsToAnswer = 1128624,
		RoninDocumentOriginalSetup = 1128625,
		SleepModeTime = 1128626,
		SpbSwitch = 1128627,
		StreamID = 1128628,
		T1timer = 1128629,
		T2timer = 1128630,
		T4timer = 1128631,
		ToNationalUse = 1128632,
		ToneOrPulse = 1128633,
		USLetter = 1128634,
		UnknownTSITimer = 1128635,
		WeekStartDay = 1128636,
	}

	/// <summary>
	/// Only some fax settings have a value list. Capabilities, ContinueCopyJob, DeviceName,
	/// NameOfService, NowLoading, PopAddressResolution, ResetAccessFlag and both
	/// DuplexReductionRate variants have none, so adding the offset to their ids lands on undefined
	/// values.
	/// </summary>
	public enum FaxPropertyValueIDs
	{
		ApplicationPresentation = 2177152,
		AutoLogoutTime = 2177153,
		AutoResetTime = 2177154,
		BeepPower = 2177155,
		Contrast = 2177158,
		DialtoneCheckType = 2177160,
		DisableSleepTime = 2177161,
		DuplexPrintRxFile = 2177162,
		DuplexPrinting = 2177163,
		DuplexReductionRate = 2177164,
		EcmHTimer = 2177167,
		EcmMtu = 2177168,
		EcmNegotiationDisplay = 2177169,
		EcmSizeSettingPriority = 2177170,
		EcmSwitch = 2177171,
		EcmToTiff = 2177172,
		EcmVrcMode = 2177173,
		EmitterVolume = 2177174,
		Function = 2177175,
		InternetFaxTTISetup = 2177176,
		JamCountRestart = 2177177,
		JamMaximumCount = 2177178,
		JamReceivePageMaximum = 2177179,
		MemoryAreaReception = 2177180,
		Mode = 2177181,
		MutualITUT35 = 2177182,
		NegotiationStartRate = 2177184,
		PageDividePrint = 2177186,
		PaperSource = 2177187,
		PrintDensity = 2177189,
		PrintDensityReception = 2177190,
		/// <summary>
		/// Its number, 2177191, is 80039 plus the offset. Neither FaxPropertyIDs nor
		/// FaxPropertyAccessIDs defines that base id, so 1128615 is also absent.
		/// </summary>
		PrintDensityReceptionSingle = 2177191,
		PrinterPriorityCopy = 2177192,
		ProtocolMonitorErrorCount = 2177193,
		ReceiveMode = 2177194,
		ReceivedFileSend = 2177195,
		ReceivedFormat3 = 2177196,
		RemoteErrorCheckMode = 2177197,
		RetriesAfterTsiNotReceived = 2177199,
		RingsToAnswer = 2177200,
		RoninDocumentOriginalSetup = 2177201,
		SleepModeTime = 2177202,
		SpbSwitch = 2177203,
		StreamID = 2177204,
		T1timer = 2177205,
		T2timer = 2177206,
		T4timer = 2177207,
		ToNationalUse = 2177208,
		ToneOrPulse = 2177209,
		USLetter = 2177210,
		UnknownTSITimer = 2177211,
		WeekStartDay = 2177212,
	}

	/// <summary>
	/// Core service ids run from 81000 to 81023 without gaps. For example, SubnetMask 81018 has
	/// access id 1129594, while its value-list number 2178170 is not defined.
	/// </summary>
	public enum CoreServicesProperty
	{
		CreationDateAndTime = 81000,
		Dhcp = 81001,
		Function = 81002,
		HardwareRevision = 81003,
		IPPolicy = 81004,
		Ipaddress = 81005,
		Physicaltray = 81006,
		ResetPageCounter = 81007,
		ResetToma = 81008,
		SNMPGetAndWalk = 81009,
		SSLEnabled = 81010,
		SSLNegotiationOnly = 81011,
		SnmpV3AuthenticationAlgoritham = 81012,
		SnmpV3EcriptionAlgoritham = 81013,
		SnmpV3PassVisibility = 81014,
		SslCertificatePeriod = 81015,
		SslKeySize = 81016,
		StartingMaintenanceMode = 81017,
		SubnetMask = 81018,
		SupportedFileFormats = 81019,
		VersionControl = 81020,
		Zero = 81021,
		_ObsoletionModes = 81022,
		ipFilterAddressingMethod = 81023,
	}

	/// <summary>
	/// Only 18 of the 24 core ids have an access id. Function, Physicaltray,
	/// StartingMaintenanceMode, SupportedFileFormats, Zero and ipFilterAddressingMethod do not.
	/// </summary>
	public enum CoreServicesAccessProperty
	{
		CreationDateAndTime = 1129576,
		Dhcp = 1129577,
		HardwareRevision = 1129579,
		IPPolicy = 1129580,
		Ipaddress = 1129581,
		ResetPageCounter = 1129583,
		ResetToma = 1129584,
		SNMPGetAndWalk = 1129585,
		SSLEnabled = 1129586,
		SSLNegotiationOnly = 1129587,
		SnmpV3AuthenticationAlgoritham = 1129588,
		SnmpV3EcriptionAlgoritham = 1129589,
		SnmpV3PassVisibility = 1129590,
		SslCertificatePeriod = 1129591,
		SslKeySize = 1129592,
		SubnetMask = 1129594,
		VersionControl = 1129596,
		_ObsoletionModes = 1129598,
	}

	/// <summary>
	/// Eight core settings carry value lists, and each number minus 2097152 gives the same-named
	/// CoreServicesProperty member. For example, 2178165 − 2097152 = 81013 =
	/// SnmpV3EcriptionAlgoritham.
	/// </summary>
	public enum CoreServicesValueProperty
	{
		CreationDateAndTime = 2178152,
		IPPolicy = 2178156,
		ResetPageCounter = 2178159,
		ResetToma = 2178160,
		SNMPGetAndWalk = 2178161,
		SnmpV3EcriptionAlgoritham = 2178165,
		SslKeySize = 2178168,
		VersionControl = 2178172,
	}

	/// <summary>
	/// These ids skip 82006 and 82008, which DsmPropertyValueIDs still uses for PrintImage and
	/// ReceivedImage. The access enum below follows this set one for one.
	/// </summary>
	public enum DsmPropertyIDs
	{
		AutoPrintReceptionBeepPower = 82000,
		ErrorReport = 82001,
		FabricSourceFiles = 82002,
		Letterhead = 82003,
		Letterhead2 = 82004,
		PaperSize = 82005,
		PrintImageSize = 82007,
		ReceivedImageSize = 82009,
	}

	public enum DsmPropertyAccessIDs
	{
		AutoPrintReceptionBeepPower = 1130576,
		ErrorReport = 1130577,
		FabricSourceFiles = 1130578,
		Letterhead = 1130579,
		Letterhead2 = 1130580,
		PaperSize = 1130581,
		PrintImageSize = 1130583,
		ReceivedImageSize = 1130585,
	}

	/// <summary>
	/// Names here do not all meet their base ids by offset. PrintImage (2179158) and ReceivedImage
	/// (2179160) fall on 82006 and 82008, next to PrintImageSize 82007 and ReceivedImageSize 82009.
	/// SourceFiles (2179162) falls on 82010 rather than on FabricSourceFiles 82002, and Letterhead2
	/// has no entry. Converting by number and converting by name therefore give different results
	/// in this enum.
	/// </summary>
	public enum DsmPropertyValueIDs
	{
		AutoPrintReceptionBeepPower = 2179152,
		ErrorReport = 2179153,
		Letterhead = 2179155,
		PaperSize = 2179157,
		PrintImage = 2179158,
		ReceivedImage = 2179160,
		SourceFiles = 2179162,
	}

	/// <summary>
	/// These are loose int constants rather than an enum, so they pass wherever an int id is taken
	/// without a cast. Being const, their values are copied into calling assemblies at compile
	/// time, and changing one means rebuilding those callers. Only 83000–83006 sit in the numbered
	/// block used by the enums above; the rest range from 6210 to 60321, and no access or
	/// value-list constants accompany any of them.
	/// </summary>
	public static class PropertyId
	{
		public const int MntMonthlyReport = 83000;
		public const int MntMonthlyReportMonth = 6210;
		public const int MntMonthlyReportYear = 6211;
		public const int RemotePanelFilter = 83001;
		public const int RemotePanelReverse = 83002;
		public const int RemotePanelUseFilter = 83003;
		public const int RepRstDay = 6223;
		public const int RepRstEvent = 31501;
		public const int RepRstEveryday = 6214;
		public const int RepRstEveryweek = 6215;
		public const int RepRstGenerateEvent = 6212;
		public const int RepRstInterval = 20000;
		public const int RepRstMethod = 31500;
		public const int RepRstMonth = 6216;
		public const int RepRstSendEachEvent = 20002;
		public const int RepRstStartCondition = 6213;
		public const int RepRstWeekSchedule = 31502;
		public const int SyImportExportFile = 60312;
		public const int TimSetMethod = 31200;
		public const int TimSetServAddrPath = 31204;
		public const int TimSetSyncMod = 31203;
		public const int TimSetTimezone = 31201;
		public const int WcmMntReportEventGenerate = 31551;
		public const int WcmMntReportEventList = 31552;
		public const int WcmMntReportEventMethod = 31550;
		public const int WcmMntReportMntDays = 31553;
		public const int WcmMntReportMntHour = 60307;
		public const int WcmMntReportMntMinute = 60308;
		public const int WcmMntReportMntWeekSchedule = 60309;
		public const int WcmMntReportStartCondition = 60321;
		public const int WeeklyEmailLogWeekdaySchedule = 31300;
		/// <summary>
		/// Under the offset rule in the header, 60016 would have access id 1108592. No such
		/// constant is defined here.
		/// </summary>
		public const int WirelessRemotecontrollerRemoteButtonFilter = 60016;
		public const int WirelessRemotecontrollerRemoteButtonMode = 60013;
		public const int WirelessRemotecontrollerRemoteButtonReverse = 60015;
		/// <summary>
		/// Unlike the other remote-button ids at 60013–60016, this one sits in the 83000 block.
		/// </summary>
		public const int WirelessWeekendsRemoteButtonFilter = 83004;
		public const int WsExbSendServUse = 83005;
		public const int allowShowSettingsOnBoard = 83006;
	}
}
