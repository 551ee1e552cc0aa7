/*
 * Binds property 5056 to the buzzer template with argument 5 and values mapped through
 * On1Off0Enum.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{

    public class BuzzerWarningOp : TemplateBuzzerOp
    {
        public BuzzerWarningOp()
            : base(5056, 5, typeof(On1Off0Enum))
        {
        }
    }
}
