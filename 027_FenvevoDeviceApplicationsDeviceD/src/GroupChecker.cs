using System.Collections.Generic;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Input;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
	public class GroupChecker : TextBoxValueChecker
	{
		List<MediaGroupPanel> groupPanels;

		public GroupChecker(List<MediaGroupPanel> panels)
		{
			groupPanels = panels;
		}

		public override bool CheckValue(string s)
		{
			bool result = true;
			int index = 0;
			foreach (int cassets in MediaGroupPanel.AllGroupsCheckedCassettes)
			{
				// A group with no cassettes (zero) is skipped; one set bit means a single
				// cassette, which fails.
				// Panels are matched to groups by position, so the panel list must be at least
				// as long as the group list.
				var ep = groupPanels[index].lblGroup.Tag as ErrorProvider;
				if (cassets != 0 && CommonDeviceProperties.Bit.OnCount(cassets) < 2)
				{
					if (ep != null) ep.SetError(groupPanels[index].lblGroup, LocalizeManager.GetLocalized("messageTwoOrMoreCassetes"));
					result = false;
				}
				else if (ep != null) ep.SetError(groupPanels[index].lblGroup, "");

				index++;
			}

			return result;
		}

		public override bool CheckAllAndAlarm(bool clearErrorOnChange)
		{
			// Errors are set inside CheckValue, so the flag is not used here.
			return CheckValue("");

		}
	}

}
