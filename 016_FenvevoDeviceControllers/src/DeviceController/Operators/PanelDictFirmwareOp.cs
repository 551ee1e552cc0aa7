/*
 * A firmware information operator for the panel dictionary firmware type, exposed as property
 * 5314.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class PanelDictFirmwareOp: FirmwareInfoOp
    {
        public PanelDictFirmwareOp()
            : base(FWTYPE_PANEL_DICTIONARY)
        {
            propID = 5314;
        }
    }
}
