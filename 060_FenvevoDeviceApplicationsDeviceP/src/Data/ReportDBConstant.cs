/*
 * Holds the names shared by the report-settings storage code: the event types raised after a
 * setting is saved or deleted, the event parameter key that carries the settings value, and the
 * table and column names used to build row filters.
 */
namespace Fenvevo.Device.Applications.DevicePropertiesReport.Data
{
	public class ReportDBConstant
	{
		// Eventtypes
		public const string EVENT_TYPE_DID_INSERT_UPDATE_REPORT = "EVENT_DEVICE_REPORT_DATA_INSERT_UPDATE_REPORT";
		/// <summary>
		/// Both event types carry a ReportSettingsValue under EVENT_PARAM_DID_VALUE. For a delete,
		/// it is the value read before the row was removed.
		/// </summary>
		public const string EVENT_TYPE_DID_DELETE_REPORT = "EVENT_DEVICE_REPORT_DATA_DELETE_REPORT";
		// Parameter names
		public const string EVENT_PARAM_DID_VALUE = "CounterReportDataValue";

		// Table Names
		public const string TBL_DEV_REPORT_SETTINGS = "DEV_REPORT_SETTINGS";

		// Column Names
		public const string COL_REPORT_ID = "REPORT_ID";
		public const string COL_REPORT_NAME = "REPORT_NAME";
		public const string COL_REPORT_MODE = "REPORT_MODE";
		public const string COL_TIME = "TIME";
		public const string COL_WEEK_DAY = "WEEK_DAY";
		public const string COL_MONTH_DAY = "MONTH_DAY";
		public const string COL_EMAIL_ADDRESSES = "EMAIL_ADDRESSES";
		public const string COL_FILE_FORMAT = "FILE_FORMAT";
		public const string COL_EMAIL_SUBJECT = "EMAIL_SUBJECT";
		public const string COL_AUTOMATIC_RESET = "AUTOMATIC_RESET";
		public const string COL_REAL_MONTH_DAY = "REAL_MONTH_DAY";
	}

}
