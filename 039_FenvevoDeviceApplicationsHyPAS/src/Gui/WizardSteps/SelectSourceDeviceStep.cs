/*
 * Lets the user pick one of WizardParams.DestDevices as the source and, on Next, reads its
 * installed HyPAS applications into WizardParams.ApplicationList for the application step. The
 * list is cached with the id of the device it came from, so going back and forth without changing
 * the device does not reconnect. A load error or an empty list shows a message and keeps the
 * wizard on this step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.HyPASController;
using Fenvevo.Device.Controllers.HyPASController.Types;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.HyPAS.Gui.WizardSteps
{
    /// <summary>The device whose installed applications the application is chosen from; Next reads
    /// them.</summary>
    public class SelectSourceDeviceStep : UserControl, IWizardStep
    {
        private readonly ListBox devices = new ListBox();
        private WizardParams wizardParams;

        public SelectSourceDeviceStep()
        {
            Dock = DockStyle.Fill;
            devices.Dock = DockStyle.Fill;
            devices.SelectedIndexChanged += delegate { wizardParams.Wizard.NextButtonEnable = devices.SelectedIndex >= 0; };
            Controls.Add(devices);
        }

        public string Title
        {
            get { return LocalizeManager.GetLocalized("hypas_title_select_source_device"); }
        }

        public string Subtitle
        {
            get { return string.Empty; }
        }

        public Type NextStep
        {
            get { return typeof(SelectApplicationStep); }
        }

        public Type PrevStep
        {
            get { return typeof(SelectSourceTypeStep); }
        }

        public bool NextButtonClick()
        {
            // Row i of the list box matches DestDevices[i], and Next is enabled only with a row
            // selected.
            InnerDevice device = wizardParams.DestDevices[devices.SelectedIndex];
            // Example: applications were read from device A; coming back and pressing Next with A
            // still selected returns at once, while picking B reads B's list.
            if (wizardParams.ApplicationList != null && wizardParams.ApplicationListDeviceId == device.DeviceID)
                return true;
            try
            {
                Cursor = Cursors.WaitCursor;
                ConnectionInfo connection = DeviceConnection.Instance.GetPrimaryConnection(device.DeviceID);
                // The controller is built from the device's primary connection: its model name,
                // its stored access login and password, and its adaptor parameters, with the UI's
                // polling settings.
                IHyPasController controller = CommonHyPasController.GetController(connection.ModelName,
                    new UserValue(connection.Login.UserAccessLogin, connection.Login.UserAccessPassword), connection.GetAdaptorParams(),
                    UIController.PollingInterval, UIController.PollingTimeout);
                List<InnerApplication> list = new List<InnerApplication>();
                foreach (ApplicationValue application in controller.GetInstalledApplications())
                    list.Add(new InnerApplication(application));
                wizardParams.ApplicationList = list;
                wizardParams.ApplicationListDeviceId = device.DeviceID;
                // The old selection belongs to another device's list, so it is dropped.
                wizardParams.SelectedApplication = null;
            }
            catch (Exception ex)
            {
                UIController.Log.Debug("SelectSourceDeviceStep->NextButtonClick() Exception catch: ", ex);
                // The exception message is itself passed through the localizer before being
                // formatted into the error text; returning false keeps the step shown.
                MessageBox.Show(string.Format(LocalizeManager.GetLocalized("hypas_application_list_load_error"), LocalizeManager.GetLocalized(ex.Message)),
                    ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Runs on success and on error, so the wait cursor never stays.
                Cursor = Cursors.Default;
            }
            if (wizardParams.ApplicationList.Count == 0)
            {
                MessageBox.Show(LocalizeManager.GetLocalized("hypas_device_has_no_installed_applications"), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        public void PrevButtonClick()
        {
        }

        public void CancelButtonClick()
        {
        }

        public WizardParams WizardParams
        {
            get { return wizardParams; }
            set
            {
                wizardParams = value;
                foreach (InnerDevice device in wizardParams.DestDevices)
                {
                    devices.Items.Add(string.Format("{0} ({1})", device.DisplayName, device.IpAddress));
                    // Preselects the device whose application list is already cached.
                    if (device.DeviceID == wizardParams.ApplicationListDeviceId)
                        devices.SelectedIndex = devices.Items.Count - 1;
                }
                // Otherwise the first device is taken, so Next starts enabled whenever the list
                // has a row; with no devices it stays disabled.
                if (devices.SelectedIndex < 0 && devices.Items.Count > 0)
                    devices.SelectedIndex = 0;
                wizardParams.Wizard.NextButtonEnable = devices.SelectedIndex >= 0;
            }
        }
    }
}
