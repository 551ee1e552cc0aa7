/*
 * Checks that at least one enabled check box in a group is checked, and passes when the warning
 * control or the optional gating control is disabled. All constructors lead to the four-argument
 * one, which stores the controls and registers the warning control with the base checker.
 * CheckValue ignores its text argument and reads only the check boxes.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers
{
	public class AtLeastOneCheckBoxIsCheckedChecker : TextBoxValueChecker
	{
		/// <summary>
		/// Constructor 
		/// </summary>
		public AtLeastOneCheckBoxIsCheckedChecker(List<CheckBox> checkBoxes, Control controlToShowWarningAt)
			: this(checkBoxes, controlToShowWarningAt, null, null)
		{
		}

		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="alternativeMessage">Alternative warning message</param>
		public AtLeastOneCheckBoxIsCheckedChecker(List<CheckBox> checkBoxes, Control controlToShowWarningAt, string alternativeMessage)
			: this(checkBoxes, controlToShowWarningAt, alternativeMessage, null)
		{
		}

		private Control controlToShowWarningAt = null;
		private List<CheckBox> checkBoxes = null;
		private string alternativeMessage = null;
		/// <summary>
		/// Optional gating control: when it is set and disabled, the check passes whatever the
		/// boxes hold.
		/// </summary>
		private Control controlToCheckIfEnable = null;

		/// <summary>
		/// Constructor (for network parameters only)
		/// </summary>
		/// <param name="alternativeMessage">Alternative warning message</param>
		/// <param name="controlToCheckIfEnable">To check if check box is enable</param>
		public AtLeastOneCheckBoxIsCheckedChecker(List<CheckBox> checkBoxes, Control controlToShowWarningAt, string alternativeMessage, Control controlToCheckIfEnable)
		{
			this.checkBoxes = checkBoxes;
			this.controlToShowWarningAt = controlToShowWarningAt;
			this.alternativeMessage = alternativeMessage;
			this.controlToCheckIfEnable = controlToCheckIfEnable;
			RegisterControl(controlToShowWarningAt, false);
		}

		public override string ValueDescription
		{
			get
			{
				// Uses the localized default when the alternative message is null or empty.
				if (string.IsNullOrEmpty(alternativeMessage))
					return LocalizeManager.GetLocalized("messageSelectOneOrMoreItems");
				else
					return alternativeMessage;
			}
		}

		public override bool CheckValue(string s)
		{
			if (controlToShowWarningAt.Enabled == false)
				return true;

			if (controlToCheckIfEnable != null)
				if (!controlToCheckIfEnable.Enabled)
					return true;

			bool exist = false;
			bool allItemsAreInDeterminate = true;

			foreach (var checkBox in this.checkBoxes)
			{
				if (checkBox.CheckState != CheckState.Indeterminate && checkBox.Enabled)
					allItemsAreInDeterminate = false;

				if (checkBox.Enabled)
				{
					// Any enabled box that is checked and not Indeterminate satisfies the rule at
					// once.
					if (checkBox.CheckState != CheckState.Indeterminate && checkBox.Checked)
						return true;
					exist = true;
				}
			}

			// Passes when no box is enabled. Otherwise it passes only when every enabled box is
			// Indeterminate. Example: one enabled Unchecked box and one enabled Indeterminate box
			// give exist true and allItemsAreInDeterminate false, so the check fails.
			return exist ? allItemsAreInDeterminate : true;
		}

	}
}//Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers
