/*
 * An integer setting on kmIfaxOutgoDispatchRecodePrintPosition whose values map to IFaxTtiPosition
 * names, handled entirely by TemplateIntOp.
 */
using Fenvevo.Device.Controllers.DeviceController.Types;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Summary description for IFaxTtiPositionOp.
    /// </summary>
    public class IFaxTtiPositionOp : TemplateIntOp
    {
        public IFaxTtiPositionOp()
            : base(6158, "kmIfaxOutgoDispatchRecodePrintPosition", 0, typeof(IFaxTtiPosition))
        {
        }
    }
}
