/*
 * Carries a password through a plain get/set property, next to a private stored-data result-code
 * field that has no property.
 */
namespace Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects
{
    public class DigitalSignatureValue
    {
        private string _password;
        private Fenvevo.Core.Services.Soap.JobOperation.StoredDataOperation.RESULT_CODE_TYPE _result;

        public DigitalSignatureValue()
        {
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
    }
}
