/*
 * Declares an empty public DeviceRemoteShutdown class in the DeviceRestart namespace.
 */
using System.Windows.Forms;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Workbench;
using System.Resources;
using ICSharpCode.Core;
using log4net;


namespace Fenvevo.Device.Applications.DeviceRestart
{
    public class DeviceRemoteShutdown { }

}
