/*
 * Enumerates device property names from DeviceId to Reason, numbered from zero in order.
 */
namespace FunctionManagement.Presentation.Utility {
    public enum InnerDevicePropertyName
    {
        DeviceId,
        DisplayName,
        IpAddress,
        HostName,
        ModelName,
        SerialNumber,
        LicenseKey,
        Result,
        Reason
    }
}
