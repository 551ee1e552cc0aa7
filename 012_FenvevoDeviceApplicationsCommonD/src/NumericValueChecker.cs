/*
 * Fails when the second NumericUpDown shows a value of zero or more while the first is blank; the
 * text passed to CheckValue is ignored, and the warning appears at the control registered in the
 * constructor.
 */
using System;
using System.Windows.Forms;


namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>
	/// Fails when the second value is set but the first one is empty.
	/// </summary>
    public class NumericValueChecker : TextBoxValueChecker
    {
		NumericUpDown val1;
		NumericUpDown val2;

		Control controlToShowWarningAt;

		public NumericValueChecker(NumericUpDown val1, NumericUpDown val2, Control controlToShowWarningAt)
		{
			this.val1 = val1;
			this.val2 = val2;
			this.controlToShowWarningAt = controlToShowWarningAt;

			RegisterControl(controlToShowWarningAt, false);
		}

		public override string ValueDescription
		{
			get
			{
				return LocalizeManager.GetLocalized("StringCannotBeEmpty");
			}
		}

		public override bool CheckValue(String s)
		{
			bool bRet = true;

			// Blankness is judged on Text, since Value is a decimal and always holds a number; for
			// example val2 showing 5 with val1 cleared fails.
			if (  !String.IsNullOrWhiteSpace( val2.Text )
				 && val2.Value >= 0 
				 && String.IsNullOrWhiteSpace( val1.Text ))
			{
				bRet = false;
			}

			return bRet;
		}
	}
}
