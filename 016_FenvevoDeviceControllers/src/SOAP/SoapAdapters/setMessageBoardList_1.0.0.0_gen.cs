/*
 * Request and response holders for writing the message board list. The request carries an untyped
 * Information object and a PANEL_SETTING_ADAPTER_ENTRY_TYPE. The response returns an untyped
 * Information object and a result code.
 */
namespace Fenvevo.Device.Controllers.SOAP.SoapAdapters{using Fenvevo.Device.Controllers.SOAP.DeviceSettings;using Fenvevo.Device.Controllers.DeviceController.Types;using System;using System.ComponentModel;using System.Diagnostics;using System.Web.Services;using System.Web.Services.Protocols;using System.Xml.Serialization;using System.Collections;using Fenvevo.Device.Controllers.SOAP.PanelSettings;using System.Runtime.CompilerServices;using Fenvevo.Device.Controllers.SOAP.DeviceConfig;using Fenvevo.Device.Controllers.SOAP.MFPDeviceConfig;using Fenvevo.Device.Controllers.DeviceController;using Fenvevo.Device.Controllers.DeviceController.Modules;

public sealed class set_message_board_listRequest {
    
    private object ld;
    
    private PANEL_SETTING_ADAPTER_ENTRY_TYPE le;
    
    /// <summary>
    /// Typed as object, unlike the MessageBoard array in the get response, so the runtime type of
    /// the value is up to the caller.
    /// </summary>
    public object Information {
        get {
            return this.ld;
        }
        set {
            this.ld = value;
        }
    }
    
    public PANEL_SETTING_ADAPTER_ENTRY_TYPE type {
        get {
            return this.le;
        }
        set {
            this.le = value;
        }
    }
}

public sealed class set_message_board_listResponse {
    
    private object lf;
    private DeviceSettings.RESULT_CODE_TYPE lg;

    public object Information {
        get {
            return this.lf;
        }
        set {
            this.lf = value;
        }
    }
    
    /// <summary>
    /// Uses the RESULT_CODE_TYPE from the DeviceSettings namespace, as the other responses do.
    /// </summary>
    public DeviceSettings.RESULT_CODE_TYPE result {
        get {
            return this.lg;
        }
        set {
            this.lg = value;
        }
    }
}
}
