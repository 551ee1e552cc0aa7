namespace Fenvevo.Device.Controllers.SOAP.DocumentBoxInformation
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vendor.example/ws/km-wsdl/setting/box_information")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    public enum RESULT_CODE_TYPE
    {
        SUCCESS, INDIVIDUAL_ERROR, ACCESS_ERROR, INTERNAL_ERROR, 
        INVALID_VALUE_ERROR, INVALID_PASSWORD_ERROR, 
        BOX_NOT_FOUND_ERROR, DOCUMENT_NOT_FOUND_ERROR, 
        REMAINING_DOCUMENT_ERROR, OVERLAPED_ID_ERROR, 
        OVER_WRITE_ERROR, MAXIMUM_BOX_ERROR, PREPARING_NOW, 
        ALL_GET_COMPLETE, 
        OVERLAPPED_SUB_ADDRESS_ERROR, NOT_INSTALLED_ERROR, 
        NOT_SUPPORTED_ERROR, DEEP_SLEEP_NOW_ERROR, 
        INVALID_OPERATION_ERROR
    }
}
