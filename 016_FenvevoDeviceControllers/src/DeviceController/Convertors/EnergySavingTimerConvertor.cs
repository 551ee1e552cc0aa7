/*
 * Converts a weekly sleep-timer table between device entries and UI rows, one row per entry in
 * input order. Vo2Ui copies the day name and turns the sleep-out and sleep-in timers into the UI's
 * on and off timers as "h:mm" text. Ui2Vo parses them back and sets the Specified flag of each
 * field it writes.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
	/// <summary>
	/// Convertor for SLEEP TIMERS TABLE
	/// </summary>
	internal sealed class EnergySavingTimerConvertor : IPropertyConvertor
	{
		/// <summary>
		/// English-culture format for parsing UI times; "H" accepts a 24-hour hour of one or two
		/// digits, so "7:05" and "19:05" both parse.
		/// </summary>
		private string UIdateFormat = "H:mm";
		
		#region IPropertyConvertor Members

		public void Initialize(XmlNodeList convertorData, DeviceSettingsController.KmwsDeviceController.KmwsProperty kmwsProperty)
		{
			
		}

		public object Vo2Ui(object value)
		{
			if (value == null)
			{
				return null;
			}
			IEnumerable voList = value as IEnumerable;
			if (voList == null) {
				return null;
			}
			List<EnergySavingTimer> uiList = new List<EnergySavingTimer>();
			EnergySavingTimer ui;
			foreach (ENERGY_SAVING_TIMER_ENTRY vo in voList) {
				ui = new EnergySavingTimer();
				ui.DayOfTheWeek = vo.day_of_the_week.ToString();
				ui.OnTimerEnabled = vo.sleep_out_timer_enable == ON_OFF_TYPE.ON;
				// Only the time of day is kept, so 19:05 on any date becomes "19:05".
				ui.OnTimerTime = vo.sleep_out_timer.TimeOfDay.ToString(@"h\:mm");
				ui.OffTimerEnabled =  vo.sleep_in_timer_enable == ON_OFF_TYPE.ON;
				ui.OffTimerTime = vo.sleep_in_timer.TimeOfDay.ToString(@"h\:mm");
				uiList.Add(ui);
			}			
			return uiList.ToArray();
		}   
		
		public object Ui2Vo(object value)
		{
			if (value == null)
			{
				return null;
			}
			IEnumerable uiList = value as IEnumerable;
			if (uiList == null) {
				return null;                      		  
			}
			List<ENERGY_SAVING_TIMER_ENTRY> voList = new List<ENERGY_SAVING_TIMER_ENTRY>();
			ENERGY_SAVING_TIMER_ENTRY vo;			
			DateTime retDate;
			foreach (EnergySavingTimer ui in uiList) {
				vo = new ENERGY_SAVING_TIMER_ENTRY();
				// The day text must match a week enum member name exactly, case included, or
				// Enum.Parse throws.
				vo.day_of_the_week = (WEEK_TYPE) Enum.Parse(typeof(WEEK_TYPE), ui.DayOfTheWeek);
				vo.day_of_the_weekSpecified = true;
				// A null enabled flag counts as off.
				vo.sleep_in_timer_enable = castTimerStateToBool(ui.OffTimerEnabled) ? ON_OFF_TYPE.ON : ON_OFF_TYPE.OFF;
				vo.sleep_in_timer_enableSpecified = true;
				// A time that fails to parse leaves the timer and its Specified flag unset, while
				// the enable flag is still written. A parsed time carries the current date,
				// because the format has no date part.
				if (DateTime.TryParseExact(ui.OffTimerTime, UIdateFormat, new CultureInfo("en"), DateTimeStyles.None, out retDate)) {				
					vo.sleep_in_timer = retDate;
					vo.sleep_in_timerSpecified = true;
				}				
				vo.sleep_out_timer_enable = castTimerStateToBool(ui.OnTimerEnabled) ? ON_OFF_TYPE.ON : ON_OFF_TYPE.OFF;
				vo.sleep_out_timer_enableSpecified = true;
				if (DateTime.TryParseExact(ui.OnTimerTime, UIdateFormat, new CultureInfo("en"), DateTimeStyles.None, out retDate)) {				
					vo.sleep_out_timer = retDate;
					vo.sleep_out_timerSpecified = true;
				}				
				voList.Add(vo);
			}	
			return voList.ToArray();
		}
		
		private bool castTimerStateToBool(bool? st) {
			if (st.HasValue) {
				return st.Value;
			}			
			return false;
		}
		
		#endregion 
	}
}
