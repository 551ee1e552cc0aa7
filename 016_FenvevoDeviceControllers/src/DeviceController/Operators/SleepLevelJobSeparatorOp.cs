/*
 * Sleep-level status operator for property 5192, passing 10 to AnySleepLevelStatusOp.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public sealed class SleepLevelJobSeparatorOp : AnySleepLevelStatusOp
    {
        public SleepLevelJobSeparatorOp()
            :base( 5192 , 10)
        { }
    }
}
