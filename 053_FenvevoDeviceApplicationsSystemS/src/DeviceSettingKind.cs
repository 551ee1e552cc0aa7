namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    /// <summary>
    /// Property ids of the system settings that the sections mark their panels with; the same ids
    /// as 048's section builders of these sections give.
    /// </summary>
    public enum DeviceSettingKind
    {
        SIZE_ERROR_DETECTION = 60370,
        SECUREBOOT = 60378,
        MANAGEMENT_INSTALL_UPDATE_HYPAS_INSTALL = 60724,
        MANAGEMENT_INSTALL_UPDATE_HYPAS_UPDATE = 60725,
        MANAGEMENT_NOTIFICATION_SETTING_OF_INSTALL_UPDATE_RESULT_DEST = 60757,
        MANAGEMENT_NOTIFICATION_SETTING_OF_INSTALL_UPDATE_RESULT_SUBJECT = 60758,
        MANAGEMENT_NOTIFICATION_SETTING_OF_INSTALL_UPDATE_RESULT_SETTING = 60759,
    }

    /// <summary>
    /// Section ids of the system settings sections.
    /// </summary>
    internal static class SettingTitles
    {
        public const string SectionDeviceAddressBook = "Device Address Book";
    }
}
