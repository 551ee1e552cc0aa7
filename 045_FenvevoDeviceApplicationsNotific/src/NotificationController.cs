/*
 * Turns device-information updates into notifications about printer status changes, toner dropping
 * below a per-device threshold, and one specific alert code. HandleDeviceUpdated receives the old
 * and new device entries and decides which of the status, toner and alert-code paths apply. Each
 * path looks up the device's NotificationSettingsDetail and checks its MonitoredErrors bits. It
 * can apply a repeat-suppression window stored through SuppressedAlertDao, then builds a
 * NotificationDetail with localized text and fires it through the event manager. Settings live in
 * a lazily created dataset on the shared instance, and saving settings with a toner change queues
 * a background pass over the current toner levels.
 */
using ICSharpCode.Core;
using Fenvevo.Core.Common.Localization;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using log4net;
using System;
using System.Collections;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.Notification
{
	public class NotificationController
	{
		/// <summary>
		/// Sentinel readings in a toner entry: GetTranslatedTonerLevel shows them as "not_empty"
		/// and "unknown", and both IsTonerChangedLower overloads refuse to treat them as below the
		/// threshold even though they are negative.
		/// </summary>
		private const int TONER_NOT_EMPTY = -2;
		private const int TONER_UNKNOWN = -1;
		private const int SYS_SSM_WAR_CHG_MAINTE_KIT_S = 31100;     //Replace Maintenance Kit Warning Start Range
		private const int SYS_SSM_WAR_CHG_MAINTE_KIT_F = 31199;     //Replace Maintenance Kit Warning End Range
		/// <summary>
		/// Value of the RESERVED_COLUMN2 property that HandleDeviceUpdated and
		/// HandleAlertCodeCganged turn into the "Replace MK" status; other codes produce no
		/// notification.
		/// </summary>
		private const int MK_ALERT_CODE = 1111;

		private static NotificationController controller;
		private static ILog log = LogManager.GetLogger("fenvevo.log");

		// Localized common string resources
		private ResourceManager commonResources;
		/// <summary>
		/// Maps a device ID to the last status HandleDeviceUpdated recorded outside the Not
		/// Connected / Configuring / Upgrading branch; entries are only added or overwritten, in
		/// HandleDeviceUpdated, and are used to drop repeats of the same status.
		/// </summary>
		private Hashtable previousStatusTable;

		#region Constructors
		/// <summary>
		/// Returns the shared controller, creating it on first use; the constructor is public as
		/// well, so code that calls it directly gets a separate instance with its own dataset and
		/// status table.
		/// </summary>
		public static NotificationController Instance()
		{
			if (  controller == null  )
				controller = new NotificationController();
			return controller;
		}

		private NotificationSettingsDataSet dataSet = null;
		public NotificationController()
		{
			commonResources = CommonStringResourceManager.StringResourceManager;
			previousStatusTable = new Hashtable();
		}
		#endregion Constructors

		#region Properties
		/// <summary>
		/// Creates the settings dataset on first access; the lock on this instance keeps two
		/// threads, such as the pool thread from SetNotificationSettings and an update handler,
		/// from each creating one.
		/// </summary>
		public NotificationSettingsDataSet DataSet
		{
			get
			{
				lock ( this )
				{
					if ( dataSet == null )
						dataSet = new NotificationSettingsDataSet();
					return dataSet;
				}
			}
		}

		public ResourceManager CommonResources
		{
			get { return commonResources; }
		}
		#endregion Properties

		#region Public methods
		/// <summary>
		/// Stores the settings first so the background pass reads the new thresholds through
		/// DataSet.FindSettings; only when tonerWasChanged is set does it queue
		/// RunNotificationThread on the thread pool, so the caller returns before any notification
		/// is fired.
		/// </summary>
		public void SetNotificationSettings( NotificationSettingsDetail[] details, bool tonerWasChanged )
		{
			DataSet.SetSettings( details );
			if(tonerWasChanged)
				ThreadPool.QueueUserWorkItem(new WaitCallback(this.RunNotificationThread), details);
		}

		/// <summary>
		/// Runs on a pool thread; an argument that is not a settings array yields null and nothing
		/// happens. Each detail is handled in its own try block, so a failure for one device, such
		/// as a toner value int.Parse cannot read, is logged and the loop moves on.
		/// </summary>
		private void RunNotificationThread( object threadData )
		{
			NotificationSettingsDetail[] details = threadData as NotificationSettingsDetail[];

			if(details != null)
			{
				foreach(NotificationSettingsDetail detail in details)
				{
					try
					{
						log.Debug("NotificationSettingsDetail.RunNotificationThread NotifyIfTonnerChanged");						
						NotifyIfTonnerChanged(detail);
					}
					catch(Exception ex)
					{
						log.Debug("NotificationSettingsDetail.RunNotificationThread exception", ex);
					}
				}
			}
		}

		/// <summary>
		/// Reads the device's current entry and runs the two-argument toner check, which compares
		/// present levels to the threshold without old values and without the suppression window.
		/// </summary>
		private void NotifyIfTonnerChanged( NotificationSettingsDetail detail )
		{
			ObjectEntry obj = DeviceInfoMemoryDB.GetDeviceInfoEntry( detail.DeviceId );
			HandleDeviceTonerChange(this, obj);
		}
		
		/// <summary>
		/// Fires a toner notification when a current level is below the device's TonnerLevel
		/// threshold; it needs bit 2048 of MonitoredErrors set and a threshold value, otherwise it
		/// returns at once. The device name, address and host come from newObj.
		/// </summary>
		public void HandleDeviceTonerChange(object sender, ObjectEntry newObj)
		{
			NotificationSettingsDetail detail = DataSet.FindSettings(newObj.ID);
			bool enabled = false;

			int alertType = -1;
			if (detail != null && ((detail.MonitoredErrors & 2048) > 0) && detail.TonnerLevel.HasValue)
				enabled = true;

			if (!enabled)
				return;

			string subject = null;
			string content = null;
			// With four or more entries the list is read as cyan, magenta, yellow, black at
			// indexes 0 to 3; with fewer, only index 0 is used, as black, and the other colors
			// stay null and are skipped. Example: [40, 55, 70, 12] gives black 12, cyan 40,
			// magenta 55, yellow 70.
			ArrayList tonerlevel = (ArrayList)newObj.Properties[DeviceInfoDBConstant.GetPropertyName("TONER_LEVEL")];
			object blackToner = null;
			if (tonerlevel.Count >= 4)
				blackToner = tonerlevel[3];
			else
				blackToner = tonerlevel[0];

			object cyanToner = null;
			if (tonerlevel.Count >= 4)
				cyanToner = tonerlevel[0];
			object magentaToner = null;
			if (tonerlevel.Count >= 4)
				magentaToner = tonerlevel[1];
			object yellowToner = null;
			if (tonerlevel.Count >= 4)
				yellowToner = tonerlevel[2];

			// Check each of the toners
			if (blackToner != null)
				if (IsTonerChangedLower(blackToner, (int)detail.TonnerLevel, enabled))
				{
					// Colors are tested in the order black, cyan, magenta, yellow and only the
					// first one below the threshold names the subject. With threshold 20 and the
					// example above, black 12 gives a subject built from "toner_less_than" with
					// the black label and "20%".
					subject = string.Format(ResourceService.GetString("toner_less_than"), commonResources.GetString("toner_level_black"), string.Format("{0}%", detail.TonnerLevel));
					alertType = 2048;
				}

			if (cyanToner != null)
				if (subject == null && IsTonerChangedLower(cyanToner, (int)detail.TonnerLevel, enabled))
				{
					subject = string.Format(ResourceService.GetString("toner_less_than"), commonResources.GetString("toner_level_cyan"), string.Format("{0}%", detail.TonnerLevel));
					alertType = 2048;
				}

			if (magentaToner != null)
				if (subject == null && IsTonerChangedLower(magentaToner, (int)detail.TonnerLevel, enabled))
				{
					subject = string.Format(ResourceService.GetString("toner_less_than"), commonResources.GetString("toner_level_magenta"), string.Format("{0}%", detail.TonnerLevel));
					alertType = 2048;
				}

			if (yellowToner != null)
				if (subject == null && IsTonerChangedLower(yellowToner, (int)detail.TonnerLevel, enabled))
				{
					subject = string.Format(ResourceService.GetString("toner_less_than"), commonResources.GetString("toner_level_yellow"), string.Format("{0}%", detail.TonnerLevel));
					alertType = 2048;
				}

			// The body repeats the subject and then lists every color that has a value, each run
			// through GetTranslatedTonerLevel, so it shows all current levels, not only the one
			// that crossed the threshold.
			if (subject != null)
			{
				// There was a change in one of the toners.  Now enumerate the toners and return based on current values
				content = subject + "\n\n"
					 + (blackToner != null ? commonResources.GetString("toner_level_black") + ": " + GetTranslatedTonerLevel(blackToner) + "\n" : "")
					 + (cyanToner != null ? commonResources.GetString("toner_level_cyan") + ": " + GetTranslatedTonerLevel(cyanToner) + "\n" : "")
					 + (magentaToner != null ? commonResources.GetString("toner_level_magenta") + ": " + GetTranslatedTonerLevel(magentaToner) + "\n" : "")
					 + (yellowToner != null ? commonResources.GetString("toner_level_yellow") + ": " + GetTranslatedTonerLevel(yellowToner) : "");
			}

			if (subject != null)
			{
				object displayname = newObj.Properties[DeviceInfoDBConstant.GetPropertyName("DISPLAY_NAME")];
				object ipaddress = newObj.Properties[DeviceInfoDBConstant.GetPropertyName("IP_ADDRESS")];
				object hostname = newObj.Properties[DeviceInfoDBConstant.GetPropertyName("HOST_NAME")];

				// Missing name, address or host properties become empty strings, so the format
				// strings in CreateNotifDetail always get three text arguments.
				NotificationDetail notif = CreateNotifDetail(detail, displayname == null ? "" : displayname.ToString(), ipaddress == null ? "" : ipaddress.ToString(), hostname == null ? "" : hostname.ToString(), subject, content);
				EventManagerFactory.GetEventManager().FireNotification(notif);
			}
		}

		public NotificationSettingsDetail[] GetNotificationSettings( string[] deviceId )
		{
			return DataSet.FindSettings( deviceId );
		}

		/// <summary>
		/// Event-path version: a color counts only when its old and new readings differ as text and
		/// the new one is below the threshold, and the suppression window under alert type 2048 is
		/// applied before firing. HandleDeviceUpdated calls this only after TonerLevelChanged,
		/// which returns false for a null list, so the list cast below is non-null on that path.
		/// </summary>
		public void HandleDeviceTonerChange(object sender, ObjectEntry oldObj, ObjectEntry newObj)
		{
			NotificationSettingsDetail detail = DataSet.FindSettings(newObj.ID);
			bool enabled = false;

			int alertType = -1;
			if (detail != null && ((detail.MonitoredErrors & 2048) > 0) && detail.TonnerLevel.HasValue)
				enabled = true;

			if (!enabled)
				return;

			string subject = null;
			string content = null;
			ArrayList tonerlevel = (ArrayList)newObj.Properties[DeviceInfoDBConstant.GetPropertyName("TONER_LEVEL")];
			// Old levels come from per-color properties of the previous entry, while new ones come
			// from positions in the TONER_LEVEL list of the new entry, using the same index layout
			// as the two-argument overload.
			object oldBlackToner = oldObj.Properties[DeviceInfoDBConstant.GetPropertyName("TONER_LEVEL_BLACK")] ;
			object blackToner = null;
			if (tonerlevel.Count >= 4)
				blackToner = tonerlevel[3];
			else
				blackToner = tonerlevel[0];

			object oldCyanToner = oldObj.Properties[DeviceInfoDBConstant.GetPropertyName("TONER_LEVEL_CYAN")];
			object cyanToner = null;
			if (tonerlevel.Count >= 4)
				cyanToner = tonerlevel[0];
			object oldMagentaToner = oldObj.Properties[DeviceInfoDBConstant.GetPropertyName("TONER_LEVEL_MAGENTA")];
			object magentaToner = null;
			if (tonerlevel.Count >= 4)
				magentaToner = tonerlevel[1];
			object oldYellowToner = oldObj.Properties[DeviceInfoDBConstant.GetPropertyName("TONER_LEVEL_YELLOW")];
			object yellowToner = null;
			if (tonerlevel.Count >= 4)
				yellowToner = tonerlevel[2];

			// Check each of the toners
			if (oldBlackToner!= null && blackToner!= null)
				if (!oldBlackToner.ToString().Equals(blackToner.ToString()))
					if (IsTonerChangedLower(oldBlackToner, blackToner, (int)detail.TonnerLevel, enabled))
					{
						// Because both readings must exist and differ, an unchanged level that is
						// still low does not alert again; with threshold 20, black going from 25
						// to 15 fires, 15 to 15 does not, and 15 to 10 fires again.
						subject = string.Format(ResourceService.GetString("toner_less_than"), commonResources.GetString("toner_level_black"), string.Format("{0}%", detail.TonnerLevel));
						alertType = 2048;
					}

			if (oldCyanToner != null && cyanToner != null)
				if (subject == null && !oldCyanToner.ToString().Equals(cyanToner.ToString()))
					if (IsTonerChangedLower(oldCyanToner, cyanToner, (int)detail.TonnerLevel, enabled))
					{
						subject = string.Format(ResourceService.GetString("toner_less_than"), commonResources.GetString("toner_level_cyan"), string.Format("{0}%", detail.TonnerLevel));
						alertType = 2048;
					}

			if (oldMagentaToner != null && magentaToner != null)
				if (subject == null && !oldMagentaToner.ToString().Equals(magentaToner.ToString()))
					if (IsTonerChangedLower(oldMagentaToner, magentaToner, (int)detail.TonnerLevel, enabled))
					{
						subject = string.Format(ResourceService.GetString("toner_less_than"), commonResources.GetString("toner_level_magenta"), string.Format("{0}%", detail.TonnerLevel));
						alertType = 2048;
					}

			if (oldYellowToner != null && yellowToner != null)
				if (subject == null && !oldYellowToner.ToString().Equals(yellowToner.ToString()))
					if (IsTonerChangedLower(oldYellowToner, yellowToner, (int)detail.TonnerLevel, enabled))
					{
						subject = string.Format(ResourceService.GetString("toner_less_than"), commonResources.GetString("toner_level_yellow"), string.Format("{0}%", detail.TonnerLevel));
						alertType = 2048;
					}

			if (subject != null)
			{
				// There was a change in one of the toners.  Now enumerate the toners and return based on current values
				content = subject + "\n\n"
					 + (blackToner != null ? commonResources.GetString("toner_level_black") + ": " + GetTranslatedTonerLevel(blackToner) + "\n" : "")
					 + (cyanToner != null ? commonResources.GetString("toner_level_cyan") + ": " + GetTranslatedTonerLevel(cyanToner) + "\n" : "")
					 + (magentaToner != null ? commonResources.GetString("toner_level_magenta") + ": " + GetTranslatedTonerLevel(magentaToner) + "\n" : "")
					 + (yellowToner != null ? commonResources.GetString("toner_level_yellow") + ": " + GetTranslatedTonerLevel(yellowToner) : "");
			}

            // With a stored record whose last send lies within SuppressingTimeTicks the method
            // returns without firing; otherwise the stored time moves to now, or a first record is
            // inserted, and the notification goes out. Example: a one-hour window is
            // 36,000,000,000 ticks; a last send 40 minutes ago is skipped, one 70 minutes ago is
            // sent and restamped.
            if (subject != null)
            {
                if (detail.IsEnabledSuppressingAlert)
                {
                    log.DebugFormat("NotificationController.HandleDeviceTonerChange: IsEnabledSuppressingAlert = true");
                    log.Debug("NotificationController.HandleDeviceTonerChange: try to save or update suppressed alert");

                    SuppressedAlert suppressedAlert = SuppressedAlertDao.GetAlertBy(detail.DeviceId, alertType);

                    if (suppressedAlert != null)
                    {
                        log.DebugFormat("NotificationController.HandleDeviceTonerChange: suppressedAlert != null. Checking time suppressing...");
                        DateTime timeNow = DateTime.Now;
                        log.DebugFormat("NotificationController.HandleDeviceTonerChange: timeOfLastSending: {0}, timeNow: {1}, time suppressing: {2} hours"
                                    , suppressedAlert.TimeOfLastSending.ToUniversalTime(), timeNow.ToUniversalTime(), new TimeSpan(detail.SuppressingTimeTicks).TotalHours);
                        // Elapsed time is local DateTime.Now minus the stored time; the UTC
                        // conversions above only feed the log line.
                        if (timeNow.Subtract(suppressedAlert.TimeOfLastSending).Ticks <= detail.SuppressingTimeTicks)
                        {                            
                            return;
                        }
                        else
                        {
                            log.DebugFormat("NotificationController.HandleDeviceTonerChange: update the last time of sending for alert {0}", alertType);
                            SuppressedAlertDao.UpdateSuppressedAlert(detail.DeviceId, alertType, DateTime.Now);
                        }
                    }
                    else
                    {
                        log.DebugFormat("NotificationController.HandleDeviceTonerChange: save suppressing alert {0}", alertType);
                        SuppressedAlertDao.InsertSuppressedAlert(detail.DeviceId, alertType, DateTime.Now);
                    }
                }
                			
				// Unlike the two-argument overload, name, address and host are taken from the old
				// entry.
				object displayname = oldObj.Properties[DeviceInfoDBConstant.GetPropertyName("DISPLAY_NAME")];
				object ipaddress = oldObj.Properties[DeviceInfoDBConstant.GetPropertyName("IP_ADDRESS")];
				object hostname = oldObj.Properties[DeviceInfoDBConstant.GetPropertyName("HOST_NAME")];

                NotificationDetail notif = CreateNotifDetail(detail, displayname == null ? "" : displayname.ToString(), ipaddress == null ? "" : ipaddress.ToString(), hostname == null ? "" : hostname.ToString(), subject, content);
                EventManagerFactory.GetEventManager().FireNotification(notif);
			}
		}

		/// <summary>
		/// Turns a reading into display text: 0 is "empty", -1 "unknown", -2 "not_empty", -3
		/// "low_toner", and any other value is shown as a percentage, for example 35 becomes "35%".
		/// </summary>
		string GetTranslatedTonerLevel(object value) 
		{
            int tonerLevel = ParseInt(value.ToString());

            switch (tonerLevel)
            {
                case 0:
                    return commonResources.GetString("empty");
                case TONER_UNKNOWN:
                    return commonResources.GetString("unknown");
                case TONER_NOT_EMPTY:
                    return commonResources.GetString("not_empty");
                case -3:
                    return commonResources.GetString("low_toner");
                default:
                    return tonerLevel.ToString() + "%";
            }
		}

		/// <summary>
		/// Parses the string form with int.Parse: a null value throws NullReferenceException and
		/// text that is not a whole number throws FormatException, and neither is caught in this
		/// method.
		/// </summary>
		int ParseInt(object value)
		{
			return int.Parse(value.ToString());
		}

		/// <summary>
		/// True when the reading is below the threshold and is not one of the two sentinels; the
		/// result is the enabled flag, which callers pass as true. Example with threshold 20: 15
		/// gives true, -1 and -2 give false, and 0 or -3 give true because they are below 20.
		/// </summary>
		bool IsTonerChangedLower(object newToner, int level, bool enabled)
		{
			int newTonerLevel = this.ParseInt(newToner.ToString());

			if (newTonerLevel < level && newTonerLevel != TONER_NOT_EMPTY && newTonerLevel != TONER_UNKNOWN )
				return enabled;

			return false;
		}

		/// <summary>
		/// Applies the same threshold and sentinel test as the other overload to the new reading;
		/// the caller has already required the old and new strings to differ.
		/// </summary>
		bool IsTonerChangedLower(object oldToner, object newToner, int level, bool enabled)
		{
			int oldTonerLevel = this.ParseInt(oldToner.ToString());
			int newTonerLevel = this.ParseInt(newToner.ToString());

			if (newTonerLevel < level && newTonerLevel != TONER_NOT_EMPTY && newTonerLevel != TONER_UNKNOWN)
				return enabled;

			return false;
		}

		/// <summary>
		/// Expects the event argument "delete_devices_ids" to hold a List&lt;string&gt;; for each
		/// ID it removes that device's notification settings and its stored suppression records.
		/// </summary>
		public void HandleDeviceDeleted(object sender, GlobalEventArgs args)
		{
			// delete notifications for each deleted device
            System.Collections.Generic.List<string> deviceIds = (System.Collections.Generic.List<string>)args["delete_devices_ids"];
			foreach(string deviceId in deviceIds)
            {
                DataSet.deleteSettings(deviceId);                
                SuppressedAlertDao.DeleteSuppressedAlertBy(deviceId);
            }
		}

		/// <summary>
		/// Runs the status path, then the toner path, then the alert-code path, each checked on its
		/// own, so one update can produce several notifications.
		/// </summary>
		public void HandleDeviceUpdated(object sender, GlobalEventArgs args)
		{
			// If device status > NotConnected transition, we need to fire "Device status" message
			// If device toner level has gone down below preset limit, we need to fire "Device Status" message
			bool sleep = false;
			ObjectEntry oldObj = (ObjectEntry)args["DeviceInfoDataOldValue"];
			ObjectEntry newObj = (ObjectEntry)args["DeviceInfoDataNewValue"];
			
			object deviceStatusOld = oldObj.Properties[DeviceInfoDBConstant.GetPropertyName("DEVICE_STATUS")];
			object deviceStatusNew = newObj.Properties[DeviceInfoDBConstant.GetPropertyName("DEVICE_STATUS")];
			log.DebugFormat("NotificationController.HandleDeviceUpdated() old status: {0}", deviceStatusOld != null ? deviceStatusOld.ToString() : "null");
			log.DebugFormat("NotificationController.HandleDeviceUpdated() new status: {0}", deviceStatusNew != null ? deviceStatusNew.ToString() : "null");

            // A status counts as changed when the new value exists and the old one is missing or
            // different. Not Connected, Configuring and Upgrading go straight to
            // HandleDeviceStatusChange; Configuring and Upgrading match no TriggerStatus entry
            // there, so only logging runs for them. Any other status is compared with the record
            // in previousStatusTable: Ready to Paper Jam fires and records Paper Jam, Paper Jam to
            // Not Connected fires, and Not Connected back to Paper Jam matches the record and does
            // not fire.
            if (deviceStatusNew != null && !(deviceStatusOld != null && deviceStatusOld.Equals(deviceStatusNew)))
            {
                if (deviceStatusNew.ToString().Equals("Not Connected") || deviceStatusNew.ToString().Equals("Configuring") || deviceStatusNew.ToString().Equals("Upgrading"))
                {
                    this.HandleDeviceStatusChange(sender, oldObj, newObj);
                }
                else
                {
                    object previousStatus = null;
                    if (previousStatusTable.ContainsKey(oldObj.ID))
                    {
                        previousStatus = previousStatusTable[oldObj.ID];
                    }
                    
                    sleep = false;

                    if (previousStatus == null || previousStatus.Equals(deviceStatusNew) == false)
                    {
                        sleep = true;
                    }
                    
                    previousStatusTable[oldObj.ID] = deviceStatusNew;

                    if (sleep)
                    {
                        this.HandleDeviceStatusChange(sender, oldObj, newObj);
                    }
                }
            }
			
			// When this update fired a status notification from the recorded-status branch, the
			// toner handling first waits six seconds on the calling thread, so the toner
			// notification follows the status one; the Not Connected / Configuring / Upgrading
			// branch leaves the flag false and no wait happens.
			if (this.TonerLevelChanged(oldObj, newObj))
			{
				if (sleep)
					Thread.Sleep(6000);                
				this.HandleDeviceTonerChange(sender, oldObj, newObj);
            }

            // A change in RESERVED_COLUMN2 leads to a notification only when the new value equals
            // MK_ALERT_CODE; changes to any other value, including back to zero, are ignored.
            if (AlertCodeCganged(oldObj, newObj))
            {
                int ospAlertCode = Convert.ToInt32(newObj.Properties[DeviceInfoDBConstant.GetPropertyName("RESERVED_COLUMN2")]);
                if (ospAlertCode == MK_ALERT_CODE)
                    this.HandleAlertCodeCganged(oldObj, newObj);
            }
		}

        /// <summary>
        /// Convert.ToInt32 turns a missing value into 0, so a property that appears with a non-zero
        /// code counts as a change.
        /// </summary>
        private bool AlertCodeCganged(ObjectEntry oldObj, ObjectEntry newObj)
        {
            int newOspAlertCode = Convert.ToInt32(newObj.Properties[DeviceInfoDBConstant.GetPropertyName("RESERVED_COLUMN2")]);            
            int oldOspAlertCode = Convert.ToInt32(oldObj.Properties[DeviceInfoDBConstant.GetPropertyName("RESERVED_COLUMN2")]);
            
            return !newOspAlertCode.Equals(oldOspAlertCode);            
        }
        /// <summary>
        /// Builds the "Replace MK" status only for MK_ALERT_CODE; for any other code the status
        /// stays empty, TriggerStatus rejects it and nothing is sent. With bit 1024 of
        /// MonitoredErrors set, it applies the same suppression window as the status path, keyed by
        /// GetAlertByStatus, and names the device from the old entry.
        /// </summary>
        public void HandleAlertCodeCganged(ObjectEntry oldObj, ObjectEntry newObj)
        {
            log.Debug("NotificationController.HandleAlertCodeCganged started");                  
            NotificationSettingsDetail detail = DataSet.FindSettings(newObj.ID);            
            string status = string.Empty;

            int newOspAlertCode = Convert.ToInt32(newObj.Properties[DeviceInfoDBConstant.GetPropertyName("RESERVED_COLUMN2")]);
            if (newOspAlertCode.Equals(MK_ALERT_CODE)) status = "Replace MK";


            if (detail != null && TriggerStatus(status, detail))
            {
                if (detail.IsEnabledSuppressingAlert)
                {
                    log.DebugFormat("NotificationController.HandleDeviceStatusChange: IsEnabledSuppressingAlert = true");
                    log.Debug("NotificationController.HandleDeviceStatusChange: try to save or update suppressed alert");

                    int alertCode = GetAlertByStatus(status);

                    SuppressedAlert suppressedAlert = SuppressedAlertDao.GetAlertBy(detail.DeviceId, alertCode);

                    if (suppressedAlert != null)
                    {
                        log.DebugFormat("NotificationController.HandleDeviceStatusChange: Suppressing repetitive alert is ON. suppressedAlert != null. Checking time suppressing...");
                        DateTime timeNow = DateTime.Now;
                        log.DebugFormat("NotificationController.HandleDeviceStatusChange: timeOfLastSending: {0}, timeNow: {1}, time suppressing: {2} hours"
                                    , suppressedAlert.TimeOfLastSending.ToUniversalTime(), timeNow.ToUniversalTime(), new TimeSpan(detail.SuppressingTimeTicks).TotalHours);
                        if (timeNow.Subtract(suppressedAlert.TimeOfLastSending).Ticks <= detail.SuppressingTimeTicks)
                        {
                            log.DebugFormat("NotificationController.HandleDeviceStatusChange: Notification was skipped for status '{0}'", status);
                            return;
                        }
                        else
                        {
                            log.DebugFormat("NotificationController.HandleDeviceStatusChange: update the last time of sending for alert {0}", alertCode);
                            SuppressedAlertDao.UpdateSuppressedAlert(detail.DeviceId, alertCode, DateTime.Now);
                        }
                    }
                    else
                    {
                        log.DebugFormat("NotificationController.HandleDeviceStatusChange: save suppressing alert {0}", alertCode);
                        SuppressedAlertDao.InsertSuppressedAlert(detail.DeviceId, alertCode, DateTime.Now);
                    }
                }

                object displayname = oldObj.Properties[DeviceInfoDBConstant.GetPropertyName("DISPLAY_NAME")];
                object ipaddress = oldObj.Properties[DeviceInfoDBConstant.GetPropertyName("IP_ADDRESS")];
                object hostname = oldObj.Properties[DeviceInfoDBConstant.GetPropertyName("HOST_NAME")];

                NotificationDetail notif = CreateNotifDetail(detail, displayname == null ? "" : displayname.ToString(), ipaddress == null ? "" : ipaddress.ToString(), hostname == null ? "" : hostname.ToString(), status);
                EventManagerFactory.GetEventManager().FireNotification(notif);
                               
                log.Debug("NotificationController.HandleAlertCodeCganged: " + status + "was handeled successfully");
            }

        }
		
		/// <summary>
		/// Returns true as soon as one color's old property and new list entry both exist and
		/// differ as strings; a null TONER_LEVEL list, or a color missing on either side, counts as
		/// no change. It uses the same index layout as the toner handlers, so their comparisons
		/// agree with this one.
		/// </summary>
		private bool TonerLevelChanged(ObjectEntry oldObj, ObjectEntry newObj)
		{
			ArrayList tonerlevel = (ArrayList)newObj.Properties[DeviceInfoDBConstant.GetPropertyName("TONER_LEVEL")];
            
			if (tonerlevel == null)
				return false;

			object oldBlackToner = oldObj.Properties[DeviceInfoDBConstant.GetPropertyName("TONER_LEVEL_BLACK")] ;
			object blackToner = null;
			if (tonerlevel.Count >= 4)
				blackToner = tonerlevel[3];
			else
				blackToner = tonerlevel[0];
			if (oldBlackToner!= null && blackToner != null)
			{
				if (!oldBlackToner.ToString().Equals(blackToner.ToString()))
					return true;
			}

			object oldCyanToner = oldObj.Properties[DeviceInfoDBConstant.GetPropertyName("TONER_LEVEL_CYAN")];
			object cyanToner = null;
			if (tonerlevel.Count >= 4)
				cyanToner = tonerlevel[0];
			if (oldCyanToner != null && cyanToner != null)
			{
				if (!oldCyanToner.ToString().Equals(cyanToner.ToString()))
					return true;
			}

			object oldMagentaToner = oldObj.Properties[DeviceInfoDBConstant.GetPropertyName("TONER_LEVEL_MAGENTA")];
			object magentaToner = null;
			if (tonerlevel.Count >= 4)
                magentaToner = tonerlevel[1];
			if (oldMagentaToner != null && magentaToner != null)
			{
				if (!oldMagentaToner.ToString().Equals(magentaToner.ToString()))
					return true;
			}

			object oldYellowToner = oldObj.Properties[DeviceInfoDBConstant.GetPropertyName("TONER_LEVEL_YELLOW")];
			object yellowToner = null;
			if (tonerlevel.Count >= 4)
                yellowToner = tonerlevel[2];
			if (oldYellowToner != null && yellowToner != null)
			{
				if (!oldYellowToner.ToString().Equals(yellowToner.ToString()))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Notifies about the new DEVICE_STATUS value when the device has settings and
		/// TriggerStatus accepts it. HandleDeviceUpdated calls this only when the new status is
		/// non-null, which the ToString call below relies on.
		/// </summary>
		public void HandleDeviceStatusChange(object sender, ObjectEntry oldObj, ObjectEntry newObj)
		{
			string status = newObj.Properties[DeviceInfoDBConstant.GetPropertyName("DEVICE_STATUS")].ToString();
			log.Debug("NotificationController.HandleDeviceStatusChange: Handeled status " + status);            
			string alertDescription = string.Empty;

			NotificationSettingsDetail detail = DataSet.FindSettings(newObj.ID);   

			// For "Call for service" the device is queried for an error code before the settings
			// check; any failure in that query, including one caused by missing settings, is
			// logged and leaves alertDescription empty.
			if (status.Equals("Call for service"))
			{
				try
				{
					AccessHandle accessHandle = DeviceConnection.Instance.RequestAccess(detail.DeviceId, AccessMode.Read);

					// Reads property 5803 and takes column 6 from the first row that has a
					// non-empty value there, as GetSatusProperty resolves it.
					object monitoringValue = GetSatusProperty( accessHandle, 5803, 6 );
                    if (monitoringValue != null)
                    {
                        alertDescription = monitoringValue.ToString();
                        log.Debug("NotificationController.HandleDeviceStatusChange:  alertDescription |" + alertDescription + "|");
                    }
                }
				catch (Exception ex)
				{
					log.Debug("NotificationController.HandleDeviceStatusChange: Exception during gettings alertDescription ", ex);
				}
			}

			// Suppression works as in the toner path, but it is keyed by the MonitoredErrors bit
			// that GetAlertByStatus returns for this status, so each status has its own window per
			// device.
			if (detail != null && TriggerStatus(status, detail))
			{
				if (detail.IsEnabledSuppressingAlert)
				{
					log.DebugFormat("NotificationController.HandleDeviceStatusChange: IsEnabledSuppressingAlert = true");
					log.Debug("NotificationController.HandleDeviceStatusChange: try to save or update suppressed alert");

					int alertType = GetAlertByStatus(status);

					SuppressedAlert suppressedAlert = SuppressedAlertDao.GetAlertBy(detail.DeviceId, alertType);

					if (suppressedAlert != null)
					{
						log.DebugFormat("NotificationController.HandleDeviceStatusChange: Suppressing repetitive alert is ON. suppressedAlert != null. Checking time suppressing...");
						DateTime timeNow = DateTime.Now;
						log.DebugFormat("NotificationController.HandleDeviceStatusChange: timeOfLastSending: {0}, timeNow: {1}, time suppressing: {2} hours"
									, suppressedAlert.TimeOfLastSending.ToUniversalTime(), timeNow.ToUniversalTime(), new TimeSpan(detail.SuppressingTimeTicks).TotalHours);
						if (timeNow.Subtract(suppressedAlert.TimeOfLastSending).Ticks <= detail.SuppressingTimeTicks)
						{
							log.DebugFormat("NotificationController.HandleDeviceStatusChange: Notification was skipped for status '{0}'", status);
							return;
						}
						else
						{
							log.DebugFormat("NotificationController.HandleDeviceStatusChange: update the last time of sending for alert {0}", alertType);
							SuppressedAlertDao.UpdateSuppressedAlert(detail.DeviceId, alertType, DateTime.Now);
						}
					}
					else
					{
						log.DebugFormat("NotificationController.HandleDeviceStatusChange: save suppressing alert {0}", alertType);
						SuppressedAlertDao.InsertSuppressedAlert(detail.DeviceId, alertType, DateTime.Now);
					}
				}

				object displayname = oldObj.Properties[DeviceInfoDBConstant.GetPropertyName("DISPLAY_NAME")];
				object ipaddress = oldObj.Properties[DeviceInfoDBConstant.GetPropertyName("IP_ADDRESS")];
				object hostname = oldObj.Properties[DeviceInfoDBConstant.GetPropertyName("HOST_NAME")];

				// For "Call for service" with a code, the code is appended to the email body on a
				// new line and to the popup's linked text in parentheses, both through the
				// "error_code" format string.
				NotificationDetail notif = CreateNotifDetail(detail, displayname == null ? "" : displayname.ToString(), ipaddress == null ? "" : ipaddress.ToString(), hostname == null ? "" : hostname.ToString(), status);
				if (status.Equals("Call for service"))
				{
					if (!string.IsNullOrEmpty(alertDescription))
					{
						if (notif.EmailContent != null)
						{
							notif.EmailContent = notif.EmailContent + Environment.NewLine + string.Format(commonResources.GetString("error_code"), alertDescription);
						}
						if (notif.PopupMessage != null)
						{
							notif.PopupLinkedMessage = string.Format("{0} ({1})", notif.PopupLinkedMessage, string.Format(commonResources.GetString("error_code"), alertDescription));
						}
					}
				}
				EventManagerFactory.GetEventManager().FireNotification(notif);
                log.Debug("NotificationController.HandleDeviceStatusChange: " + status + "was handeled successfully");               
			}            
		}

		/// <summary>
		/// Deletes the stored suppression records for each listed device; when the handlers find no
		/// record for an alert, they insert one and send it.
		/// </summary>
		public void  CleareRepetitiveAlertsList(string[] deviceIds)
		{
			foreach(string deviceId in deviceIds)
            {                				  
                  SuppressedAlertDao.DeleteSuppressedAlertBy(deviceId);
            }
		}

		/// <summary>
		/// Used by the toner paths: it builds the standard notification, then replaces the email
		/// body, which would otherwise be only the translated status, with the full toner listing.
		/// </summary>
		private NotificationDetail CreateNotifDetail(NotificationSettingsDetail settingsDetail, string displayName, string ipAddress, string hostname, string status, string content)
		{
			NotificationDetail b = CreateNotifDetail(settingsDetail, displayName, ipAddress, hostname, status);
			b.EmailContent = content;
			return b;
		}

		/// <summary>
		/// Collects up to three non-empty email addresses from the settings as targets. It formats
		/// the subject from "notif_subject" with name, address, host and translated status, and the
		/// popup text from "notif_message". The popup link handler is bound to the device ID, so
		/// clicking the link acts on that device.
		/// </summary>
		private NotificationDetail CreateNotifDetail(NotificationSettingsDetail settingsDetail, string displayName, string ipAddress, string hostname, string status)
		{
			NotificationDetail detail = new NotificationDetail(settingsDetail.NotificationType);

			// Get the targets from settings detail and put them in a list
			System.Collections.Generic.List<string> targets = new System.Collections.Generic.List<string>();
			if (settingsDetail.Email1 != null && settingsDetail.Email1.Length > 0) targets.Add(settingsDetail.Email1);
			if (settingsDetail.Email2 != null && settingsDetail.Email2.Length > 0) targets.Add(settingsDetail.Email2);
			if (settingsDetail.Email3 != null && settingsDetail.Email3.Length > 0) targets.Add(settingsDetail.Email3);
			// create array from list and assign
			detail.Target = targets.ToArray();

			string translatedStatus = TranslateStatus(status);

			detail.EmailSubject = string.Format(ResourceService.GetString("notif_subject"), displayName, ipAddress, hostname, translatedStatus);
			detail.EmailContent = translatedStatus;
			detail.PopupMessage = string.Format(ResourceService.GetString("notif_message"), displayName, ipAddress, hostname);
			detail.PopupLinkedMessage = translatedStatus;

			// Set the redirection method for the popup mechanism
			PopupLinkClickHandler handler = new PopupLinkClickHandler(settingsDetail.DeviceId);
			detail.LinkClickedEventHandler = new LinkLabelLinkClickedEventHandler(handler.HandleLinkClicked);

			return detail;
		}
		
		/// <summary>
		/// Maps each status text to one bit of MonitoredErrors and accepts the status only when
		/// that bit is set; for example, MonitoredErrors 34 (2 + 32) accepts only "Add Paper" and
		/// "Cover Open". Unlisted texts, such as Configuring or an empty string, always return
		/// false.
		/// </summary>
		private bool TriggerStatus(string status, NotificationSettingsDetail detail)
		{
			if (status.Equals("Add Paper") && ((detail.MonitoredErrors & 2) > 0))
				return true;
			if (status.Equals("Add Toner") && ((detail.MonitoredErrors & 1) > 0))
				return true;
			if (status.Equals("Cover Open") && ((detail.MonitoredErrors & 32) > 0))
				return true;
			if (status.Equals("Low Paper") && ((detail.MonitoredErrors & 8) > 0))
				return true;
			if (status.Equals("Low Toner") && ((detail.MonitoredErrors & 4) > 0))
				return true;
			if (status.Equals("Needs Attention") && ((detail.MonitoredErrors & 64) > 0))
				return true;
			if (status.Equals("Not Connected") && ((detail.MonitoredErrors & 128) > 0))
				return true;
			if (status.Equals("Offline") && ((detail.MonitoredErrors & 256) > 0))
				return true;
			if (status.Equals("Paper Jam") && ((detail.MonitoredErrors & 16) > 0))
				return true;
			if (status.Equals("Call for service") && ((detail.MonitoredErrors & 512) > 0))
				return true;
			if (status.Equals("Replace MK") && ((detail.MonitoredErrors & 1024) > 0))
				return true;

            return false;
        }
		
		/// <summary>
		/// Copies the thread's culture into its UI culture so ResourceManager.GetString, which uses
		/// CurrentUICulture when no culture is passed, returns text in the current culture; the
		/// change stays on the thread after return. Unlisted statuses come back unchanged.
		/// </summary>
		private string TranslateStatus(string status)
		{
			Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

			if (status.Equals("Add Paper"))
				return commonResources.GetString("add_paper");
			if (status.Equals("Add Toner"))
				return commonResources.GetString("add_toner");
			if (status.Equals("Cover Open"))
				return commonResources.GetString("cover_open");
			if (status.Equals("Low Paper"))
				return commonResources.GetString("low_paper");
			if (status.Equals("Low Toner"))
				return commonResources.GetString("low_toner");
			if (status.Equals("Needs Attention"))
				return commonResources.GetString("needs_attention");
			if (status.Equals("Not Connected"))
				return commonResources.GetString("not_connected");
			if (status.Equals("Offline"))
				return commonResources.GetString("offline");
			if (status.Equals("Paper Jam"))
				return commonResources.GetString("paper_jam");
			if (status.Equals("Call for service"))
				return commonResources.GetString("call_for_service");
			if (status.Equals("Replace MK"))
				return commonResources.GetString("replace_mk");
            return status;
		}
		
		/// <summary>
		/// Reads one device property through the access handle; an empty result gives null. When
		/// the values are rows (ArrayLists), it returns the entry at vectorInd from the first row
		/// where that entry's text is non-empty, or null if none; otherwise it returns the first
		/// value as is.
		/// </summary>
		private object GetSatusProperty( AccessHandle accessHandle, int propertyID, int vectorInd )
		{
			RequestResult result = (RequestResult)accessHandle.Controller.GetProperty( propertyID );

            if (result.VectorValue.Count == 0)
                return null;

			if (result.VectorValue[0] is System.Collections.ArrayList)
			{			
				foreach (object o in result.VectorValue)
				{
					if ((o is System.Collections.ArrayList) && !string.IsNullOrEmpty((o as System.Collections.ArrayList)[vectorInd].ToString()))
					{						
						return (o as System.Collections.ArrayList)[vectorInd];
					}
					
				}
				return null;
			}
			else
			{
				return result.VectorValue[0];
			}
		}

		/// <summary>
		/// Returns the same MonitoredErrors bit that TriggerStatus tests for the status, used as
		/// the suppression key. It is only reached after TriggerStatus succeeded, so the fallback
		/// 16 applies to "Paper Jam", which TriggerStatus also ties to bit 16.
		/// </summary>
		private int GetAlertByStatus(string status)
		{
			if (status.Equals("Add Paper"))
				return 2;
			if (status.Equals("Add Toner"))
				return 1;
			if (status.Equals("Cover Open"))
				return 32;
			if (status.Equals("Low Paper"))
				return 8;
			if (status.Equals("Low Toner"))
				return 4;
			if (status.Equals("Needs Attention"))
				return 64;
			if (status.Equals("Not Connected"))
				return 128;
			if (status.Equals("Offline"))
				return 256;
			if (status.Equals("Call for service"))
				return 512;
			if (status.Equals("Replace MK"))
				return 1024;

			return 16;
		}
		#endregion Private methods
	}
}
