/*
 * When the specify radio button is checked, passes only if some child of the panel has as its
 * first control an enabled, checked CheckBox; otherwise it always passes. The text given to
 * CheckValue is ignored.
 */
using System;
using System.Windows.Forms;


namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>
	/// Fails when target data is to be specified but no enabled target data check box is checked.
	/// </summary>
    public class TargetDataValueChecker : TextBoxValueChecker
    {
		Panel targetDataPanel;
		RadioButton isSpecify;

		Control controlToShowWarningAt;

		public TargetDataValueChecker(Panel targetDataPanel, RadioButton isSpecify, Control controlToShowWarningAt)
		{
			this.targetDataPanel = targetDataPanel;
			this.isSpecify = isSpecify;
			
			// The warning is shown at controlToShowWarningAt, registered without on-exit checking.
			RegisterControl(controlToShowWarningAt, false);
		}

		public override string ValueDescription
		{
			get
			{
				return LocalizeManager.GetLocalized("noCheckedTargetDataError");
			}
		}

		public override bool CheckValue(String s)
		{
			bool isValid = false;

			if(isSpecify.Checked)
			{
				foreach(Control control in targetDataPanel.Controls)
				{
					if(control.HasChildren)
					{
						// Only each child's first control is looked at, so a check box placed
						// later among a child's controls is not counted.
						if(control.Controls[0] is CheckBox)
						{
							CheckBox chkBox = (CheckBox)control.Controls[0];
							if(chkBox.Enabled && chkBox.Checked)
							{
								isValid = true;
							}
						}
					}
				}
			}
			else
			{
				isValid = true;
			}

			return isValid;
		}
	}
}
