using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SELLELOR.Applications.MainDialog.Application.Discovery
{
	public class WizardPage : UserControl
	{

		#region Members

		#region Variables

		private Container components = null;
		private DiscoveryParameters parameters;
		#endregion

		#region Constants

		/// <summary>
		/// Readonly fixes only the instance; derived pages fill and read its contents.
		/// </summary>
		protected readonly AutoCompleteStringCollection previousIPs = new AutoCompleteStringCollection();
		protected readonly AutoCompleteStringCollection previousHosts = new AutoCompleteStringCollection();
		#endregion

		#region Events

		[Category("Wizard")]
		public event WizardPageEventHandler SetActive;
		[Category("Wizard")]
		public event WizardPageEventHandler WizardNext;
		[Category("Wizard")]
		public event WizardPageEventHandler WizardBack;
		[Category("Wizard")]
		public event WizardPageEventHandler QueryCancel;

		#endregion

		#endregion

		#region Constructors

		public WizardPage()
		{

			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
		}
		#endregion

		#region Destructors

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Overrides should call this base method, or SetActive handlers are not raised.
		/// </summary>
		public virtual void OnSetActive(WizardPageEventArgs e)
		{
			if (SetActive != null)
			{
				SetActive(this, e);
			}
		}
		/// <summary>
		/// With several handlers attached, only the last handler's return value is kept; with none
		/// the result is 0.
		/// </summary>
		public virtual int OnWizardNext(WizardPageEventArgs e)
		{
			int result = 0;
			if (WizardNext != null)
			{
				result = WizardNext(this, e);
			}
			return result;
		}
		public virtual void OnWizardBack(WizardPageEventArgs e)
		{
			if (WizardBack != null)
			{
				WizardBack(this, e);
			}
		}
		public virtual void OnQueryCancel(WizardPageEventArgs e)
		{
			if (QueryCancel != null)
			{
				QueryCancel(this, e);
			}
		}
		#endregion

		#region Public Properties

		public DiscoveryParameters Parameters
		{
			get
			{
				return this.parameters;
			}
			set
			{
				this.parameters = value;
			}
		}
		#endregion
	
		#region Private Methods

		/// <summary>
		/// The parent form must be a WizardDialog, or the cast throws; a page not yet on a form
		/// gets null, so EnableCancelButton then throws.
		/// </summary>
		protected WizardDialog GetWizard()
		{
			// The wizard will always be the parent
			return (WizardDialog)this.ParentForm;
		}
		protected void EnableCancelButton(bool enableCancelButton)
		{
			GetWizard().EnableCancelButton(enableCancelButton);
		}

		// Load the users previous IPs from the Core
		protected void LoadPreviousIPs()
		{
			try
			{
				// Entries are appended without clearing the collection, and load failures are
				// silently ignored.
				var list = DiscoveryHelper.GetPreviousIPs();

				for (int i = 0; i < list.Count; i++)
				{
					// A non-string entry throws here, and the catch ends the load, keeping the
					// entries already added.
					string ip = (string)list[i];
					this.previousIPs.Add(ip);
				}
			}
			catch (Exception)
			{
				// Unable to load
			}
		}
		// Load the users previous hosts from the Core
		protected void LoadPreviousHosts()
		{
			try
			{
				var list = DiscoveryHelper.GetPreviousHosts();

				for (int i = 0; i < list.Count; i++)
				{
					string ip = (string)list[i];
					this.previousHosts.Add(ip);
				}
			}
			catch (Exception)
			{
				// Unable to load
			}
		}
		// Save the users updated IPs to the Core
		protected void SavePreviousIPs()
		{
			try
			{
				// Create the list
				ArrayList list = new ArrayList();

				// Add all the base
				foreach (string ip in this.previousIPs)
				{
					list.Add(ip);
				}

				// Save the list
				DiscoveryHelper.SavePreviousIPs(list);
			}
			catch (Exception)
			{
				// Unable to save
			}
		}
		// Save the users updated hosts to the Core
		protected void SavePreviousHosts()
		{
			try
			{
				// Create the list
				ArrayList list = new ArrayList();

				// Add all the base
				foreach (string ip in this.previousHosts)
				{
					list.Add(ip);
				}

				// Save the list
				DiscoveryHelper.SavePreviousHosts(list);
			}
			catch (Exception)
			{
				// Unable to save
			}
		}
		#endregion
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardPage));
            this.SuspendLayout();
            // 
            // WizardPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WizardPage";
            this.ResumeLayout(false);

		}
	}
}
