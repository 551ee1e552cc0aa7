/*
 * Rejects a time whose display text equals that of another DateTimePicker, but only while that
 * other picker is enabled; the comparison is an exact, case-sensitive match on the two controls'
 * text.
 */
using System;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>
	/// Fails when the checked time equals the time of another enabled DateTimePicker.
	/// </summary>
	public class DateTimeMatchValueChecker : DateTimePickerValueChecker
	{
		DateTimePicker dateTime;

		public DateTimeMatchValueChecker( DateTimePicker dateTime )
		{
			this.dateTime = dateTime;
		}

		public override String ValueDescription
		{
			get
			{
				return LocalizeManager.GetLocalized( "powerOnOffMustBeDiff" );
			}
		}

		public override bool CheckValue( Control ctrl )
		{
			// Reads the checked control's display text through the base helper so the same string
			// comparison applies.
			return CheckValue( GetControlsTime( ctrl ) );
		}

		public override bool CheckValue( String s )
		{
			bool enabled = dateTime.Enabled;
			string otherTime = dateTime.Text.ToString();
			if ( !enabled )
			{
				return true;
			}
			return !otherTime.Equals( s );
		}
	}
}
