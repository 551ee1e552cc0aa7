/*
 * Opens the properties dialog for one device named by an address on the command line.
 * ValidateParam checks the address arguments under this launcher's Name, and Launch resolves the
 * address to a device ID through the DeviceConnection singleton before showing the dialog.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ICSharpCode.Core;
using Fenvevo.Core.CmdConsole;

namespace Fenvevo.Device.Applications.DeviceProperties
{
    class DevicePropertiesLauncher : Fenvevo.Core.Launcher.ILauncher
    {
        string name = "Properties";
        Fenvevo.Core.Launcher.OperationType type;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string TranslatedName
        {
            get { return ResourceService.GetString("tool_device_prop_launcher"); }
        }

        public Core.Launcher.OperationType Type
        {
            get { return type; }
            set { type = value; }
        }

        public bool Supported(string address)
        {
            // Every address is accepted here, so an unknown address is only caught in Launch, when
            // no device ID comes back.
            return true;
        }

        public string ValidateParam(Dictionary<string, string[]> args)
        {
            return CmdConsole.ValidateAddress(args, Name);
        }

        public string Launch(Dictionary<string, string[]> args, Core.Launcher.LauncherAppContext appContext)
        {
            try
            {
                // Uses the first value under "a"; a missing key or an empty array throws and ends
                // in the catch.
                string address = args["a"][0];
                string deviceId = Fenvevo.Device.Services.DeviceConnection.DeviceConnection.Instance.GetDeviceIDByIP(address);
                if(string.IsNullOrEmpty(deviceId))
                    return ICSharpCode.Core.ResourceService.GetString("device_not_found");

                Fenvevo.Device.Applications.DeviceProperties.Gui.SingleDevicePropDlg.LaunchDialog(deviceId, appContext);
            }
            catch (Exception)
            {
                // Fills the localized failure message with the first value under "o".
                return String.Format(ResourceService.GetString("failed_start_operation"), args["o"][0]);
            }
            // A null return means success; any string returned is a message for the user.
            return null;
        }
    }
}
