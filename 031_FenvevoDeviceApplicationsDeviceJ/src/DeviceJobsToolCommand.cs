/*
 * Opens a job tool for the device selected in the active manager view, gated by a login check. It
 * reads the device's primary connection and queries controller property 1053740. That property's
 * string result sets the login level required, and the GDI3 generation never needs a login. A new
 * UIController starts only after login succeeds.
 */
using System;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Controllers.JobController.Impl;
using Fenvevo.Device.Controllers.DeviceController.Impl;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.JobController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using ICSharpCode.Core;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.JobController.Enum;

namespace Fenvevo.Device.Applications.DeviceJobs
{
    public sealed class DeviceJobsToolCommand : AbstractKMToolCommand
    {
        #region Constant
        /// <summary>
        /// The property value that means no login is required.
        /// </summary>
        const string NA = "NotSupported";
        #endregion

        #region Member
        private GuiCheckLogin.LoginLevel login_level;
        #endregion

        public override void Run()
        {
            // Only the first selected item is used.
            string deviceID = WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds[0];
            ConnectionInfo connInfo = DeviceConnection.Instance.GetPrimaryConnection(deviceID);

            RequestResult jobControlSupportResult = DeviceController.GetController(connInfo.ModelName,
                                            connInfo.GetAdaptorParams()).GetProperty(1053740) as RequestResult;
            // Any string other than NA requires a User level login.
            login_level = jobControlSupportResult.StringValue.Equals(NA) ? GuiCheckLogin.LoginLevel.None : GuiCheckLogin.LoginLevel.User;

            // This check runs after the property check, so it overrides that result.
            if (DeviceController.GetDeviceGeneration(connInfo.ModelName) == "GDI3")
                login_level = GuiCheckLogin.LoginLevel.None;
            // A failed login ends the command without starting the UI.
            if (!GuiCheckLogin.Login(deviceID, login_level))
                return;
            UIController uiController = new UIController();
            uiController.Start();
        }
    }
}
