using Fenvevo.Core.Adaptors;
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{

    /// <summary>
    /// Operator for Duplexdp2FirmwareOp firmware inforamtion.
    /// </summary>
    public class Duplexdp2FirmwareOp : FirmwareInfoOp
    {


        /// <summary>
        /// Constructor for dp2 firmware version.
        /// </summary>
        public Duplexdp2FirmwareOp()
            : base(FWTYPE_DUPLEX_DP2)
        {    
            //Property Id is overridden for dp2 firmware.
            propID = 5310;
        }

    }
}
