/*
 * Request and response holders for getting the message board list over SOAP. The request carries
 * only an untyped Information object. The response returns an array of MessageBoard entries
 * together with a result code.
 */
namespace Fenvevo.Device.Controllers.SOAP.SoapAdapters{using Fenvevo.Device.Controllers.SOAP.DeviceSettings;using Fenvevo.Device.Controllers.DeviceController.Types;using System;using System.ComponentModel;using System.Diagnostics;using System.Web.Services;using System.Web.Services.Protocols;using System.Xml.Serialization;using Fenvevo.Device.Controllers.SOAP.PanelSettings;using System.Runtime.CompilerServices;using Fenvevo.Device.Controllers.SOAP.DeviceConfig;using Fenvevo.Device.Controllers.SOAP.MFPDeviceConfig;using Fenvevo.Device.Controllers.DeviceController;using Fenvevo.Device.Controllers.DeviceController.Modules;using System.Collections;

public sealed class get_message_board_listRequest {
    
    private object la;

    public object Information {
        get {
            return this.la;
        }
        set {
            this.la = value;
        }
    }
}

public sealed class get_message_board_listResponse {
    
    private Fenvevo.Device.Controllers.DeviceController.Types.MessageBoard[] lb;
    private DeviceSettings.RESULT_CODE_TYPE lc;

    /// <summary>
    /// Unlike the request, the response types Information as a MessageBoard array. No Xml
    /// attributes are given, so XmlSerializer uses the default element names.
    /// </summary>
    public Fenvevo.Device.Controllers.DeviceController.Types.MessageBoard[] Information {
        get {
            return this.lb;
        }
        set {
            this.lb = value;
        }
    }
    
    public DeviceSettings.RESULT_CODE_TYPE result {
        get {
            return this.lc;
        }
        set {
            this.lc = value;
        }
    }
}
}
