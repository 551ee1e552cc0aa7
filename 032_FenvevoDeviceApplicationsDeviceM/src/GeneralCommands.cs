/*
 * Toolbar commands for the device map and quick views, each Run forwarding one call to the
 * WorkbenchForm or DeviceMap singleton. Only the zoom command reads input: it checks its numeric
 * text box before zooming.
 */
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceMap.Gui;
using Fenvevo.Device.Applications.DeviceInfo;

using System;

using Fenvevo.Core.Workbench;
using Fenvevo.Core.Workbench.Gui;


namespace Fenvevo.Device.Applications.DeviceMap
{
	public sealed class AddDynamicViewToolCommand : AbstractKMToolCommand
	{
		public override void Run()
		{
			// The argument 1 here and 2 in the manual command are the only difference between the
			// two add commands.
			WorkbenchForm.Instance.AddQuickView(1);			
		}
	}
	public sealed class AddManualViewToolCommand : AbstractKMToolCommand
	{
		public override void Run()
		{
			WorkbenchForm.Instance.AddQuickView(2);
		}
	}	
	public sealed class UpdateViewToolCommand : AbstractKMToolCommand
	{
		public override void Run()
		{
			WorkbenchForm.Instance.UpdateQuickView();
		}
	}
	
	public class ZoomInToolCommand : AbstractKMToolCommand
	{
		public override void Run()
		{
			Gui.DeviceMap.Instance.ZoomIn();
		}
	}

	public class ZoomOutToolCommand : AbstractKMToolCommand
	{
		public override void Run()
		{
			Gui.DeviceMap.Instance.ZoomOut();
		}
	}

	public class ZoomToFitToolCommand : AbstractKMToolCommand
	{
		public override void Run()
		{
			Gui.DeviceMap.Instance.ZoomToFit();
		}
	}
	
	public class ZoomToolCommand : AbstractKMToolCommand
	{
		public override void Run()
		{
			TextBoxValueChecker vChecker = null;
			string sVal = ((ToolBarNumericTextBox)base.ToolbarItem).TextBox.Text;

			vChecker = new TextBoxValueCharSetChecker(
					CharSets.CharPatterns.N1
				  | CharSets.CharPatterns.Controls);

			// Text that is null, empty or rejected by the char set check puts the current zoom
			// back into the box and stops.
			if (sVal == null 	// don't parse the null string (throws exception)
                || sVal.Length <= 0 || vChecker.CheckValue(sVal) == false)
			{
				((ToolBarNumericTextBox)base.ToolbarItem).TextBox.Text = Gui.DeviceMap.Instance.Zoom.ToString();
				return;
			}
		
			// Convert.ToInt32 throws for text it can't parse into an Int32, and nothing here
			// catches it.
			Gui.DeviceMap.Instance.ZoomToNumber(Convert.ToInt32(sVal));
		}
	}
}
