namespace Fenvevo.Device.Services.DeviceSettings.Resources {
    /// <summary>
    ///   The supported-parameter names that the Activator registers with the ResourceService
    ///   (SupportedParameter.resx, embedded under this class's full name).
    /// </summary>
    internal class SupportedParameter {
    }
}
