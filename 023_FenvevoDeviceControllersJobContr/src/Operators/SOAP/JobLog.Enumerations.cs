namespace Fenvevo.Device.Controllers.JobController.Operators.SOAP
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public enum JOB_RESULT_TYPE
    {
        
        CANCEL,
        
        BUSY,
        
        LOST,
        
        NG,
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    public enum JOB_KIND_TYPE
    {

        COPY,

        SCAN,

        PRINTER,

        FAX,

        IFAX,

        BOX,

        EMAIL,

        REPORT,

        EXTRA_MEDIA,

        FTP,

        SMB,

        APPLICATION,

        MULTI,

        JOIN_BOX_DOCUMENTS,

        COPY_BOX_DOCUMENTS,

        UNKNOWN,

        DIRECT_SMTP,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum COLOR_MODE_TYPE
    {
        
        BLACK_AND_WHITE,
        
        GRAYSCALE,
        
        FULL_COLOR,
        
        ONE_WAY_COLOR,
        
        TWO_WAY_COLOR,
        
        AUTO_COLOR,
        
        AUTO_COLOR_GRAYSCALE,
        
        AUTO_COLOR_BLACK_AND_WHITE,
        
        MIXED,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum FAX_PORT_KIND_TYPE
    {
        PORT_1,
        
        PORT_2,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum ADDRESS_KIND_TYPE
    {
        EMAIL_ADDRESS,
        
        FTP,
        
        SMB,
        
        HOST_NAME,
        
        FAX_NUMBER,
        
        IFAX_ADDRESS,
        
        UNKNOWN,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/log/log_information")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    public enum RESULT_CODE_TYPE
    {
        
       SUCCESS,
        
        INTERNAL_ERROR ,

        BUSY_ERROR,
        
        INVALID_VALUE_ERROR,
        
        PREPARING_NOW,
        
        ALL_GET_COMPLETE,
        
        NOT_SUPPORTED_ERROR,
    }

}
