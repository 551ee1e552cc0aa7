#pragma warning disable 1591

namespace Fenvevo.Device.Controllers.SOAP.PanelSettings {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Fenvevo.Device.Controllers.SOAP.Authentication;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HUE_ADJUSTMENT_MODE_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JPEG_PRINT_MODE_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ONE_TOUGH_QUALITY_DETAIL_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FILE_FORMAT_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SPECIAL_FEATURES_OPTIONS_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ONE_TOUGH_QUALITY_ADJUSTMENT_ITEM_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CUSTOM_FILE_FORMAT_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ORIGINAL_IMAGE_DETAIL_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SPECIAL_FEATURES_ITEM_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FONT_STYLE_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ALLOWED_FUNCTIONS_FOR_GUEST_USER_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SCAN_COLOR_DETAIL_SELECTION_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HIGH_COMPRESS_PDF_QUALITY_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ORIGINAL_SIZE_MIXED_WIDTH_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IFAX_MODE_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OUTPUT_FACE_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OWNER_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OHP_SLIP_SHEET_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DIRECT_ACCESS_FUNCTION_SETTING_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CUSTOM_FUNCTION_ITEM_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ON_OFF_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FTP_ENCRYPT_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ORIGINAL_ORIENTATION_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ORIGINAL_SIZE_MODE_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OFFSET_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FORM_OVERLAY_MODE_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LOGIN_CHARACTER_INPUT_METHOD_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ORIGINAL_SIZE_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(COLOR_HUE_ADJUSTMENT_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MP_TRAY_SIZE_INPUT_MODE_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PAGE_NUMBER_POSITION_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ORIGINAL_IMAGE_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ONE_TOUCH_REGISTER_ITEM_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PANEL_MEDIA_ASSIGN_FUNCTION_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(COLOR_ADJUSTMENT_ITEM_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MEDIA_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HOME_MENU_UTILITY_ITEM_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ONE_TOUGH_QUALITY_ADJUSTMENT_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ORIGINAL_SIZE_MIXED_MODE_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LAST_PAGE_MANUAL_MODE_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HOME_MENU_BACKGROUND_IMAGE_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IFAX_SENDING_SIZE_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IMAGE_REPEAT_MODE_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NUMERIC_KEY_DISPLAY_LAYOUT_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FONT_SIZE_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IFAX_IMAGE_FILE_FORMAT_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AREA_INPUT_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ORIGINAL_SIZE_MIXED_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MEMO_PAGE_LAYOUT_POSITION_2IN1_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IMAGE_RESOLUTION_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STAMP_PAGE_SETTINGS_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FORM_OVERLAY_METHOD_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FUNCTION_KEY_ASSIGN_ITEM_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JOB_NAME_ADDITIONAL_INFORMATION_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MEMO_PAGE_LAYOUT_POSITION_4IN1_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JOB_TYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HOME_MENU_MAIN_FUNCTIONALITY_ITEM_TYPE))]
    [System.Web.Services.WebServiceBindingAttribute(Name="PanelSettingSoapBinding", Namespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting")]
    public partial class PanelSettingService : SoapHttpClientProtocol {
        public EventHandler onGetPanelFunctionKeyAssignItemCapabilityReturned;
        public EventHandler onGetPanelFunctionKeyAssignItemReturned;
        public EventHandler onSetPanelFunctionKeyAssignItemReturned;
        public EventHandler onAddDigitalNoteReturned;


        /// <remarks/>
        public Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY UserToken;

        /// <remarks/>
        public event add_digital_noteCompletedEventHandler add_digital_noteCompleted;

        /// <remarks/>
        public event add_one_touch_keyCompletedEventHandler add_one_touch_keyCompleted;

        /// <remarks/>
        public event add_panel_programCompletedEventHandler add_panel_programCompleted;

        /// <remarks/>
        public event add_workflow_informationCompletedEventHandler add_workflow_informationCompleted;

        /// <remarks/>
        public event change_priority_digital_noteCompletedEventHandler change_priority_digital_noteCompleted;

        /// <remarks/>
        public event create_digital_note_enumerationCompletedEventHandler create_digital_note_enumerationCompleted;

        /// <remarks/>
        public event create_one_touch_key_enumerationCompletedEventHandler create_one_touch_key_enumerationCompleted;

        /// <remarks/>
        public event create_panel_program_enumerationCompletedEventHandler create_panel_program_enumerationCompleted;

        /// <remarks/>
        public event create_workflow_information_enumerationCompletedEventHandler create_workflow_information_enumerationCompleted;

        /// <remarks/>
        public event delete_all_workflow_informationCompletedEventHandler delete_all_workflow_informationCompleted;

        /// <remarks/>
        public event delete_digital_noteCompletedEventHandler delete_digital_noteCompleted;

        /// <remarks/>
        public event delete_one_touch_keyCompletedEventHandler delete_one_touch_keyCompleted;

        /// <remarks/>
        public event delete_panel_programCompletedEventHandler delete_panel_programCompleted;

        /// <remarks/>
        public event delete_workflow_informationCompletedEventHandler delete_workflow_informationCompleted;

        /// <remarks/>
        public event destroy_digital_note_enumerationCompletedEventHandler destroy_digital_note_enumerationCompleted;

        /// <remarks/>
        public event destroy_one_touch_key_enumerationCompletedEventHandler destroy_one_touch_key_enumerationCompleted;

        /// <remarks/>
        public event destroy_panel_program_enumerationCompletedEventHandler destroy_panel_program_enumerationCompleted;

        /// <remarks/>
        public event destroy_workflow_information_enumerationCompletedEventHandler destroy_workflow_information_enumerationCompleted;

        /// <remarks/>
        public event get_detail_workflow_informationCompletedEventHandler get_detail_workflow_informationCompleted;

        /// <remarks/>
        public event get_digital_note_countCompletedEventHandler get_digital_note_countCompleted;

        /// <remarks/>
        public event get_digital_note_listCompletedEventHandler get_digital_note_listCompleted;

        /// <remarks/>
        public event get_job_default_configurationCompletedEventHandler get_job_default_configurationCompleted;

        /// <remarks/>
        public event get_one_touch_key_countCompletedEventHandler get_one_touch_key_countCompleted;

        /// <remarks/>
        public event get_one_touch_key_listCompletedEventHandler get_one_touch_key_listCompleted;

        /// <remarks/>
        public event get_panel_configurationCompletedEventHandler get_panel_configurationCompleted;

        /// <remarks/>
        public event get_panel_home_menu_itemCompletedEventHandler get_panel_home_menu_itemCompleted;

        /// <remarks/>
        public event get_panel_home_menu_item_capabilityCompletedEventHandler get_panel_home_menu_item_capabilityCompleted;

        /// <remarks/>
        public event get_panel_program_countCompletedEventHandler get_panel_program_countCompleted;

        /// <remarks/>
        public event get_panel_program_listCompletedEventHandler get_panel_program_listCompleted;

        /// <remarks/>
        public event get_panel_quick_setup_registrationCompletedEventHandler get_panel_quick_setup_registrationCompleted;

        /// <remarks/>
        public event get_panel_shortcut_settingCompletedEventHandler get_panel_shortcut_settingCompleted;

        /// <remarks/>
        public event get_service_informationCompletedEventHandler get_service_informationCompleted;

        /// <remarks/>
        public event get_workflow_information_countCompletedEventHandler get_workflow_information_countCompleted;

        /// <remarks/>
        public event get_workflow_information_listCompletedEventHandler get_workflow_information_listCompleted;

        /// <remarks/>
        public event search_digital_note_by_idCompletedEventHandler search_digital_note_by_idCompleted;

        /// <remarks/>
        public event search_one_touch_key_by_idCompletedEventHandler search_one_touch_key_by_idCompleted;

        /// <remarks/>
        public event search_panel_program_by_idCompletedEventHandler search_panel_program_by_idCompleted;

        /// <remarks/>
        public event search_workflow_information_by_idCompletedEventHandler search_workflow_information_by_idCompleted;

        /// <remarks/>
        public event search_workflow_information_by_nameCompletedEventHandler search_workflow_information_by_nameCompleted;

        /// <remarks/>
        public event set_panel_configurationCompletedEventHandler set_panel_configurationCompleted;

        /// <remarks/>
        public event set_panel_home_menu_itemCompletedEventHandler set_panel_home_menu_itemCompleted;

        /// <remarks/>
        public event set_panel_quick_setup_registrationCompletedEventHandler set_panel_quick_setup_registrationCompleted;

        /// <remarks/>
        public event set_panel_shortcut_settingCompletedEventHandler set_panel_shortcut_settingCompleted;

        /// <remarks/>
        public event update_digital_noteCompletedEventHandler update_digital_noteCompleted;

        /// <remarks/>
        public event update_one_touch_keyCompletedEventHandler update_one_touch_keyCompleted;

        /// <remarks/>
        public event update_panel_programCompletedEventHandler update_panel_programCompleted;

        /// <remarks/>
        public event update_workflow_informationCompletedEventHandler update_workflow_informationCompleted;

        /// <remarks/>
        public PanelSettingService() {
            string urlSetting = System.Configuration.ConfigurationManager.AppSettings["Device.Controllers.DeviceController.SOAP.PanelSettings.PanelSettingService"];
            if ((urlSetting != null)) {
                this.Url = urlSetting;
            }
            else {
                this.Url = "http://localhost/wsdl/km-wsdl/setting/panel_setting";
            }
        }
        
        #region GetPanelFunctionKeyAssignItemCapability

        
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_panel" +
            "_function_key_assign_item_capability", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public get_panel_function_key_assign_item_capabilityResponse get_panel_function_key_assign_item_capability([System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] get_panel_function_key_assign_item_capabilityRequest get_panel_function_key_assign_item_capabilityRequest) {
            object[] results = this.Invoke("get_panel_function_key_assign_item_capability", new object[] {
                        get_panel_function_key_assign_item_capabilityRequest});
            if (this.onGetPanelFunctionKeyAssignItemCapabilityReturned != null) { this.onGetPanelFunctionKeyAssignItemCapabilityReturned(this, EventArgs.Empty); } // event handler
            return ((get_panel_function_key_assign_item_capabilityResponse)(results[0]));
        }

        #endregion
        #region GetPanelFunctionKeyAssignItem

        
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_panel" +
            "_function_key_assign_item", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public get_panel_function_key_assign_itemResponse get_panel_function_key_assign_item([System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] get_panel_function_key_assign_itemRequest get_panel_function_key_assign_itemRequest) {
            object[] results = this.Invoke("get_panel_function_key_assign_item", new object[] {
                        get_panel_function_key_assign_itemRequest});
            if (this.onGetPanelFunctionKeyAssignItemReturned != null) { this.onGetPanelFunctionKeyAssignItemReturned(this, EventArgs.Empty); } // event handler
            return ((get_panel_function_key_assign_itemResponse)(results[0]));
        }

        #endregion
        #region SetPanelFunctionKeyAssignItem

        
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/set_panel_fu" +
            "nction_key_assign_item", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public set_panel_function_key_assign_itemResponse set_panel_function_key_assign_item([System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] set_panel_function_key_assign_itemRequest set_panel_function_key_assign_itemRequest) {
            object[] results = this.Invoke("set_panel_function_key_assign_item", new object[] {
                        set_panel_function_key_assign_itemRequest});
            if (this.onSetPanelFunctionKeyAssignItemReturned != null) { this.onSetPanelFunctionKeyAssignItemReturned(this, EventArgs.Empty); } // event handler
            return ((set_panel_function_key_assign_itemResponse)(results[0]));
        }

        #endregion

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/add_digital_n" +
            "ote", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public add_digital_noteResponse add_digital_note([System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] DIGITAL_NOTE_INFORMATION_ENTRY[] add_digital_noteRequest) {
            object[] results = this.Invoke("add_digital_note", new object[] {
                        add_digital_noteRequest});
            if (this.onAddDigitalNoteReturned != null) { this.onAddDigitalNoteReturned(this, EventArgs.Empty); } // event handler
            return ((add_digital_noteResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/add_one_touc" +
            "h_key", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public add_one_touch_keyResponse add_one_touch_key([System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ONE_TOUCH_KEY_ENTRY[] add_one_touch_keyRequest) {
            object[] results = this.Invoke("add_one_touch_key", new object[] {
                        add_one_touch_keyRequest});
            return ((add_one_touch_keyResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/add_panel_pr" +
            "ogram", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public add_panel_programResponse add_panel_program(add_panel_programRequest add_panel_programRequest) {
            object[] results = this.Invoke("add_panel_program", new object[] {
                        add_panel_programRequest});
            return ((add_panel_programResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/add_workflow" +
            "_information", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public add_workflow_informationResponse add_workflow_information(add_workflow_informationRequest add_workflow_informationRequest) {
            object[] results = this.Invoke("add_workflow_information", new object[] {
                        add_workflow_informationRequest});
            return ((add_workflow_informationResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/change_prior" +
            "ity_digital_note", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public change_priority_digital_noteResponse change_priority_digital_note(change_priority_digital_noteRequest change_priority_digital_noteRequest) {
            object[] results = this.Invoke("change_priority_digital_note", new object[] {
                        change_priority_digital_noteRequest});
            return ((change_priority_digital_noteResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/create_digita" +
            "l_note_enumeration", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public create_digital_note_enumerationResponse create_digital_note_enumeration(create_digital_note_enumerationRequest create_digital_note_enumerationRequest) {
            object[] results = this.Invoke("create_digital_note_enumeration", new object[] {
                        create_digital_note_enumerationRequest});
            return ((create_digital_note_enumerationResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/create_one_t" +
            "ouch_key_enumeration", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public create_one_touch_key_enumerationResponse create_one_touch_key_enumeration(create_one_touch_key_enumerationRequest create_one_touch_key_enumerationRequest) {
            object[] results = this.Invoke("create_one_touch_key_enumeration", new object[] {
                        create_one_touch_key_enumerationRequest});
            return ((create_one_touch_key_enumerationResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/create_panel" +
            "_program_enumeration", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public create_panel_program_enumerationResponse create_panel_program_enumeration(create_panel_program_enumerationRequest create_panel_program_enumerationRequest) {
            object[] results = this.Invoke("create_panel_program_enumeration", new object[] {
                        create_panel_program_enumerationRequest});
            return ((create_panel_program_enumerationResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/create_workf" +
            "low_information_enumeration", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public create_workflow_information_enumerationResponse create_workflow_information_enumeration(create_workflow_information_enumerationRequest create_workflow_information_enumerationRequest) {
            object[] results = this.Invoke("create_workflow_information_enumeration", new object[] {
                        create_workflow_information_enumerationRequest});
            return ((create_workflow_information_enumerationResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/delete_all_w" +
            "orkflow_information", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public delete_all_workflow_informationResponse delete_all_workflow_information(delete_all_workflow_informationRequest delete_all_workflow_informationRequest) {
            object[] results = this.Invoke("delete_all_workflow_information", new object[] {
                        delete_all_workflow_informationRequest});
            return ((delete_all_workflow_informationResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/delete_digita" +
            "l_note", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public delete_digital_noteResponse delete_digital_note([System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] int[] delete_digital_noteRequest) {
            object[] results = this.Invoke("delete_digital_note", new object[] {
                        delete_digital_noteRequest});
            return ((delete_digital_noteResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/delete_one_to" +
            "uch_key", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public delete_one_touch_keyResponse delete_one_touch_key([System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] int[] delete_one_touch_keyRequest) {
            object[] results = this.Invoke("delete_one_touch_key", new object[] {
                        delete_one_touch_keyRequest});
            return ((delete_one_touch_keyResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/delete_panel_" +
            "program", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public delete_panel_programResponse delete_panel_program([System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] int[] delete_panel_programRequest) {
            object[] results = this.Invoke("delete_panel_program", new object[] {
                        delete_panel_programRequest});
            return ((delete_panel_programResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/delete_workf" +
            "low_information", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public delete_workflow_informationResponse delete_workflow_information([System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[] delete_workflow_informationRequest) {
            object[] results = this.Invoke("delete_workflow_information", new object[] {
                        delete_workflow_informationRequest});
            return ((delete_workflow_informationResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/destroy_digi" +
            "tal_note_enumeration", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public destroy_digital_note_enumerationResponse destroy_digital_note_enumeration(destroy_digital_note_enumerationRequest destroy_digital_note_enumerationRequest) {
            object[] results = this.Invoke("destroy_digital_note_enumeration", new object[] {
                        destroy_digital_note_enumerationRequest});
            return ((destroy_digital_note_enumerationResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/destroy_one_" +
            "touch_key_enumeration", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public destroy_one_touch_key_enumerationResponse destroy_one_touch_key_enumeration(destroy_one_touch_key_enumerationRequest destroy_one_touch_key_enumerationRequest) {
            object[] results = this.Invoke("destroy_one_touch_key_enumeration", new object[] {
                        destroy_one_touch_key_enumerationRequest});
            return ((destroy_one_touch_key_enumerationResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/destroy_pane" +
            "l_program_enumeration", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public destroy_panel_program_enumerationResponse destroy_panel_program_enumeration(destroy_panel_program_enumerationRequest destroy_panel_program_enumerationRequest) {
            object[] results = this.Invoke("destroy_panel_program_enumeration", new object[] {
                        destroy_panel_program_enumerationRequest});
            return ((destroy_panel_program_enumerationResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/destroy_work" +
            "flow_information_enumeration", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public destroy_workflow_information_enumerationResponse destroy_workflow_information_enumeration(destroy_workflow_information_enumerationRequest destroy_workflow_information_enumerationRequest) {
            object[] results = this.Invoke("destroy_workflow_information_enumeration", new object[] {
                        destroy_workflow_information_enumerationRequest});
            return ((destroy_workflow_information_enumerationResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_detail_w" +
            "orkflow_information", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public get_detail_workflow_informationResponse get_detail_workflow_information([System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[] get_detail_workflow_informationRequest) {
            object[] results = this.Invoke("get_detail_workflow_information", new object[] {
                        get_detail_workflow_informationRequest});
            return ((get_detail_workflow_informationResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_digital_n" +
            "ote_count", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public get_digital_note_countResponse get_digital_note_count(get_digital_note_countRequest get_digital_note_countRequest) {
            object[] results = this.Invoke("get_digital_note_count", new object[] {
                        get_digital_note_countRequest});
            return ((get_digital_note_countResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_digital_n" +
            "ote_list", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public get_digital_note_listResponse get_digital_note_list(get_digital_note_listRequest get_digital_note_listRequest) {
            object[] results = this.Invoke("get_digital_note_list", new object[] {
                        get_digital_note_listRequest});
            return ((get_digital_note_listResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_job_defa" +
            "ult_configuration", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public get_job_default_configurationResponse get_job_default_configuration(get_job_default_configurationRequest get_job_default_configurationRequest) {
            object[] results = this.Invoke("get_job_default_configuration", new object[] {
                        get_job_default_configurationRequest});
            return ((get_job_default_configurationResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_one_touc" +
            "h_key_count", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public get_one_touch_key_countResponse get_one_touch_key_count(get_one_touch_key_countRequest get_one_touch_key_countRequest) {
            object[] results = this.Invoke("get_one_touch_key_count", new object[] {
                        get_one_touch_key_countRequest});
            return ((get_one_touch_key_countResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_one_touc" +
            "h_key_list", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public get_one_touch_key_listResponse get_one_touch_key_list(get_one_touch_key_listRequest get_one_touch_key_listRequest) {
            object[] results = this.Invoke("get_one_touch_key_list", new object[] {
                        get_one_touch_key_listRequest});
            return ((get_one_touch_key_listResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_panel_c" +
            "onfiguration", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public get_panel_configurationResponse get_panel_configuration(get_panel_configurationRequest get_panel_configurationRequest) {
            object[] results = this.Invoke("get_panel_configuration", new object[] {
                        get_panel_configurationRequest});
            return ((get_panel_configurationResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_panel_h" +
            "ome_menu_item", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public get_panel_home_menu_itemResponse get_panel_home_menu_item(get_panel_home_menu_itemRequest get_panel_home_menu_itemRequest) {
            object[] results = this.Invoke("get_panel_home_menu_item", new object[] {
                        get_panel_home_menu_itemRequest});
            return ((get_panel_home_menu_itemResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_panel_h" +
            "ome_menu_item_capability", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public get_panel_home_menu_item_capabilityResponse get_panel_home_menu_item_capability(get_panel_home_menu_item_capabilityRequest get_panel_home_menu_item_capabilityRequest) {
            object[] results = this.Invoke("get_panel_home_menu_item_capability", new object[] {
                        get_panel_home_menu_item_capabilityRequest});
            return ((get_panel_home_menu_item_capabilityResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_panel_p" +
            "rogram_count", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public get_panel_program_countResponse get_panel_program_count(get_panel_program_countRequest get_panel_program_countRequest) {
            object[] results = this.Invoke("get_panel_program_count", new object[] {
                        get_panel_program_countRequest});
            return ((get_panel_program_countResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_panel_p" +
            "rogram_list", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public get_panel_program_listResponse get_panel_program_list(get_panel_program_listRequest get_panel_program_listRequest) {
            object[] results = this.Invoke("get_panel_program_list", new object[] {
                        get_panel_program_listRequest});
            return ((get_panel_program_listResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_panel_q" +
            "uick_setup_registration", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public get_panel_quick_setup_registrationResponse get_panel_quick_setup_registration(get_panel_quick_setup_registrationRequest get_panel_quick_setup_registrationRequest) {
            object[] results = this.Invoke("get_panel_quick_setup_registration", new object[] {
                        get_panel_quick_setup_registrationRequest});
            if (this.onGetPanelFunctionKeyAssignItemReturned != null) { this.onGetPanelFunctionKeyAssignItemReturned(this, EventArgs.Empty); } // event handler
            return ((get_panel_quick_setup_registrationResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_panel_s" +
            "hortcut_setting", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public get_panel_shortcut_settingResponse get_panel_shortcut_setting(get_panel_shortcut_settingRequest get_panel_shortcut_settingRequest) {
            object[] results = this.Invoke("get_panel_shortcut_setting", new object[] {
                        get_panel_shortcut_settingRequest});
            if (this.onGetPanelFunctionKeyAssignItemReturned != null) { this.onGetPanelFunctionKeyAssignItemReturned(this, EventArgs.Empty); } // event handler
            return ((get_panel_shortcut_settingResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_service_" +
            "information", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public get_service_informationResponse get_service_information(get_service_informationRequest get_service_informationRequest) {
            object[] results = this.Invoke("get_service_information", new object[] {
                        get_service_informationRequest});
            return ((get_service_informationResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_workflo" +
            "w_information_count", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public get_workflow_information_countResponse get_workflow_information_count(get_workflow_information_countRequest get_workflow_information_countRequest) {
            object[] results = this.Invoke("get_workflow_information_count", new object[] {
                        get_workflow_information_countRequest});
            return ((get_workflow_information_countResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/get_workflo" +
            "w_information_list", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public get_workflow_information_listResponse get_workflow_information_list(get_workflow_information_listRequest get_workflow_information_listRequest) {
            object[] results = this.Invoke("get_workflow_information_list", new object[] {
                        get_workflow_information_listRequest});
            return ((get_workflow_information_listResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/search_digit" +
            "al_note_by_id", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public search_digital_note_by_idResponse search_digital_note_by_id(search_digital_note_by_idRequest search_digital_note_by_idRequest) {
            object[] results = this.Invoke("search_digital_note_by_id", new object[] {
                        search_digital_note_by_idRequest});
            return ((search_digital_note_by_idResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/search_one_t" +
            "ouch_key_by_id", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public search_one_touch_key_by_idResponse search_one_touch_key_by_id(search_one_touch_key_by_idRequest search_one_touch_key_by_idRequest) {
            object[] results = this.Invoke("search_one_touch_key_by_id", new object[] {
                        search_one_touch_key_by_idRequest});
            return ((search_one_touch_key_by_idResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/search_panel" +
            "_program_by_id", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public search_panel_program_by_idResponse search_panel_program_by_id(search_panel_program_by_idRequest search_panel_program_by_idRequest) {
            object[] results = this.Invoke("search_panel_program_by_id", new object[] {
                        search_panel_program_by_idRequest});
            return ((search_panel_program_by_idResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/search_workf" +
            "low_information_by_id", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public search_workflow_information_by_idResponse search_workflow_information_by_id(search_workflow_information_by_idRequest search_workflow_information_by_idRequest) {
            object[] results = this.Invoke("search_workflow_information_by_id", new object[] {
                        search_workflow_information_by_idRequest});
            return ((search_workflow_information_by_idResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/search_workf" +
            "low_information_by_name", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public search_workflow_information_by_nameResponse search_workflow_information_by_name(search_workflow_information_by_nameRequest search_workflow_information_by_nameRequest) {
            object[] results = this.Invoke("search_workflow_information_by_name", new object[] {
                        search_workflow_information_by_nameRequest});
            return ((search_workflow_information_by_nameResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/set_panel_co" +
            "nfiguration", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public set_panel_configurationResponse set_panel_configuration(set_panel_configurationRequest set_panel_configurationRequest) {
            object[] results = this.Invoke("set_panel_configuration", new object[] {
                        set_panel_configurationRequest});
            return ((set_panel_configurationResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/set_panel_ho" +
            "me_menu_item", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public set_panel_home_menu_itemResponse set_panel_home_menu_item(set_panel_home_menu_itemRequest set_panel_home_menu_itemRequest) {
            object[] results = this.Invoke("set_panel_home_menu_item", new object[] {
                        set_panel_home_menu_itemRequest});
            return ((set_panel_home_menu_itemResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/set_panel_qu" +
            "ick_setup_registration", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public set_panel_quick_setup_registrationResponse set_panel_quick_setup_registration(set_panel_quick_setup_registrationRequest set_panel_quick_setup_registrationRequest) {
            object[] results = this.Invoke("set_panel_quick_setup_registration", new object[] {
                        set_panel_quick_setup_registrationRequest});
            if (this.onSetPanelFunctionKeyAssignItemReturned != null) { this.onSetPanelFunctionKeyAssignItemReturned(this, EventArgs.Empty); } // event handler
            return ((set_panel_quick_setup_registrationResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/set_panel_sh" +
            "ortcut_setting", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public set_panel_shortcut_settingResponse set_panel_shortcut_setting(set_panel_shortcut_settingRequest set_panel_shortcut_settingRequest) {
            object[] results = this.Invoke("set_panel_shortcut_setting", new object[] {
                        set_panel_shortcut_settingRequest});
            if (this.onSetPanelFunctionKeyAssignItemReturned != null) { this.onSetPanelFunctionKeyAssignItemReturned(this, EventArgs.Empty); } // event handler
            return ((set_panel_shortcut_settingResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/update_digit" +
            "al_note", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public update_digital_noteResponse update_digital_note([System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] DIGITAL_NOTE_INFORMATION_ENTRY[] update_digital_noteRequest) {
            object[] results = this.Invoke("update_digital_note", new object[] {
                        update_digital_noteRequest});
            return ((update_digital_noteResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/update_one_t" +
            "ouch_key", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public update_one_touch_keyResponse update_one_touch_key([System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ONE_TOUCH_KEY_ENTRY[] update_one_touch_keyRequest) {
            object[] results = this.Invoke("update_one_touch_key", new object[] {
                        update_one_touch_keyRequest});
            return ((update_one_touch_keyResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/update_panel" +
            "_program", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public update_panel_programResponse update_panel_program(update_panel_programRequest update_panel_programRequest) {
            object[] results = this.Invoke("update_panel_program", new object[] {
                        update_panel_programRequest});
            return ((update_panel_programResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserToken")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting/update_workf" +
            "low_information", RequestNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", ResponseNamespace="http://www.jalrovikmita.com/ws/km-wsdl/setting/panel_setting", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public update_workflow_informationResponse update_workflow_information([System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] WORKFLOW_UPDATE_INFORMATION_ENTRY[] update_workflow_informationRequest) {
            object[] results = this.Invoke("update_workflow_information", new object[] {
                        update_workflow_informationRequest});
            return ((update_workflow_informationResponse)(results[0]));
        }
    }
}

#pragma warning restore 1591
