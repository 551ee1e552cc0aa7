/*
 * Request and response holders for reading the customized operation panel settings over SOAP. The
 * request carries an untyped Information object and a PANEL_SETTING_ADAPTER_ENTRY_TYPE. The
 * response carries the main functionality items, the utility area items, the background image and
 * a result code.
 */
namespace Fenvevo.Device.Controllers.SOAP.SoapAdapters{using Fenvevo.Device.Controllers.SOAP.DeviceSettings;using Fenvevo.Device.Controllers.DeviceController.Types;using System;using System.ComponentModel;using System.Diagnostics;using System.Web.Services;using System.Web.Services.Protocols;using System.Xml.Serialization;using Fenvevo.Device.Controllers.SOAP.PanelSettings;using System.Runtime.CompilerServices;using Fenvevo.Device.Controllers.SOAP.DeviceConfig;using Fenvevo.Device.Controllers.SOAP.MFPDeviceConfig;using Fenvevo.Device.Controllers.DeviceController;using Fenvevo.Device.Controllers.DeviceController.Modules;using System.Collections;

public sealed class get_customize_operation_panel_settingsRequest {
    
    private object km;
    
    private PANEL_SETTING_ADAPTER_ENTRY_TYPE kn;
    
    public object Information
      {
          get
          {
              return this.km;
          }
          set
          {
              this.km = value;
          }
      }
    
    public PANEL_SETTING_ADAPTER_ENTRY_TYPE type
      {
          get
          {
              return this.kn;
          }
          set
          {
              this.kn = value;
          }
      }
}

public sealed class get_customize_operation_panel_settingsResponse {
    
    private Fenvevo.Device.Controllers.DeviceController.Types.FunctionalityItemCollection ko;
    
    private HOME_MENU_UTILITY_AREA_ITEM_ENTRY[] kp;
    
    private HOME_MENU_BACKGROUND_IMAGE_TYPE kq;
    
    private bool kr;

    private DeviceSettings.RESULT_CODE_TYPE ks;

    /// <summary>
    /// With XmlSerializer, each item of the collection is written as a main_functionality_area_item
    /// element, and null items get no xsi:nil marker.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItemAttribute("main_functionality_area_item", IsNullable=false)]
    public FunctionalityItemCollection main_functionality_area {
        get {
            return this.ko;
        }
        set {
            this.ko = value;
        }
    }
    
    /// <summary>
    /// Each entry is written as a utility_area_item element, also without xsi:nil for null entries.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItemAttribute("utility_area_item", IsNullable=false)]
    public HOME_MENU_UTILITY_AREA_ITEM_ENTRY[] utility_area {
        get {
            return this.kp;
        }
        set {
            this.kp = value;
        }
    }
    
    public HOME_MENU_BACKGROUND_IMAGE_TYPE background_image {
        get {
            return this.kq;
        }
        set {
            this.kq = value;
        }
    }
    
    /// <summary>
    /// XmlIgnore keeps this flag out of the XML. By XmlSerializer's "Specified" convention it
    /// decides whether background_image is serialized, so the image is left out unless the flag is
    /// true.
    /// </summary>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool background_imageSpecified {
        get {
            return this.kr;
        }
        set {
            this.kr = value;
        }
    }
    
    /// <summary>
    /// The result code comes from the DeviceSettings namespace, as it does in the other responses
    /// here.
    /// </summary>
    public DeviceSettings.RESULT_CODE_TYPE result {
        get {
            return this.ks;
        }
        set {
            this.ks = value;
        }
    }
}
}
