using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.SystemSettings.Properties
{
    /// <summary>
    /// The report e-mail section's property (the scheduled report e-mail settings, 31300) and the
    /// two of its value lists the control reads by name (ReportEmailSupportedType's ids).
    /// </summary>
    public enum Property
    {
        eScheduledReportEmailSetting = PropertyId.WeeklyEmailLogWeekdaySchedule,
        eScheduledReportInterval = Gui.ReportEmailSupportedType.SCHEDULED_REPORT_INTERVAL,
        eScheduledDayOfWeek = Gui.ReportEmailSupportedType.SCHEDULED_DAY_OF_WEEK,
    }
}
