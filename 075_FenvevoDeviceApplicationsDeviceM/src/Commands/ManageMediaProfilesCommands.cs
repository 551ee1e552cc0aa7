/*
 * Collects online devices whose model supports media or size profiles from the cached device
 * table, marks the ones also selected in the active manager view as targets, and opens the profile
 * management wizard with both lists. Status filtering comes before the model check. A device joins
 * the target list only after it has been added to the destination list, so targets are always a
 * subset of destinations.
 */
using System;
using System.Data;
using log4net;
using Fenvevo.Device.Data.DeviceInfoData;

using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Controllers.MediaCatalogController;
using Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.ManageProfiles.WizardSteps;
using Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.ManageProfiles;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Commands
{
    /// <summary>
    /// Class to handle the event on click Menu Item Manage Media Profiles
    /// </summary>
	public sealed class ManageMediaProfilesCommands : AbstractKMMenuCommand
	{
        /// <summary>
        /// Runs the command
        /// </summary>
		public override void Run()
        {
            // Any exception ends the command silently, with no message shown.
            try
            {
                WizardParams parms = new WizardParams();
                // The wizard starts at the source action step. The destination and target lists
                // below are filled into this same parameter object.
                parms.FirstWizardStepType = typeof(SourceActionStep);
                // Get list of comptable targets
                foreach (DataRow deviceRow in DeviceInfoMemoryDB.CacheDataSet.Tables["DEV_DEVICE_INFO"].Rows)
                {
                    // Check the device status
                    string deviceStatus = deviceRow["DEVICE_STATUS"].ToString();
                    // Statuses are compared after ToUpperInvariant, so mixed-case forms of the
                    // three excluded states are also skipped; any other status, including an empty
                    // one, passes.
                    if ((deviceStatus.ToUpperInvariant() != "NOT CONNECTED") && (deviceStatus.ToUpperInvariant() != "UPGRADING") && (deviceStatus.ToUpperInvariant() != "CONFIGURING"))
                    {
                        // Add dest device to list
                        InnerDevice dev = new InnerDevice();
                        dev.DeviceID = deviceRow["DEVICE_ID"].ToString();
                        dev.DisplayName = deviceRow["DISPLAY_NAME"].ToString();
                        dev.HostName = deviceRow["HOST_NAME"].ToString();
                        dev.IpAddress = deviceRow["IP_ADDRESS"].ToString();
                        dev.Model = deviceRow["MODEL_NAME"].ToString();

                        // The support checks use the model returned by the device-info service for
                        // this ID, not the MODEL_NAME column copied above.
                        string modelName = DeviceInfo.DeviceInfo.Instance.GetDeviceRealModelNameByDeviceId(dev.DeviceID);
                        bool isSupportedModel = false;
                        if (MediaCatalogController.CheckSupportedModelMediaProfile(modelName) || MediaCatalogController.CheckSupportedModelSizeProfile(modelName))
                        {
                            isSupportedModel = true;
                        }
                        if (isSupportedModel)
                        {
                            parms.DestDevices.Add(dev);

                            // Add target device to list if it is selected
                            foreach (string deviceID in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
                            {
                                // IDs must match exactly, case included, for the device to be
                                // preselected as a target.
                                if (deviceID == dev.DeviceID)
                                {
                                    parms.TargetDevices.Add(dev);
                                }
                            }
                        }
                    }
                }
                // With no eligible destination, the command returns without showing anything.
                if (parms.DestDevices.Count == 0)
                {
                    return;
                }

                ManageProfilesWizardDlg wizard = new ManageProfilesWizardDlg(parms);
                wizard.ShowDialog();
            }
            catch (Exception)
            {}
            return;
		}
	}
}
