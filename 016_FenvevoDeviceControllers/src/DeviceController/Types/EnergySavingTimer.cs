/*
 * Holds one energy-saving timer entry: a day of the week, plus an enabled flag and an "H:mm" time
 * for both the on timer and the off timer. Equals treats its argument as a pattern: a null day or
 * null time in the argument matches any value, enabled flags compare with null counted as false,
 * and times are compared after parsing. Because of that, a.Equals(b) can differ from b.Equals(a).
 * Init registers the five property names in the base class's savePropertiesNames list.
 */
using Fenvevo.Device.Controllers.DeviceController;
using System;
using System.Globalization;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public sealed class EnergySavingTimer : BaseDeviceControllerType
    {
        private string _dayOfTheWeek;
        public string DayOfTheWeek
        {
            get { return _dayOfTheWeek; }
            set { _dayOfTheWeek = value; }
        }

        private bool? _onTimerEnabled;
        public bool? OnTimerEnabled
        {
            get { return _onTimerEnabled; }
            set { _onTimerEnabled = value; }
        }

        private string _onTimerTime;
        public string OnTimerTime
        {
            get { return _onTimerTime; }
            set { _onTimerTime = value; }
        }

        private bool? _offTimerEnabled;
        public bool? OffTimerEnabled
        {
            get { return _offTimerEnabled; }
            set { _offTimerEnabled = value; }
        }

        private string _offTimerTime;
        public string OffTimerTime
        {
            get { return _offTimerTime; }
            set { _offTimerTime = value; }
        }

        public override bool Equals(object obj)
        {
            bool result = false;

            if (obj is EnergySavingTimer)
            {
                EnergySavingTimer uiObject = ((EnergySavingTimer)obj);

                // Example: an argument with DayOfTheWeek null, OnTimerEnabled null and OnTimerTime
                // null matches an entry whose OnTimerEnabled is false, whatever its day and on
                // time.
                result = 
                    (uiObject.DayOfTheWeek == null || (uiObject.DayOfTheWeek == this.DayOfTheWeek)) &&
                    (castTimerStateToBool(uiObject.OnTimerEnabled) == castTimerStateToBool(this.OnTimerEnabled)) &&
                    (uiObject.OnTimerTime == null || compareTime(uiObject.OnTimerTime, this.OnTimerTime)) &&
                    (castTimerStateToBool(uiObject.OffTimerEnabled) == castTimerStateToBool(this.OffTimerEnabled)) &&
                    (uiObject.OffTimerTime == null || compareTime(uiObject.OffTimerTime, this.OffTimerTime));
            }

            return result;
        }

        /// <summary>
        /// Format used to parse both times; "9:30" on both sides compares equal.
        /// </summary>
        private string UIdateFormat = "H:mm";

        private bool compareTime(string timeUI, String timeDevice)
        {
            try
            {
                DateTime dUI = DateTime.ParseExact(timeUI, UIdateFormat, new CultureInfo("en"));
                DateTime dDevice = DateTime.ParseExact(timeDevice, UIdateFormat, new CultureInfo("en"));
                return dUI.Equals(dDevice);
            }
            catch (Exception)
            {
                // A time that fails to parse on either side, including a null device time, counts
                // as not equal.
                return false;
            }
        }



        private bool castTimerStateToBool(bool? st)
        {
            // A null flag counts as disabled, so null and false compare equal.
            if (st.HasValue) { return st.Value; }
            return false;
        }

        #region BaseDeviceControllerType Members

        /// <summary>
        /// Registers the five timer properties in savePropertiesNames, in declaration order.
        /// </summary>
        protected override void Init()
        {
            this.savePropertiesNames.Add("DayOfTheWeek");
            this.savePropertiesNames.Add("OnTimerEnabled");
            this.savePropertiesNames.Add("OnTimerTime");
            this.savePropertiesNames.Add("OffTimerEnabled");
            this.savePropertiesNames.Add("OffTimerTime");
        }


        #endregion
    }
}
