/*
 * Holds a field's length, starting at zero, and the name of its character set as plain settable
 * values with no checks.
 */
namespace Fenvevo.Device.Controllers.DeviceStoredJobsController.ModelHandling
{
    public class FieldDescription
    {
        private int length = 0;
        private string characterSet;

        public int Length
        {
            get { return length; }
            set { length = value; }
        }
        public string CharacterSet
        {
            get { return characterSet; }
            set { characterSet = value; }
        }
    }
}
