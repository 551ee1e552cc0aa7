/*
 * Scales the panel interrupt-copy timer by 5 in both directions: a read multiplies the device
 * value by 5 and a write divides the given value by 5, while the integer template base does the
 * device exchange itself.
 */
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    using Device.Settings.Aspects;

    /// <summary>
    /// Operator when interrupting copy.
    /// </summary>
    internal class InterruptCopyOp : TemplateIntOp
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public InterruptCopyOp()
            : base(5060, "kmPanelInterruptCopyTimer", 1)
        {
        }

        /// <summary>
        /// Multiplies the device value by 5.
        /// </summary>
        protected override RequestResult toRequestResult(bool isSetOperation)
        {
            RequestResult baseResult = base.toRequestResult(isSetOperation);

            object value = base.toRequestResult(isSetOperation).getValue();

            // The base value is cast to int and multiplied, so a device value of 6 is reported as
            // 30.
            return new RequestResult((int)value * 5);
        }

        protected override object translateSetValue(object value)
        {
            object baseValue = base.translateSetValue(value);
            // Integer division truncates, so setting 32 writes 6, which then reads back as 30.
            return (int)baseValue / 5;
        }
    }
}
