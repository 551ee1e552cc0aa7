/*
 * Reads polling schedules from the DevicePolling configuration file, merges them with the stored
 * polling records, and builds one shared PollingManager from them. It then passes device events on
 * to that manager. The Manager property creates the manager lazily under a lock by calling
 * Initialize, which loads the configuration, reads the thread count and calls saveRecords.
 * saveRecords lays workspace settings over each new record through UpdateRecordFromWorkspaceXML.
 * New-device events go through Manager and so may create the manager, while the delete and
 * access-level handlers return early when no manager exists yet.
 */
using System;
using System.Collections;
using System.IO;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceInfoPolling.Api;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Core.Services.Configuration;
using log4net;
using System.Collections.Generic;
using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Device.Services.DeviceInfoPolling {
  /// <summary>
  /// Sets up the <see cref="PollingManager"/> and handles device events.
  /// </summary>
  /// <remarks>
  /// Reading the Schedule data from DevicePolling.xml configuration file.
  /// </remarks>
  public class DevicePolling {

    /// <summary>
    /// Worker thread count handed to the PollingManager; it is read from the ThreadCount setting
    /// and is 0 when that setting is absent.
    /// </summary>
    private static int threadCount = 0;
    private static PollingManager mgr = null;
    static ILog logger = LogManager.GetLogger("fenvevo.log");
    public static string NEW_DEVICE_EVENT_NAME = "NEW_DEVICE_DEVENT";

    private const string WORKSPACE_POLLING_SETTINGS = "POLLING_SETTINGS";
    /// <summary>
    /// Loaded configuration, set only after both Initialize and Load succeed; saveRecords returns
    /// null while it is unset.
    /// </summary>
    private static PropertyXml pollingPropertyXml;

    private static readonly object locker = new object();

    /// <summary>
    /// Creates the manager on first read, and the lock stops concurrent first reads through this
    /// getter from building two managers. If the configuration fails to load, mgr stays null, this
    /// getter returns null, and every later read tries Initialize again.
    /// </summary>
    public static PollingManager Manager {
      get {
        lock (locker) {
          if (mgr == null) Initialize();
          return mgr;
        }
      }
    }

    public static void Initialize() {
      if (logger.IsDebugEnabled)
        logger.Debug("DevicePolling: Initialize DevicePolling");

      PropertyXml propertyXml = new PropertyXml();
      // Looks for the DevicePolling settings in the conf folder under the assembly directory; a
      // failure at either step is only logged and leaves mgr unchanged.
      if (!propertyXml.Initialize(Path.Combine(Fenvevo.Core.Services.Configuration.Configuration.AssemblyDirectory,"conf"), "DevicePolling")) {
        logger.Error("DevicePolling: Error initilizing DevicePolling.xml.");
      } else if (!propertyXml.Load()) {
        logger.Error("DevicePolling: Error loading DevicePolling.xml.");
      } else {
        // pollingPropertyXml must be assigned before saveRecords runs, because saveRecords returns
        // null without it.
        pollingPropertyXml = propertyXml;
        // Get the POLLING_SETTINGS properties
        threadCount = pollingPropertyXml.Get<int>("ThreadCount", 0);
        // Save the records
        Hashtable tbl = saveRecords();
        mgr = new PollingManager(tbl, threadCount);
      }
    }
    public static void Start() {
      // Goes through Manager, so starting also creates and configures the manager when it does not
      // exist yet.
      Manager.Start(null, null, true);
    }
    public static void Stop() {
      // Reads mgr directly rather than Manager, so stopping never triggers configuration loading;
      // mgr keeps its reference after Terminate.
      if (mgr != null) {
        mgr.Stop(null, null);
        mgr.Terminate();
      }
    }

    // Read the POLLING_SETTINGS from DevicePolling.xml, and update to Db.
    private static Hashtable saveRecords() {
      if (pollingPropertyXml == null) return null;
      // A separate PollingManager used only to read and write stored records, not the one built by
      // Initialize.
      PollingManager tmm = new PollingManager();
      Hashtable tbl = tmm.GetPollingRecordsFromTable();
      if (tbl == null) tbl = new Hashtable();
      // Get each polling record and save to table if any of
      // them is new.
      foreach (string subid in pollingPropertyXml.Properties.Elements) {
        object recordProperties = pollingPropertyXml.Properties.Get(subid);
        if (recordProperties is ICSharpCode.Core.Properties) {
          // Records already stored keep their stored values, so configuration changes to an
          // existing id are not applied. For example, with configuration ids A and B and only A
          // stored, just B is built and saved, and the returned table holds A as loaded plus the
          // new B.
          if (tbl.ContainsKey(subid)) continue; // existed record
          // A new record, save it
          PollingRecord record = new PollingRecord(subid, ((ICSharpCode.Core.Properties)recordProperties).Get<string>("Name", subid));
          record.Enable = ((ICSharpCode.Core.Properties)recordProperties).Get<bool>("Enable", true);
          record.SetInterval(((ICSharpCode.Core.Properties)recordProperties).Get<int>("CycleDuration", 0), ((ICSharpCode.Core.Properties)recordProperties).Get<string>("CycleUnit", "SECOND"));
          // DeviceProperties is a list of property names; each is converted to its id and added
          // with a null value.
          ArrayList al = ((ICSharpCode.Core.Properties)recordProperties).Get<ArrayList>("DeviceProperties", null);
          if (al != null) {
            foreach (string str in al) {
              // ID must exist,
              record.AddProperty(DeviceProperty.GetPropertyId(str), null); 
            }
          }
          // Workspace settings are applied after the configuration defaults, so they override
          // them, and before the save, so the stored record includes them.
          UpdateRecordFromWorkspaceXML(record);
          tmm.SavePollingRecord(record);
          tbl.Add(subid, record);
        }
      }
      return tbl;
    }
    private static void UpdateRecordFromWorkspaceXML(PollingRecord record) {
      try {
        if (record == null) return;
        // Settings live in the POLLING_SETTINGS block with one row per PollingId; a missing block
        // or row leaves the record untouched.
        ICSharpCode.Core.Properties p = ICSharpCode.Core.PropertyService.Get<ICSharpCode.Core.Properties>(WORKSPACE_POLLING_SETTINGS, null);  
        if (p == null) return;
        ICSharpCode.Core.Properties row = p.Get<ICSharpCode.Core.Properties>(record.PollingId, null);
        if (row == null) return;
        // Each field uses the record's current value as its default, so keys absent from the row
        // keep what the configuration set. An exception is logged and swallowed, and fields
        // assigned before the failing one stay changed.
        record.PollingDesc = row.Get<string>("PollingDesc", record.PollingDesc);
        record.PollingName = row.Get<string>("PollingName", record.PollingName);
        record.Enable = row.Get<bool>("Enable", record.Enable);
        record.StartTime = row.Get<DateTime>("StartTime", record.StartTime);
        record.EndTime = row.Get<DateTime>("EndTime", record.EndTime);
        record.CycleDuration = row.Get<int>("CycleDuration", record.CycleDuration);
        record.CycleUnit = row.Get<string>("CycleUnit", record.CycleUnit);
        record.CronExpression = row.Get<string>("CronExpression", record.CronExpression);
      } catch (Exception e) {
        logger.Error("DevicePolling.UpdateRecordFromWorkspaceXML.Exception.Message: " + e.Message);
        logger.Error("DevicePolling.UpdateRecordFromWorkspaceXML.Exception.StackTrace: " + e.StackTrace);
      }
    }
    public static void HandleNewDeviceEvent(object sender, GlobalEventArgs e) {
      // A ready-made DiscoveryData under discovery-data is used as is. Otherwise one is built from
      // the individual keys: missing keys give null fields, and a value of the wrong type throws
      // InvalidCastException.
      Hashtable ht = (Hashtable)e.GetProperties();
      DiscoveryData disc_data = (DiscoveryData)ht["discovery-data"];
      if(disc_data == null)
      {
        disc_data = new DiscoveryData();
        disc_data.DeviceId = (string)ht["device-id"];
        disc_data.ModelName = (string)ht["model-name"];
        disc_data.TargetInfo = (Hashtable)ht["target-info"];
        disc_data.BasedModelName = (string)ht["based-model-name"];
        disc_data.MacAddress = (string)ht["mac-address"];
        disc_data.SerialNumber = (string)ht["serial-number"];
        disc_data.BrandName = (string)ht["brand-name"];
        disc_data.HostName = (string)ht["host-name"];
      }
      // Uses Manager, so a new device can cause the manager to be created and configured.
      Manager.ScheduleInitialPolling(disc_data, "PID_INIT");
    }

    public static void HandlePrimaryNicChangedEvent(object sender, GlobalEventArgs e)
    {
      Hashtable ht = (Hashtable)e.GetProperties();
      ConnectionInfo connInfo = (ConnectionInfo)ht["connection"];
      // Events without a connection or a device id are ignored.
      if (connInfo == null || connInfo.DeviceId == null) return;

      ObjectEntry oe = new ObjectEntry(connInfo.DeviceId);
      // Each connection value is stored under the property name returned for a numeric property
      // id, and the whole entry is then written to DeviceInfoMemoryDB.
      oe.Properties.Add(DeviceProperty.GetPropertyName(5070), connInfo.IpAddress);
      oe.Properties.Add(DeviceProperty.GetPropertyName(5016), connInfo.MacAddress);
      oe.Properties.Add(DeviceProperty.GetPropertyName(5021), connInfo.HostName);
      oe.Properties.Add(DeviceProperty.GetPropertyName(5019), connInfo.NicFirmware);
      oe.Properties.Add(DeviceProperty.GetPropertyName(5002), connInfo.SysLocation);
      DeviceInfoMemoryDB.UpdateDeviceInfoEntry(oe);
    }



    public static string ToStringOrNull(object obj) {
      // Any value other than DBNull is cast to string, so a non-string value throws
      // InvalidCastException.
      if (obj is System.DBNull) return null;
      else return (string)obj;
    }

    public static void HandleDeleteDevicesEvent(object sender, GlobalEventArgs e) {
      if (mgr == null) return;
      Hashtable ht = (Hashtable)e.GetProperties();
      List<string> idList =  (List<string>)ht["delete_devices_ids"];

      // Each id has its own try block, so a failure on one device does not stop deletion of the
      // rest; failures are logged only at debug level.
      foreach (string id in idList) {
        try {
          mgr.DeletePollingItem(id, null);
        } catch (Exception ex) {
          if (logger.IsDebugEnabled)
            logger.Debug("DevicePolling.HandleDeleteDevicesEvent: Caught exception.", ex);
        }
      }
    }

    public static void HandleAccessLevelChangedEvent(object sender, GlobalEventArgs e) {
      if (mgr == null) return;
      //if mgr has not yet been created, no point in proceeding.
      Hashtable ht = (Hashtable)e.GetProperties();
      AccessLevel accessLevel = (AccessLevel)ht["AccessLevel"];
      string deviceID = (string)ht["DeviceID"];

      if (accessLevel == null) return; //nothing to do without the required accessLevel.

      // NO_ACCESS always stops polling and records the message only when it is non-empty.
      // READ_ONLY stops polling only when a message is given. FullAccess sets the status to Ready
      // and restarts polling, and any other value does nothing.
      switch (accessLevel.AccessID) {
        case AccessMode.NO_ACCESS: //No access.
          mgr.Stop(deviceID, null);
          if (accessLevel.StatusMsg != null && accessLevel.StatusMsg.Length > 0) {
            mgr.SetDeviceStatus(deviceID, accessLevel.StatusMsg);
          }
          break;
        case  AccessMode.READ_ONLY: //Limited access.
          if (accessLevel.StatusMsg != null && accessLevel.StatusMsg.Length > 0) {
            mgr.Stop(deviceID, null);
            mgr.SetDeviceStatus(deviceID, accessLevel.StatusMsg);
          } 
          break;
        case AccessMode.FullAccess: //Full access.
          mgr.SetDeviceStatus(deviceID, "Ready");
          mgr.Start(deviceID, null, true);
          break;
      }

    }

  }
}
