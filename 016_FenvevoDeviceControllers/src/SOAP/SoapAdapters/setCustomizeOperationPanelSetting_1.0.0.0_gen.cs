/*
 * Request and response holders for writing the customized operation panel settings. The request
 * carries the same panel fields as the get response, plus a PANEL_SETTING_ADAPTER_ENTRY_TYPE. The
 * response returns an untyped Information object and a result code.
 */
namespace Fenvevo.Device.Controllers.SOAP.SoapAdapters{using Fenvevo.Device.Controllers.SOAP.DeviceSettings;using Fenvevo.Device.Controllers.DeviceController.Types;using System;using System.ComponentModel;using System.Diagnostics;using System.Web.Services;using System.Web.Services.Protocols;using System.Xml.Serialization;using System.Collections;using Fenvevo.Device.Controllers.SOAP.PanelSettings;using System.Runtime.CompilerServices;using Fenvevo.Device.Controllers.SOAP.DeviceConfig;using Fenvevo.Device.Controllers.SOAP.MFPDeviceConfig;using Fenvevo.Device.Controllers.DeviceController;using Fenvevo.Device.Controllers.DeviceController.Modules;

public sealed class set_customize_operation_panel_settingsResponse {
    
    private object kt;
    private Fenvevo.Device.Controllers.SOAP.DeviceSettings.RESULT_CODE_TYPE ku;

    public object Information
      {
          get
          {
              return this.kt;
          }
          set
          {
              this.kt = value;
          }
      }
    
    public DeviceSettings.RESULT_CODE_TYPE result
      {
          get
          {
              return this.ku;
          }
          set
          {
              this.ku = value;
          }
      }
}

public sealed class set_customize_operation_panel_settingsRequest {
    
    private object kv;
    
    private HOME_MENU_UTILITY_AREA_ITEM_ENTRY[] kw;
    
    private HOME_MENU_BACKGROUND_IMAGE_TYPE kx;
    
    private bool ky;
    
    private PANEL_SETTING_ADAPTER_ENTRY_TYPE kz;
    
    /// <summary>
    /// Typed as object here, whereas the get response uses FunctionalityItemCollection. The array
    /// item attribute still names each element main_functionality_area_item.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItemAttribute("main_functionality_area_item", IsNullable=false)]
    public object main_functionality_area {
        get {
            return this.kv;
        }
        set {
            this.kv = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("utility_area_item", IsNullable=false)]
    public HOME_MENU_UTILITY_AREA_ITEM_ENTRY[] utility_area {
        get {
            return this.kw;
        }
        set {
            this.kw = value;
        }
    }
    
    public HOME_MENU_BACKGROUND_IMAGE_TYPE background_image {
        get {
            return this.kx;
        }
        set {
            this.kx = value;
        }
    }
    
    /// <summary>
    /// Kept out of the XML by XmlIgnore. Under XmlSerializer's "Specified" convention,
    /// background_image is only sent when this flag is true.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool background_imageSpecified {
        get {
            return this.ky;
        }
        set {
            this.ky = value;
        }
    }
    
    /// <summary>
    /// Uses the same enum as the type property of the get request.
    /// </summary>
    public PANEL_SETTING_ADAPTER_ENTRY_TYPE type {
        get {
            return this.kz;
        }
        set {
            this.kz = value;
        }
    }
}
}
