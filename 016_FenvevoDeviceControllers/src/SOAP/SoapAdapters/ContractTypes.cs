// The panel_setting adapters' types that their requests use and that no file in the build declares,
// written from their use, and the namespaces their using lines name that hold nothing in the build.
namespace Fenvevo.Device.Controllers.SOAP.DeviceConfig {
}

namespace Fenvevo.Device.Controllers.SOAP.MFPDeviceConfig {
}

namespace Fenvevo.Device.Controllers.DeviceController.Modules {
}

namespace Fenvevo.Device.Controllers.SOAP.SoapAdapters {

    /// <summary>Which panel setting an adapter request is about (its type member; no caller names one).</summary>
    [System.SerializableAttribute()]
    public enum PANEL_SETTING_ADAPTER_ENTRY_TYPE {
    }
}
