using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Applications.CertificateSetup.Helpers
{
    public class SCEPConvertor
    {
        /// <summary>
        /// Convert to create self certificate key length type from string
        /// </summary>
        /// <param name="keylength">keylength: "1024 bit"/"2048 bit"/"4096 bit" </param>
        /// <returns>key</returns>
        public static CREATE_SELF_CERTIFICATE_KEY_LENGTH_TYPE KeyLengthConvertor(string keylength)
        {
            // Any string other than the three exact labels, including a different case or spacing,
            // falls back to 1024 bit. A null argument throws NullReferenceException at the first
            // Equals call.
            var key = CREATE_SELF_CERTIFICATE_KEY_LENGTH_TYPE.BIT_1024;

            //Convert to key length
            if (keylength.Equals("1024 bit"))
            {
                key = CREATE_SELF_CERTIFICATE_KEY_LENGTH_TYPE.BIT_1024;
            }
            else if (keylength.Equals("2048 bit"))
            {
                key = CREATE_SELF_CERTIFICATE_KEY_LENGTH_TYPE.BIT_2048;
            }
            else if (keylength.Equals("4096 bit"))
            {
                key = CREATE_SELF_CERTIFICATE_KEY_LENGTH_TYPE.BIT_4096;
            }
            return key;
        }
    }
}
