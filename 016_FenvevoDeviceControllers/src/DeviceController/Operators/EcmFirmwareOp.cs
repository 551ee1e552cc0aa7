namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// operator for ECM CPU firmware information
    /// </summary>
	public class ECMFirmwareOp : FirmwareInfoOp
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ECMFirmwareOp"/> class.
        /// </summary>
        public ECMFirmwareOp()
            : base((int)Option_Cassette_Index.ECM)
        {
            // propID is set after the base constructor, so it replaces any base value.
            propID = 60001;
        }   
    }
}
