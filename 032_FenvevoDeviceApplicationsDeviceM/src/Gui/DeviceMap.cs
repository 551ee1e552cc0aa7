/*
 * Declares delegate signatures and a single-method action interface: a parameterless result
 * producer, a handler taking one object, and zoom callbacks with or without a typed argument.
 */
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using log4net;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.DeviceInfo;


namespace Fenvevo.Device.Applications.DeviceMap.Gui
{
    public delegate object CommandResult();
    public interface IAction
    {
        void Run();
    }
    public delegate void KeyEnterCommand(object parameter);
    public delegate void ZoomActionWithParameter<T>(T argument);
    public delegate void ZoomAction();
}
