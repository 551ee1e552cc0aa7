using ICSharpCode.Core;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.AddDeviceWizard.Resources;

namespace Fenvevo.Device.Applications.AddDeviceWizard.Commands
{
	/// <summary>
	/// Сommand of the "Add device" context menu item on the devices page
	/// </summary>
	public sealed class AddDeviceToolCommand : AbstractKMToolCommand
	{
		public override void Run()
		{
			// Opens the add device wizard each time the menu item runs.
			AddDeviceWizard.Show();
		}
	}
}
