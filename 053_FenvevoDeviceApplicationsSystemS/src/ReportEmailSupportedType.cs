namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    /// <summary>
    /// The value lists of the report e-mail setting (048's ReportEmailSettingsEntityBuilder reads
    /// nine, 2128454-2128462): one a field of ReportEmailSetting that has a list, in its order
    /// (2128458 the months and 2128461 the time, whose lists the control does not read).
    /// </summary>
    public static class ReportEmailSupportedType
    {
        public const int EVENT_REPORT_ITEMS = 2128454;
        public const int EVENT_REPORT_INTERVAL = 2128455;
        public const int SCHEDULED_REPORT_ITEMS = 2128456;
        public const int SCHEDULED_REPORT_INTERVAL = 2128457;
        public const int SCHEDULED_DAY_OF_MONTH = 2128459;
        public const int SCHEDULED_DAY_OF_WEEK = 2128460;
        public const int SCHEDULED_EVERY_HOUR = 2128462;
    }
}
