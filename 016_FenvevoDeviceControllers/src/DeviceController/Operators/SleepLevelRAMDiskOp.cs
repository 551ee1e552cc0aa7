namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Oppration whichi gets SleepLevelRAMDisk.
    /// </summary>
    public class SleepLevelRAMDiskOp : SleepLevelStatusBaseOP
    {
        /// <summary>
        /// Property ID 5135 and sleep level item 2 are passed to the base class.
        /// </summary>
        public SleepLevelRAMDiskOp()
            : base(5135, 2)
        { }
    }

}
