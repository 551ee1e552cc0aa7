/*
 * Configures the base string-array operator with 6125, "kmscnInputDescription" and 3, makes it
 * read-only by setting AllowSet to false, and turns UseIndexes on.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Get Original Description.
    /// </summary>
    public class OriginalDescriptionOp : TemplateStringArrayOp
    {
        public OriginalDescriptionOp()
            : base(6125, "kmscnInputDescription", 3)
        {
            AllowSet = false;
            UseIndexes = true;
        }
    }
}
