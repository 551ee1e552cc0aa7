/*
 * Lists the destination devices, lets the user pick one as the source, and reads its media and/or
 * size profiles before the wizard moves on. The grid binds to clones of WizardParams.DestDevices.
 * On Next, the selected device ID is stored and ReadProfileList opens a modal LoadingWindow that
 * runs ReadThreadMethod. That routine builds a UIController for the device and loads the lists
 * chosen by Action, plus ICC file names when they are requested and supported. On an
 * authentication error it hands over to GUILogin, which logs in and repeats the load. The lists
 * come back through a ManageProfilesModelObj and WizardParams, and NextButtonClick refuses to
 * continue when the lists the action needs are empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Globalization;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Windows.Forms;
using System.Threading;
using Fenvevo.Device.Controllers.MediaCatalogController;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.MultiSetService;
using CoperUtilites = Fenvevo.Device.Applications.CommonMultiSet.Copiers.CoperUtilites;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.ManageProfiles.WizardSteps
{
	public class SelectSourceDeviceStep : UserControl, IWizardStep
	{
		private WizardParams wizardParams;
		/// <summary>
		/// Rebuilt from DestDevices on every WizardParams assignment; a grid row index is used
		/// directly as an index into this list.
		/// </summary>
		private SortableBindingList<InnerDevice> devices;
		private UIController uIController;
		private ManageProfilesModelObj manageProfilesModelObj;
		/// <summary>
		/// Static, so shared by all instances. GUILogin sets it when the login dialog is cancelled,
		/// and NextButtonClick resets it before each read.
		/// </summary>
		private static bool isCanceled = false;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView grdDevices;
		private System.Windows.Forms.DataGridViewTextBoxColumn displayNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn ipAddressColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn hostNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn modelNameColumn;
		
		public SelectSourceDeviceStep()
		{
			InitializeComponent();
		}
		#region IWizardStep Members
		
		public string Title
		{
			get { return LocalizeManager.GetLocalized("hypas_title_select_source_device"); }
		}

		public string Subtitle
		{
			get { return "";}
		}

		public Type NextStep
		{
      get
      {
        return typeof(ConfirmStep);      
      }
		}

    public Type PrevStep
    {
      get
      {
        // Only the combined media-and-size action passes through the ICC export step, so only it
        // returns there.
        if(wizardParams.Action == ActionType.BothProfile)
        {
          return typeof(ExportICCDataStep);
        }        
        return typeof(SourceDeviceStep);
      }
    }


		/// <summary>
		/// Creates a progress window with a caption only; the overload below also wires the
		/// routine, its parameter and the columns.
		/// </summary>
		private static LoadingWindow CreateProgress(string caption)
		{
			LoadingWindow progress = new LoadingWindow();
			progress.SetWindowCaption(caption);
			return progress;
		}

		public bool CustomButtonVisible
		{
			get { return false; }
		}

		public string CustomButtonTitle
		{
			get { return null; }
		}

		/// <summary>
		/// Fails with a message when no row is selected; fails silently when the read is cancelled
		/// or reports an error. Otherwise it checks that the lists the action needs are not empty.
		/// </summary>
		public bool NextButtonClick()
		{
		  isCanceled = false;
			if (grdDevices.SelectedRows.Count == 0)
			{
				MessageBox.Show(LocalizeManager.GetLocalized("hypas_no_selected_device"),
					this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			
			wizardParams.SourceDeviceID = devices[ grdDevices.SelectedRows[0].Index ].DeviceID;

			
			// Cleared before reading so an error left from an earlier attempt does not block this
			// one.
			wizardParams.ReadError = false;
			// False only when the progress window was cancelled; read failures arrive through
			// ReadError instead.
			if (!ReadProfileList(wizardParams.SourceDeviceID))
			{
				return false;
			}
			if(!wizardParams.ReadError)
			{
				// Counts stay 0 for the list the action does not use. Example: SizeProfile with 5
				// size profiles gives sizeToCopy 5 and mediaToCopy 0, so the step passes and
				// import_Media_Size stays false.
				int mediaToCopy = 0;
				int sizeToCopy = 0;
				wizardParams.MediaToCopy = 0;
				wizardParams.SizeToCopy = 0;
				wizardParams.import_Media_Size = false;

				if (wizardParams.Action == ActionType.BothProfile || wizardParams.Action == ActionType.MediaProfile)
				{
					if(wizardParams._ManageProfilesModelObj.MediaProfileListObj != null)
					{
						mediaToCopy = wizardParams._ManageProfilesModelObj.MediaProfileListObj.Count;
						wizardParams.MediaToCopy = mediaToCopy;
					}
				}
				if (wizardParams.Action == ActionType.BothProfile || wizardParams.Action == ActionType.SizeProfile)
				{
					if(wizardParams._ManageProfilesModelObj.SizeProfileListObj != null)
					{
						sizeToCopy = wizardParams._ManageProfilesModelObj.SizeProfileListObj.Count;
						wizardParams.SizeToCopy = sizeToCopy;
					}
				}
				if (wizardParams.Action == ActionType.BothProfile)
				{
					if ((mediaToCopy + sizeToCopy) == 0)
					{
						EmptyProfile();
						return false;
					}
				}
				else if (wizardParams.Action == ActionType.SizeProfile)
				{
					if (sizeToCopy == 0)
					{
						EmptyProfile();
						return false;
					}
				}
				else if (mediaToCopy == 0)
				{
					EmptyProfile();
					return false;
				}
				
				// Both counts can be non-zero only under BothProfile, since each other action
				// leaves one count at 0.
				if(sizeToCopy != 0 && mediaToCopy != 0 )
				{
					wizardParams.import_Media_Size = true;
				}
			}
			else
			{
				return false;
			}
			
			return true;
		}

		
		
		/// <summary>
		/// Shows the empty-profile warning, right-aligned with RTL reading when the UI culture is
		/// right-to-left.
		/// </summary>
		public void EmptyProfile()
		{
			if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
			{
				MessageBox.Show(LocalizeManager.GetLocalized("manage_profile_copying_empty"),
					this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				MessageBox.Show(LocalizeManager.GetLocalized("manage_profile_copying_empty"),
					this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		
		public void PrevButtonClick()
		{
			// Keeps the chosen device so DataGridViewDevicesDataBindingComplete can reselect it
			// when the user returns.
			if (grdDevices.SelectedRows.Count != 0)
			{
				wizardParams.SourceDeviceID = devices[grdDevices.SelectedRows[0].Index].DeviceID;
			}
      wizardParams.ZipPassword = string.Empty;
		}

		public void CancelButtonClick()
		{
		}

		public void ParentFormCustomButtonClick()
		{
		}

		public WizardParams WizardParams
		{
			get
			{
				return wizardParams;
			}
			set
			{
				wizardParams = value;
				// Binds the grid before the Next button state is set.
				PopulateStep();

				wizardParams.Wizard.NextButtonEnable = IsNextAvailable();
			}
		}
		#endregion

		#region Private Methods

		private void PopulateStep()
		{
			// A new list of cloned devices replaces the previous one each time the step receives
			// WizardParams.
			devices = new SortableBindingList<InnerDevice>();
			foreach (InnerDevice element in wizardParams.DestDevices)
			{
				devices.Add((InnerDevice)element.Clone());
			}
			
			grdDevices.AutoGenerateColumns = false;
			grdDevices.DataSource = devices;
		}

		private bool IsNextAvailable()
		{
			return true;
		}

		/// <summary>
		/// The localized "MsProgressColumns" text is split on ';' into column headers; for example
		/// "A;B;C" gives three columns.
		/// </summary>
		internal static LoadingWindow CreateProgress(string caption, bool isCloseOnCancel, bool disableCancelButton,
			ProgressRoutineDelegateParams threadMethod, object parameter)
		{
			LoadingWindow progress = new LoadingWindow();

			progress.SetWindowCaption(caption);
			progress.IsCloseOnCancel(isCloseOnCancel);
			progress.DisableCancelButton = disableCancelButton;
			progress.ProcessParamsDelegate = threadMethod;
			progress.AddParameter(parameter);

			string strProgressColumns = LocalizeManager.GetLocalized("MsProgressColumns");

			string[] columns = strProgressColumns.Split(';');

			progress.SetColumns(columns);

			return progress;
		}

		/// <summary>
		/// Starts with empty media and size lists, passed as the window's single parameter;
		/// ShowDialog blocks until the routine closes the window or the user cancels.
		/// </summary>
		private bool ReadProfileList(string deviceId)
		{
			manageProfilesModelObj = new ManageProfilesModelObj();
			manageProfilesModelObj.MediaProfileListObj = new List<MediaGroupObj>();
			manageProfilesModelObj.SizeProfileListObj = new List<SizeProfileObj>();
			LoadingWindow lw = CreateProgress(LocalizeManager.GetLocalized("manage_profile_loading"), true, false, new ProgressRoutineDelegateParams(ReadThreadMethod), manageProfilesModelObj);
			lw.ShowDialog();

			if (lw.IsCanceled)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// The first element of the parameter array is the ManageProfilesModelObj created by
		/// ReadProfileList; the finally block fills it from the controller.
		/// </summary>
		private void ReadThreadMethod(IProgressSender progSender, Object[] manageProfilesModelObj)
		{
			bool loaded = false;
			try
			{
				// Localized lookups on this thread then follow the thread's current culture.
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

				progSender.SetHeaderText(LocalizeManager.GetLocalized("manage_profile_copy_from_device"));

				wizardParams.UiCtrl = new UIController(wizardParams.SourceDeviceID);

        wizardParams._importExportSupportedDeviceID = wizardParams.UiCtrl.CheckImportExportSupport(wizardParams.SourceDeviceID);
        wizardParams._ICCSupportedDeviceID = wizardParams.UiCtrl.CheckICCSupport(wizardParams.SourceDeviceID);
        // Reset so file names from an earlier read are not carried over when no ICC data is read
        // this time.
        wizardParams._ICCDataFilenames = null;

        if (wizardParams.Action == ActionType.BothProfile)
        {
          wizardParams.UiCtrl.LoadMediaValues();
          wizardParams.UiCtrl.LoadValues();

          // ICC data is read only when the user asked for it and the device reports both
          // import/export and ICC support.
          if (wizardParams.ExportICCData && wizardParams._importExportSupportedDeviceID && wizardParams._ICCSupportedDeviceID)
          {
            wizardParams._ICCDataFilenames = wizardParams.UiCtrl.ReadICCdata();
            CoperUtilites.WriteLog("ManageProfiles: EXPORT: _ICCDataFilenames = " + wizardParams._ICCDataFilenames);
          }
        }
        else if (wizardParams.Action == ActionType.MediaProfile)
        {
          wizardParams.UiCtrl.LoadMediaValues();
        }
        else
        {
          wizardParams.UiCtrl.LoadValues();
        }

				// Holds the progress window open for two seconds after loading succeeds.
				Thread.Sleep(2000);

				loaded = true;

			}
			catch (DeviceControllerAuthenticationException)
			{
				// A login and retry happen inside GUILogin; success is judged from the ReadError
				// flag it leaves behind.
				GUILogin(progSender, wizardParams.SourceDeviceID, uIController, LocalizeManager.GetLocalized("manage_profile_copy_from_device"), wizardParams);
				loaded = !wizardParams.ReadError;
			}
			catch (Exception ex)
			{
				// The window is not closed here; loaded stays false, so the finally block skips
				// CloseProgress.
				progSender.SendMessage(ex.Message, ProgressSenderIconList.error);
				progSender.ThreadFinished();
				wizardParams.ReadError = true;
			}
			finally
			{
				// Runs on every path, replacing the empty lists created by ReadProfileList with
				// whatever the controller holds.
				ManageProfilesModelObj currentManageProfilesModelObj = manageProfilesModelObj[0] as ManageProfilesModelObj;
				currentManageProfilesModelObj.MediaProfileListObj = wizardParams.UiCtrl.MediaGroupListObject;
				currentManageProfilesModelObj.SizeProfileListObj = wizardParams.UiCtrl.SizeProfileListObject;

				wizardParams._ManageProfilesModelObj = currentManageProfilesModelObj;
				// Closed only once the lists are handed on: NextButtonClick reads them as soon as the window closes.
				if (loaded)
					progSender.CloseProgress();
			}
          
		}
		/// <summary>
		/// Runs under a lock on progSender and asks for an Admin-level login. When the login fails,
		/// a non-Cancel result reports an authentication failure and ends the thread, while Cancel
		/// sets isCanceled. If not cancelled, it builds a new controller and reloads the lists for
		/// the action.
		/// </summary>
		private static void GUILogin(IProgressSender progSender, string deviceID, UIController uIController, string action, WizardParams wizardParams)
		{
			lock (progSender)
			{
				if (!CommonDeviceProperties.GuiCheckLogin.Login(progSender, deviceID, CommonDeviceProperties.GuiCheckLogin.LoginLevel.Admin, LocalizeManager.GetLocalized("loginUserWindowCaption")))
				{
					try
					{
						// A failed cast of Result lands in the catch below and is reported as an
						// authentication failure.
						if (((DialogResult)progSender.Result) != DialogResult.Cancel)
						{
							CoperUtilites.AddExtendedDeviceMessage(progSender, deviceID, action, LocalizeManager.GetLocalized("rst_result_failed"),
							LocalizeManager.GetLocalized("auth_fail"), ProgressSenderIconList.error);
              wizardParams.ReadError = true;
              				progSender.ThreadFinished();
              				return;
						}
						else
						{
							// Cancelled login: the code below then marks a read error and closes
							// the progress window.
							isCanceled = true;
						}
					}
					catch (Exception)
					{
						CoperUtilites.AddExtendedDeviceMessage(progSender, deviceID, action, LocalizeManager.GetLocalized("rst_result_failed"),
						LocalizeManager.GetLocalized("auth_fail"), ProgressSenderIconList.error);
						wizardParams.ReadError = true;
						progSender.ThreadFinished();
						return;
					}
				}
			}
			
			if(!isCanceled)
			{
				try
				{
					progSender.SetHeaderText(LocalizeManager.GetLocalized("manage_profile_copy_from_device"));
					
					wizardParams.UiCtrl = new UIController(wizardParams.SourceDeviceID);
	
					if (wizardParams.Action == ActionType.BothProfile)
					{
						wizardParams.UiCtrl.LoadMediaValues();
						wizardParams.UiCtrl.LoadValues();
					}
					else if (wizardParams.Action == ActionType.MediaProfile)
					{
						wizardParams.UiCtrl.LoadMediaValues();
					}
					else
					{
						wizardParams.UiCtrl.LoadValues();
					}
					// the caller closes the window once the lists are handed on
					wizardParams.ReadError = false;
	
				}
				catch (DeviceControllerAuthenticationException)
				{
					// A second authentication failure is reported as failed and leaves ReadError
					// set, so the caller treats the read as unsuccessful.
					CoperUtilites.AddExtendedDeviceMessage(progSender, deviceID, action, LocalizeManager.GetLocalized("rst_result_failed"),
					LocalizeManager.GetLocalized("auth_fail"), ProgressSenderIconList.error);
					wizardParams.ReadError = true;
				}
			}
			else
			{
				wizardParams.ReadError = true;
				progSender.CloseProgress();
				
			}
		}

		#endregion
		#region Event Handlers
		/// <summary>
		/// After binding, reselects the previously chosen source device if it is still listed;
		/// otherwise selects the first row. With no devices, nothing is selected.
		/// </summary>
		private void DataGridViewDevicesDataBindingComplete(
			object sender, DataGridViewBindingCompleteEventArgs e)
		{
			int selectedIndex = -1;

			if (!string.IsNullOrEmpty(wizardParams.SourceDeviceID))
			{
				for (int i = 0; i < devices.Count; i++)
				{
					if (devices[i].DeviceID == wizardParams.SourceDeviceID)
					{
						selectedIndex = i;
						break;
					}
				}
			}

			if (selectedIndex != -1)
			{
				grdDevices.Rows[selectedIndex].Selected = true;
			}
			else if (devices.Count != 0)
			{
				grdDevices.Rows[0].Selected = true;
			}
		}

		/// <summary>
		/// Re-evaluates the Next button whenever the selection changes.
		/// </summary>
		void DataGridViewDevicesSelectionChanged(object sender, EventArgs e)
		{
			wizardParams.Wizard.NextButtonEnable = IsNextAvailable();
		}

		#endregion

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectSourceDeviceStep));
			System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle rowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.grdDevices = new System.Windows.Forms.DataGridView();
			this.displayNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ipAddressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.hostNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.modelNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.grdDevices)).BeginInit();
			this.SuspendLayout();
			// 
			// grdDevices
			// 
			this.grdDevices.AllowUserToAddRows = false;
			this.grdDevices.AllowUserToDeleteRows = false;
			this.grdDevices.AllowUserToResizeRows = false;
			alternatingRowsStyle.BackColor = System.Drawing.Color.White;
			this.grdDevices.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
			resources.ApplyResources(this.grdDevices, "grdDevices");
			this.grdDevices.BackgroundColor = System.Drawing.Color.White;
			this.grdDevices.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			columnHeadersStyle.BackColor = System.Drawing.Color.Gainsboro;
			columnHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			columnHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			columnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			columnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdDevices.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
			this.grdDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.displayNameColumn,
				this.ipAddressColumn,
				this.hostNameColumn,
				this.modelNameColumn});
			defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
			defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			defaultCellStyle.ForeColor = System.Drawing.Color.Black;
			defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.grdDevices.DefaultCellStyle = defaultCellStyle;
			this.grdDevices.GridColor = System.Drawing.Color.LightGray;
			this.grdDevices.MultiSelect = false;
			this.grdDevices.Name = "grdDevices";
			this.grdDevices.ReadOnly = true;
			rowHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			rowHeadersStyle.BackColor = System.Drawing.Color.FromArgb(((byte)(225)), ((byte)(225)), ((byte)(225)));
			rowHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			rowHeadersStyle.ForeColor = System.Drawing.Color.Black;
			rowHeadersStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((byte)(225)), ((byte)(225)), ((byte)(225)));
			rowHeadersStyle.SelectionForeColor = System.Drawing.Color.Black;
			rowHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdDevices.RowHeadersDefaultCellStyle = rowHeadersStyle;
			this.grdDevices.RowHeadersVisible = false;
			rowsStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.grdDevices.RowsDefaultCellStyle = rowsStyle;
			this.grdDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdDevices.ShowCellErrors = false;
			this.grdDevices.ShowEditingIcon = false;
			this.grdDevices.ShowRowErrors = false;
			this.grdDevices.StandardTab = true;
			this.grdDevices.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.DataGridViewDevicesDataBindingComplete);
			this.grdDevices.SelectionChanged += new System.EventHandler(this.DataGridViewDevicesSelectionChanged);
			// 
			// displayNameColumn
			// 
			this.displayNameColumn.DataPropertyName = "DisplayName";
			resources.ApplyResources(this.displayNameColumn, "displayNameColumn");
			this.displayNameColumn.Name = "displayNameColumn";
			this.displayNameColumn.ReadOnly = true;
			// 
			// ipAddressColumn
			// 
			this.ipAddressColumn.DataPropertyName = "IpAddress";
			resources.ApplyResources(this.ipAddressColumn, "ipAddressColumn");
			this.ipAddressColumn.Name = "ipAddressColumn";
			this.ipAddressColumn.ReadOnly = true;
			// 
			// hostNameColumn
			// 
			this.hostNameColumn.DataPropertyName = "HostName";
			resources.ApplyResources(this.hostNameColumn, "hostNameColumn");
			this.hostNameColumn.Name = "hostNameColumn";
			this.hostNameColumn.ReadOnly = true;
			// 
			// modelNameColumn
			// 
			this.modelNameColumn.DataPropertyName = "Model";
			resources.ApplyResources(this.modelNameColumn, "modelNameColumn");
			this.modelNameColumn.Name = "modelNameColumn";
			this.modelNameColumn.ReadOnly = true;
			// 
			// SelectSourceDeviceStep
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.grdDevices);
			this.Name = "SelectSourceDeviceStep";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.grdDevices)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
