using Fenvevo.Core.Adaptors.Soap;

namespace Fenvevo.Device.Controllers.DeviceController.LocalDeviceAgent
{
    /// <summary>
    /// Proxy of the local device agent's web service (LDA), which reads the properties of a device
    /// attached to this computer by cable; its address is the setting
    /// Device_Controllers_DeviceController_LocalDeviceAgent_LDAService. Written from
    /// UsbDeviceController, its caller: a property read, then the agent's error of that read.
    /// </summary>
    public class LDAService : SoapClientService
    {
        public const string @namespace = "http://tempuri.org/";
        private const string prefix = "ns1";

        public LDAService()
            : base(Properties.Settings.Default.Device_Controllers_DeviceController_LocalDeviceAgent_LDAService)
        {
        }

        /// <summary>The text value of property propertyID of the device deviceID.</summary>
        public string GetProperty(string deviceID, int propertyID, bool refresh, string parameters)
        {
            SoapRequest request = new SoapRequest(prefix, "GetProperty", @namespace);
            request.addParam("deviceID", deviceID);
            request.addParam("propertyID", propertyID);
            request.addParam("refresh", refresh);
            request.addParam("parameters", parameters);
            return ((GetPropertyResponse)Invoke(request, typeof(GetPropertyResponse))).GetPropertyResult;
        }

        /// <summary>The error of the agent's last call for the device deviceID (0: none).</summary>
        public void GetLastError(string deviceID, out int error, out bool isError)
        {
            SoapRequest request = new SoapRequest(prefix, "GetLastError", @namespace);
            request.addParam("deviceID", deviceID);
            GetLastErrorResponse response = (GetLastErrorResponse)Invoke(request, typeof(GetLastErrorResponse));
            error = response.error;
            isError = response.isError;
        }
    }

    public class GetPropertyResponse
    {
        public string GetPropertyResult { get; set; }
    }

    public class GetLastErrorResponse
    {
        public int error { get; set; }
        public bool isError { get; set; }
    }
}
