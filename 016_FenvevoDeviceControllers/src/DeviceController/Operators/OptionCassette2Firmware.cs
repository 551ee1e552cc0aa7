namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// operator for option cassette 2 firmware information
    /// </summary>
	public class OptionCassette2Firmware : FirmwareInfoOp
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OptionCassette2Firmware"/> class.
        /// </summary>
        public OptionCassette2Firmware()
            : base((int)Option_Cassette_Index.CASSETTE2)
        {
            // propID is set after the base constructor, so this value replaces whatever the base
            // assigned.
            propID = 5321;
        }
    }
}
