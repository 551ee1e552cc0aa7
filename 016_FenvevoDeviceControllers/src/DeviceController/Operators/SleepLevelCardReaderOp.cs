namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Oppration whichi gets SleepLevelCardReaderOp.
    /// </summary>
    public class SleepLevelCardReaderOp : SleepLevelStatusBaseOP
    {
        /// <summary>
        /// Property ID 5134 and sleep level item 3 are passed to the base class.
        /// </summary>
        public SleepLevelCardReaderOp()
            : base(5134, 3)
        { }
    }

}
