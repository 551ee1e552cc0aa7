/*
 * Exports all polling items to a separate file and imports them back into a workspace.
 * GetExportData writes the items to PollingItems.xml and returns a small property set naming that
 * file and the data version. ProcessImportData reads that set, loads the named file, saves each
 * item and restarts polling.
 */
using System;
using System.IO;
using System.Collections;
using Fenvevo.Core.Workspace;
using Fenvevo.Device.Services.DeviceInfoPolling.Api;


namespace Fenvevo.Device.Services.DeviceInfoPolling
{
    class ImportExport : IWSImportExport {

    private string addinDataVersion = "1.0";
    private string pollingExportFile = "PollingItems.xml";

    #region RW_SOCVIEW
    public ICSharpCode.Core.Properties GetExportData(string exportDir) {
      ICSharpCode.Core.Properties exportData = new ICSharpCode.Core.Properties();
      exportData.Set<string>("AddInVersion", "1.0"); // Add-in version
      exportData.Set<string>("Description", "DeviceInfo Polling"); // Description of the Add-in
      exportData.Set<string>("AddInDataVersion", addinDataVersion);

      // Write the exported data to a file; you can not write too much 
      // data in the ICSharpCode.Core.Properties object
      ICSharpCode.Core.Properties addin_data = new ICSharpCode.Core.Properties();
      // Each item is stored under a key that joins its DeviceId and PollingId with a colon.
      ArrayList items = DevicePolling.Manager.GetPollingItems(null, null);
      foreach (PollingItem pt in items) {
        ICSharpCode.Core.Properties p = pt.ToProperties();
        addin_data.Set<ICSharpCode.Core.Properties>(pt.DeviceId+":"+pt.PollingId, p);
      }
      addin_data.Save(Path.Combine(exportDir, pollingExportFile));
     
      exportData.Set<string>("AddInData",  pollingExportFile);
      return exportData;
    }
    public void ProcessImportData(ICSharpCode.Core.Properties wsData, string importDir) {
      if (wsData == null || importDir == null) return;
      string verStr;

      verStr = wsData.Get<string>("AddInDataVersion", null);
      // Only the exact data version string 1.0 is accepted, and a missing or different version
      // imports nothing; AddInVersion is not checked.
      if (!addinDataVersion.Equals(verStr)) return;
      // Falls back to the default file name when the set names no file.
      string file = wsData.Get<string>("AddInData", pollingExportFile);

      ICSharpCode.Core.Properties addin_data = ICSharpCode.Core.Properties.Load(Path.Combine(importDir, file));
      if (addin_data == null) return;

      // Entries that are not property blocks are skipped, and each of the rest is saved as a
      // PollingItem before polling is started.
      foreach (string id in addin_data.Elements) {
        ICSharpCode.Core.Properties pt = addin_data.Get<ICSharpCode.Core.Properties>(id, null);
        if (pt == null) continue;
        PollingItem pi = new PollingItem(pt);
        DevicePolling.Manager.SavePollingItem(pi);
      }
      // Start all
      DevicePolling.Manager.Start(null, null, true);
    }
    #endregion
  }
}
