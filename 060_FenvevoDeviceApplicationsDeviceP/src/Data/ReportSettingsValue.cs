/*
 * Holds one report's schedule and email settings and converts them to and from DEV_REPORT_SETTINGS
 * rows of the typed dataset. The one-argument constructor fills defaults: a name built from the
 * matching workbench quick view, daily mode, the current time, Sunday, month day 1, CSV format,
 * and a localized subject formatted with one of two product names chosen by the OEM flag.
 * ConvertPollingEntryValue writes the fields into a row by column position, and the row
 * constructor reads them back. IsUnsentReport tests LastReport either against a cron calendar or
 * against a window derived from ReportMode.
 */
using System;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Core.Workbench;
using Quartz.Impl.Calendar;


namespace Fenvevo.Device.Applications.DevicePropertiesReport.Data
{
	public class ReportSettingsValue
	{
		public const string EMAIL_SUBJECT = "JALROVIK Net Viewer";
		public const string EMAIL_SUBJECT_OEM = "Network Print Monitor";
		
		private string reportId;
		private string reportName;
		private DateTime lastReport;
		private CounterReportMode reportMode;
		
		private DateTime time;
		
		private DayOfWeek weekday;
		
		/// <summary>
		/// These initial values of 1 remain only when the row constructor gets a null row or fails
		/// before reading these columns.
		/// </summary>
		private int monthDay = 1;
		private int realMonthDay = 1;
		
		private string emailAddresses;
		private FileFormat fileFormat;
		
		private string emailSubject;
		private bool automaticReset;

			/// <summary>
			/// Passes positionally: the current time as both LastReport and Time, month day 1, null
			/// email addresses, and real month day 1.
			/// </summary>
			public ReportSettingsValue(string reportId) : this(reportId, GetDefaultReportName(reportId),
		                                                   DateTime.Now, CounterReportMode.Daily,
		                                                   DateTime.Now, DayOfWeek.Sunday,
		                                                   1, null, FileFormat.CSV, String.Format(LocalizeManager.GetLocalized("default_property_report_email_subject"), Fenvevo.Core.Services.Configuration.Configuration.Oem ? EMAIL_SUBJECT_OEM:EMAIL_SUBJECT), 1)
		{
		}

		/// <summary>
		/// Joins the quick view's name and the localized suffix with a space; for example, a view
		/// named Printers with suffix report gives "Printers report". If no view is found, the null
		/// name is joined as empty, which leaves a leading space.
		/// </summary>
		private static string GetDefaultReportName(string reportId)
		{
			string reportSufix = LocalizeManager.GetLocalized("report");
			if (String.IsNullOrEmpty(reportId))
			{
				return reportSufix;
			}
			string viewName = GetViewName(reportId);
			reportSufix = String.Join(" ", (new[] { viewName, reportSufix }));
			return reportSufix;
		}

		/// <summary>
		/// Returns null when no quick view has this id.
		/// </summary>
		public static string GetViewName(string reportId)
		{
			QuickView qv = WorkbenchForm.Instance.FindQvById(reportId);
			if (qv == null)
			{
				return null;
			}
			return qv.ViewName;
		}
		public static QuickView GetView(string reportId)
		{
			return WorkbenchForm.Instance.FindQvById(reportId);
		}

		/// <summary>
		/// The parameter named interval becomes ReportMode. This parameter order differs from the
		/// column order that ConvertPollingEntryValue writes.
		/// </summary>
		public ReportSettingsValue(string reportId, string reportName, DateTime lastReport, CounterReportMode interval, DateTime time, DayOfWeek weekday, int monthDay, string emailes, FileFormat fileFormat, string emailSubject, int realMonthDay)
		{
			this.ReportId = reportId;
			this.reportName = reportName;
			this.lastReport = lastReport;
			this.MonthDay = monthDay;
			
			this.EmailAddresses = emailes;
			
			this.WeekDay = weekday;
			
			this.EmailSubject = emailSubject;
			this.FileFormat = fileFormat;

			this.Time = time;
			this.ReportMode = interval;
			this.RealMonthDay = realMonthDay;
		}

		public FileFormat FileFormat
		{
			get
			{
				return fileFormat;
			}
			set
			{
				fileFormat = value;
			}
		}
		public string ReportId
		{
			get
			{
				return reportId;
			}
			set
			{
				reportId = value;
			}
		}

		public string ReportName
		{
			get
			{
				return reportName;
			}
			set
			{
				reportName = value;
			}
		}

		public CounterReportMode ReportMode
		{
			get { return reportMode; }
			set { reportMode = value; }
		}

		public DateTime LastReport
		{
			get
			{
				// Drops seconds and fractions of a second; for example, 10:15:42.5 reads as
				// 10:15:00. The copy constructor and IsUnsentReport both see this truncated value.
				DateTime dtReport = lastReport.Date;
				dtReport = dtReport.AddHours(lastReport.Hour);
				dtReport = dtReport.AddMinutes(lastReport.Minute);
				return dtReport;
			}
			set { lastReport = value; }
		}

		public DateTime Time
		{
			get { return time; }
			set { time = value; }
		}

		public DayOfWeek WeekDay
		{
			get { return weekday; }
			set { weekday = value; }
		}

		public int MonthDay
		{
			get { return monthDay; }
			set { monthDay = value; }
		}

		public String EmailAddresses
		{
			get { return emailAddresses; }
			set { emailAddresses = value; }
		}

		public string EmailSubject
		{
			get
			{
				return emailSubject;
			}
			set
			{
				emailSubject = value;
			}
		}
		public int RealMonthDay
		{
			get { return realMonthDay; }
			set { realMonthDay = value; }
		}

		public ReportSettingsValue(ReportSettingsValue otherValue)
		{
			ReportId = otherValue.ReportId;
			ReportName = otherValue.ReportName;
			LastReport = otherValue.LastReport;
			ReportMode = otherValue.ReportMode;
			Time = otherValue.Time;
			WeekDay = otherValue.WeekDay;
			MonthDay = otherValue.MonthDay;

			EmailAddresses = otherValue.EmailAddresses;
			FileFormat = otherValue.FileFormat;
			EmailSubject = otherValue.EmailSubject;
			
			// Reads the private field directly, unlike the other fields, which are copied through
			// properties. LastReport is copied through its getter, so it arrives already truncated
			// to the minute.
			RealMonthDay = otherValue.realMonthDay;
		}

		/// <summary>
		/// A null row leaves every field at its default; a null name, addresses or subject column
		/// reads as null. A failing read of any other column is swallowed, leaving the rest of the
		/// fields unset.
		/// </summary>
		public ReportSettingsValue(ReportDataSet.DEV_REPORT_SETTINGSRow value)
		{
			if (value != null)
			{
				try
				{
					ReportId = value.REPORT_ID;
					ReportName = value.IsREPORT_NAMENull() ? null : value.REPORT_NAME;
					LastReport = value.LAST_REPORT;
					ReportMode = (CounterReportMode)value.REPORT_MODE;
					WeekDay = (DayOfWeek)value.WEEK_DAY;
					MonthDay = value.MONTH_DAY;
					Time = value.TIME;

					EmailAddresses = value.IsEMAIL_ADDRESSESNull() ? null : value.EMAIL_ADDRESSES;
					FileFormat = (FileFormat)value.FILE_FORMAT;
					EmailSubject = value.IsEMAIL_SUBJECTNull() ? null : value.EMAIL_SUBJECT;
					RealMonthDay = value.REAL_MONTH_DAY;
				}
				catch (Exception )
				{
				}
			}
		}

		public void ConvertPollingEntryValue(ReportDataSet.DEV_REPORT_SETTINGSRow dataRow)
		{
			if (dataRow != null)
			{
				// Assigns all columns by position, so this order of eleven values must follow the
				// table's column order. Enums are stored as their int values, and the key column
				// is overwritten too.
				dataRow.ItemArray = new object[] { 
					ReportId, 
					ReportName, 
					LastReport,  
					(int)ReportMode, 
					MonthDay,
					(int)WeekDay,
					Time,
					EmailAddresses,
					(int)FileFormat,
					EmailSubject, RealMonthDay};
			}
		}

		/// <summary>
		/// Returns true when the calendar does not include LastReport. A null calendar gives false.
		/// </summary>
		public bool IsUnsentReport(CronCalendar calendar)
		{
			bool unsentReport = false;
			if (calendar != null)
			{
				unsentReport = !calendar.IsTimeIncluded(LastReport);
			}
			return unsentReport;
		}
		/// <summary>
		/// The check is true only when now falls strictly inside one period after LastReport. For
		/// example, in Daily mode with LastReport at 08:00, it is true from just after 08:00 until
		/// just before 08:00 the next day. A future or older LastReport gives false, as does any
		/// other mode.
		/// </summary>
		public bool IsUnsentReport()
		{
			bool unsentReport = false;
			
			DateTime time = DateTime.Now;
			
			switch (ReportMode)
			{
				case CounterReportMode.Daily:
					unsentReport = time.Ticks > LastReport.Ticks && time.Ticks < LastReport.AddDays(1).Ticks;
					break;
				case CounterReportMode.Weekly:
					unsentReport = time.Ticks > LastReport.Ticks && time.Ticks < LastReport.AddDays(7).Ticks;
					break;
				case CounterReportMode.Monthly:
					unsentReport = time.Ticks > LastReport.Ticks && time.Ticks < LastReport.AddMonths(1).Ticks;
					break;
			}

			return unsentReport;
			
		}

	}
}
