using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    using Device.Settings.Aspects;

    /// <summary>
    /// Operator that gets the scan image types.
    /// </summary>
    public class ScanImageTypeOp : TemplateStringArrayOp
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ScanImageTypeOp()
            : base(0, "kmscnImageTypeName", 3)
        {
            // Read-only operator; the trailing 3 is passed to the template base like the other
            // operators' third argument.
            this.AllowSet = false;
        }

    }
}
