namespace Fenvevo.Device.Controllers.HyPASController.WSDL {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using Fenvevo.Device.Controllers.HyPASController.SoapServices.AuthenticationAuthorization;
    
    
    public interface IHypasApplicationManagementService : System.IDisposable {
        activate_hypas_applicationResponse activate_hypas_application(activate_hypas_applicationRequest activate_hypas_applicationRequest);
        
        check_hypas_application_install_statusResponse check_hypas_application_install_status(check_hypas_application_install_statusRequest check_hypas_application_install_statusRequest);
        
        create_hypas_application_enumerationResponse create_hypas_application_enumeration(create_hypas_application_enumerationRequest create_hypas_application_enumerationRequest);
        
        deactivate_hypas_applicationResponse deactivate_hypas_application(deactivate_hypas_applicationRequest deactivate_hypas_applicationRequest);
        
        destroy_hypas_application_enumerationResponse destroy_hypas_application_enumeration(destroy_hypas_application_enumerationRequest destroy_hypas_application_enumerationRequest);
        
        get_hypas_application_countResponse get_hypas_application_count(get_hypas_application_countRequest get_hypas_application_countRequest);
        
        get_hypas_application_listResponse get_hypas_application_list(get_hypas_application_listRequest get_hypas_application_listRequest);
        
        get_hypas_application_maximum_numberResponse get_hypas_application_maximum_number(get_hypas_application_maximum_numberRequest get_hypas_application_maximum_numberRequest);
        
        get_service_informationResponse get_service_information(get_service_informationRequest get_service_informationRequest);
        
        install_hypas_applicationResponse install_hypas_application(install_hypas_applicationRequest install_hypas_applicationRequest);
        
        search_hypas_application_by_idResponse search_hypas_application_by_id(search_hypas_application_by_idRequest search_hypas_application_by_idRequest);
        
        uninstall_hypas_applicationResponse uninstall_hypas_application(uninstall_hypas_applicationRequest uninstall_hypas_applicationRequest);
        USERTOKEN_ENTRY UserToken {
            get;
            set;
        }
        string Url {
            get;
            set;
        }
        int Timeout {
            get;
            set;
        }
    }
    
    #region Enums
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/km-wsdl/extension/hypas_application_management")]
    public enum APPLICATION_STATE_TYPE {
        
        READY,
        
        RUNNING,
        
        ERROR,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/km-wsdl/extension/hypas_application_management")]
    public enum ACTIVATION_KEY_REQUIRED_TYPE {
        
        NOT_REQUIRED,
        
        REQUIRED,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/km-wsdl/extension/hypas_application_management")]
    public enum APPLICATION_CATEGORY_TYPE {
        
        ACCOUNTING,
        
        CAPTURE,
        
        USABILITY,
        
        DEVICE_MANAGEMENT,
        
        SECURITY,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printvendor.example/ws/km-wsdl/extension/hypas_application_management")]
    public enum IMAGE_FILE_FORMAT_TYPE {
        
        PNG,
    }
    #endregion
}
