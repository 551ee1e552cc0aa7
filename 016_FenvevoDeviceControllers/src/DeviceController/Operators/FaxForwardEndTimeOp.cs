/*
 * A string setting for the fax forward end time that accepts only a 24-hour "HH:mm" value before
 * writing.
 */
using System;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxForwardEndTimeOp : TemplateStringOp
    {
        public FaxForwardEndTimeOp()
            : base(6184, "kmFaxForwardEndTime", 4){}

        protected override Object translateSetValue(Object value)
        {
            bool isValid = true;
            String time = value.ToString();
            // Requires exactly five characters, all digits except a colon at index 2. "07:30"
            // passes; "7:30" and "07-30" return null.
            isValid = isValid && time.Length == 5;
            for (int i = 0; isValid && i < time.Length; i++)
            {
                if (i == 2)
                    isValid = isValid && time[i] == ':';
                else
                    isValid = isValid && char.IsDigit(time[i]);
            }
            if (isValid)
            {
                int hour = int.Parse(time.Substring(0,2));
                int minute = int.Parse(time.Substring(3,2));
                // Range check: "23:59" passes, while "24:00" and "12:60" return null.
                isValid = isValid && hour < 24 && minute < 60;
            }
            return isValid ? time : null;
        }
    }
}
