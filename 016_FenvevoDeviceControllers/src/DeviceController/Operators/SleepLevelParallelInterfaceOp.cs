/*
 * Binds property 5165 to the sleep status whose type value is StatusType.ParallelInterface (6),
 * using the lookup inherited from AnySleepLevelStatusOp.
 */
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    #region SleepLevelParallelInterface

    public class SleepLevelParallelInterfaceOp : SleepLevelStatusBaseOP
    {

        public SleepLevelParallelInterfaceOp() :
            base(5165, (int)StatusType.ParallelInterface)
        {
        }
    }

    #endregion
}
