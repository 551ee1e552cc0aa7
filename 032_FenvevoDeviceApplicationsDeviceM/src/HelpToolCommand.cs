/*
 * Opens the workbench help file at one fixed topic, passing a newly created form as the help
 * parent.
 */
using System.Windows.Forms;


using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.DeviceMap
{
	public class HelpToolCommand : AbstractKMToolCommand
    {
        public override void Run()
        {
            Form f = new Form();
            Help.ShowHelp(f, WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, "20514.html");
        }
    }
}
