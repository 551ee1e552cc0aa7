/*
 * Carries the outcome of a device settings UI action: the device ID, a success flag, a reason
 * text, the affected PropertyEntity and a timeout flag. All five are plain get/set properties that
 * keep their default values until assigned.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class UIResultEventArgs
    {
        /// <summary>
        /// These string keys for the result and cancel events each equal their constant's name. The
        /// cancel key is spelled CANCLE exactly as it stands.
        /// </summary>
        public const string DEVICE_SETTINGS_RESULT = "DEVICE_SETTINGS_RESULT";
        public const string DEVICE_SETTINGS_CANCLE_EVENT = "DEVICE_SETTINGS_CANCLE_EVENT";        

        private string deviceID;

        public string DeviceID
        {
            get { return deviceID; }
            set { deviceID = value; }
        }
        private bool result;

        public bool Result
        {
            get { return result; }
            set { result = value; }
        }
        private string reason;

        public string Reason
        {
            get { return reason; }
            set { reason = value; }
        }
        private PropertyEntity propertyEntity;

        public PropertyEntity PropertyEntity
        {
            get { return propertyEntity; }
            set { propertyEntity = value; }
        }
        private bool isTimeout;

        public bool IsTimeout
        {
            get { return isTimeout; }
            set { isTimeout = value; }
        }
        
    }
}
