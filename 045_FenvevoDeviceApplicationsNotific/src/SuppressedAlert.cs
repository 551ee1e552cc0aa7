/*
 * Holds one DEV_NOTIFICATION_ALERT row as SuppressedAlertDao.GetAlertBy reads it: the device id,
 * the alert value and the time that alert was last sent.
 */
using System;

namespace Fenvevo.Device.Applications.Notification
{
	public class SuppressedAlert
	{
		public SuppressedAlert()
		{
		}
	
		public string DeviceID
		{
			get{ return deviceId;}
			set{ deviceId = value;}
		}
		
		public Int32 Alert
		{
			get{return alert;}
			set{ alert = value;}
		}
		
		public DateTime TimeOfLastSending
		{
			get{ return timeOfLastSending ;}
			set{timeOfLastSending = value;}
		}
		
		private string deviceId;
		private DateTime timeOfLastSending;
		private Int32 alert;
	}
}
