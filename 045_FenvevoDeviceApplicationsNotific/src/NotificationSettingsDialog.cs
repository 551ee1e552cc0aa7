/*
 * Loads the notification settings of the devices selected in the workbench's active manager view,
 * shows them in one dialog, and writes the edited values back through NotificationController on
 * OK. PopulateData seeds every control from the first device's details and then compares each
 * later device with it. Any control whose value differs across devices is set to the indeterminate
 * state. ButtonOkClick runs ValidateInput and then merges only the non-indeterminate controls into
 * each device's own detail, so values the devices disagree on are kept per device. The constructor
 * must run InitializeComponent before PopulateData, because PopulateData writes directly into the
 * designer-created controls.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using ICSharpCode.Core;

using Fenvevo.Core.Common.Util;
using Fenvevo.Core.Workbench;
using Fenvevo.Core.Services.Messaging;

namespace Fenvevo.Device.Applications.Notification
{
	/// <summary>
	/// Represents the Notification Settings Dialog.
	/// </summary>
	public class NotificationSettingsDialog : Form
	{
		/// <summary>
		/// Device ids captured when the dialog is built; the OK handler produces exactly one saved
		/// detail per id, in this order.
		/// </summary>
		private string[] _selectedDeviceIds = null;
		/// <summary>
		/// Details returned by the controller. Element 0 seeds the controls, later elements are
		/// compared against it, and FindDetail searches the array by DeviceId.
		/// </summary>
		private NotificationSettingsDetail[] settings = null;
		/// <summary>
		/// True when the selected devices had different joined address lists, so ValidateInput will
		/// not demand addresses for the blank box shown in that case.
		/// </summary>
		private bool _addressesDiffer = false;

        private System.Windows.Forms.CheckBox ckxAddToner;
        private System.Windows.Forms.CheckBox ckxAddPaper;
        private System.Windows.Forms.CheckBox ckxLowToner;
        private System.Windows.Forms.CheckBox ckxLowPaper;
        private System.Windows.Forms.CheckBox ckxPaperJam;
        private System.Windows.Forms.CheckBox ckxCoverOpen;
        private System.Windows.Forms.CheckBox ckxNeedsAttention;
        private System.Windows.Forms.CheckBox ckxNotConnected;
        private System.Windows.Forms.CheckBox ckxOffline;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ckxEventLog;
        private System.Windows.Forms.CheckBox ckxPopup;
        private System.Windows.Forms.TextBox tbxAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckxEmail;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox ckxCallForService;
        private System.Windows.Forms.CheckBox ckxReplaceMK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
		private ToolTip toolTip1;
		private Panel pnlSuppressingAlert;
		private CheckBox ckbEnableSuppressingAlert;
		private Panel pnlSuppressingTime;
		private Label lblRepetitveAlert;
		private RadioButton rdbDays;
		private NumericUpDown nudHours;
		private NumericUpDown nudDays;
		private RadioButton rdbHours;
		private Label lblDays;
		private Label lblHours;
		private Label lblClearRepetitiveAlerts;
		private Button btnClearRepetitiveAlerts;
		private Panel pnlTonnerLevel;
		private NumericUpDown nudTonnerLevel;
		private CheckBox ckbEnableTonnerLevel;
		private System.ComponentModel.IContainer components = null;

		private Label lblNotify;
		private TableLayoutPanel tableLayoutPanelNotifyTonerOption;
		private Label lblPercentes;

		/// <summary>
		/// Order matters here: controls must exist before PopulateData overwrites their designer
		/// defaults. After that, the enabled state of the days and hours inputs must be made to
		/// match whichever radio button PopulateData checked.
		/// </summary>
		public NotificationSettingsDialog()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			//
			//Populate data for selected device objects
			//
			PopulateData();

			UpdateRepetitiveAlertSuppressingTime();
		}

		/// <summary>
		/// Each control gets a _Checked value from settings[0] and an _Indeterminate flag that
		/// turns true at the first later device that differs. For example, NotificationType values
		/// 3, 3 and 1 leave popup (bit 1) checked, but make email (bit 2) indeterminate.
		/// </summary>
		private void PopulateData()
		{
			_selectedDeviceIds = GetSelectedDeviceIds();
			//get notification settings
			settings = NotificationController.Instance().GetNotificationSettings(GetSelectedDeviceIds());
			//
			//Determine initial values for each control from the notification setings
			//
			//
			bool ckxEmail_Indeterminate      = false;
			bool ckxEmail_Checked            = false;
			bool ckxPopup_Indeterminate      = false;
			bool ckxPopup_Checked            = false;
			bool ckxEventLog_Indeterminate   = false;
			bool ckxEventLog_Checked         = false;
			bool tbxAddress_Indeterminate    = false;
			//
			bool ckxAddToner_Indeterminate   = false;
			// These defaults apply only when no settings are returned. Like the designer, they
			// check every monitored error except NotConnected.
			bool ckxAddToner_Checked         = true;
			bool ckxAddPaper_Indeterminate   = false;
			bool ckxAddPaper_Checked         = true;
			bool ckxLowToner_Indeterminate   = false;
			bool ckxLowToner_Checked         = true;
			bool ckxLowPaper_Indeterminate   = false;
			bool ckxLowPaper_Checked         = true;
			bool ckxPaperJam_Indeterminate   = false;
			bool ckxPaperJam_Checked         = true;
			bool ckxCoverOpen_Indeterminate  = false;
			bool ckxCoverOpen_Checked        = true;
			bool ckxNeedsAttention_Indeterminate  = false;
			bool ckxNeedsAttention_Checked        = true;
			bool ckxNotConnected_Indeterminate    = false;
			bool ckxNotConnected_Checked          = false;
			bool ckxOffline_Indeterminate    = false;
			bool ckxOffline_Checked          = true;
			bool ckxCallForService_Indeterminate = false;
			bool ckxCallForService_Checked       = true;
			bool ckxReplaceMK_Indeterminate      = false;
			bool ckxReplaceMK_Checked            = true;
			bool ckbEnableTonnerLevel_Indeterminate = false;
			bool ckbEnableTonnerLevel_Checked = false;
			// Comma-joined Email1..Email3 of the first device; it stays null when there are no
			// settings.
			string emailAdd              = null;
			int? tonerlevel              = null;

			bool ckbEnableSuppressingAlert_Checked = true;
			bool ckbEnableSuppressingAlert_Indeterminate = false;

			// Stays 0 unless the first device has suppression enabled with a positive tick count.
			long suppressingTimeTicks = 0;

			// With an empty array, the controls keep the defaults above, and the comparison loops
			// below never run.
			if (settings.Length > 0)
			{
				// NotificationType bits as used by this dialog and by ButtonOkClick: 1 is popup, 2
				// is email, 4 is event log.
				ckxEmail_Checked      = (settings[0].NotificationType & 2) > 0 ? true : false;
				ckxPopup_Checked      = (settings[0].NotificationType & 1) > 0 ? true : false;
				ckxEventLog_Checked   = (settings[0].NotificationType & 4) > 0 ? true : false;

				// Email2 and Email3 are appended only when non-empty, so "a@x", "" and "c@x" join
				// to "a@x,c@x".
				emailAdd = settings[0].Email1;
				if (settings[0].Email2 != null && settings[0].Email2.Length > 0)
					emailAdd += "," + settings[0].Email2;
				if (settings[0].Email3 != null && settings[0].Email3.Length > 0)
					emailAdd += "," + settings[0].Email3;

				// Each monitored-error box maps to one bit, from 1 up to 1024; bit 2048 marks the
				// toner-level option.
				ckxAddToner_Checked   = (settings[0].MonitoredErrors & 1)  > 0 ? true : false;
				ckxAddPaper_Checked   = (settings[0].MonitoredErrors & 2)  > 0 ? true : false;
				ckxLowToner_Checked   = (settings[0].MonitoredErrors & 4)  > 0 ? true : false;
				ckxLowPaper_Checked   = (settings[0].MonitoredErrors & 8)  > 0 ? true : false;
				ckxPaperJam_Checked   = (settings[0].MonitoredErrors & 16) > 0 ? true : false;
				ckxCoverOpen_Checked  = (settings[0].MonitoredErrors & 32) > 0 ? true : false;
				ckxNeedsAttention_Checked = (settings[0].MonitoredErrors & 64)  > 0 ? true : false;
				ckxNotConnected_Checked   = (settings[0].MonitoredErrors & 128) > 0 ? true : false;
				ckxOffline_Checked        = (settings[0].MonitoredErrors & 256) > 0 ? true : false;
				ckxCallForService_Checked = (settings[0].MonitoredErrors & 512) > 0 ? true : false;
				ckxReplaceMK_Checked      = (settings[0].MonitoredErrors & 1024) > 0 ? true : false;
				// The toner-level box and spinner are filled only when the flag bit is set and a
				// level is stored. tonerlevel keeps that level so later devices can be compared
				// with it.
				if ((settings[0].MonitoredErrors & 2048) > 0 && settings[0].TonnerLevel != null)
				{
					ckbEnableTonnerLevel.Checked = true;
					nudTonnerLevel.Value = settings[0].TonnerLevel.Value;
					ckbEnableTonnerLevel_Checked = true;
					tonerlevel = settings[0].TonnerLevel.Value;
				}

				// Durations above 23 hours are shown in whole days and shorter ones in hours. For
				// example, 36 hours gives TotalHours 36, so the dialog shows (int)1.5 = 1 day,
				// while 5 hours shows 5 hours.
				if (settings[0].IsEnabledSuppressingAlert && settings[0].SuppressingTimeTicks > 0)
				{
					suppressingTimeTicks = settings[0].SuppressingTimeTicks;
					TimeSpan ts = new TimeSpan(settings[0].SuppressingTimeTicks);
					if (ts.TotalHours > 23)
					{
						rdbDays.Checked = true;
						nudDays.Value = (int)ts.TotalDays;
					}
					else
					{
						rdbHours.Checked = true;
						nudHours.Value = (int)ts.TotalHours;
					}
				}
				// If suppression is enabled but the tick count is 0, the box stays checked and the
				// spinners keep their designer values.
				if (!settings[0].IsEnabledSuppressingAlert)
				{
					ckbEnableSuppressingAlert.Checked = false;
					ckbEnableSuppressingAlert_Checked = false;
				}
			}

			// Looks only at devices after the first. A difference in stored ticks makes the
			// suppression box indeterminate only if one of those devices has suppression enabled.
			bool is_suppressing_repetitive_alerts = false;
			for (int i = 1; i < settings.Length; i++)
			{
				is_suppressing_repetitive_alerts = is_suppressing_repetitive_alerts || settings[i].IsEnabledSuppressingAlert;
			}

			// Once a flag is indeterminate it never resets, so later devices are not compared for
			// that control.
			for (int i = 1; i < settings.Length; i++)
			{
				// determine for 'Tonner level'
				if (!ckbEnableTonnerLevel_Indeterminate)
				{
					// Either a differing flag bit or a differing level marks the box
					// indeterminate. The comparison is between int? values, so null versus 20
					// counts as different.
					if (ckbEnableTonnerLevel_Checked != ((settings[i].MonitoredErrors & 2048) > 0))
					{
						ckbEnableTonnerLevel_Indeterminate = true;
					}
					else if (tonerlevel != settings[i].TonnerLevel)
					{
						ckbEnableTonnerLevel_Indeterminate = true;
					}
				}

				// determine repetitive alert suppressing
				if (!ckbEnableSuppressingAlert_Indeterminate)
				{
					// A device whose enabled state differs from the first is caught here; equal
					// states fall through to the tick comparison.
					if (ckbEnableSuppressingAlert_Checked != settings[i].IsEnabledSuppressingAlert)
					{
						ckbEnableSuppressingAlert_Indeterminate = true;
					}
					else if (is_suppressing_repetitive_alerts && suppressingTimeTicks != settings[i].SuppressingTimeTicks)
					{
						ckbEnableSuppressingAlert_Indeterminate = true;
					}
				}

				//determine initial values for notification types
				if (!ckxEmail_Indeterminate)
					if (ckxEmail_Checked != ((settings[i].NotificationType & 2) > 0) )
						ckxEmail_Indeterminate = true;
				if (!ckxPopup_Indeterminate)
					if (ckxPopup_Checked != ((settings[i].NotificationType & 1) > 0) )
						ckxPopup_Indeterminate = true;
				if (!ckxEventLog_Indeterminate)
					if (ckxEventLog_Checked != ((settings[i].NotificationType & 4) > 0) )
						ckxEventLog_Indeterminate = true;
				// determine for email addresses
				if (!tbxAddress_Indeterminate)
				{
					// The address lists are built the same way as for the first device.
					// String.Equals compares them ordinally, so "a,b" and "b,a" count as different
					// lists.
					string emailAdd2 = settings[i].Email1;
					if (settings[i].Email2 != null && settings[i].Email2.Length > 0)
						emailAdd2 += "," + settings[i].Email2;
					if (settings[i].Email3 != null && settings[i].Email3.Length > 0)
						emailAdd2 += "," + settings[i].Email3;
					if (!String.Equals(emailAdd, emailAdd2) )
						tbxAddress_Indeterminate = true;
				}
				//determine for monitored errors
				if (!ckxAddToner_Indeterminate)
					if (ckxAddToner_Checked != ((settings[i].MonitoredErrors & 1) > 0) )
						ckxAddToner_Indeterminate = true;
				if (!ckxAddPaper_Indeterminate)
					if (ckxAddPaper_Checked != ((settings[i].MonitoredErrors & 2) > 0) )
						ckxAddPaper_Indeterminate = true;
				if (!ckxLowToner_Indeterminate)
					if (ckxLowToner_Checked != ((settings[i].MonitoredErrors & 4) > 0) )
						ckxLowToner_Indeterminate = true;
				if (!ckxLowPaper_Indeterminate)
					if (ckxLowPaper_Checked != ((settings[i].MonitoredErrors & 8) > 0) )
						ckxLowPaper_Indeterminate = true;
				if (!ckxCoverOpen_Indeterminate)
					if (ckxCoverOpen_Checked != ((settings[i].MonitoredErrors & 32) > 0) )
						ckxCoverOpen_Indeterminate = true;
				if (!ckxPaperJam_Indeterminate)
					if (ckxPaperJam_Checked != ((settings[i].MonitoredErrors & 16) > 0) )
						ckxPaperJam_Indeterminate = true;
				if (!ckxNeedsAttention_Indeterminate)
					if (ckxNeedsAttention_Checked != ((settings[i].MonitoredErrors & 64) > 0) )
						ckxNeedsAttention_Indeterminate = true;
				if (!ckxNotConnected_Indeterminate)
					if (ckxNotConnected_Checked != ((settings[i].MonitoredErrors & 128) > 0) )
						ckxNotConnected_Indeterminate = true;
				if (!ckxOffline_Indeterminate)
					if (ckxOffline_Checked != ((settings[i].MonitoredErrors & 256) > 0) )
						ckxOffline_Indeterminate = true;
				if (!ckxCallForService_Indeterminate)
					if (ckxCallForService_Checked != ((settings[i].MonitoredErrors & 512) > 0) )
						ckxCallForService_Indeterminate = true;
				if (!ckxReplaceMK_Indeterminate)
					if (ckxReplaceMK_Checked != ((settings[i].MonitoredErrors & 1024) > 0) )
						ckxReplaceMK_Indeterminate = true;
			}
			//
			//Evaluate the indeterminate status and set values according
			//
			if (ckbEnableTonnerLevel_Indeterminate)
			{
				// The level is zeroed, and the CheckStateChanged handler then disables the
				// spinner.
				ckbEnableTonnerLevel.CheckState = CheckState.Indeterminate;
				nudTonnerLevel.Value = 0;
			}
			if (ckbEnableSuppressingAlert_Indeterminate)
			{
				// Both spinners fall back to their minimum of 1.
				ckbEnableSuppressingAlert.CheckState = CheckState.Indeterminate;
				nudHours.Value = nudHours.Minimum;
				nudDays.Value = nudDays.Minimum;
			}

			if (ckxEmail_Indeterminate)
				ckxEmail.CheckState = CheckState.Indeterminate;
			else
				ckxEmail.Checked = ckxEmail_Checked;

			if (ckxPopup_Indeterminate)
				ckxPopup.CheckState = CheckState.Indeterminate;
			else
				ckxPopup.Checked = ckxPopup_Checked;

			if (ckxEventLog_Indeterminate)
				ckxEventLog.CheckState = CheckState.Indeterminate;
			else
				ckxEventLog.Checked = ckxEventLog_Checked;

			// The address text appears only when all lists agree and email ends up checked;
			// otherwise the box is blank.
			tbxAddress.Text = (!tbxAddress_Indeterminate && ckxEmail.Checked)  ? emailAdd : String.Empty;
			_addressesDiffer = tbxAddress_Indeterminate;

			if (ckxAddToner_Indeterminate)
				ckxAddToner.CheckState = CheckState.Indeterminate;
			else
				ckxAddToner.Checked = ckxAddToner_Checked;

			if (ckxAddPaper_Indeterminate)
				ckxAddPaper.CheckState = CheckState.Indeterminate;
			else
				ckxAddPaper.Checked = ckxAddPaper_Checked;

			if (ckxLowToner_Indeterminate)
				ckxLowToner.CheckState = CheckState.Indeterminate;
			else
				ckxLowToner.Checked = ckxLowToner_Checked;

			if (ckxLowPaper_Indeterminate)
				ckxLowPaper.CheckState = CheckState.Indeterminate;
			else
				ckxLowPaper.Checked = ckxLowPaper_Checked;

			if (ckxPaperJam_Indeterminate)
				ckxPaperJam.CheckState = CheckState.Indeterminate;
			else
				ckxPaperJam.Checked = ckxPaperJam_Checked;

			if (ckxCoverOpen_Indeterminate)
				ckxCoverOpen.CheckState = CheckState.Indeterminate;
			else
				ckxCoverOpen.Checked = ckxCoverOpen_Checked;

			if (ckxNeedsAttention_Indeterminate)
				ckxNeedsAttention.CheckState = CheckState.Indeterminate;
			else
				ckxNeedsAttention.Checked = ckxNeedsAttention_Checked;

			if (ckxNotConnected_Indeterminate)
				ckxNotConnected.CheckState = CheckState.Indeterminate;
			else
				ckxNotConnected.Checked = ckxNotConnected_Checked;

			if (ckxOffline_Indeterminate)
				ckxOffline.CheckState = CheckState.Indeterminate;
			else
				ckxOffline.Checked = ckxOffline_Checked;

			if (ckxCallForService_Indeterminate)
				ckxCallForService.CheckState = CheckState.Indeterminate;
			else
				ckxCallForService.Checked = ckxCallForService_Checked;

			if (ckxReplaceMK_Indeterminate)
				ckxReplaceMK.CheckState = CheckState.Indeterminate;
			else
				ckxReplaceMK.Checked = ckxReplaceMK_Checked;

			// This block comes after ckxEmail is assigned, so it overrides whatever enabling
			// CkxEmailCheckedChanged did during that assignment. Each disabled control is passed
			// to TransparentSheet.PutOnWithToolTipMessage with the same resource message and
			// toolTip1.
			if (!EmailNotificationHandler.IsMailServerReady())
			{
				ckxEmail.Enabled = false;
				tbxAddress.Enabled = false;
				label1.Enabled = false;
				label3.Enabled = false;

				string toolTipMessage = ResourceService.GetString("dev_notif_mail_settings_option_not_configured");

				Applications.CommonDeviceProperties.TransparentSheet.PutOnWithToolTipMessage(ckxEmail, toolTipMessage, toolTip1);
				Applications.CommonDeviceProperties.TransparentSheet.PutOnWithToolTipMessage(tbxAddress, toolTipMessage, toolTip1);
				Applications.CommonDeviceProperties.TransparentSheet.PutOnWithToolTipMessage(label1, toolTipMessage, toolTip1);
				Applications.CommonDeviceProperties.TransparentSheet.PutOnWithToolTipMessage(label3, toolTipMessage, toolTip1);
			}
			else
			{
				// The address field and its labels follow the email box from here on, and
				// CkxEmailCheckedChanged keeps them in sync.
				ckxEmail.Enabled   = true;
				tbxAddress.Enabled = ckxEmail.Checked;
				label1.Enabled     = ckxEmail.Checked;
				label3.Enabled     = ckxEmail.Checked;
			}
		}

		/// <summary>
		/// Reads the selection at the moment of the call. ButtonClearRepetitiveAlertsClick calls it
		/// again rather than using _selectedDeviceIds.
		/// </summary>
		private string[] GetSelectedDeviceIds()
		{
		    return WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds.ToArray();
		}

		/// <summary>
		/// If validation produces a message, it is shown and the dialog stays open; otherwise every
		/// selected device's detail is merged and saved.
		/// </summary>
		void ButtonOkClick(object sender, EventArgs e)
		{
			string message = null;
			
			bool isDisableErrorLevel = false;
			MessageBoxIcon messageIcon = MessageBoxIcon.Information;
			// ValidateInput leaves message null for acceptable input.
			ValidateInput(ref message, ref messageIcon);
			if (message != null)
			MessageBox.Show(this, message, ResourceService.GetString("notif_settings"), MessageBoxButtons.OK, messageIcon);
			else
			{
				string emailAdd1 = null;
				string emailAdd2 = null;
				string emailAdd3 = null;

				// At most three trimmed addresses are taken. ValidateInput has already rejected
				// more than three when email is checked or indeterminate.
				if (ckxEmail.Checked)
				{
					string[] addresses = GetAddresses();

					if (addresses != null)
					{
						if (addresses.Length > 0)
							emailAdd1 = addresses[0].Trim();
						if (addresses.Length > 1)
							emailAdd2 = addresses[1].Trim();
						if (addresses.Length > 2)
							emailAdd3 = addresses[2].Trim();
					}
				}

				// Each device starts from its loaded detail, or from a fresh one when FindDetail
				// finds none, so fields behind indeterminate controls keep per-device values.
				NotificationSettingsDetail[] savedNotificationSettingsDetails = new NotificationSettingsDetail[_selectedDeviceIds.Length];
				// Becomes true as soon as toner level is enabled and any device gets a level that
				// differs from its stored one or replaces a null. The flag is passed to
				// SetNotificationSettings.
				isDisableErrorLevel = false;
				for (int i = 0; i < _selectedDeviceIds.Length; i++)
				{
					savedNotificationSettingsDetails[i] = FindDetail(_selectedDeviceIds[i]);
					savedNotificationSettingsDetails[i].DeviceId = _selectedDeviceIds[i];

					// An indeterminate box is skipped, so each device keeps its own bit. Checked
					// ORs the bit in, and unchecked ANDs with a mask that clears only that bit;
					// for example, 7 & 5 = 5 drops email but keeps popup and event log. Unchecking
					// email also clears all three addresses.
					if(ckxEmail.CheckState != CheckState.Indeterminate)
						{
					if (ckxEmail.Checked)
						savedNotificationSettingsDetails[i].NotificationType |= 2;
					else
						{
						savedNotificationSettingsDetails[i].NotificationType &= 5;
						savedNotificationSettingsDetails[i].Email1 = null;
						savedNotificationSettingsDetails[i].Email2 = null;
						savedNotificationSettingsDetails[i].Email3 = null;
						}
						}
					// Mask 6 keeps bits 2 and 4 and clears popup.
					if(ckxPopup.CheckState != CheckState.Indeterminate)
						{
					if (ckxPopup.Checked)
						savedNotificationSettingsDetails[i].NotificationType |= 1;
					else
						savedNotificationSettingsDetails[i].NotificationType &= 6;
					}

					// Mask 3 keeps bits 1 and 2 and clears event log.
					if(ckxEventLog.CheckState != CheckState.Indeterminate)
						{
					if (ckxEventLog.Checked)
						savedNotificationSettingsDetails[i].NotificationType |= 4;
					else
						savedNotificationSettingsDetails[i].NotificationType &= 3;
					}

					// CheckBox.Checked is also true when the box is indeterminate. So if the
					// address box has text, those addresses go to every device even when email is
					// mixed; with a blank box each device keeps its own addresses.
					if (ckxEmail.Checked && GetAddresses() != null)
					{
						savedNotificationSettingsDetails[i].Email1 = emailAdd1;
						savedNotificationSettingsDetails[i].Email2 = emailAdd2;
						savedNotificationSettingsDetails[i].Email3 = emailAdd3;
					}

					// Each mask is 4095 minus the box's own bit, for example 4094 = 4095 − 1 and
					// 3071 = 4095 − 1024.
					if (ckxAddToner.CheckState != CheckState.Indeterminate)
							{
					if (ckxAddToner.Checked)
						savedNotificationSettingsDetails[i].MonitoredErrors |= 1;
					else
						savedNotificationSettingsDetails[i].MonitoredErrors &= 4094;
					}

					if (ckxAddPaper.CheckState != CheckState.Indeterminate)
							{
					if (ckxAddPaper.Checked)
						savedNotificationSettingsDetails[i].MonitoredErrors |= 2;
					else
						savedNotificationSettingsDetails[i].MonitoredErrors &= 4093;
					}

					if (ckxLowToner.CheckState != CheckState.Indeterminate)
							{
					if (ckxLowToner.Checked)
						savedNotificationSettingsDetails[i].MonitoredErrors |= 4;
					else
						savedNotificationSettingsDetails[i].MonitoredErrors &= 4091;
					}

					if (ckxLowPaper.CheckState != CheckState.Indeterminate)
							{
					if (ckxLowPaper.Checked)
						savedNotificationSettingsDetails[i].MonitoredErrors |= 8;
					else
						savedNotificationSettingsDetails[i].MonitoredErrors &= 4087;
					}

					if (ckxCoverOpen.CheckState != CheckState.Indeterminate)
						{
					if (ckxCoverOpen.Checked)
						savedNotificationSettingsDetails[i].MonitoredErrors |= 32;
					else
						savedNotificationSettingsDetails[i].MonitoredErrors &= 4063;
					}

					if (ckxPaperJam.CheckState != CheckState.Indeterminate)
						{
					if (ckxPaperJam.Checked)
						savedNotificationSettingsDetails[i].MonitoredErrors |= 16;
					else
						savedNotificationSettingsDetails[i].MonitoredErrors &= 4079;
					}

					if (ckxNeedsAttention.CheckState != CheckState.Indeterminate)
						{
					if (ckxNeedsAttention.Checked)
						savedNotificationSettingsDetails[i].MonitoredErrors |= 64;
					else
						savedNotificationSettingsDetails[i].MonitoredErrors &= 4031;
					}

					if (ckxNotConnected.CheckState != CheckState.Indeterminate)
						{
					if (ckxNotConnected.Checked)
						savedNotificationSettingsDetails[i].MonitoredErrors |= 128;
					else
						savedNotificationSettingsDetails[i].MonitoredErrors &= 3967;
					}

					if (ckxOffline.CheckState != CheckState.Indeterminate)
						{
					if (ckxOffline.Checked)
						savedNotificationSettingsDetails[i].MonitoredErrors |= 256;
					else
						savedNotificationSettingsDetails[i].MonitoredErrors &= 3839;
					}

					if (ckxCallForService.CheckState != CheckState.Indeterminate)
						{
					if (ckxCallForService.Checked)
						savedNotificationSettingsDetails[i].MonitoredErrors |= 512;
					else
						savedNotificationSettingsDetails[i].MonitoredErrors &= 3583;
					}

					if (ckxReplaceMK.CheckState != CheckState.Indeterminate)
						{
					if (ckxReplaceMK.Checked)
						savedNotificationSettingsDetails[i].MonitoredErrors |= 1024;
					else
						savedNotificationSettingsDetails[i].MonitoredErrors &= 3071;
					}

					// Checked stores the spinner value and sets bit 2048; unchecked clears the
					// level and the bit (2047 = 4095 − 2048). For example, a stored level of 20
					// with the spinner at 15 sets isDisableErrorLevel.
					if (ckbEnableTonnerLevel.CheckState != CheckState.Indeterminate)
					{
						if (ckbEnableTonnerLevel.Checked)
						{
							if (!isDisableErrorLevel && (savedNotificationSettingsDetails[i].TonnerLevel != (int)nudTonnerLevel.Value || savedNotificationSettingsDetails[i].TonnerLevel == null))
							{
								isDisableErrorLevel = true;
							}

							savedNotificationSettingsDetails[i].TonnerLevel = (int)nudTonnerLevel.Value;
							savedNotificationSettingsDetails[i].MonitoredErrors |= 2048;
						}
						else
						{
							savedNotificationSettingsDetails[i].TonnerLevel = null;
							savedNotificationSettingsDetails[i].MonitoredErrors &= 2047;
						}

					}
					// Ticks are written from the selected unit even when suppression is being
					// unchecked. For example, 2 days gives TimeSpan(2,0,0,0).Ticks, and 5 hours
					// gives TimeSpan(5,0,0).Ticks.
					if (ckbEnableSuppressingAlert.CheckState != CheckState.Indeterminate)
					{
						savedNotificationSettingsDetails[i].SuppressingTimeTicks = rdbDays.Checked
							? new TimeSpan((int)nudDays.Value, 0, 0, 0).Ticks
							: new TimeSpan((int)nudHours.Value, 0, 0).Ticks;
						savedNotificationSettingsDetails[i].IsEnabledSuppressingAlert = ckbEnableSuppressingAlert.Checked;
					}

					}
				
				NotificationController.Instance().SetNotificationSettings(savedNotificationSettingsDetails, isDisableErrorLevel);
				// Closing happens only after the settings have been handed to the controller. The
				// result ends the modal loop first, as Cancel's button does (disposing alone left
				// the main window disabled).
				this.DialogResult = DialogResult.OK;
				this.Dispose();
			}
		}
		
		/// <summary>
		/// Linear search by DeviceId. A device with no loaded entry gets a new default detail,
		/// which the caller then fills in.
		/// </summary>
		private NotificationSettingsDetail FindDetail(string deviceId)
		{
			for (int i = 0; i < settings.Length; i++)
			{
				if (settings[i].DeviceId.Equals(deviceId))
					return settings[i];
			}
			return new NotificationSettingsDetail();
		}
		
		/// <summary>
		/// With a blank address box, a message is raised only if email is explicitly checked, the
		/// box is enabled and the devices agreed. Otherwise the address count, a 64-character limit
		/// and NetUtil.ValidateEmail are checked for each address. Later assignments overwrite
		/// earlier ones, so the shown message is the last failing check.
		/// </summary>
		private void ValidateInput(ref string message, ref MessageBoxIcon messageIcon)
		{
			string[] addresses = GetAddresses();
			if (addresses == null)
			{
				if (ckxEmail.CheckState == CheckState.Checked && tbxAddress.Enabled && !_addressesDiffer)
				{
					message = ResourceService.GetString("enter_addresses_msg");
					messageIcon = MessageBoxIcon.Information;
				}
			}
			else if (ckxEmail.CheckState == CheckState.Checked || ckxEmail.CheckState == CheckState.Indeterminate)
			{
				if (addresses.Length > 3)
				{
					message = ResourceService.GetString("max_3_addresses_msg");
					messageIcon = MessageBoxIcon.Error;
				}

				foreach (string address in addresses)
				{
				    if (address.Length > 64)
				    {
				        message = ResourceService.GetString("max_size_64");
				        messageIcon = MessageBoxIcon.Information;
				    }
					if (!NetUtil.ValidateEmail(address))
					{
						message = ResourceService.GetString("invalid_email_address");
						messageIcon = MessageBoxIcon.Error;
					}
				}
			}
		}
		
		/// <summary>
		/// btnCancel.DialogResult is set to Cancel in the designer, and that ends the modal loop
		/// before this Dispose.
		/// </summary>
		private void ButtonCancelClick(object sender, EventArgs e)
		{
			this.Dispose();
		}
		
		/// <summary>
		/// Splits on commas, trims each part and drops empty pieces, so " a@x , ,c@x" gives
		/// ["a@x","c@x"]. It returns null, never an empty array, when nothing remains.
		/// </summary>
		public string[] GetAddresses()
		{
			if (tbxAddress.Text.Length < 1)
				return null;
			string[] addresses = tbxAddress.Text.Split(',');
			List<string> addressList = new List<string>();
			foreach (string address in addresses)
			{
				string trimmedAddress = address.Trim();
				if (!string.IsNullOrEmpty(trimmedAddress))
					addressList.Add(trimmedAddress);
			}

			if (addressList.Count < 1)
				return null;
			return addressList.ToArray();
		}
		
		/// <summary>
		/// Set the email address for the control
		/// </summary>
		/// <param name="addresses">Email Address</param>
		public void SetAddresses(string[] addresses)
		{
			// Joins with commas, the format that GetAddresses splits apart again.
			tbxAddress.Text = String.Join(",", addresses);
		}
		
		/// <summary>
		/// Because Checked is true for an indeterminate box, the address field stays enabled in
		/// that state.
		/// </summary>
		void CkxEmailCheckedChanged(object sender, EventArgs e)
		{
			tbxAddress.Enabled = ckxEmail.Checked;
			label1.Enabled = ckxEmail.Checked;
			label3.Enabled = ckxEmail.Checked;
		}
		
		void NotificationSettingsDialogHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Opens a fixed topic in the workbench help file.
			Help.ShowHelp(this, WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, "66019.html");
		}
		
		private void ShowTonerWarning()
		{
			MessageBox.Show(this, ResourceService.GetString("toner_warning_msg"), ResourceService.GetString("notif_settings"),
			                MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
		
		private void CkxToner20Click(object sender, EventArgs e)
		{
			// The warning appears when exactly one of ckxCallForService and ckxReplaceMK is
			// checked, with ckxCallForService as the checked one.
			if (ckxCallForService.Checked == true && ckxReplaceMK.Checked == false)
				ShowTonerWarning();
		}
		
		private void CkxToner10Click(object sender, EventArgs e)
		{
			// This is the mirror case, with ckxReplaceMK checked and ckxCallForService unchecked.
			if (ckxReplaceMK.Checked == true && ckxCallForService.Checked == false)
				ShowTonerWarning();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns toolTip1, so disposing components releases it.
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		//Generated Code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotificationSettingsDialog));
			this.ckxAddToner = new System.Windows.Forms.CheckBox();
			this.ckxAddPaper = new System.Windows.Forms.CheckBox();
			this.ckxLowToner = new System.Windows.Forms.CheckBox();
			this.ckxLowPaper = new System.Windows.Forms.CheckBox();
			this.ckxPaperJam = new System.Windows.Forms.CheckBox();
			this.ckxCoverOpen = new System.Windows.Forms.CheckBox();
			this.ckxNeedsAttention = new System.Windows.Forms.CheckBox();
			this.ckxNotConnected = new System.Windows.Forms.CheckBox();
			this.ckxOffline = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.ckxEventLog = new System.Windows.Forms.CheckBox();
			this.ckxPopup = new System.Windows.Forms.CheckBox();
			this.tbxAddress = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ckxEmail = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.ckxCallForService = new System.Windows.Forms.CheckBox();
			this.ckxReplaceMK = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.pnlSuppressingAlert = new System.Windows.Forms.Panel();
			this.pnlSuppressingTime = new System.Windows.Forms.Panel();
			this.lblHours = new System.Windows.Forms.Label();
			this.lblDays = new System.Windows.Forms.Label();
			this.nudHours = new System.Windows.Forms.NumericUpDown();
			this.nudDays = new System.Windows.Forms.NumericUpDown();
			this.rdbHours = new System.Windows.Forms.RadioButton();
			this.lblRepetitveAlert = new System.Windows.Forms.Label();
			this.rdbDays = new System.Windows.Forms.RadioButton();
			this.ckbEnableSuppressingAlert = new System.Windows.Forms.CheckBox();
			this.lblClearRepetitiveAlerts = new System.Windows.Forms.Label();
			this.btnClearRepetitiveAlerts = new System.Windows.Forms.Button();
			this.pnlTonnerLevel = new System.Windows.Forms.Panel();
			this.tableLayoutPanelNotifyTonerOption = new System.Windows.Forms.TableLayoutPanel();
			this.lblNotify = new System.Windows.Forms.Label();
			this.nudTonnerLevel = new System.Windows.Forms.NumericUpDown();
			this.lblPercentes = new System.Windows.Forms.Label();
			this.ckbEnableTonnerLevel = new System.Windows.Forms.CheckBox();
			this.pnlSuppressingAlert.SuspendLayout();
			this.pnlSuppressingTime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDays)).BeginInit();
			this.pnlTonnerLevel.SuspendLayout();
			this.tableLayoutPanelNotifyTonerOption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTonnerLevel)).BeginInit();
			this.SuspendLayout();
			// 
			// ckxAddToner
			// 
			resources.ApplyResources(this.ckxAddToner, "ckxAddToner");
			this.ckxAddToner.Checked = true;
			this.ckxAddToner.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckxAddToner.Name = "ckxAddToner";
			this.ckxAddToner.UseVisualStyleBackColor = true;
			// 
			// ckxAddPaper
			// 
			resources.ApplyResources(this.ckxAddPaper, "ckxAddPaper");
			this.ckxAddPaper.Checked = true;
			this.ckxAddPaper.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckxAddPaper.Name = "ckxAddPaper";
			this.ckxAddPaper.UseVisualStyleBackColor = true;
			// 
			// ckxLowToner
			// 
			resources.ApplyResources(this.ckxLowToner, "ckxLowToner");
			this.ckxLowToner.Checked = true;
			this.ckxLowToner.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckxLowToner.Name = "ckxLowToner";
			this.ckxLowToner.UseVisualStyleBackColor = true;
			// 
			// ckxLowPaper
			// 
			resources.ApplyResources(this.ckxLowPaper, "ckxLowPaper");
			this.ckxLowPaper.Checked = true;
			this.ckxLowPaper.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckxLowPaper.Name = "ckxLowPaper";
			this.ckxLowPaper.UseVisualStyleBackColor = true;
			// 
			// ckxPaperJam
			// 
			resources.ApplyResources(this.ckxPaperJam, "ckxPaperJam");
			this.ckxPaperJam.Checked = true;
			this.ckxPaperJam.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckxPaperJam.Name = "ckxPaperJam";
			this.ckxPaperJam.UseVisualStyleBackColor = true;
			// 
			// ckxCoverOpen
			// 
			resources.ApplyResources(this.ckxCoverOpen, "ckxCoverOpen");
			this.ckxCoverOpen.Checked = true;
			this.ckxCoverOpen.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckxCoverOpen.Name = "ckxCoverOpen";
			this.ckxCoverOpen.UseVisualStyleBackColor = true;
			// 
			// ckxNeedsAttention
			// 
			resources.ApplyResources(this.ckxNeedsAttention, "ckxNeedsAttention");
			this.ckxNeedsAttention.Checked = true;
			this.ckxNeedsAttention.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckxNeedsAttention.Name = "ckxNeedsAttention";
			this.ckxNeedsAttention.UseVisualStyleBackColor = true;
			// 
			// ckxNotConnected
			// 
			resources.ApplyResources(this.ckxNotConnected, "ckxNotConnected");
			this.ckxNotConnected.Name = "ckxNotConnected";
			this.ckxNotConnected.UseVisualStyleBackColor = true;
			// 
			// ckxOffline
			// 
			resources.ApplyResources(this.ckxOffline, "ckxOffline");
			this.ckxOffline.Checked = true;
			this.ckxOffline.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckxOffline.Name = "ckxOffline";
			this.ckxOffline.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// ckxEventLog
			// 
			resources.ApplyResources(this.ckxEventLog, "ckxEventLog");
			this.ckxEventLog.Name = "ckxEventLog";
			this.ckxEventLog.UseVisualStyleBackColor = true;
			// 
			// ckxPopup
			// 
			resources.ApplyResources(this.ckxPopup, "ckxPopup");
			this.ckxPopup.Name = "ckxPopup";
			this.ckxPopup.UseVisualStyleBackColor = true;
			// 
			// tbxAddress
			// 
			resources.ApplyResources(this.tbxAddress, "tbxAddress");
			this.tbxAddress.Name = "tbxAddress";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// ckxEmail
			// 
			resources.ApplyResources(this.ckxEmail, "ckxEmail");
			this.ckxEmail.Name = "ckxEmail";
			this.ckxEmail.UseVisualStyleBackColor = true;
			this.ckxEmail.CheckedChanged += new System.EventHandler(this.CkxEmailCheckedChanged);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.ButtonOkClick);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.ButtonCancelClick);
			// 
			// ckxCallForService
			// 
			resources.ApplyResources(this.ckxCallForService, "ckxCallForService");
			this.ckxCallForService.Checked = true;
			this.ckxCallForService.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckxCallForService.Name = "ckxCallForService";
			this.ckxCallForService.UseVisualStyleBackColor = true;
			// 
			// ckxReplaceMK
			// 
			resources.ApplyResources(this.ckxReplaceMK, "ckxReplaceMK");
			this.ckxReplaceMK.Checked = true;
			this.ckxReplaceMK.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckxReplaceMK.Name = "ckxReplaceMK";
			this.ckxReplaceMK.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// pnlSuppressingAlert
			// 
			this.pnlSuppressingAlert.Controls.Add(this.pnlSuppressingTime);
			this.pnlSuppressingAlert.Controls.Add(this.ckbEnableSuppressingAlert);
			resources.ApplyResources(this.pnlSuppressingAlert, "pnlSuppressingAlert");
			this.pnlSuppressingAlert.Name = "pnlSuppressingAlert";
			// 
			// pnlSuppressingTime
			// 
			this.pnlSuppressingTime.Controls.Add(this.lblHours);
			this.pnlSuppressingTime.Controls.Add(this.lblDays);
			this.pnlSuppressingTime.Controls.Add(this.nudHours);
			this.pnlSuppressingTime.Controls.Add(this.nudDays);
			this.pnlSuppressingTime.Controls.Add(this.rdbHours);
			this.pnlSuppressingTime.Controls.Add(this.lblRepetitveAlert);
			this.pnlSuppressingTime.Controls.Add(this.rdbDays);
			resources.ApplyResources(this.pnlSuppressingTime, "pnlSuppressingTime");
			this.pnlSuppressingTime.Name = "pnlSuppressingTime";
			// 
			// lblHours
			// 
			resources.ApplyResources(this.lblHours, "lblHours");
			this.lblHours.Name = "lblHours";
			// 
			// lblDays
			// 
			resources.ApplyResources(this.lblDays, "lblDays");
			this.lblDays.Name = "lblDays";
			// 
			// nudHours
			// 
			resources.ApplyResources(this.nudHours, "nudHours");
			this.nudHours.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
			this.nudHours.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudHours.Name = "nudHours";
			this.nudHours.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// nudDays
			// 
			resources.ApplyResources(this.nudDays, "nudDays");
			this.nudDays.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
			this.nudDays.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudDays.Name = "nudDays";
			this.nudDays.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// rdbHours
			// 
			resources.ApplyResources(this.rdbHours, "rdbHours");
			this.rdbHours.Name = "rdbHours";
			this.rdbHours.UseVisualStyleBackColor = true;
			this.rdbHours.CheckedChanged += new System.EventHandler(this.RadioButtonRepetitiveAlertSuppressingTimeCheckedChanged);
			// 
			// lblRepetitveAlert
			// 
			resources.ApplyResources(this.lblRepetitveAlert, "lblRepetitveAlert");
			this.lblRepetitveAlert.Name = "lblRepetitveAlert";
			// 
			// rdbDays
			// 
			resources.ApplyResources(this.rdbDays, "rdbDays");
			this.rdbDays.Checked = true;
			this.rdbDays.Name = "rdbDays";
			this.rdbDays.TabStop = true;
			this.rdbDays.UseVisualStyleBackColor = true;
			this.rdbDays.CheckedChanged += new System.EventHandler(this.RadioButtonRepetitiveAlertSuppressingTimeCheckedChanged);
			// 
			// ckbEnableSuppressingAlert
			// 
			resources.ApplyResources(this.ckbEnableSuppressingAlert, "ckbEnableSuppressingAlert");
			this.ckbEnableSuppressingAlert.Checked = true;
			this.ckbEnableSuppressingAlert.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbEnableSuppressingAlert.Name = "ckbEnableSuppressingAlert";
			this.ckbEnableSuppressingAlert.UseVisualStyleBackColor = true;
			this.ckbEnableSuppressingAlert.CheckedChanged += new System.EventHandler(this.CkbEnableSuppressingAlertCheckedChanged);
			this.ckbEnableSuppressingAlert.CheckStateChanged += new System.EventHandler(this.CkbEnableSuppressingAlertCheckedChanged);
			// 
			// lblClearRepetitiveAlerts
			// 
			resources.ApplyResources(this.lblClearRepetitiveAlerts, "lblClearRepetitiveAlerts");
			this.lblClearRepetitiveAlerts.Name = "lblClearRepetitiveAlerts";
			// 
			// btnClearRepetitiveAlerts
			// 
			resources.ApplyResources(this.btnClearRepetitiveAlerts, "btnClearRepetitiveAlerts");
			this.btnClearRepetitiveAlerts.Name = "btnClearRepetitiveAlerts";
			this.btnClearRepetitiveAlerts.UseVisualStyleBackColor = true;
			this.btnClearRepetitiveAlerts.Click += new System.EventHandler(this.ButtonClearRepetitiveAlertsClick);
			// 
			// pnlTonnerLevel
			// 
			this.pnlTonnerLevel.Controls.Add(this.tableLayoutPanelNotifyTonerOption);
			this.pnlTonnerLevel.Controls.Add(this.ckbEnableTonnerLevel);
			resources.ApplyResources(this.pnlTonnerLevel, "pnlTonnerLevel");
			this.pnlTonnerLevel.Name = "pnlTonnerLevel";
			// 
			// tableLayoutPanelNotifyTonerOption
			// 
			resources.ApplyResources(this.tableLayoutPanelNotifyTonerOption, "tableLayoutPanelNotifyTonerOption");
			this.tableLayoutPanelNotifyTonerOption.Controls.Add(this.lblNotify, 0, 0);
			this.tableLayoutPanelNotifyTonerOption.Controls.Add(this.nudTonnerLevel, 1, 0);
			this.tableLayoutPanelNotifyTonerOption.Controls.Add(this.lblPercentes, 2, 0);
			this.tableLayoutPanelNotifyTonerOption.Name = "tableLayoutPanelNotifyTonerOption";
			// 
			// lblNotify
			// 
			resources.ApplyResources(this.lblNotify, "lblNotify");
			this.lblNotify.Name = "lblNotify";
			// 
			// nudTonnerLevel
			// 
			resources.ApplyResources(this.nudTonnerLevel, "nudTonnerLevel");
			this.nudTonnerLevel.Name = "nudTonnerLevel";
			// 
			// lblPercentes
			// 
			resources.ApplyResources(this.lblPercentes, "lblPercentes");
			this.lblPercentes.Name = "lblPercentes";
			// 
			// ckbEnableTonnerLevel
			// 
			resources.ApplyResources(this.ckbEnableTonnerLevel, "ckbEnableTonnerLevel");
			this.ckbEnableTonnerLevel.Name = "ckbEnableTonnerLevel";
			this.ckbEnableTonnerLevel.UseVisualStyleBackColor = true;
			this.ckbEnableTonnerLevel.CheckedChanged += new System.EventHandler(this.CkbEnableTonnerLevelCheckedChanged);
			this.ckbEnableTonnerLevel.CheckStateChanged += new System.EventHandler(this.CkbEnableTonnerLevelCheckedChanged);
			// 
			// NotificationSettingsDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.pnlTonnerLevel);
			this.Controls.Add(this.btnClearRepetitiveAlerts);
			this.Controls.Add(this.lblClearRepetitiveAlerts);
			this.Controls.Add(this.pnlSuppressingAlert);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.ckxReplaceMK);
			this.Controls.Add(this.ckxCallForService);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.ckxAddToner);
			this.Controls.Add(this.ckxAddPaper);
			this.Controls.Add(this.ckxLowToner);
			this.Controls.Add(this.ckxLowPaper);
			this.Controls.Add(this.ckxPaperJam);
			this.Controls.Add(this.ckxCoverOpen);
			this.Controls.Add(this.ckxNeedsAttention);
			this.Controls.Add(this.ckxNotConnected);
			this.Controls.Add(this.ckxOffline);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.ckxEventLog);
			this.Controls.Add(this.ckxPopup);
			this.Controls.Add(this.tbxAddress);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ckxEmail);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NotificationSettingsDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.NotificationSettingsDialogHelpRequested);
			this.pnlSuppressingAlert.ResumeLayout(false);
			this.pnlSuppressingAlert.PerformLayout();
			this.pnlSuppressingTime.ResumeLayout(false);
			this.pnlSuppressingTime.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDays)).EndInit();
			this.pnlTonnerLevel.ResumeLayout(false);
			this.pnlTonnerLevel.PerformLayout();
			this.tableLayoutPanelNotifyTonerOption.ResumeLayout(false);
			this.tableLayoutPanelNotifyTonerOption.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTonnerLevel)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void CkbEnableSuppressingAlertCheckedChanged(object sender, EventArgs e)
		{
			// Wired to both CheckedChanged and CheckStateChanged, because moving between Checked
			// and Indeterminate changes CheckState without changing Checked. The panel is enabled
			// only when the box is fully checked.
			pnlSuppressingTime.Enabled = ckbEnableSuppressingAlert.Checked && ckbEnableSuppressingAlert.CheckState != CheckState.Indeterminate;
		}

		private void ButtonClearRepetitiveAlertsClick(object sender, EventArgs e)
		{
			string[] selectedDeviceIds = GetSelectedDeviceIds();
			// Takes effect immediately for the current selection, whether the dialog is later
			// closed with OK or Cancel.
			NotificationController.Instance().CleareRepetitiveAlertsList(selectedDeviceIds);

		}

		private void CkbEnableTonnerLevelCheckedChanged(object sender, EventArgs e)
		{
			// Wired to both events for the same reason as the suppression box; the spinner is
			// enabled only when the box is fully checked.
			nudTonnerLevel.Enabled = ckbEnableTonnerLevel.Checked && ckbEnableTonnerLevel.CheckState != CheckState.Indeterminate;
		}


		private void RadioButtonRepetitiveAlertSuppressingTimeCheckedChanged(object sender, EventArgs e)
		{
			UpdateRepetitiveAlertSuppressingTime();
		}

		/// <summary>
		/// Enables only the spinner and label of the chosen unit. It is called from the constructor
		/// and from both radio buttons' handlers.
		/// </summary>
		private void UpdateRepetitiveAlertSuppressingTime()
		{
			SetRepetitiveAlertSuppressingDaysEnabled(rdbDays.Checked);
			SetRepetitiveAlertSuppressingHoursEnabled(rdbHours.Checked);
		}

		private void SetRepetitiveAlertSuppressingDaysEnabled(bool enable)
		{
			nudDays.Enabled = lblDays.Enabled = enable;
		}

		private void SetRepetitiveAlertSuppressingHoursEnabled(bool enable)
		{
			nudHours.Enabled = lblHours.Enabled = enable;
		}
	}
}
