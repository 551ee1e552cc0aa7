using Fenvevo.Core.Adaptors;
using KDC.DRTool.Domain.Discovery;

namespace Fenvevo.Device.Services.FirmwareUpgradeService.Models
{
    /// <summary>
    /// Internal class to Firmware Upgrade Service that defines a Device
    /// used in Firmware Upgrade service
    /// </summary>
    /// <remarks>
    /// All communication with the contained device uses AdaptorParams found here
    /// </remarks>
    public class FirmwareUpgradeModel : DiscoveredDeviceModel
    {
        /// <summary>
        /// Built lazily on first read of AdaptorParams and then reused for every later call.
        /// </summary>
        private AdaptorParams _adaptorParams;

        /// <summary>
        /// Constructor of the Firmware Upgrade Model
        /// </summary>
        /// <param name="device">Device required to instantiate this object</param>
        public FirmwareUpgradeModel(DiscoveredDeviceModel device)
        {
            // Copies the discovered fields one by one; Properties and DiscoveryParams are assigned
            // by reference, so the source device shares them.
            ModelName = device.ModelName;
            AbsoluteModelName = device.AbsoluteModelName;
            IpAddress = device.IpAddress;
            HostName = device.HostName;
            SerialNumber = device.SerialNumber;
            BrandName = device.BrandName;
            DiscoveryParams = device.DiscoveryParams;
            Properties = device.Properties;
        }

        /// <summary>
        /// A device the program already holds: its connection's own parameters are used as they are.
        /// </summary>
        public FirmwareUpgradeModel(DiscoveredDeviceModel device, AdaptorParams adaptorParams) : this(device)
        {
            _adaptorParams = adaptorParams;
        }

        /// <summary>
        /// The ID used internally by this service
        /// </summary>
        public string DeviceId
        {
            // The serial number doubles as the service's ID, so devices with the same serial get
            // the same ID.
            get { return SerialNumber; }
        }

        /// <summary>
        /// Property to check the device params used in communication
        /// </summary>
        public AdaptorParams AdaptorParams
        {
            get
            {
                // Building the SOAP params queries the device several times, so this is done once
                // per model rather than on each access.
                if (_adaptorParams == null)
                {
                    var adaptorParams = new AdaptorParams(IpAddress);
                    var modelHelper = new FirmwareUpgradeModelHelper();
                    // SNMP params are set first; the SOAP step opens its own controller, so these
                    // assignments have no ordering dependency on one another.
                    adaptorParams.AdaptorSnmpParams = modelHelper.GetSnmpParams(this);
                    adaptorParams.AdaptorFtpParams = modelHelper.GetFtpParams(IpAddress, DiscoveryParams);
                    adaptorParams.AdaptorLoginParams = modelHelper.GetLoginParams(this);
                    adaptorParams.AdaptorSoapParams = modelHelper.GetSoapParams(this);
                    adaptorParams.AdaptorTcpParams = modelHelper.GetTcpParams(IpAddress, DiscoveryParams);
                    _adaptorParams = adaptorParams;
                }
                return _adaptorParams;
            }
        }
    }
}
