/*
 * Provides the base for the add-device wizard's discovery steps. It supplies a shared header and
 * center layout and raises events that ask the hosting wizard to enable or disable the Next and
 * Back buttons. It forwards button clicks from the host to protected events that subclasses
 * handle, and checks whether an address family is usable on this machine. It also loads and saves
 * histories of previously entered IPs and host names in files beside the executing assembly. The
 * host must hand over parameters through ShowStep or Parameters before EnableNextBackButton runs,
 * because that method reads them without a null check.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;

using Fenvevo.Core.Common.Util;

namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
	internal class BaseDiscoveryControl : UserControl, IDiscoveryStepDlg
	{
		#region events

		/// <summary>
		/// Backing delegates for the public EnableNext, EnableBack and NextQuery events. Because
		/// they are protected fields, derived classes can invoke them directly.
		/// </summary>
		protected EventHandler<EventArgs> nextQuery;
		protected EventHandler<BoolEventArgs> enableNext;
		protected EventHandler<BoolEventArgs> enableBack;

		/// <summary>
		/// Raised only through the public buttonX_Click forwarders below, so a subclass reacts to
		/// host clicks by attaching to these.
		/// </summary>
		protected event EventHandler<EventArgs> CustomButtonClick;
		protected event EventHandler<EventArgs> BackClick;
		protected event EventHandler<NextClickEventArgs> NextClick;
		protected event EventHandler<EventArgs> CancelClick;

		/// <summary>
		/// Event fired when dialog need to enable/disable next button
		/// </summary>
		public event EventHandler<BoolEventArgs> EnableNext
		{
			add { this.enableNext += value; }
			remove { this.enableNext -= value; }
		}

		/// <summary>
		/// Event fired when dialog need to enable/disable back button
		/// </summary>
		public event EventHandler<BoolEventArgs> EnableBack
		{
			add { this.enableBack += value; }
			remove { this.enableBack -= value; }
		}
		#endregion

		#region class data members

		/// <summary>
		/// Joined to the executing assembly's directory by the load and save methods, not to the
		/// working directory.
		/// </summary>
		const string ipHistoryFileName = "ip.history";
		const string hostHistoryFileName = "host.history";

		protected DiscoveryParameters parameters;

		/// <summary>
		/// Snapshots taken once in the constructor; IsIPSupported reads these copies rather than
		/// querying DiscoveryParameters again.
		/// </summary>
		protected readonly bool isIPv4Available;
		protected readonly bool isIPv6Available;

		/// <summary>
		/// Filled by LoadPreviousIPs/LoadPreviousHosts and written back by the Save methods.
		/// Loading never clears them, so calling Load twice appends the file's entries again.
		/// </summary>
		protected readonly AutoCompleteStringCollection previousIPs = new AutoCompleteStringCollection();
		protected readonly AutoCompleteStringCollection previousHosts = new AutoCompleteStringCollection();

		private bool isFinishDialog = false;

		#endregion

		#region designer members
		private System.Windows.Forms.Panel panelTop;
		protected System.Windows.Forms.Label labelTopCaption;
		protected System.Windows.Forms.Panel panelCenter;
		protected System.Windows.Forms.Label labelTopDescription;
		private System.ComponentModel.IContainer components = null;
		#endregion

		public BaseDiscoveryControl()
		{
			InitializeComponent();

			this.isIPv4Available = DiscoveryParameters.IsIPv4Supported;
			this.isIPv6Available = DiscoveryParameters.IsIPv6Supported;
		}

		#region set/get members

		public bool IsFinishDialog
		{
			get { return this.isFinishDialog; }
			set { this.isFinishDialog = value; }
		}
		#endregion

		protected void EnableNextButton(bool enable)
		{
			// Copying the delegate to a local first means a handler removed between the null check
			// and the call cannot cause a null invocation.
			EventHandler<BoolEventArgs> handler = this.enableNext;
			if (handler != null) handler(this, new BoolEventArgs(enable));
		}

		protected void EnableBackButton(bool enable)
		{
			EventHandler<BoolEventArgs> handler = this.enableBack;
			if (handler != null) handler(this, new BoolEventArgs(enable));
		}

		protected void EnableNextBackButton(bool enable)
		{
			this.EnableNextButton(enable);
			// Next always follows the flag, while Back is toggled only when the parameters are
			// both scheduled and in scheduler mode. With parameters still null this throws.
			if (this.parameters.IsScheduled && this.parameters.IsSchedulerMode) this.EnableBackButton(enable);
		}

		/// <summary>
		/// Displays dialog prepared for first appearance by fullfulling it by values obtained in previous steps. Fills dialog 
		/// fields by values obtained from constructor parameter.
		/// <param name="parameters">discovery parameters collected by previous dialogs</param>
		/// </summary>
		public virtual DiscoveryParameters ShowStep(DiscoveryParameters discoveryParameters)
		{
			this.parameters = discoveryParameters;
			// Clears a back-navigation flag left by an earlier step so it does not carry into this
			// one; a null argument is stored and returned unchanged.
			if (this.parameters != null) this.parameters.IsBackClicked = false;
			return this.parameters;
		}

		public bool IsIPSupported(IPAddress ip)
		{
			if (ip == null) return false;

			if (ip.AddressFamily == AddressFamily.InterNetwork
				&& isIPv4Available) return true;
			else if (ip.AddressFamily == AddressFamily.InterNetworkV6
				&& isIPv6Available) return true;

			return false;
		}

		protected void LoadPreviousIPs()
		{
			try
			{
				// If the file is missing, FileMode.Open throws and the empty catch leaves the
				// collection as it was.
				string path = new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName + "\\" + ipHistoryFileName;
				using (FileStream file = new FileStream(path, FileMode.Open))
				{
					using (StreamReader reader = new StreamReader(file))
					{
						string line;

						// Reading stops at the first empty line, so entries after a blank line are
						// ignored. Lines that fail validation are skipped, and the trimmed text is
						// what gets stored.
						while ((line = reader.ReadLine()) != null && line.Length > 0)
						{
							if (NetUtil.ValidateIpAddress(line.Trim()))
								this.previousIPs.Add(line.Trim());
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		protected void SavePreviousIPs()
		{
			try
			{
				string path = new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName + "\\" + ipHistoryFileName;
				// FileMode.Create truncates an existing file, so it ends up holding exactly the
				// current collection. Any I/O error is swallowed without notice.
				using (FileStream file = new FileStream(path, FileMode.Create))
				{
					using (StreamWriter writer = new StreamWriter(file))
					{
						foreach (string ip in this.previousIPs)
							writer.WriteLine(ip);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		protected void LoadPreviousHosts()
		{
			try
			{
				string path = new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName + "\\" + hostHistoryFileName;
				using (FileStream file = new FileStream(path, FileMode.Open))
				{
					using (StreamReader reader = new StreamReader(file))
					{
						string line;

						// Same rules as the IP history: stops at the first blank line and keeps
						// only trimmed names that pass host-name validation.
						while ((line = reader.ReadLine()) != null && line.Length > 0)
						{
							if (NetUtil.ValidateHostName(line.Trim()))
								this.previousHosts.Add(line.Trim());
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		protected void SavePreviousHosts()
		{
			try
			{
				string path = new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName + "\\" + hostHistoryFileName;
				using (FileStream file = new FileStream(path, FileMode.Create))
				{
					using (StreamWriter writer = new StreamWriter(file))
					{
						foreach (string host in this.previousHosts)
							writer.WriteLine(host);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		#region overridable methods

		/// <summary>
		/// gets next step type. By default returns type of discovery mode selection dialog
		/// </summary>
		public virtual Type NextStepType
		{
			// Steps that do not override this lead to the discovery mode selection step.
			get { return typeof(SelectDiscoveryModeControl); }
		}

		/// <summary>
		/// gets previous step type. By default returns null
		/// </summary>
		public virtual Type PreviousStepType
		{
			get { return null; }
		}

		/// <summary>
		/// tells, whether custom button should be visible. By default false 
		/// </summary>
		public virtual bool CustomButtonVisible
		{
			get { return false; }
		}

		/// <summary>
		/// gets text for custom button. By default empty
		/// </summary>
		public virtual string CustomButtonText
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// tells, whether navigation buttons should be visible. By default true
		/// </summary>
		public virtual bool NavigationButtonsVisible
		{
			get { return true; }
		}

		public DiscoveryParameters Parameters
		{
			get { return this.parameters; }
			set { this.parameters = value; }
		}
		#endregion

		#region event handling

		private void panelTop_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			using (Pen p = new Pen(Color.DarkGray, 1.0F))
			{
				// Draws a 1-pixel dark gray separator two pixels above the header panel's bottom
				// edge.
				e.Graphics.DrawLine(p, 0, this.panelTop.Height - 2, this.panelTop.Width, this.panelTop.Height - 2);
			}
		}

		public void buttonCustom_Click(object sender, System.EventArgs e)
		{
			if (this.CustomButtonClick != null) this.CustomButtonClick(sender, e);
		}

		public void buttonNext_Click(object sender, System.EventArgs e)
		{
			// The cast runs only when a handler is attached, and it throws InvalidCastException
			// unless the host passes a NextClickEventArgs.
			if (this.NextClick != null) this.NextClick(sender, (NextClickEventArgs)e);
		}

		public void buttonBack_Click(object sender, System.EventArgs e)
		{
			if (this.BackClick != null) this.BackClick(sender, e);
		}
		#endregion

		#region members from IDiscoveryStepDlg

		public event EventHandler<EventArgs> NextQuery
		{
			add { this.nextQuery += value; }
			remove { this.nextQuery -= value; }
		}

		#endregion

		#region designer methods
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes designer-created components only during explicit disposal, not from the
			// finalizer path.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		protected void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseDiscoveryControl));
			this.panelTop = new System.Windows.Forms.Panel();
			this.labelTopDescription = new System.Windows.Forms.Label();
			this.labelTopCaption = new System.Windows.Forms.Label();
			this.panelCenter = new System.Windows.Forms.Panel();
			this.panelTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.SystemColors.Window;
			this.panelTop.Controls.Add(this.labelTopDescription);
			this.panelTop.Controls.Add(this.labelTopCaption);
			resources.ApplyResources(this.panelTop, "panelTop");
			this.panelTop.Name = "panelTop";
			this.panelTop.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTop_Paint);
			// 
			// labelTopDescription
			// 
			resources.ApplyResources(this.labelTopDescription, "labelTopDescription");
			this.labelTopDescription.Name = "labelTopDescription";
			// 
			// labelTopCaption
			// 
			resources.ApplyResources(this.labelTopCaption, "labelTopCaption");
			this.labelTopCaption.Name = "labelTopCaption";
			// 
			// panelCenter
			// 
			resources.ApplyResources(this.panelCenter, "panelCenter");
			this.panelCenter.Name = "panelCenter";
			// 
			// BaseDiscoveryControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.panelCenter);
			this.Controls.Add(this.panelTop);
			this.Name = "BaseDiscoveryControl";
			resources.ApplyResources(this, "$this");
			this.panelTop.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
