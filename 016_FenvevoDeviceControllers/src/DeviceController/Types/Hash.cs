/*
 * Holds SHA-1 and SHA-2 hash strings, and Init adds both property names to savePropertiesNames.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public class Hash :BaseDeviceControllerType
    {
        private string sha1;
        private string sha2;

        public string Sha1
        {
            get { return sha1; }
            set { sha1 = value; }
        }

        public string Sha2
        {
            get { return sha2; }
            set { sha2 = value; }
        }

        public override bool Equals(object obj)
        {
            bool isEqual = false;
            if (obj is Hash)
            {
                Hash hash = (Hash) obj;
                // An empty Sha1 or Sha2 on obj matches any value, but null does not. So
                // a.Equals(b) can be true while b.Equals(a) is false.
                isEqual = (hash.Sha1 == "" || hash.Sha1 == Sha1) && (hash.Sha2 == "" || hash.Sha2 == Sha2);
            }
            return isEqual;
        }

        protected override void Init()
        {
            savePropertiesNames.Add("Sha1");
            savePropertiesNames.Add("Sha2");
        }
    }
}
