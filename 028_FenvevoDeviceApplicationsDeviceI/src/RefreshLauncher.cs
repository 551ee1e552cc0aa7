/*
 * Refreshes stored device information for a launcher request, choosing the devices by a saved
 * quick view name ("v"), by IP addresses ("a"), or else every device in the in-memory cache. The
 * devices from the view and the addresses are combined into one list of device IDs. With "sp" the
 * list is handed to a progress dialog; otherwise each device is refreshed in turn through
 * DeviceInfo. ValidateParam and Launch both return null on success and a localized message on
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Net;
using System.Windows.Forms;

using ICSharpCode.Core;
using log4net;

using Fenvevo.Core.Launcher;
using Fenvevo.Core.Services.Configuration;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceInfo.Gui;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Applications.DeviceInfo.Resources;

namespace Fenvevo.Device.Applications.DeviceInfo
{
    public class RefreshLauncher : ILauncher
    {
        #region Fields

        /// <summary>
        /// Default launcher name; the setter lets the host replace it.
        /// </summary>
        private string name = "RefreshProperties";
        private OperationType type;
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

        #endregion

        #region Properties

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string TranslatedName
        {
            // Used as the operation name inside the error messages built by ValidateParam and
            // Launch.
            get { return StringResource.tool_refresh_device_launcher; }
        }

        public OperationType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Every address passes, so no request is turned away here.
        /// </summary>
        public bool Supported(string address)
        {
            // All IP address and other valid device id are supported
            return true;
        }        

        #endregion

        /// <summary>
        /// Example: args {"w": [""]} fails because the first value is empty, as does a missing "w"
        /// key or an empty array; {"w": ["x"]} returns null.
        /// </summary>
        public string ValidateParam(Dictionary<string, string[]> args)
        {
            // The parameter w must be given with a non-empty value.
            if (!(args.ContainsKey("w") && (args["w"].Length != 0) &&
                (!string.IsNullOrEmpty(args["w"][0]))))
                return string.Format(ResourceService.GetString("param_err_missing_required_param"), "w", TranslatedName);
            else
                return null;    // Valid params
        }

        public string Launch(Dictionary<string, string[]> args, LauncherAppContext appContext)
        {
            // v=ViewName       Refresh devices in this view
            // a=ipAddress      Refresh devices with this ipaddress
            // sp               Refresh with a progress dialog
            try
            {
                List<string> devicesToRefresh = new List<string>();

                // Only the first value given for "v" is used as the view name.
                if (args.ContainsKey("v") && args["v"].Length > 0)
                    // Refresh devices in view adv prop is defined in settings
                    devicesToRefresh.AddRange(GetDevicesFromView(args["v"][0]));

                if (args.ContainsKey("a"))
                {
                    string[] ipAddresses = args["a"];
                    foreach (string ipAddress in ipAddresses)
                    {
                        IPAddress addr;
                        // Values that do not parse as an IP address are skipped silently rather
                        // than failing the launch.
                        if (!IPAddress.TryParse(ipAddress, out addr))
                            continue;

                        if (string.IsNullOrEmpty(ipAddress))
                            continue;

                        // An address with no matching device ID adds nothing to the list.
                        string deviceIDMatchingIP = DeviceConnection.Instance.GetDeviceIDByIP(ipAddress);

                        //Check we have devices associated to DeviceID
                        if (!string.IsNullOrEmpty(deviceIDMatchingIP))
                            devicesToRefresh.Add(deviceIDMatchingIP);
                    }
                }

                // Without given devices, all known devices are refreshed
                if (devicesToRefresh.Count == 0)
                {
                    // This fallback also runs when a view name or address was given but matched
                    // nothing, so an unknown view leads to refreshing every cached device.
                    DataTable allDevices = DeviceInfoMemoryDB.CacheDataSet.Tables["DEV_DEVICE_INFO"];
                    foreach (DataRow deviceRow in allDevices.Rows)
                    {
                        devicesToRefresh.Add(deviceRow["DEVICE_ID"].ToString());
                    }
                }

                // show the progress dialog when requested
                if (args.ContainsKey("sp"))
                {
                    appContext.CloseSplashScreen();

                    // The dialog receives the whole list; in this branch the launcher makes no
                    // RefreshDevice calls itself.
                    RefreshProgressDlg dlg = new RefreshProgressDlg(devicesToRefresh);
                    // The dialog title is read before showing it and reused as the caption of the
                    // completion message.
                    string tooltip = dlg.Text;
                    // Only an OK result shows the completion message; any other result ends
                    // silently with success.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        
                        // Right-to-left UI cultures get right-aligned, RTL-reading message text.
                        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                            MessageBox.Show(StringResource.msg_update_finished, tooltip, MessageBoxButtons.OK,
                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        else
                            MessageBox.Show(StringResource.msg_update_finished, tooltip, MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                    }
                }
                else
                {
                    foreach (string deviceID in devicesToRefresh)
                    {
                        DeviceInfo.Instance.RefreshDevice(deviceID);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while collecting or refreshing devices is logged and turned into a
                // localized error string instead of propagating to the caller.
                logger.Error("RefreshLauncher caught exception: ", ex);
                return  string.Format(LocalizeManager.GetLocalized("error_in_operation"), TranslatedName);
            }

            return null;
        }

        #region Private Methods

        /// <summary>
        /// Returns an empty list when the view is not found, has no device source, or an error
        /// occurs.
        /// </summary>
        private static List<string> GetDevicesFromView(string viewName)
        {
            List<string> devicesToRefresh = new List<string>();
            try
            {
                Properties workspaceProperty = Configuration.WorkspaceProperty.Properties;
                Properties quickViewProperty = null;

                int qv = 0;
                string qvPropName = "QV" + qv;

                // Quick views are stored as numbered keys QV0, QV1, … and the scan stops at the
                // first missing number. Example: with QV0 named "Lab" and QV1 named "Office",
                // looking up "Office" checks QV0, resets, then breaks on QV1; a QV3 after a
                // missing QV2 is never seen.
                while (workspaceProperty.Contains(qvPropName))
                {
                    if (workspaceProperty[qvPropName] != null)
                        quickViewProperty = workspaceProperty.Get(qvPropName) as Properties; 

                     if (quickViewProperty != null && quickViewProperty.Contains("Name")
                         && quickViewProperty["Name"].Equals(viewName))
                        break;

                     // Reset so that a scan ending without a match leaves quickViewProperty null.
                     quickViewProperty = null;
                     qvPropName = "QV" + (++qv);
                }

               // Sources are tried in order: Devices, then AccountingDevices, then Criteria; only
               // the first non-empty one is used. Example: "A;B;;C" yields A, B, C because empty
               // entries are dropped.
               if (quickViewProperty != null && quickViewProperty.Contains("Devices")
                   && !string.IsNullOrEmpty(quickViewProperty["Devices"]))
               {
                   string[] devices = quickViewProperty["Devices"].Split(new[] { ';' },
                       StringSplitOptions.RemoveEmptyEntries);
                   devicesToRefresh.AddRange(devices);
               }
               else if (quickViewProperty != null && quickViewProperty.Contains("AccountingDevices")
                   && !string.IsNullOrEmpty(quickViewProperty["AccountingDevices"]))
               {
                   string[] devices = quickViewProperty["AccountingDevices"].Split(new[] { ';' },
                       StringSplitOptions.RemoveEmptyEntries);
                   devicesToRefresh.AddRange(devices);
               }
               else if (quickViewProperty != null && quickViewProperty.Contains("Criteria")
                   && !string.IsNullOrEmpty(quickViewProperty["Criteria"]))
               {
                   DataTable tableSource = DeviceInfoMemoryDB.CacheDataSet.Tables["DEV_DEVICE_INFO"];
                   DataView dataView = new DataView(tableSource);
                   // Criteria is applied as a DataView row filter expression over the cached
                   // device table.
                   dataView.RowFilter = quickViewProperty["Criteria"];
                   DataTable filterdTable = dataView.ToTable("DEV_DEVICE_INFO");
                   foreach (DataRow filteredRow in filterdTable.Rows)
                   {
                       if (filteredRow["DEVICE_ID"] != null)
                           devicesToRefresh.Add(filteredRow["DEVICE_ID"].ToString());
                   }
               }
            }
            catch (Exception ex)
            {
                // Because the exception is caught here, IDs added before the failure are still
                // returned.
                logger.Error("RefreshLauncher.GetDevicesFromView caught exception: ", ex);
            }
            return devicesToRefresh;
        }
        #endregion
    }
}
