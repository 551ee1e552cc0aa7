/*
 * String operator for property 6183 that accepts only a valid 24-hour "HH:MM" time when a value is
 * set.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators {
	public class FaxForwardStartTimeOp:TemplateStringOp {
		public FaxForwardStartTimeOp() : base(6183, "kmFaxForwardStartTime", 4) {
		}
		/// <summary>
		/// This returns the text unchanged when it is valid, and null otherwise. A null value
		/// throws at ToString.
		/// </summary>
		protected override object translateSetValue(object value) {
			bool isTimeValid= true;
			string timeText = value.ToString();

			// String should be in format of 00:00 or 12:34
			isTimeValid = isTimeValid && timeText.Length == 5;

			// The loop stops at the first bad character. For example, "7:30" already failed the
			// length check.
			for(int i=0;isTimeValid && i<timeText.Length; i++){
				if(i == 2)					
					isTimeValid = isTimeValid && (timeText[i] == ':');
				else
					isTimeValid = isTimeValid && System.Char.IsDigit(timeText[i]);
			}

			// Hours and minutes validation
			if(isTimeValid){
				int hours = int.Parse(timeText.Substring(0, 2));
				int minutes = int.Parse(timeText.Substring(3, 2));
				// "24:00" has the right format, but it is rejected here because hours must be
				// below 24.
				isTimeValid = isTimeValid && hours<24 && minutes<60;
			}
			return isTimeValid?timeText:null;
		}
	}
}
