namespace Fenvevo.Device.Controllers.JobController.Operators.SOAP.JobManagement {
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;


    [Serializable()]
    [XmlType(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/job/job_management")]
    [GeneratedCode("xsd", "2.0.50727.42")]
    public enum JOB_STATUS_TYPE {
        INTERRUPTED,

        PROCESSING,

        RUNNING,

        CANCELING,

        WAITING,

        SUSPENDING,
    }

    [Serializable()]
    [XmlType(Namespace="http://www.jalrovikmita.com/ws/km-wsdl/job/job_management")]
    [GeneratedCode("xsd", "2.0.50727.42")]
    public enum RESULT_CODE_TYPE {
        SUCCESS,

        INTERNAL_ERROR,

        BUSY_ERROR,

        INVALID_VALUE_ERROR,

        PREPARING_NOW,

        ALL_GET_COMPLETE,

        NOT_SUPPORTED_ERROR,

        NOT_EXIST_ERROR,

        NOT_ACCEPTED_ERROR,
    }
}
