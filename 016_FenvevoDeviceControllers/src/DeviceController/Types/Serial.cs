/*
 * Holds a serial type and a serial number as two strings, set either through the properties or
 * through the two-argument constructor. Init adds both property names to savePropertiesNames.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public class Serial : BaseDeviceControllerType
    {
        private string serialType;
        private string serialNumber;

        public string SerialType
        {
            get { return serialType; }
            set { serialType = value; }
        }

        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        public Serial() {}

        public Serial(string serialType, string serialNumber)
        {
            SerialType = serialType;
            SerialNumber = serialNumber;
        }

        protected override void Init()
        {
            savePropertiesNames.Add("SerialType");
            savePropertiesNames.Add("SerialNumber");
        }
    }
}
