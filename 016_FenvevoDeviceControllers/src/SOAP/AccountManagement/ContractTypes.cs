// The account_management contract types that its proxy uses and that no file in the build declares,
// written from their use (the results as the other copies of the contracts in 016 SOAP begin them).
namespace Fenvevo.Device.Controllers.SOAP.AccountManagement {

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.cydalio.com/ws/km-wsdl/setting/account_management")]
    public enum RESULT_CODE_TYPE {
        SUCCESS,
        INDIVIDUAL_ERROR,
        ACCESS_ERROR,
        INTERNAL_ERROR,
    }
}
