using System.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Services.SnmpDiscovery.Api;

namespace Fenvevo.Device.Services.SnmpDiscovery
{
    /// <summary>
    /// What discovery learned of one device: its managed-object id, type and name, the SNMP target
    /// it answered on and the identity DeviceIdentifier read from it.
    /// </summary>
    public class SnmpDiscoveryData : DiscoveryData
    {
        private string moid;
        private string moType;
        private string moName;
        private SnmpTarget target;
        private Hashtable discoveryParam;

        public string ModelName { get; set; }
        public string BaseModelName { get; set; }
        public string MacAddress { get; set; }
        public string SerialNumber { get; set; }
        public string BrandName { get; set; }

        public string MOID { get { return moid; } }
        public string MOType { get { return moType; } }
        public string MOName { get { return moName; } }
        public Hashtable DiscoveryParam { get { return discoveryParam; } set { discoveryParam = value; } }
        public Target Target { get { return target; } }

        /// <summary>The target's settings (address, port, SNMP credentials); a new table each call.</summary>
        public Hashtable TargetInfo { get { return GetTargetInfo(); } }

        public void SetMOID(string moid) { this.moid = moid; }
        public void SetMOType(string moType) { this.moType = moType; }
        public void SetMOName(string moName) { this.moName = moName; }
        public string GetMOName() { return moName; }
        public void SetTarget(SnmpTarget target) { this.target = target; }
        public SnmpTarget GetTarget() { return target; }

        public Hashtable GetTargetInfo()
        {
            return target == null ? new Hashtable() : target.ToHashtable();
        }

        /// <summary>
        /// The device id: the prefix's first two letters, "_", then the vendor code's first two letters
        /// and the serial number, or without a serial the MAC address (12 digits, zero-padded on the
        /// left); null without either.
        /// </summary>
        public string MakeMOID(string prefix, string vendorCode, string serial, string mac)
        {
            string model = prefix != null && prefix.Length >= 2 ? prefix.Substring(0, 2) : "MO";
            string id;
            if (!string.IsNullOrEmpty(serial))
                id = (vendorCode != null && vendorCode.Length >= 2 ? vendorCode.Substring(0, 2) : "SN") + serial;
            else if (!string.IsNullOrEmpty(mac))
                id = mac.PadLeft(12, '0').Substring(0, 12);
            else
                return null;
            return model + "_" + id;
        }
    }
}
