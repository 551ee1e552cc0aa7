#pragma warning disable 1591

namespace Fenvevo.Device.Controllers.SOAP.PanelSettings {
    using System;
    using ONE_TOUCH_KEY_ENTRY = Fenvevo.Core.Services.Soap.DeviceSettingManagement.PanelSettings.ONE_TOUCH_KEY_ENTRY;
    
    
    /// <summary>
    /// Internal, so only this assembly can depend on it. Any implementation must also supply
    /// Dispose alongside the SOAP members.
    /// </summary>
    internal interface IPanelSettingService : IDisposable {
        
        /// <summary>
        /// Read-write authentication entry from the Authentication namespace. No method takes a
        /// token parameter, so every call relies on whatever value is stored here when it runs.
        /// </summary>
        Fenvevo.Device.Controllers.SOAP.Authentication.USERTOKEN_ENTRY UserToken { get; set; }
        
        /// <summary>
        /// Takes the entry array itself rather than a wrapper request object, so the array is the
        /// whole payload. update_digital_note uses the same shape.
        /// </summary>
        add_digital_noteResponse add_digital_note(DIGITAL_NOTE_INFORMATION_ENTRY[] add_digital_noteRequest);
        
        /// <summary>
        /// ONE_TOUCH_KEY_ENTRY resolves through the using alias to the type in the Core
        /// settings-management namespace, not to one in this namespace. The add and update
        /// one-touch key members both depend on that alias.
        /// </summary>
        add_one_touch_keyResponse add_one_touch_key(ONE_TOUCH_KEY_ENTRY[] add_one_touch_keyRequest);
        
        add_panel_programResponse add_panel_program(add_panel_programRequest add_panel_programRequest);
        
        add_workflow_informationResponse add_workflow_information(add_workflow_informationRequest add_workflow_informationRequest);
        
        change_priority_digital_noteResponse change_priority_digital_note(change_priority_digital_noteRequest change_priority_digital_noteRequest);
        
        /// <summary>
        /// Each of the four collections has a create_*_enumeration member paired with a
        /// destroy_*_enumeration member, both taking request objects.
        /// </summary>
        create_digital_note_enumerationResponse create_digital_note_enumeration(create_digital_note_enumerationRequest create_digital_note_enumerationRequest);
        
        create_one_touch_key_enumerationResponse create_one_touch_key_enumeration(create_one_touch_key_enumerationRequest create_one_touch_key_enumerationRequest);
        
        create_panel_program_enumerationResponse create_panel_program_enumeration(create_panel_program_enumerationRequest create_panel_program_enumerationRequest);
        
        create_workflow_information_enumerationResponse create_workflow_information_enumeration(create_workflow_information_enumerationRequest create_workflow_information_enumerationRequest);
        
        /// <summary>
        /// Unlike delete_workflow_information, its signature carries no list of identifiers, only a
        /// request object.
        /// </summary>
        delete_all_workflow_informationResponse delete_all_workflow_information(delete_all_workflow_informationRequest delete_all_workflow_informationRequest);
        
        /// <summary>
        /// Deletes by integer IDs. One-touch keys and panel programs use the same int[] shape,
        /// while workflows are deleted through identification entries instead.
        /// </summary>
        delete_digital_noteResponse delete_digital_note(int[] delete_digital_noteRequest);
        
        delete_one_touch_keyResponse delete_one_touch_key(int[] delete_one_touch_keyRequest);
        
        delete_panel_programResponse delete_panel_program(int[] delete_panel_programRequest);
        
        delete_workflow_informationResponse delete_workflow_information(WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[] delete_workflow_informationRequest);
        
        destroy_digital_note_enumerationResponse destroy_digital_note_enumeration(destroy_digital_note_enumerationRequest destroy_digital_note_enumerationRequest);
        
        destroy_one_touch_key_enumerationResponse destroy_one_touch_key_enumeration(destroy_one_touch_key_enumerationRequest destroy_one_touch_key_enumerationRequest);
        
        destroy_panel_program_enumerationResponse destroy_panel_program_enumeration(destroy_panel_program_enumerationRequest destroy_panel_program_enumerationRequest);
        
        destroy_workflow_information_enumerationResponse destroy_workflow_information_enumeration(destroy_workflow_information_enumerationRequest destroy_workflow_information_enumerationRequest);
        
        /// <summary>
        /// Shares WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY with delete_workflow_information, so
        /// the same identifier values can be used for a detail lookup and for a delete.
        /// </summary>
        get_detail_workflow_informationResponse get_detail_workflow_information(WORKFLOW_IDENTIFICATION_INFORMATION_ENTRY[] get_detail_workflow_informationRequest);
        
        get_digital_note_countResponse get_digital_note_count(get_digital_note_countRequest get_digital_note_countRequest);
        
        get_digital_note_listResponse get_digital_note_list(get_digital_note_listRequest get_digital_note_listRequest);
        
        get_job_default_configurationResponse get_job_default_configuration(get_job_default_configurationRequest get_job_default_configurationRequest);
        
        get_one_touch_key_countResponse get_one_touch_key_count(get_one_touch_key_countRequest get_one_touch_key_countRequest);
        
        get_one_touch_key_listResponse get_one_touch_key_list(get_one_touch_key_listRequest get_one_touch_key_listRequest);
        
        get_panel_configurationResponse get_panel_configuration(get_panel_configurationRequest get_panel_configurationRequest);
        
        get_panel_home_menu_itemResponse get_panel_home_menu_item(get_panel_home_menu_itemRequest get_panel_home_menu_itemRequest);
        
        /// <summary>
        /// Capability and current item are separate calls, and the matching
        /// set_panel_home_menu_item takes only an item request. The function-key assignment members
        /// at the end follow the same three-way split.
        /// </summary>
        get_panel_home_menu_item_capabilityResponse get_panel_home_menu_item_capability(get_panel_home_menu_item_capabilityRequest get_panel_home_menu_item_capabilityRequest);
        
        get_panel_program_countResponse get_panel_program_count(get_panel_program_countRequest get_panel_program_countRequest);
        
        get_panel_program_listResponse get_panel_program_list(get_panel_program_listRequest get_panel_program_listRequest);
        
        get_panel_quick_setup_registrationResponse get_panel_quick_setup_registration(get_panel_quick_setup_registrationRequest get_panel_quick_setup_registrationRequest);
        
        get_panel_shortcut_settingResponse get_panel_shortcut_setting(get_panel_shortcut_settingRequest get_panel_shortcut_settingRequest);
        
        get_service_informationResponse get_service_information(get_service_informationRequest get_service_informationRequest);
        
        get_workflow_information_countResponse get_workflow_information_count(get_workflow_information_countRequest get_workflow_information_countRequest);
        
        get_workflow_information_listResponse get_workflow_information_list(get_workflow_information_listRequest get_workflow_information_listRequest);
        
        search_digital_note_by_idResponse search_digital_note_by_id(search_digital_note_by_idRequest search_digital_note_by_idRequest);
        
        search_one_touch_key_by_idResponse search_one_touch_key_by_id(search_one_touch_key_by_idRequest search_one_touch_key_by_idRequest);
        
        search_panel_program_by_idResponse search_panel_program_by_id(search_panel_program_by_idRequest search_panel_program_by_idRequest);
        
        search_workflow_information_by_idResponse search_workflow_information_by_id(search_workflow_information_by_idRequest search_workflow_information_by_idRequest);
        
        /// <summary>
        /// Workflow information is the only collection that can be searched by name as well as by
        /// ID.
        /// </summary>
        search_workflow_information_by_nameResponse search_workflow_information_by_name(search_workflow_information_by_nameRequest search_workflow_information_by_nameRequest);
        
        set_panel_configurationResponse set_panel_configuration(set_panel_configurationRequest set_panel_configurationRequest);
        
        set_panel_home_menu_itemResponse set_panel_home_menu_item(set_panel_home_menu_itemRequest set_panel_home_menu_itemRequest);
        
        set_panel_quick_setup_registrationResponse set_panel_quick_setup_registration(set_panel_quick_setup_registrationRequest set_panel_quick_setup_registrationRequest);
        
        set_panel_shortcut_settingResponse set_panel_shortcut_setting(set_panel_shortcut_settingRequest set_panel_shortcut_settingRequest);
        
        update_digital_noteResponse update_digital_note(DIGITAL_NOTE_INFORMATION_ENTRY[] update_digital_noteRequest);
        
        update_one_touch_keyResponse update_one_touch_key(ONE_TOUCH_KEY_ENTRY[] update_one_touch_keyRequest);
        
        update_panel_programResponse update_panel_program(update_panel_programRequest update_panel_programRequest);
        
        /// <summary>
        /// Takes WORKFLOW_UPDATE_INFORMATION_ENTRY, which is a different type from the
        /// identification entries used by delete and detail lookups. Building update entries from
        /// identification entries therefore needs a conversion.
        /// </summary>
        update_workflow_informationResponse update_workflow_information(WORKFLOW_UPDATE_INFORMATION_ENTRY[] update_workflow_informationRequest);
        
        /// <summary>
        /// Capability query for function-key assignments; pairs with the get and set members that
        /// follow.
        /// </summary>
        get_panel_function_key_assign_item_capabilityResponse get_panel_function_key_assign_item_capability(get_panel_function_key_assign_item_capabilityRequest get_panel_function_key_assign_item_capabilityRequest);
        
        get_panel_function_key_assign_itemResponse get_panel_function_key_assign_item(get_panel_function_key_assign_itemRequest get_panel_function_key_assign_itemRequest);
        
        /// <summary>
        /// Write counterpart of get_panel_function_key_assign_item. Like the other set_ members, it
        /// takes a single request object and returns its own response type.
        /// </summary>
        set_panel_function_key_assign_itemResponse set_panel_function_key_assign_item(set_panel_function_key_assign_itemRequest set_panel_function_key_assign_itemRequest);
    }
}

#pragma warning restore 1591
