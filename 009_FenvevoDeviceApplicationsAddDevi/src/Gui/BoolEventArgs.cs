using System;

namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
	/// <summary>
	/// Event arguments for enabling / disabling buttons
	/// </summary>
	public class BoolEventArgs : EventArgs
	{
		/// <summary>
		/// True asks for the button to be enabled, false for it to be disabled.
		/// </summary>
		public BoolEventArgs(bool trigger)
		{
			this.trigger = trigger;
		}

		/// <summary>
		/// gets / sets trigger
		/// </summary>
		public bool Trigger
		{
			get { return this.trigger; }
			set { this.trigger = value; }
		}

		#region member data

		bool trigger;
		#endregion
	}
}
