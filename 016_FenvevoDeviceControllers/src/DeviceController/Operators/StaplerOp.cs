/*
 * An integer array setting on kcprtStapler whose elements map to StaplerValues names: StaplerOn is
 * 3, StaplerOff follows as 4 and NotPresent is 5.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Summary description for StaplerOp.
    /// </summary>
    public class StaplerOp : TemplateIntArrayOp
    {
        public enum StaplerValues
        {
            StaplerOn = 3,
            StaplerOff,
            NotPresent = 5
        }

        public StaplerOp()
            : base(5452, "kcprtStapler", 1, typeof(StaplerValues))
        {
        }
    }
}
