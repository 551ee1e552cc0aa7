#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Device.Applications.CommonDeviceProperties.Resources;
using log4net;
#endregion

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
	/// <summary>
	/// Progress window that runs a routine off the UI thread and accepts updates from it through
	/// IProgressSender; Cancel asks the routine to stop (IsCanceled).
	/// </summary>
	public class LoadingWindow : Form, IProgressSender
	{
		public const string LOADING_WINDOW_CANCELED = "LOADING_WINDOW_CANCELED";

		private static readonly ILog Log = log4net.LogManager.GetLogger("fenvevo.log");

		protected ILog log = LogManager.GetLogger("fenvevo.log");

		private Button btnStop;

		private Button btnDetails;

		private GroupBox groupBox1;

		private Label lblHeader;

		private DataGridView listEvents;

		private const int LOADING_WINDOW_MAX_WIDTH = 1280;

		protected ImageList iconList;

		private DataGridViewImageColumn dataGridViewImageColumn1;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

		protected bool isLargeWindow;

		protected bool isCloseOnCancel = true;

		protected bool isClosed;

		protected bool isFinished;

		protected bool isCanceled;

		protected bool isWaitAfterCancel;

		protected bool isProgressAfterCancel;

		private Delegate processDelegate;

		private Thread processTread;

		private Hashtable parameters;

		private object result;

		protected bool isOnPlace = true;

		private int fullYSize = 300;

		private System.Windows.Forms.Timer timer;

		private int interval;

		private DataGridViewImageColumn icon;

		private DataGridViewTextBoxColumn message;

		private Point startPoint;

		private List<object> delegateParams = new List<object>();
		protected ProgressBar progressBar;

		private System.ComponentModel.IContainer components;

		protected delegate void DEmpty();

		protected delegate void DSetBool(bool value);

		protected delegate void DSetInt(int value);

		protected delegate void DSetText(string text);

		protected delegate DialogResult DShowForm(Form dialog);

		protected delegate void DSetProgressType(ProgressBarStyle style);

		protected delegate void DSendMessage(string message, ProgressSenderIconList icon);

		protected delegate void DSendExtendedMessage(string[] items, ProgressSenderIconList icon);

		protected delegate void DSendProgress(int progress, string message, ProgressSenderIconList icon);

		protected delegate void SetColumnsDelegate(string[] columns);

		/// <summary>
		/// The window starts offscreen and moves to startPoint when the timer fires (1000 ms by
		/// default) or when details are opened. An operation that finishes quickly may therefore
		/// close before the window is ever seen.
		/// </summary>
		public LoadingWindow()
		{
			InitializeComponent();

			parameters = new Hashtable();
			ResourceService.RegisterNeutralStrings(new ResourceManager(typeof(StringResource)));
			iconList = new ImageList();
			iconList.ColorDepth = ColorDepth.Depth32Bit;
			iconList.Images.Add(ImageResource.add);
			iconList.Images.Add(ImageResource.delete);
			iconList.Images.Add(ImageResource.error);
			iconList.Images.Add(ImageResource.successfully);
			btnStop.Text = ResourceService.GetString("cancel");
			lblHeader.Text = String.Empty;
			interval = 1000;
			SetWindowStatus();

			// Calculate position
			startPoint = new Point();
			Rectangle workingArea;
			Rectangle boundsRect;
			// ActiveForm is only read on its own thread. Otherwise the window centres on the
			// primary screen.
			if (Form.ActiveForm != null && !Form.ActiveForm.InvokeRequired)
			{
				workingArea = Screen.GetWorkingArea(Form.ActiveForm);
				boundsRect = Form.ActiveForm.Bounds;
			}
			else
			{
				workingArea = Screen.PrimaryScreen.WorkingArea;
				boundsRect = Screen.PrimaryScreen.WorkingArea;
			}
			// Centres over the bounds and then clamps to the working area. Example: bounds
			// 100..900 with width 500 gives X = (100 + 900 - 500) / 2 = 250.
			startPoint.X = (boundsRect.Left + boundsRect.Right - Size.Width) / 2;
			if (startPoint.X < workingArea.X)
			{
				startPoint.X = workingArea.X;
			}
			else if ((startPoint.X + Size.Width) > (workingArea.X + workingArea.Width))
			{
				startPoint.X = (workingArea.X + workingArea.Width) - Size.Width;
			}
			startPoint.Y = (boundsRect.Top + boundsRect.Bottom - Size.Height) / 2;
			if (startPoint.Y < workingArea.Y)
			{
				startPoint.Y = workingArea.Y;
			}
			else if ((startPoint.Y + Size.Height) > (workingArea.Y + workingArea.Height))
			{
				startPoint.Y = (workingArea.Y + workingArea.Height) - Size.Height;
			}			
			StartPosition = FormStartPosition.Manual;
			// Make offscreen
			this.Location = new Point(10000, 10000);
			isOnPlace = false;
			// Force create
			IntPtr handlePeek = this.Handle;
		}

		public static LoadingWindow CreateProgress(string caption, bool isCloseOnCancel, bool disableCancelButton, ProgressRoutineDelegateParams threadMethod, object parameter)
		{
			LoadingWindow loadingWindow = new LoadingWindow();
			loadingWindow.SetWindowCaption(caption);
			loadingWindow.IsCloseOnCancel(isCloseOnCancel);
			loadingWindow.DisableCancelButton = disableCancelButton;
			loadingWindow.ProcessParamsDelegate = threadMethod;
			loadingWindow.AddParameter(parameter);
			return loadingWindow;
		}

		public bool IsProgressAfterCancel
		{
			set { isProgressAfterCancel = value; }
			get { return isProgressAfterCancel; }
		}

		public ProgressRoutineDelegate ProcessDelegate
		{
			// Shares its field with ProcessParamsDelegate, so whichever setter runs last decides
			// which routine UserWorkItem calls.
			set { processDelegate = value;  }
		}

		public ProgressRoutineDelegateParams ProcessParamsDelegate
		{
			set { processDelegate = value; }
		}

		public void AddParameter(Object o)
		{
			delegateParams.Add(o);
		}

		public Thread ProcessTread
		{
			set { processTread = value; }
		}

		public Hashtable Parameters
		{
			get { return parameters; }
		}

		public bool EnanleDetails
		{
			set { btnDetails.Enabled = value; }
		}

		public bool EnanleCancel
		{
			set { btnStop.Enabled = value; }
		}

		public int Interval
		{
			get { return interval; }
			set { interval = value; }
		}

		public bool DisableCancelButton
		{
			set { btnStop.Enabled = !value;  }
		}

		#region IProgressSender Members

		public virtual void SetWindowCaption(string caption)
		{
			if (InvokeRequired)
			{
				// The cancel check runs both before marshalling and again on the UI thread,
				// because the user can cancel between the two. Once canceled, updates are dropped
				// unless IsProgressAfterCancel is set.
				if (isCanceled && !isProgressAfterCancel)
				{
					return;
				}

				DSetText d = SetWindowCaption;
				var args = new object[] { caption };
				SafeInvoke(d, args);
			}
			else
			{
				if (isCanceled && !isProgressAfterCancel)
				{
					return;
				}

				this.Text = caption;
			}
		}

		public virtual void SetHeaderText(string text)
		{
			try
			{
				if (InvokeRequired)
				{
					if (isCanceled && !isProgressAfterCancel)
					{
						return;
					}

					DSetText d = SetHeaderText;
					var args = new object[] { text };
					SafeInvoke(d, args);
				}
				else
				{
					if (isCanceled && !isProgressAfterCancel)
					{
						return;
					}

					lblHeader.Text = text;
				}
			}
			catch
			{
			}
		}

		public virtual void SetColumns(String[] columns)
		{
			if (InvokeRequired)
			{
				// Uses Invoke directly, so exceptions here reach the caller, unlike the SafeInvoke
				// paths.
				Invoke(new SetColumnsDelegate(SetColumns), new object[] { columns });
			}
			else
			{
				if (columns == null)
				{
					throw new ArgumentNullException("columns");
				}

				// Rebuilds every column with the icon column first. Rows passed to the extended
				// SendMessage must therefore hold exactly columns.Length items.
				listEvents.Columns.Clear();
				listEvents.Columns.Add(icon);
				icon.HeaderText = String.Empty;
				int width = icon.Width;
				foreach (string item in columns)
				{
					DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
					col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
					col.Name = item;
					col.ReadOnly = true;
					col.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
					col.SortMode = DataGridViewColumnSortMode.NotSortable;
					listEvents.Columns.Add(col);
					width += col.Width;
				}

				// Widens the last column to fill the grid, minus 3 pixels. Example: grid 470, icon
				// 20, two columns of 100 gives 470 - (220 - 100) - 3 = 347. The last column is
				// never shrunk.
				width -= listEvents.Columns[listEvents.Columns.Count - 1].Width;
				width = listEvents.Width - width - 3;

				listEvents.Columns[listEvents.Columns.Count - 1].Width = width > listEvents.Columns[listEvents.Columns.Count - 1].Width ? width : listEvents.Columns[listEvents.Columns.Count - 1].Width;
				listEvents.ColumnHeadersVisible = true;
				listEvents.ColumnWidthChanged += listEvents_ColumnWidthChanged;
			}
		}

		public virtual void SetProgressType(ProgressBarStyle style)
		{
			if (InvokeRequired)
			{
				if (isCanceled && !isProgressAfterCancel)
				{
					return;
				}

				DSetProgressType d = SetProgressType;
				var args = new object[] { style };
				SafeInvoke(d, args);
			}
			else
			{
				if (isCanceled && !isProgressAfterCancel)
				{
					return;
				}

				progressBar.Style = style;
			}
		}

		public virtual void SetProgressMaximum(int maximum)
		{
			if (InvokeRequired)
			{
				if (isCanceled && !isProgressAfterCancel)
				{
					return;
				}

				DSetInt d = SetProgressMaximum;
				var args = new object[] { maximum };
				SafeInvoke(d, args);
			}
			else
			{
				if (isCanceled && !isProgressAfterCancel)
				{
					return;
				}

				progressBar.Maximum = maximum;
			}
		}

		/// <summary>
		/// Updates the progress bar to show the current progress
		/// </summary>
		/// <param name="progress">Number of steps completed</param>
		public virtual void SendProgress(int progress)
		{
			if (InvokeRequired)
			{
				if (isCanceled && !isProgressAfterCancel)
				{
					return;
				}

				DSetInt d = SendProgress;
				var args = new object[] { progress };
				SafeInvoke(d, args);
			}
			else
			{
				if (isCanceled && !isProgressAfterCancel)
				{
					return;
				}

				progressBar.Value = progress;
			}
		}

		/// <summary>
		/// Updates the progress bar to show the current progress
		/// </summary>
		/// <param name="progress">Number of steps completed</param>
		/// <param name="message">Message to add to the details list</param>
		/// <param name="icon">Icon to use on the added message</param>
		public virtual void SendProgress(int progress, string message, ProgressSenderIconList icon)
		{
			SendProgress(progress);
			SendMessage(message, icon);
		}

		/// <summary>
		/// Adds a message to the details list
		/// </summary>
		/// <param name="message">Message to add to the details list</param>
		/// <param name="icon">Icon to use on the added message</param>
		public virtual void SendMessage(string message, ProgressSenderIconList icon)
		{
			// Messages are still accepted after a cancel. Only isClosed stops them.
			Application.DoEvents();
			if (isClosed)
			{
				return;
			}

			if (InvokeRequired)
			{
				if (isClosed)
				{
					return;
				}

				DSendMessage d = SendMessage;
				var args = new object[] { message, icon };
				SafeInvoke(d, args);
			}
			else
			{
				if (isClosed)
				{
					return;
				}

				AddMessage(message, icon);
			}
		}

		/// <summary>
		/// Adds a message on extended columns to the details list.
		/// </summary>
		/// <param name="messageItems">Message to add to the details list</param>
		/// <param name="icon">Icon to use on the added message</param>
		public virtual void SendMessage(String[] messageItems, ProgressSenderIconList icon)
		{
			if (InvokeRequired)
			{
				if (isClosed)
				{
					return;
				}

				DSendExtendedMessage d = SendMessage;
				var args = new object[] { messageItems, icon };
				SafeInvoke(d, args);
			}
			else
			{
				if (isClosed)
				{
					return;
				}

				AddMessage(messageItems, icon);
			}
		}

		/// <summary>
		/// Increments the progress bar with 1
		/// </summary>
		public virtual void IncrementProgress()
		{
			IncrementProgress(1);
		}

		/// <summary>
		/// Increments the progress bar
		/// </summary>
		/// <param name="increment">Number to increase the progress bar with</param>
		public virtual void IncrementProgress(int increment)
		{
			Application.DoEvents();
			if (isClosed)
			{
				return;
			}

			if (InvokeRequired)
			{
				if (isCanceled && !isProgressAfterCancel)
				{
					return;
				}

				DSetInt d = IncrementProgress;
				var args = new object[] { increment };
				SafeInvoke(d, args);
			}
			else
			{
				if (isCanceled && !isProgressAfterCancel)
				{
					return;
				}

				progressBar.Value = progressBar.Value + increment;
			}
		}

		/// <summary>
		/// Increments the progress bar
		/// </summary>
		/// <param name="increment">Number to increase the progress bar with</param>
		/// <param name="message">Message to add to the details list</param>
		/// <param name="icon">Icon to use on the added message</param>
		public virtual void IncrementProgress(int increment, string message, ProgressSenderIconList icon)
		{
			IncrementProgress(increment);
			SendMessage(message, icon);
		}

		/// <summary>
		/// Adds a message to the details list and increments the progress with 1
		/// </summary>
		/// <param name="message">Message to add to the details list</param>
		/// <param name="icon">Icon to use on the added message</param>
		public virtual void IncrementProgress(string message, ProgressSenderIconList icon)
		{
			IncrementProgress();
			SendMessage(message, icon);
		}

		/// <summary>
		/// Reset/zero the process bar
		/// </summary>
		public virtual void ResetProgress()
		{
			// Goes through IncrementProgress with a negative step, so the same cancel and close
			// checks apply. Example: Value 40 and Minimum 0 give IncrementProgress(-40).
			IncrementProgress(-(progressBar.Value - progressBar.Minimum));
		}

		/// <summary>
		/// Goes in finished state and should not be called from the working thread
		/// </summary>
		public virtual void ThreadFinished()
		{
			if (this.IsDisposed)
			{
				return;
			}

			if (InvokeRequired)
			{
				DEmpty d = ThreadFinished;
				var args = new object[] { };

				if (!this.IsDisposed && !this.isClosed)
				{
					SafeInvoke(d, args);
				}
			}
			else
			{
				isFinished = true;
				progressBar.Style = ProgressBarStyle.Blocks;
				progressBar.Value = progressBar.Maximum;
				btnStop.Enabled = true;
				btnStop.Text = ResourceService.GetString("close");

				// After a cancel that waits for the routine, the window closes by itself.
				// btnStop_Click now sees isFinished and takes the close branch.
				if (isCanceled && isWaitAfterCancel && isCloseOnCancel)
				{
					btnStop_Click(btnStop, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Goes in finished state and should not be called from the working thread
		/// </summary>
		/// <param name="isSetProgressToMaximum">Set the progress to maximum if true, otherwise the current point is preserved</param>
		public virtual void ThreadFinished(bool isSetProgressToMaximum)
		{
			if (this.IsDisposed)
			{
				return;
			}

			if (InvokeRequired)
			{
				DSetBool d = ThreadFinished;
				var args = new object[] { isSetProgressToMaximum };

				SafeInvoke(d, args);
			}
			else
			{
				isFinished = true;
				progressBar.Style = ProgressBarStyle.Blocks;
				if (isSetProgressToMaximum)
				{
					progressBar.Value = progressBar.Maximum;
				}
				btnStop.Text = ResourceService.GetString("close");
				btnStop.Enabled = true;

				if (isCanceled && isWaitAfterCancel && isCloseOnCancel)
				{
					btnStop_Click(btnStop, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Allow the thread to notify the progress bar that parent thread has been finished and the window should close
		/// </summary>
		public virtual void CloseProgress()
		{
			if (InvokeRequired)
			{
				// this looks scary, reentring the control from worker thread :)
				DEmpty d = CloseProgress;
				var args = new object[] { };

				if (!this.IsDisposed && !this.isClosed)
				{
					SafeInvoke(d, args);
				}
			}
			else
			{
				// Set before closing, so later SendMessage and IncrementProgress calls return
				// early instead of touching a closing form.
				isClosed = true;
				if (!isCanceled)
				{
					// this will close the dialog with DialogOK status if the user haven't cancel the operation
					DialogResult = DialogResult.OK;
				}
				else
				{
					Close();
				}
			}
		}

		public virtual void IsCloseOnCancel(bool isClose)
		{
			if (InvokeRequired)
			{
				// Once canceled, the close and wait settings are frozen, so btnStop_Click and
				// ThreadFinished see the values in force at cancel time.
				if (isCanceled)
				{
					return;
				}

				DSetBool d = IsCloseOnCancel;
				var args = new object[] { isClose };
				SafeInvoke(d, args);
			}
			else
			{
				if (isCanceled)
				{
					return;
				}

				isCloseOnCancel = isClose;
			}
		}

		public virtual void IsWaitAfterCancel(bool isWaitAfterCancel)
		{
			if (InvokeRequired)
			{
				if (isCanceled)
				{
					return;
				}

				DSetBool d = IsWaitAfterCancel;
				var args = new object[] { isWaitAfterCancel };
				SafeInvoke(d, args);
			}
			else
			{
				if (isCanceled)
				{
					return;
				}

				this.isWaitAfterCancel = isWaitAfterCancel;
			}
		}

		public virtual void OpenDetails()
		{
			if (InvokeRequired)
			{
				DEmpty d = OpenDetails;
				var args = new object[] { };
				SafeInvoke(d, args);
			}
			else
			{
				// Always expands the details, because isLargeWindow copies the Enabled value that
				// was just set to true. The window is then shown at once instead of waiting for
				// the timer.
				this.btnDetails.Enabled = true;
				this.isLargeWindow = this.btnDetails.Enabled;
				SetWindowStatus();

				this.MoveToOriginalPlace();
			}
		}

		public virtual void MoveToOriginalPlace()
		{
			if (!isClosed)
			{
				if (!isOnPlace)
				{
					if (InvokeRequired)
					{

						DEmpty d = MoveToOriginalPlace;
						this.Invoke(d);
					}
					else
					{
						// isClosed and isOnPlace are checked again on the UI thread because either
						// may have changed while the call was being marshalled.
						if (!isClosed)
						{
							if (!isOnPlace)
							{
								this.Location = startPoint;
								isOnPlace = true;
							}
						}
					}
				}
			}
		}

		public virtual object InvokeMethod(Delegate method, params object[] args)
		{
			var result = this.Invoke(method, args);
			SafeRefresh();
			return result;
		}

		/// <summary>
		/// Returns true if the user click "Cancel"
		/// </summary>
		public virtual bool IsCanceled
		{
			get { return isCanceled; }
		}

		/// <summary>
		/// Store or return some result from the working routine.
		/// </summary>
		public virtual object Result
		{
			get { return result; }
			set { result = value; }
		}

		#endregion

		#region Gui methods

		/// <summary>
		/// Starts the working thread and center the window
		/// </summary>
		/// <param name="sender">Sender of event</param>
		/// <param name="e">Event argument</param>
		private void LoadingWindow_Shown(object sender, EventArgs e)
		{
			Refresh();

			if (processTread != null)
			{
				// A caller-supplied thread receives the Parameters table with this window stored
				// under "progress-sender". A delegate runs on the thread pool instead.
				parameters["progress-sender"] = this;
				processTread.Start(parameters);
			}
			else if (processDelegate != null)
			{
				ThreadPool.QueueUserWorkItem(UserWorkItem);
			}

			// An Interval of 0 places the window on screen at once.
			if (interval != 0)
			{
				timer.Interval = Interval;
				timer.Start();
			}
			else
			{
				MoveToOriginalPlace();
			}
		}

		/// <summary>
		/// Cancel if the user click Close
		/// </summary>
		/// <param name="sender">Sender of event</param>
		/// <param name="e">Event argument</param>
		private void LoadingWindow_FormClosing(object sender, FormClosingEventArgs e)
		{			
			// Closing by the user before the routine finishes counts as a cancel and raises
			// LOADING_WINDOW_CANCELED, just as the Stop button does.
			if (e.CloseReason == CloseReason.UserClosing && !isFinished && !isClosed)
			{
				isCanceled = true;
				EventManagerFactory.GetEventManager();
				EventManagerFactory.GetEventManager().FireEvent(LOADING_WINDOW_CANCELED, this, new GlobalEventArgs(LOADING_WINDOW_CANCELED));
			}

			if (isFinished || isCanceled)
			{
				isClosed = true;
				DialogResult = isCanceled ? DialogResult.Cancel : DialogResult.OK;
			}
		}

		/// <summary>
		/// Cancel the working thread, if it's not finished, or close
		/// the window if the thread has finished the work
		/// </summary>
		/// <param name="sender">Sender of event</param>
		/// <param name="e">Event argument</param>
		private void btnStop_Click(object sender, EventArgs e)
		{
			if (isFinished || isCanceled)
			{
				isClosed = true;
				DialogResult = isCanceled ? DialogResult.Cancel : DialogResult.OK;
				Close();
			}
			else
			{
				isCanceled = true;

				EventManagerFactory.GetEventManager();
				EventManagerFactory.GetEventManager().FireEvent(LOADING_WINDOW_CANCELED, this, new GlobalEventArgs(LOADING_WINDOW_CANCELED));

				if (isCloseOnCancel && !isWaitAfterCancel)
				{
					// This nested call sees isCanceled and takes the close branch, so the window
					// closes with DialogResult.Cancel.
					btnStop_Click(sender, e);
				}

				if (isWaitAfterCancel)
				{
					this.lblHeader.Text = LocalizeManager.GetLocalized("Canceling");
					// The button stays disabled until ThreadFinished enables it again.
					this.btnStop.Enabled = false;
				}
				else
				{
					btnStop.Text = ResourceService.GetString("close");
					progressBar.Style = ProgressBarStyle.Blocks;
					this.lblHeader.Text = ResourceService.GetString("userAbort");
				}
			}
		}

		/// <summary>
		/// Open the details list
		/// </summary>
		/// <param name="sender">Sender of event</param>
		/// <param name="e">Event argument</param>
		private void btnDetails_Click(object sender, EventArgs e)
		{
			isLargeWindow = !isLargeWindow;
			SetWindowStatus();
		}

		/// <summary>
		/// Leaves the offscrean position and goes to the center of the window
		/// </summary>
		/// <param name="sender">Sender of event</param>
		/// <param name="e">Event argument</param>
		private void timer_Tick(object sender, EventArgs e)
		{
			MoveToOriginalPlace();
			timer.Stop();
		}

		/// <summary>
		/// Prevent the list view columns to be wider then the list view
		/// </summary>
		/// <param name="sender">Sender of event</param>
		/// <param name="e">Event argument</param>
		private void listEvents_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			int width = 0;
			foreach (DataGridViewColumn col in listEvents.Columns)
			{
				width += col.Width;
			}

			if (listEvents.Width > width)
			{
				width -= listEvents.Columns[listEvents.Columns.Count - 1].Width;
				width = listEvents.Width - width - 3;

				listEvents.Columns[listEvents.Columns.Count - 1].Width = width > listEvents.Columns[listEvents.Columns.Count - 1].Width ? width : listEvents.Columns[listEvents.Columns.Count - 1].Width;
			}	
		}

		private void SafeRefresh()
		{
			if (this.IsDisposed)
			{
				return;
			}

			if (InvokeRequired)
			{
				DEmpty d = SafeRefresh;
				var args = new object[] { };

				if (!this.IsDisposed && !this.isClosed)
				{
					SafeInvoke(d, args);
				}
			}
			else
			{
				this.Refresh();
			}
		}

		/// <summary>
		/// Swallows any exception from the Invoke, such as the form being closed or disposed after
		/// the caller's checks. Exceptions thrown by the delegate itself are swallowed too. Both
		/// are logged at Debug level only.
		/// </summary>
		protected void SafeInvoke(Delegate del, object[] args)    
		{
			// Invokes delegate in GUI thread
			// But do not throw errors below the Invoke
			try    
			{
                this.Invoke(del, args);
			}
            catch(Exception e)
			{
                log.Debug("LoadingWindow.SafeInvoke Catch exception ", e);
                log.Debug("LoadingWindow.SafeInvoke Environment.StackTrace = " + Environment.StackTrace);
			}
		}

		private void UserWorkItem(object o)
		{			
			try
			{
				// Exceptions from the routine are logged, shown in the details list and end the
				// run through ThreadFinished. Otherwise the routine must call ThreadFinished or
				// CloseProgress itself, or the window stays open with its Cancel button.
				ProgressRoutineDelegate processDelegate = this.processDelegate as ProgressRoutineDelegate;
				if (processDelegate != null)
				{
					processDelegate(this);
				}
				else
				{
					ProgressRoutineDelegateParams processDelegateParams = this.processDelegate as ProgressRoutineDelegateParams;
					// The parameters are copied to an array in the order AddParameter received
					// them.
					object[] delegateParams = new object[this.delegateParams.Count];
					this.delegateParams.CopyTo(delegateParams);
					if (processDelegateParams != null)
						processDelegateParams(this, delegateParams);
				}
			}
            catch(Exception e)
			{            
                log.Error("LoadingWindow.UserWorkItem Catch exception ", e);
                log.Debug("LoadingWindow.UserWorkItem Environment.StackTrace = " + Environment.StackTrace);
                SendMessage(e.Message, ProgressSenderIconList.error);
                ThreadFinished();
			}			
		}

		/// <summary>
		/// Resize the window and set enable on groupbox and list view controls if we need the details visible
		/// </summary>
		private void SetWindowStatus()
		{
			// make sure we show the window to the user
            BringToFront();

			listEvents.Visible = isLargeWindow;
			groupBox1.Visible = isLargeWindow;
			if (isLargeWindow)
			{
				this.FormBorderStyle = FormBorderStyle.Sizable;
				this.SizeGripStyle = SizeGripStyle.Show;
				btnDetails.Text = ResourceService.GetString("largeDetails");
				this.MinimumSize = new System.Drawing.Size(490, 300);
				this.MaximumSize = new System.Drawing.Size(LOADING_WINDOW_MAX_WIDTH, 10000);
				// MinimumSize has just raised a collapsed window from 110 to 300. A height of
				// exactly 300 therefore means "was collapsed", and the height saved on collapse is
				// restored.
				if (this.Height == 300)
				{
					this.Height = fullYSize;
				}
				try
				{
					// With no rows the index is -1 and the grid throws
					// ArgumentOutOfRangeException, which is ignored.
					listEvents.FirstDisplayedScrollingRowIndex = listEvents.Rows.Count - 1;
				}
				catch (System.ArgumentOutOfRangeException)
				{
				}
			}
			else
			{
				this.FormBorderStyle = FormBorderStyle.Sizable;
				this.SizeGripStyle = SizeGripStyle.Show;
				btnDetails.Text = ResourceService.GetString("smallDetails");
				// Saves the expanded height so the next expand can restore it.
				fullYSize = this.Height;
				this.MinimumSize = new System.Drawing.Size(490, 110);
				// Equal minimum and maximum heights lock the collapsed window at 110.
				this.MaximumSize = new System.Drawing.Size(LOADING_WINDOW_MAX_WIDTH, 110);
				this.Height = 110;
			}
			MoveToOriginalPlace();
		}

		/// <summary>
		/// Adds a message to the details list
		/// </summary>
		/// <param name="message">Message to add int information list</param>
		private void AddMessage(string message, ProgressSenderIconList icon)
		{
			if (icon != ProgressSenderIconList.noIcon)
			{
				listEvents.Rows.Add(new object[]
                {
                    iconList.Images[(int)icon],
                    message
                });
			}
			else
			{
				listEvents.Rows.Add(new object[]
                    {
                        null,
                        message
                    });
			}

			listEvents.Rows[listEvents.Rows.Count - 1].Height = 18;
			listEvents.Rows[listEvents.Rows.Count - 1].Selected = true;
			if (listEvents.Visible)
			{
				try
				{
					listEvents.FirstDisplayedScrollingRowIndex = listEvents.Rows.Count - 1;
				}
				catch (System.ArgumentOutOfRangeException)
				{
				}
			}
			// An error message always expands the details and moves the window on screen.
			if (icon == ProgressSenderIconList.error)
			{
				OpenDetails();
			}
		}

		/// <summary>
		/// Adds a message on extended columns on the information queue
		/// </summary>
		/// <param name="messageItems">Message items</param>
		/// <param name="icon">Message icon</param>
		private void AddMessage(string[] messageItems, ProgressSenderIconList icon)
		{
			// Slot 0 holds the icon, so the row is one longer than messageItems.
			object[] row = new object[messageItems.Length + 1];
			if (icon != ProgressSenderIconList.noIcon)
			{
				row[0] = iconList.Images[(int)icon];
			}
			else
			{
				row[0] = null;
			}

			for (int i = 0; i < messageItems.Length; i++)
			{
				row[i + 1] = messageItems[i];
			}

			listEvents.Rows.Add(row);

			listEvents.Rows[listEvents.Rows.Count - 1].Height = 18;
			listEvents.Rows[listEvents.Rows.Count - 1].Selected = true;
			if (listEvents.Visible)
			{
				try
				{
					listEvents.FirstDisplayedScrollingRowIndex = listEvents.Rows.Count - 1;
				}
				catch (System.ArgumentOutOfRangeException)
				{
				}
			}
			if (icon == ProgressSenderIconList.error)
			{
				OpenDetails();
			}
		}

	    public void SetCancelButtonEnable(bool enable)
	    {
	        if (InvokeRequired)
	        {
	            // After a cancel, calls from a worker thread are ignored, but calls on the UI
	            // thread still apply.
	            if (isCanceled)
	            {
	                return;
	            }

	            DSetBool d = SetCancelButton;

	            object[] args = {enable};
	            SafeInvoke(d, args);
	        }
	        else
	        {
	            SetCancelButton(enable);
	        }
	    }

	    private void SetCancelButton(bool enable)
	    {
	        if (enable)
	        {
	            EnanleCancel = true;
	        }
	        else
	        {
	            DisableCancelButton = true;
	        }
	    }

		#endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadingWindow));
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.btnStop = new System.Windows.Forms.Button();
			this.btnDetails = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblHeader = new System.Windows.Forms.Label();
			this.listEvents = new System.Windows.Forms.DataGridView();
			this.icon = new System.Windows.Forms.DataGridViewImageColumn();
			this.message = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.timer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.listEvents)).BeginInit();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			resources.ApplyResources(this.progressBar, "progressBar");
			this.progressBar.Name = "progressBar";
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			// 
			// btnStop
			// 
			resources.ApplyResources(this.btnStop, "btnStop");
			this.btnStop.Name = "btnStop";
			this.btnStop.UseVisualStyleBackColor = true;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// btnDetails
			// 
			resources.ApplyResources(this.btnDetails, "btnDetails");
			this.btnDetails.Name = "btnDetails";
			this.btnDetails.UseVisualStyleBackColor = true;
			this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// lblHeader
			// 
			this.lblHeader.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.lblHeader, "lblHeader");
			this.lblHeader.Name = "lblHeader";
			// 
			// listEvents
			// 
			this.listEvents.AllowUserToAddRows = false;
			this.listEvents.AllowUserToDeleteRows = false;
			this.listEvents.AllowUserToResizeRows = false;
			resources.ApplyResources(this.listEvents, "listEvents");
			this.listEvents.BackgroundColor = System.Drawing.Color.White;
			this.listEvents.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.listEvents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.listEvents.ColumnHeadersVisible = false;
			this.listEvents.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.icon,
            this.message});
			this.listEvents.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.listEvents.GridColor = System.Drawing.Color.White;
			this.listEvents.MultiSelect = false;
			this.listEvents.Name = "listEvents";
			this.listEvents.ReadOnly = true;
			this.listEvents.RowHeadersVisible = false;
			this.listEvents.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// icon
			// 
			this.icon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			resources.ApplyResources(this.icon, "icon");
			this.icon.Name = "icon";
			this.icon.ReadOnly = true;
			this.icon.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// message
			// 
			this.message.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			resources.ApplyResources(this.message, "message");
			this.message.Name = "message";
			this.message.ReadOnly = true;
			this.message.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewImageColumn1
			// 
			this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
			this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
			this.dataGridViewImageColumn1.ReadOnly = true;
			this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// timer
			// 
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// 
			// 
			// LoadingWindow
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.listEvents);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnDetails);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.progressBar);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoadingWindow";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoadingWindow_FormClosing);
			this.Shown += new System.EventHandler(this.LoadingWindow_Shown);
			((System.ComponentModel.ISupportInitialize)(this.listEvents)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion
    }
}
