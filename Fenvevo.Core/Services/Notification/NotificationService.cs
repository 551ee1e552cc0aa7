/*
 * Subscribes to the notification event in Initialize and unsubscribes in Stop. Each
 * NotificationDetail fired is turned into e-mail, a pop-up window and an event log entry,
 * according to the flags in its NotificationType. Deliver runs on the event's pool thread, so the
 * pop-up is handed to the workbench window's thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Core.Extension;
using Fenvevo.Core.Workbench;
using log4net;

namespace Fenvevo.Core.Services.Messaging
{
	/// <summary>
	/// Delivers the notices fired with IEventManager.FireNotification: e-mail, pop-up over the
	/// workbench, event log, as the notice's NotificationType says. Registered at /Fenvevo/Activators.
	/// </summary>
	public class NotificationService : IActivator
	{
		static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
		object owner;

		public NotificationService() { }

		public NotificationService(object owner) { this.owner = owner; }

		public object Owner {
			get { return owner; }
			// OwnerChanged is raised on every set, even when the value does not change.
			set { owner = value; if (OwnerChanged != null) OwnerChanged(this, EventArgs.Empty); }
		}

		public event EventHandler OwnerChanged;

		public void Initialize(Dictionary<string, string[]> args)
		{
			// Deliver is static, so the delegate made in Stop equals this one and RemoveHandler
			// can find it. Initializing twice would subscribe twice.
			EventManagerFactory.GetEventManager().AddHandler(EventManager.NotificationEvent, Deliver);
		}

		public void Start(Dictionary<string, string[]> args) { }

		public void Stop(Dictionary<string, string[]> args)
		{
			EventManagerFactory.GetEventManager().RemoveHandler(EventManager.NotificationEvent, Deliver);
		}

		public static void Deliver(object sender, GlobalEventArgs e)
		{
			NotificationDetail detail = e["notification"] as NotificationDetail;
			// Payloads that are not a NotificationDetail are ignored.
			if (detail == null) return;
			// Each flag is tested on its own, so one notice can go to several channels; e.g. Email
			// together with Popup sends the mail and shows the window.
			if ((detail.NotificationType & NotificationDetail.Email) != 0)
				new EmailNotificationHandler().Handle(detail);
			if ((detail.NotificationType & NotificationDetail.Popup) != 0)
				ShowPopup(detail);
			if ((detail.NotificationType & NotificationDetail.EventLog) != 0) {
				try {
					// Any failure here, such as missing rights, is only logged at debug level.
					// E-mail and the pop-up have already been handled by this point.
					System.Diagnostics.EventLog.WriteEntry(Configuration.Configuration.ProductLabel, detail.EmailSubject + Environment.NewLine + detail.EmailContent, EventLogEntryType.Warning);
				} catch (Exception ex) {
					logger.Debug("NotificationService: no event log entry.", ex);
				}
			}
		}

		/// <summary>A small window at the lower right of the screen, shown on the workbench's thread.</summary>
		static void ShowPopup(NotificationDetail detail)
		{
			WorkbenchForm workbench = WorkbenchForm.Instance;
			// Without a live window handle, BeginInvoke cannot post, so the pop-up is dropped
			// without notice.
			if (workbench == null || workbench.IsDisposed || !workbench.IsHandleCreated) return;
			// BeginInvoke posts the work to the window's UI thread without waiting, since the
			// controls must be created on that thread.
			workbench.BeginInvoke(new MethodInvoker(delegate {
				Form popup = new Form {
					FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, TopMost = true,
					StartPosition = FormStartPosition.Manual, Size = new Size(320, 120), Text = Configuration.Configuration.ProductLabel
				};
				Rectangle area = Screen.PrimaryScreen.WorkingArea;
				// Places the window in the lower-right corner of the primary screen's working
				// area, which excludes the taskbar.
				popup.Location = new Point(area.Right - popup.Width, area.Bottom - popup.Height);
				LinkLabel link = new LinkLabel { Text = detail.PopupLinkedMessage ?? "", Dock = DockStyle.Top, AutoSize = false, Height = 40 };
				if (detail.LinkClickedEventHandler != null) link.LinkClicked += detail.LinkClickedEventHandler;
				popup.Controls.Add(link);
				popup.Controls.Add(new Label { Text = detail.PopupMessage ?? "", Dock = DockStyle.Top, AutoSize = false, Height = 40 });
				// The window is owned by the workbench, so it stays above the workbench and closes
				// with it.
				popup.Show(workbench);
			}));
		}
	}
}
