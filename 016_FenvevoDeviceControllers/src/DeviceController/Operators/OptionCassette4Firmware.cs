/*
 * A firmware-info operator that passes 27 to FirmwareInfoOp and sets propID to 5323.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Oppration whichi gets OptionCassette4Firmware.
    /// </summary>
    public class OptionCassette4Firmware : FirmwareInfoOp
    {
        public OptionCassette4Firmware()
            : base(27)
        {
            propID = 5323;
        }
    }

}
