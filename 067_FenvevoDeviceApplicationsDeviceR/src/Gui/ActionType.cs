/*
 * Restart choices offered by the wizard: whole device or network only.
 */
namespace Fenvevo.Device.Applications.DeviceRestart.Gui
{
    public enum ActionType
    {
        RestartDevice,
        RestartNetwork
    }
}
