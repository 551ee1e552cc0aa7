namespace Fenvevo.Device.Controllers.RemoteSettingsController
{
    /// <summary>
    /// The remote services settings of one device (072's RemoteServices window, 043's multi-set
    /// copy): Reinitialize reads them from the source, each Set sends its part.
    /// </summary>
    public interface IDeviceRemoteSettingsController
    {
        bool isDataChanged { get; set; }
        void Reinitialize();
        RemoteServicesModel GetModel();
        RemoteServicesObj GetSettingsValue();
        ProxySettingsObj GetProxySettingsValue();
        RemoteOperationObj GetSettingsRemoteOperationValue();
        AIDiagnosticServicesObj GetAIDiagnosticServiceValue();
        KFSCommunicationProtocolServicesObj GetKFSCommunicationProtocolServiceValue();
        bool SetSettingsValue(RemoteServicesObj settingsValue);
        bool SetProxySettingsValue(ProxySettingsObj settingsValue);
        bool SetSettingsRemoteOperationValue(RemoteOperationObj settingsValue);
        bool SetAIDiagnosticServiceValue(AIDiagnosticServicesObj settingsValue);
        bool SetKFSCommunicationProtocolServiceValue(KFSCommunicationProtocolServicesObj settingsValue);
    }
}
