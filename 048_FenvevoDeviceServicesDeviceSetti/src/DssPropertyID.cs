/*
 * Gives the operation panel customize settings enum names whose numbers come straight from
 * UIProperty, so casting a member to int yields its UIProperty id. Those initializers need
 * UIProperty's members to be integer compile-time constants, and changing one there changes the
 * value here on rebuild. Names do not all follow UIProperty's, such as Wallpaper taking the
 * BACKGROUND id and UtilityButtonMessageBoard the DIGITAL_NOTE id, so match members by value, not
 * by name.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    /// <summary>
    /// The system settings' operation panel properties (053's CustomizeOperationPanelSection), by
    /// the ids UIProperty gives them (KMWS_PANEL_CUSTOMIZE_*).
    /// </summary>
    public enum DssPropertyID
    {
        PanelCustomizeFunctionName = UIProperty.KMWS_PANEL_CUSTOMIZE_FUNCTION_NAME,
        PanelCustomizeFunctionOrder = UIProperty.KMWS_PANEL_CUSTOMIZE_ORDER,
        UtilityButtonStatusJobCancel = UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_STATUS,
        UtilityButtonHelp = UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_HELP,
        UtilityButtonLanguage = UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_LANGUAGE,
        UtilityButtonAccessibilityStandard = UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_UNIVERSAL_MODE,
        UtilityButtonProgram = UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_PROGRAM,
        UtilityButtonMessageBoard = UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_DIGITAL_NOTE,
        UtilityButtonSystemMenu = UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_SYSTEM_MENU,
        UtilityButtonDeviceInformation = UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_DEVICE_INFORMATION,
        Wallpaper = UIProperty.KMWS_PANEL_CUSTOMIZE_BACKGROUND,
        FunctionKeyCopy = UIProperty.KMWS_PANEL_CUSTOMIZE_FUNCTION_KEY_COPY,
        FunctionKeySend = UIProperty.KMWS_PANEL_CUSTOMIZE_FUNCTION_KEY_SEND,
        FunctionKeyFax = UIProperty.KMWS_PANEL_CUSTOMIZE_FUNCTION_KEY_FAX,
    }
}
