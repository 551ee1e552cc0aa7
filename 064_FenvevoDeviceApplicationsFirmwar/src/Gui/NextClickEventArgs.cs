/*
 * Event data whose AllowProceed flag defaults to true unless a handler clears it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace Fenvevo.Device.Applications.FirmwareUpgrade.Gui
{
	/// <summary>
	/// Description of NextClickEventArgs.
	/// </summary>
	class NextClickEventArgs : EventArgs
	{
		public bool AllowProceed = true;
	}
}
