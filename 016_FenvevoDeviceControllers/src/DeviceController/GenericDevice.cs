namespace Fenvevo.Device.Controllers.DeviceController
{
    /// <summary>
    /// The columns of a device's record (the workspace's DEV_DEVICE_INFO table) that the device
    /// lists read and filter by.
    /// </summary>
    public class GenericDevice
    {
        public const string PROP_DEVICE_ID = "DEVICE_ID";
        public const string PROP_DISPLAY_NAME = "DISPLAY_NAME";
        public const string PROP_IP_ADDRESS = "IP_ADDRESS";
        public const string PROP_HOST_NAME = "HOST_NAME";
        public const string PROP_MODEL_NAME = "MODEL_NAME";
        public const string PROP_BRAND_NAME = "BRAND_NAME";
        public const string PROP_MAC_ADDRESS = "MAC_ADDRESS";
        public const string PROP_SERIAL_NUMBER = "SERIAL_NUMBER";
        public const string PROP_DESCRIPTION = "DESCRIPTION";
        public const string PROP_DEVICE_STATUS = "DEVICE_STATUS";
    }
}
