/*
 * Holds what is known about a newly discovered device. HandleNewDeviceEvent fills one from the
 * event's individual keys when the event carries none, then passes it to the manager's initial
 * polling schedule. Each property reads and writes its own field with no checks.
 */
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Services.DeviceInfoPolling
{
    /// <summary> Data struct used by DevicePolling.HandleNewDeviceEvent
    /// 
    /// </summary>
  public class DiscoveryData
  {
    private string deviceId;
    private string modelName;
    private Hashtable targetInfo;
    private Target target;
    private string macAddress;
    private string basedModelName;
    private string serialNumber;
    private string brandName;
    private string hostname;

    public string DeviceId
    {
      get { return deviceId; }
      set { deviceId = value; }
    }
    public string ModelName
    {
      get { return modelName; }
      set { modelName = value; }
    }

    public string MacAddress
    {
      get { return macAddress; }
      set { macAddress = value; }
    }
    public string BasedModelName
    {
      get { return basedModelName; }
      set { basedModelName = value; }
    }
    public string SerialNumber
    {
      get { return serialNumber; }
      set { serialNumber = value; }
    }
    public string BrandName
    {
      get { return brandName; }
      set { brandName = value; }
    }
    /// <summary>
    /// Stores the Hashtable reference as given, so changes made through either reference are seen
    /// by both.
    /// </summary>
    public Hashtable TargetInfo
    {
      get { return targetInfo; }
      set { targetInfo = value; }
    }
    
    public string HostName
    {
      get { return hostname; }
      set { hostname = value; }
    }
  }
}
