/*
 * Firmware version operator for the panel board index, under property ID 5313.
 */
using Fenvevo.Core.Log;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
  public class PanelOptionMsgFirmwareOp : FirmwareInfoOp
  {
    public PanelOptionMsgFirmwareOp() : base( (int)KECMBasicFirmwareIndex.PANEL_BOARD_VERSION )
    {
      propID = 5313;
    }
  }
}
