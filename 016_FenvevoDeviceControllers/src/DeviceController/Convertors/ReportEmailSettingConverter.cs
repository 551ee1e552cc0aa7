/*
 * Converts report e-mail settings both ways between the device's SOAP entries and UI objects.
 * Vo2Ui turns a sequence of REPORT_MAIL_SETTING_ENTRY into a List of ReportEmailSetting, and Ui2Vo
 * turns ReportEmailSetting items back into a REPORT_MAIL_SETTING_ENTRY array. Each direction uses
 * paired overloads of the same private helpers, one reading SOAP fields and one writing them, for
 * event items, event interval, scheduled items, scheduled time and months. Optional SOAP fields
 * carry a matching Specified flag: the readers honor it and give null or 0 when it is unset, while
 * the writers set it. Interval names and weekday names pass through two string-keyed mappers, each
 * shared as a lazily created instance in StaticMapperHelper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// Keeps no fields, so each call works only on its argument.
    /// </summary>
    internal class ReportEmailSettingConverter : IPropertyConvertor
    {
        /// <summary>
        /// No converter data is needed, because the mappers used below are reached through static
        /// members.
        /// </summary>
        public void Initialize(XmlNodeList convertorData, Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController.KmwsProperty kmwsProperty)
        {
            //nothing to do
        }

        /// <summary>
        /// Returns null when the value is not IEnumerable. Otherwise the foreach casts each element
        /// to REPORT_MAIL_SETTING_ENTRY, so an element of another type throws InvalidCastException,
        /// and an empty sequence gives an empty list.
        /// </summary>
        public object Vo2Ui(object value)
        {
            var reportMailSettings = value as IEnumerable;
            if (reportMailSettings == null) return null;

            List<ReportEmailSetting> emailSettings = new List<ReportEmailSetting>();
            
            foreach (REPORT_MAIL_SETTING_ENTRY reportMailSetting in reportMailSettings)
            {
                ReportEmailSetting setting = new ReportEmailSetting();
                setting.RecipientEmailAddress = reportMailSetting.e_mail_address;
                setting.Subject = reportMailSetting.title;
                // Event items and the event interval are always read, because both readers accept
                // a null event_mail_setting; in that case they give a fresh EventReportItems and
                // 0.
                setting.EventReportItems = GetEventReportItems(reportMailSetting.event_mail_setting);
                setting.EventReportInterval = GetEventReportInterval(reportMailSetting.event_mail_setting);
                // Without scheduled_report_setting, every scheduled field keeps the value a new
                // ReportEmailSetting gives it.
                if (reportMailSetting.scheduled_report_setting != null)
                {
                    setting.ScheduledReportItems = GetScheduledReportItems(reportMailSetting.scheduled_report_setting);
                    if (reportMailSetting.scheduled_report_setting.mail_sending_interval != null)
                    {
                        // ToDataObject gives null for an interval_type that no name maps to, and
                        // GetScheduledIntervalTime below then takes its default case and yields 0.
                        setting.ScheduledReportInterval =
                            StaticMapperHelper.ScheduledReportIntervalMapper.ToDataObject(
                                reportMailSetting.scheduled_report_setting.mail_sending_interval.
                                    interval_type);

                        if (reportMailSetting.scheduled_report_setting.mail_sending_interval.interval_for_month != null)
                        {
                            // Months are read whenever interval_for_month exists, whatever the
                            // interval type is. The day of the month is copied only if its
                            // Specified flag is set.
                            setting.ScheduledMonths =
                                GetMonths(
                                    reportMailSetting.scheduled_report_setting.mail_sending_interval.
                                        interval_for_month.target_month);

                            if (reportMailSetting.scheduled_report_setting.mail_sending_interval.interval_for_month.mail_sending_dateSpecified)
                            {
                                setting.ScheduledDayOfMonth =
                                    (uint)
                                    reportMailSetting.scheduled_report_setting.mail_sending_interval.
                                        interval_for_month.mail_sending_date;
                            }
                        }

                        if (reportMailSetting.scheduled_report_setting.mail_sending_interval.interval_for_week != null)
                        {
                            // The weekday is turned into its name through DayOfWeekMapper, which
                            // gives null for a value with no name.
                            setting.ScheduledDayOfWeek =
                                StaticMapperHelper.DayOfWeekMapper.ToDataObject(
                                    reportMailSetting.scheduled_report_setting.mail_sending_interval.interval_for_week.
                                        mail_sending_date);
                        }

                        // Must run after ScheduledReportInterval is set, because that name picks
                        // the SOAP field that supplies the time. For example, interval_type WEEK
                        // maps to "Weekly", so the time comes from
                        // interval_for_week.mail_sending_time when its flag is set.
                        setting.ScheduledTime = GetScheduledIntervalTime(reportMailSetting.scheduled_report_setting.mail_sending_interval, setting.ScheduledReportInterval);
                    
                        // The hourly value is read whenever interval_for_timeSpecified is true,
                        // independent of the interval type.
                        if (reportMailSetting.scheduled_report_setting.mail_sending_interval.interval_for_timeSpecified)
                        {
                            setting.ScheduledEveryHour = (uint)reportMailSetting.scheduled_report_setting.mail_sending_interval.interval_for_time;
                        }
                    }
                }
                
                emailSettings.Add(setting);
            }

            return emailSettings;
        }

        /// <summary>
        /// Returns null for a value that is not IEnumerable, and each element must be a
        /// ReportEmailSetting. Unlike Vo2Ui, it builds every nested SOAP object for every entry and
        /// marks the interval type, day of month, day of week and hourly value as specified,
        /// whichever interval is chosen. It returns an array.
        /// </summary>
        public object Ui2Vo(object value)
        {
            var reportMailSettings = value as IEnumerable;
            if (reportMailSettings == null) return null;

            List<REPORT_MAIL_SETTING_ENTRY> soapReportSettings = new List<REPORT_MAIL_SETTING_ENTRY>();
            foreach (ReportEmailSetting settings in reportMailSettings)
            {
                REPORT_MAIL_SETTING_ENTRY soapEntry = new REPORT_MAIL_SETTING_ENTRY();
                soapEntry.e_mail_address = settings.RecipientEmailAddress;
                soapEntry.title = settings.Subject;
                soapEntry.event_mail_setting = new EVENT_MAIL_SETTING_ENTRY();
                // Event fields become specified only where the UI item has a value, so a null
                // EventReportItems leaves the new entry with no flags set.
                GetEventReportItems(soapEntry.event_mail_setting, settings.EventReportItems);
                GetEventReportInterval(soapEntry.event_mail_setting, settings.EventReportInterval);
                soapEntry.scheduled_report_setting = new SCHEDULED_REPORT_MAIL_SETTING_ENTRY();
                GetScheduledReportItems(soapEntry.scheduled_report_setting, settings.ScheduledReportItems);
                soapEntry.scheduled_report_setting.mail_sending_interval =
                    new MAIL_SENDING_INTERVAL_SETTING_ENTRY();
                // ScheduledReportInterval must be one of the mapper's five names. The dictionary
                // indexer throws KeyNotFoundException for any other string and
                // ArgumentNullException for null.
                soapEntry.scheduled_report_setting.mail_sending_interval.interval_type =
                    StaticMapperHelper.ScheduledReportIntervalMapper.ToSoapData(settings.ScheduledReportInterval);
                soapEntry.scheduled_report_setting.mail_sending_interval.interval_typeSpecified = true;
                // interval_for_month and interval_for_week are created here before the
                // GetScheduledIntervalTime call writes the time, and that call dereferences them
                // without checking. Moving the call above these lines would throw
                // NullReferenceException for every interval except Daily.
                soapEntry.scheduled_report_setting.mail_sending_interval.interval_for_month =
                    new MAIL_SENDING_INTERVAL_FOR_MONTH_SETTING_ENTRY();
                soapEntry.scheduled_report_setting.mail_sending_interval.interval_for_month.target_month =
                    new MONTH_SETTING_ENTRY();
                GetMonths(
                    soapEntry.scheduled_report_setting.mail_sending_interval.interval_for_month.target_month,
                    settings.ScheduledMonths);
                soapEntry.scheduled_report_setting.mail_sending_interval.interval_for_month.mail_sending_date =
                    (int) settings.ScheduledDayOfMonth;
                soapEntry.scheduled_report_setting.mail_sending_interval.interval_for_month.mail_sending_dateSpecified
                    = true;
                soapEntry.scheduled_report_setting.mail_sending_interval.interval_for_week =
                    new MAIL_SENDING_INTERVAL_FOR_WEEK_SETTING_ENTRY();
                // The day-of-week name must be one of the seven mapped names, with the same
                // indexer exceptions as the interval name.
                soapEntry.scheduled_report_setting.mail_sending_interval.interval_for_week.mail_sending_date =
                    StaticMapperHelper.DayOfWeekMapper.ToSoapData(settings.ScheduledDayOfWeek);
                soapEntry.scheduled_report_setting.mail_sending_interval.interval_for_week.mail_sending_dateSpecified
                    = true;
                // Writes the time into the field picked by the interval name. For None or Hourly
                // it clears the three time flags instead.
                GetScheduledIntervalTime(soapEntry.scheduled_report_setting.mail_sending_interval, settings.ScheduledReportInterval, settings.ScheduledTime);
                soapEntry.scheduled_report_setting.mail_sending_interval.interval_for_time =
                    (int) settings.ScheduledEveryHour;
                soapEntry.scheduled_report_setting.mail_sending_interval.interval_for_timeSpecified = true;
                soapReportSettings.Add(soapEntry);
            }

            return soapReportSettings.ToArray();
        }

        /// <summary>
        /// Walks the shared PropertyMapper list. For each item whose Specified flag is set on the
        /// SOAP entry, ON becomes true and any other value becomes false. Items that are not
        /// specified, or every item when the entry is null, keep the value a new EventReportItems
        /// gives them.
        /// </summary>
        private EventReportItems GetEventReportItems(EVENT_MAIL_SETTING_ENTRY eventMailSettingEntry)
        {
            EventReportItems eventReportItems = new EventReportItems();
            if (eventMailSettingEntry != null)
            {
                foreach (PropertyMapper propMapper in PropertyMapper.EVENT_REPORT_ITEM_PROPERTIES)
                {
                    if (propMapper.IsSpecifiedGetter(eventMailSettingEntry))
                    {
                        var soapValue = propMapper.VOValueGetter(eventMailSettingEntry);
                        var uiValue = soapValue == ON_OFF_TYPE.ON;
                        propMapper.UIValueSetter(eventReportItems, uiValue);
                    }
                }
            }
            return eventReportItems;
        }

        /// <summary>
        /// Counterpart of the reader: a UI item with a value marks its SOAP field specified and
        /// writes ON for true or OFF for false, while a null item leaves that field unspecified.
        /// The entry must be non-null, and Ui2Vo passes a fresh one.
        /// </summary>
        private void GetEventReportItems(EVENT_MAIL_SETTING_ENTRY entry, EventReportItems eventReportItems)
        {
            if (eventReportItems == null) return;
            foreach (PropertyMapper propMapper in PropertyMapper.EVENT_REPORT_ITEM_PROPERTIES)
            {
                if (propMapper.UIValueGetter(eventReportItems).HasValue)
                {
                    propMapper.IsSpecifiedSetter(entry, true);
                    var uiValue = propMapper.UIValueGetter(eventReportItems).Value;
                    ON_OFF_TYPE soapValue = uiValue ? ON_OFF_TYPE.ON : ON_OFF_TYPE.OFF;
                    propMapper.VOValueSetter(entry, soapValue);
                }
            }
        }

        /// <summary>
        /// Returns 0 when the entry is null or report_interval is unspecified, so the UI cannot
        /// tell a missing interval from an interval of 0.
        /// </summary>
        private uint GetEventReportInterval(EVENT_MAIL_SETTING_ENTRY eventMailSettingEntry)
        {
            uint reportInterval = 0;

            if (eventMailSettingEntry != null && eventMailSettingEntry.report_intervalSpecified)
            {
                reportInterval = (uint)eventMailSettingEntry.report_interval;
            }

            return reportInterval;
        }

        /// <summary>
        /// Always marks report_interval specified, so a UI value of 0 is sent as an explicit 0.
        /// </summary>
        private void GetEventReportInterval(EVENT_MAIL_SETTING_ENTRY eventMailSettingEntry, uint reportInterval)
        {
            if (eventMailSettingEntry == null) eventMailSettingEntry = new EVENT_MAIL_SETTING_ENTRY();
            eventMailSettingEntry.report_intervalSpecified = true;
            eventMailSettingEntry.report_interval = (int)reportInterval;
        }

        /// <summary>
        /// Gives true when counter_status is specified and ON, and null when it is unspecified. A
        /// specified value other than ON assigns nothing, leaving CounterStatus as a new
        /// ScheduledReportItems has it.
        /// </summary>
        private ScheduledReportItems GetScheduledReportItems(SCHEDULED_REPORT_MAIL_SETTING_ENTRY scheduledReportSettingEntry)
        {
            ScheduledReportItems scheduledReportItems = new ScheduledReportItems();
            if (scheduledReportSettingEntry != null)
            {
                if (scheduledReportSettingEntry.counter_statusSpecified
                    && scheduledReportSettingEntry.counter_status == ON_OFF_TYPE.ON)
                {
                    scheduledReportItems.CounterStatus = true;    
                }
                else if (!scheduledReportSettingEntry.counter_statusSpecified)
                    scheduledReportItems.CounterStatus = null;
            }

            return scheduledReportItems;
        }

        /// <summary>
        /// A null CounterStatus clears the Specified flag, and true writes ON. False keeps the flag
        /// set but assigns nothing to counter_status, so the entry keeps the value it already
        /// holds. A null items argument leaves the entry untouched.
        /// </summary>
        private void GetScheduledReportItems(SCHEDULED_REPORT_MAIL_SETTING_ENTRY scheduledReportSettingEntry, ScheduledReportItems scheduledReportItems)
        {
            if (scheduledReportItems == null) return;
            scheduledReportSettingEntry.counter_statusSpecified = true;
            if (!scheduledReportItems.CounterStatus.HasValue)
            {
                scheduledReportSettingEntry.counter_statusSpecified = false;
            }
            else if (scheduledReportItems.CounterStatus.Value)
            {
                scheduledReportSettingEntry.counter_status = ON_OFF_TYPE.ON;
            }
        }

        /// <summary>
        /// Picks the time field by interval name: Monthly and Weekly read mail_sending_time from
        /// their sub-objects, and Daily reads interval_for_day on the interval itself. Hourly,
        /// None, null and any other name give 0, as do an unset flag and a null interval.
        /// </summary>
        private uint GetScheduledIntervalTime(MAIL_SENDING_INTERVAL_SETTING_ENTRY mailSendingInterval, string reportInterval)

        {
            uint reportIntervalTime = 0;
            if (mailSendingInterval != null)
            {
                switch (reportInterval)
                {
                    case "Monthly":
                        // A null interval_for_month or interval_for_week leaves the time at 0. The
                        // caller sets the interval name only when mail_sending_interval is
                        // present.
                        if (mailSendingInterval.interval_for_month != null && mailSendingInterval.interval_for_month.mail_sending_timeSpecified)
                            reportIntervalTime = (uint)mailSendingInterval.interval_for_month.mail_sending_time;
                        break;
                    case "Weekly":
                        if (mailSendingInterval.interval_for_week != null && mailSendingInterval.interval_for_week.mail_sending_timeSpecified)
                            reportIntervalTime = (uint)mailSendingInterval.interval_for_week.mail_sending_time;
                        break;
                    case "Daily":
                        if (mailSendingInterval.interval_for_daySpecified)
                            reportIntervalTime = (uint)mailSendingInterval.interval_for_day;
                        break;
                    default:
                        reportIntervalTime = 0;
                        break;
                }
            }

            return reportIntervalTime;
        }

        /// <summary>
        /// Counterpart of the reader: the named interval's time field gets the value cast to int,
        /// and its flag is set. Any other name clears all three time flags. Monthly, Weekly and the
        /// default case need interval_for_month and interval_for_week to exist already.
        /// </summary>
        private void GetScheduledIntervalTime(MAIL_SENDING_INTERVAL_SETTING_ENTRY mailSendingInterval, string reportInterval, uint scheduledIntervalTime)
        {
            if (mailSendingInterval == null) mailSendingInterval = new MAIL_SENDING_INTERVAL_SETTING_ENTRY();
            switch (reportInterval)
            {
                case "Monthly":
                    mailSendingInterval.interval_for_month.mail_sending_time = (int)scheduledIntervalTime;
                    mailSendingInterval.interval_for_month.mail_sending_timeSpecified = true;
                    break;
                case "Weekly":
                    mailSendingInterval.interval_for_week.mail_sending_time = (int)scheduledIntervalTime;
                    mailSendingInterval.interval_for_week.mail_sending_timeSpecified = true;
                    break;
                case "Daily":
                    mailSendingInterval.interval_for_day = (int)scheduledIntervalTime;
                    mailSendingInterval.interval_for_daySpecified = true;
                    break;
                default:
                    mailSendingInterval.interval_for_month.mail_sending_timeSpecified = false;
                    mailSendingInterval.interval_for_week.mail_sending_timeSpecified = false;
                    mailSendingInterval.interval_for_daySpecified = false;
                    break;
            }
        }

        /// <summary>
        /// Turns a Specified flag and an ON_OFF_TYPE into a three-way value: unset gives null, ON
        /// gives true, OFF gives false, and any other enum value gives null.
        /// </summary>
        private bool? getValueFromMonth(bool specified, ON_OFF_TYPE month)
        {
            if (!specified) return null;
            else if (month == ON_OFF_TYPE.ON) return true;
            else if (month == ON_OFF_TYPE.OFF) return false;
            else return null;
        }

        /// <summary>
        /// Reads the twelve months independently through getValueFromMonth, so each month can be
        /// on, off or unset. monthSettingEntry must be non-null.
        /// </summary>
        private ScheduledMonths GetMonths(MONTH_SETTING_ENTRY monthSettingEntry)
        {
            ScheduledMonths months = new ScheduledMonths
                                                    {
                                                        January = getValueFromMonth( monthSettingEntry.januarySpecified, monthSettingEntry.january),
                                                        February = getValueFromMonth( monthSettingEntry.februarySpecified, monthSettingEntry.february),
                                                        March = getValueFromMonth(monthSettingEntry.marchSpecified, monthSettingEntry.march),
                                                        April = getValueFromMonth(monthSettingEntry.aprilSpecified, monthSettingEntry.april),
                                                        May = getValueFromMonth(monthSettingEntry.maySpecified, monthSettingEntry.may),
                                                        June = getValueFromMonth(monthSettingEntry.juneSpecified, monthSettingEntry.june),
                                                        July = getValueFromMonth(monthSettingEntry.julySpecified, monthSettingEntry.july),
                                                        August = getValueFromMonth(monthSettingEntry.augustSpecified, monthSettingEntry.august),
                                                        September = getValueFromMonth(monthSettingEntry.septemberSpecified, monthSettingEntry.september),
                                                        October = getValueFromMonth(monthSettingEntry.octoberSpecified, monthSettingEntry.october),
                                                        November = getValueFromMonth(monthSettingEntry.novemberSpecified, monthSettingEntry.november),
                                                        December = getValueFromMonth(monthSettingEntry.decemberSpecified, monthSettingEntry.december)
                                                    };
            return months;
        }


        /// <summary>
        /// Writes the twelve months with one pattern. Each flag is set first and then cleared if
        /// the month is null; true writes ON, while false keeps the flag set but assigns nothing to
        /// the month field. For example, January = false leaves januarySpecified true and january
        /// at the entry's existing value. A null months argument leaves the entry untouched.
        /// </summary>
        private void GetMonths(MONTH_SETTING_ENTRY monthSettingEntry, ScheduledMonths months)
        {
            if (months == null) return;
            monthSettingEntry.januarySpecified = true;
            if (!months.January.HasValue)
            {
                monthSettingEntry.januarySpecified = false;
            }
            else if (months.January.Value)
            {
                monthSettingEntry.january = ON_OFF_TYPE.ON;
            }

            monthSettingEntry.februarySpecified = true;
            if (!months.February.HasValue)
            {
                monthSettingEntry.februarySpecified = false;
            }
            else if (months.February.Value)
            {
                monthSettingEntry.february = ON_OFF_TYPE.ON;
            }

            monthSettingEntry.marchSpecified = true;
            if (!months.March.HasValue)
            {
                monthSettingEntry.marchSpecified = false;
            }
            else if (months.March.Value)
            {
                monthSettingEntry.march= ON_OFF_TYPE.ON;
            }

            monthSettingEntry.aprilSpecified = true;
            if (!months.April.HasValue)
            {
                monthSettingEntry.aprilSpecified = false;
            }
            else if (months.April.Value)
            {
                monthSettingEntry.april = ON_OFF_TYPE.ON;
            }

            monthSettingEntry.maySpecified = true;
            if (!months.May.HasValue)
            {
                monthSettingEntry.maySpecified = false;
            }
            else if (months.May.Value)
            {
                monthSettingEntry.may = ON_OFF_TYPE.ON;
            }

            monthSettingEntry.juneSpecified = true;
            if (!months.June.HasValue)
            {
                monthSettingEntry.juneSpecified = false;
            }
            else if (months.June.Value)
            {
                monthSettingEntry.june = ON_OFF_TYPE.ON;
            }

            monthSettingEntry.julySpecified = true;
            if (!months.July.HasValue)
            {
                monthSettingEntry.julySpecified = false;
            }
            else if (months.July.Value)
            {
                monthSettingEntry.july = ON_OFF_TYPE.ON;
            }

            monthSettingEntry.augustSpecified = true;
            if (!months.August.HasValue)
            {
                monthSettingEntry.augustSpecified = false;
            }
            else if (months.August.Value)
            {
                monthSettingEntry.august = ON_OFF_TYPE.ON;
            }

            monthSettingEntry.septemberSpecified = true;
            if (!months.September.HasValue)
            {
                monthSettingEntry.septemberSpecified = false;
            }
            else if (months.September.Value)
            {
                monthSettingEntry.september = ON_OFF_TYPE.ON;
            }


            monthSettingEntry.octoberSpecified = true;
            if (!months.October.HasValue)
            {
                monthSettingEntry.octoberSpecified = false;
            }
            else if (months.October.Value)
            {
                monthSettingEntry.october = ON_OFF_TYPE.ON;
            }


            monthSettingEntry.novemberSpecified = true;
            if (!months.November.HasValue)
            {
                monthSettingEntry.novemberSpecified = false;
            }
            else if (months.November.Value)
            {
                monthSettingEntry.november = ON_OFF_TYPE.ON;
            }

            monthSettingEntry.decemberSpecified = true;
            if (!months.December.HasValue)
            {
                monthSettingEntry.decemberSpecified = false;
            }
            else if (months.December.Value)
            {
                monthSettingEntry.december = ON_OFF_TYPE.ON;
            }

        }
    }

    /// <summary>
    /// Holds one shared instance of each mapper, created on first access through Lazy&lt;T&gt;. Its
    /// default mode lets only one thread run the factory, and after construction the mappers'
    /// dictionaries are only read.
    /// </summary>
    internal sealed class StaticMapperHelper
    {
        private static readonly Lazy<ScheduledReportIntervalMapper> ScheduledReportIntervalMapperInstance =
            new Lazy<ScheduledReportIntervalMapper>(() => new ScheduledReportIntervalMapper());

        public static ScheduledReportIntervalMapper ScheduledReportIntervalMapper
        {
            get { return ScheduledReportIntervalMapperInstance.Value; }
        }

        private static readonly Lazy<DayOfWeekMapper> DayOfWeekMapperInstance =
            new Lazy<DayOfWeekMapper>(() => new DayOfWeekMapper());

        public static DayOfWeekMapper DayOfWeekMapper
        {
            get { return DayOfWeekMapperInstance.Value; }
        }
    }

    /// <summary>
    /// Two-way lookup between UI interval names and MAIL_SENDING_INTERVAL_TYPE, built on one
    /// dictionary of five pairs.
    /// </summary>
    internal sealed class ScheduledReportIntervalMapper
    {
        private readonly IDictionary<string, MAIL_SENDING_INTERVAL_TYPE> _mapping =
            new Dictionary<string, MAIL_SENDING_INTERVAL_TYPE>();

        public ScheduledReportIntervalMapper()
        {
            InitMapping();
        }

        private void InitMapping()
        {
            // Clear lets InitMapping run again without Add throwing ArgumentException on a
            // duplicate key.
            _mapping.Clear();

            _mapping.Add("None", MAIL_SENDING_INTERVAL_TYPE.NONE);
            _mapping.Add("Monthly", MAIL_SENDING_INTERVAL_TYPE.MONTH);
            _mapping.Add("Weekly", MAIL_SENDING_INTERVAL_TYPE.WEEK);
            _mapping.Add("Daily", MAIL_SENDING_INTERVAL_TYPE.DAY);
            _mapping.Add("Hourly", MAIL_SENDING_INTERVAL_TYPE.TIME);
        }

        /// <summary>
        /// Forward lookup through the indexer: an unknown name throws KeyNotFoundException, and
        /// null throws ArgumentNullException.
        /// </summary>
        public MAIL_SENDING_INTERVAL_TYPE ToSoapData(string data)
        {
            return _mapping[data];
        }

        /// <summary>
        /// Reverse lookup scans the keys in turn and returns the first whose value equals soap, or
        /// null when none does. The five values are distinct, so at most one key matches; for
        /// example, TIME gives "Hourly".
        /// </summary>
        public string ToDataObject(MAIL_SENDING_INTERVAL_TYPE soap)
        {
            return _mapping.Keys.FirstOrDefault((key) => _mapping[key].Equals(soap));
        }
    }

    /// <summary>
    /// The same two-way lookup, for the seven weekday names and WEEK_TYPE.
    /// </summary>
    internal sealed class DayOfWeekMapper
    {
        private readonly IDictionary<string, WEEK_TYPE> _mapping =
        new Dictionary<string, WEEK_TYPE>();

        public DayOfWeekMapper()
        {
            InitMapping();
        }

        private void InitMapping()
        {
            _mapping.Clear();
            _mapping.Add("Sunday", WEEK_TYPE.SUNDAY);
            _mapping.Add("Monday", WEEK_TYPE.MONDAY);
            _mapping.Add("Tuesday", WEEK_TYPE.TUESDAY);
            _mapping.Add("Wednesday", WEEK_TYPE.WEDNESDAY);
            _mapping.Add("Thursday", WEEK_TYPE.THURSDAY);
            _mapping.Add("Friday", WEEK_TYPE.FRIDAY);
            _mapping.Add("Saturday", WEEK_TYPE.SATURDAY);
        }

        public WEEK_TYPE ToSoapData(string data)
        {
            return _mapping[data];
        }

        /// <summary>
        /// Scans the seven names, and a WEEK_TYPE that no name maps to gives null.
        /// </summary>
        public string ToDataObject(WEEK_TYPE soap)
        {
            return _mapping.Keys.FirstOrDefault((key) => _mapping[key].Equals(soap));
        }
    }
}
