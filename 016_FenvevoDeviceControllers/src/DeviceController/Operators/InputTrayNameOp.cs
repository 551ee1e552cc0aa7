namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// The names of the device's input trays (prtInputName, every row of the printer's input
    /// table), in the device's order: the tray names (5422) that the tray operators map their
    /// values onto.
    /// </summary>
    public class InputTrayNameOp : TemplateStringArrayOp
    {
        public InputTrayNameOp()
            : base(5422, "prtInputName", 1)
        {
        }
    }
}
