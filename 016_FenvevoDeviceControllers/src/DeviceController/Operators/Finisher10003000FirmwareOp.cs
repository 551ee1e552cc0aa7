namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
     /// <summary>
    /// the finisher firmware query handler. 
    /// This is a public class
    /// </summary>
    public class Finisher10003000FirmwareOp:FirmwareInfoOp
    {
        /// <summary>
        /// Constructor. 
        /// This is a public constructor
        /// </summary> 
        public Finisher10003000FirmwareOp() :
            base(FWTYPE_FINISHER_1000_3000_MAIN)
        {
            // Set after the base constructor runs, so this value replaces whatever it assigned.
            propID = 60004;
        }

    }    
    
}
