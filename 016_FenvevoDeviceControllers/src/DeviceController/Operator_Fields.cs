namespace Fenvevo.Device.Controllers.DeviceController
{
	/// <summary>
	/// Result codes returned by the operators. Only OP_NO_ERROR is a compile-time constant; the
	/// others are static readonly values.
	/// </summary>
	public struct Operator_Fields
	{
		public const int OP_NO_ERROR = 0;

		public static readonly int OP_NOT_SUPPORTED = 33693700;
		public static readonly int OP_INVALID_PARAMETER = 33701893;
		public static readonly int OP_NOT_INITIALIZED = 33685510;
		public static readonly int OP_AUTHENTICATION_ERROR = 33718279;
		public static readonly int OP_TIMEOUT = 16912392;
		public static readonly int OP_UNEXPECTED_RESPONSE = 33685513;
		
		public static readonly int OP_FILE_NOT_FOUND = 16908298;
		public static readonly int OP_INSTANCE_NOT_FOUND = 16908299;

		public static readonly int OP_READ_ONLY = 33685516;        // 読み込み専用

		/// <summary>the read message type, as PanelLanguageNameOp names it</summary>
		public const sbyte TYPE_GET = AdaptorMessage.GET;
		
	}

	/// <summary>The hrDevice indexes of a device's units, as the template operators take them.</summary>
	public struct Controller_Fields
	{
		/// <summary>the fax unit</summary>
		public const int TYPE_A_FX = 4;
		/// <summary>the scanner</summary>
		public const int TYPE_C_KIP = 3;
		/// <summary>the printer, which the counter and tray operators also name as their SNMP logic type</summary>
		public const int TYPE_NS_SNMP = 1;
		/// <summary>the logic type of the Ralvirix counters (OperatorUtil.TEMPLATE.RALVIRIX_LOGIC)</summary>
		public const int TYPE_D_RC = 3;
		/// <summary>the result type of a supported parameter's list (CopiesOp)</summary>
		public const int TYPE_IV_STRING = RequestResult.VALUE_LIST;
	}
}
