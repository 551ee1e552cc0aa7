using System;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog
{
    /// <summary>
    /// A device of the manage-profiles wizard, as the device list shows it, with the outcome of
    /// the media and size profile copy to it.
    /// </summary>
    public class InnerDevice : ICloneable
    {
        public string DeviceID { get; set; }
        public string DisplayName { get; set; }
        public string HostName { get; set; }
        public string IpAddress { get; set; }
        public string Model { get; set; }
        public ResultType MediaResult { get; set; }
        public ResultType SizeResult { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
