/*
 * A modal WinForms dialog for editing a device's maximum VMB size and for running two device-wide
 * actions: deleting all VMBs and changing the VMB master password. The constructor receives byte
 * counts, and PopulateControls shows them in the spinner as whole megabytes. On OK,
 * UpdateValuesFromControls turns the spinner value back into bytes, which the caller reads through
 * MaximumVMBSize. Each device action asks the user first, then runs a worker method inside a
 * progress window while it holds the shared UIController.SyncObject. Each action also raises
 * NeedReloadData so the caller knows device data changed.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceVMB;
using Fenvevo.Device.Applications.DeviceVMB.Resources;
using Fenvevo.Device.Controllers.DeviceVMBController;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.DeviceVMB.Gui
{
	public class AdvancedVMBOperations : Form
	{
		/// <summary>
		/// Bytes per megabyte (1024 * 1024), used to convert between the byte fields and the MB
		/// spinner.
		/// </summary>
		private const long devisor=1048576;
		/// <summary>
		/// Stored in bytes; in multi-set mode -1 means the field was left blank.
		/// </summary>
		private long maximumVMBSize;
		private long availableMaximumVMBSize;

		public AdvancedVMBOperations()
			: this(0, 0, null)
		{
		}

		UIController uiController = null;

        bool needReloadData = false;

        private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.NumericUpDown numericUpDownMaxVMBSize;
		private System.Windows.Forms.Button buttonChangePassword;
		private System.Windows.Forms.Button buttonDeleteAll;
		private System.Windows.Forms.Label labelMaximumVMBSize;
		private System.Windows.Forms.Label labelUnitsMB;
		private System.Windows.Forms.Label labelChangeVMBPassword;
		private System.Windows.Forms.Label labelDeleteAllVMB;

		public AdvancedVMBOperations(long maximumVMBSize, long availableMaximumVMBSize, UIController uiController)
		{
			InitializeComponent();

			this.uiController = uiController;

			this.maximumVMBSize = maximumVMBSize;
			this.availableMaximumVMBSize = availableMaximumVMBSize;

            // In multi-set mode the password and delete-all actions are disabled, so only the size
            // can be edited.
            if (uiController.IsMultiSet)
            {
                labelChangeVMBPassword.Enabled = buttonChangePassword.Enabled = false;
                labelDeleteAllVMB.Enabled = buttonDeleteAll.Enabled = false;
            }

			PopulateControls();
		}

        public long MaximumVMBSize
        {
            get { return maximumVMBSize; }
        }

        public bool NeedReloadData
        {
            get { return needReloadData; }
            set { needReloadData = value; }
        }

		private void PopulateControls()
		{
			// Integer division truncates toward zero, so 5,368,709,120 bytes gives 5120 MB, and
			// 1,572,864 bytes gives 1.
			long value = availableMaximumVMBSize/devisor;
			// The spinner's upper bound is capped at 9999 MB, the same as the designer default,
			// and is raised to 0 if the available size is negative.
			if (value <= 9999)
				numericUpDownMaxVMBSize.Maximum = value;
			else
				numericUpDownMaxVMBSize.Maximum = 9999;
			if (value < 0)
				numericUpDownMaxVMBSize.Maximum = 0;

			// A negative size in multi-set mode is shown as a blank field, and the method returns
			// before Value is set.
			if (uiController.IsMultiSet && maximumVMBSize < 0)
			{
				numericUpDownMaxVMBSize.Text="";
				return;
			}
			// The current size is clamped into 0..Maximum before it is assigned, because
			// NumericUpDown.Value throws if it is set out of range.
			value = maximumVMBSize/devisor;
			if (value > numericUpDownMaxVMBSize.Maximum)
				value = (long)numericUpDownMaxVMBSize.Maximum;
			if (value < 0)
				value = 0;
			numericUpDownMaxVMBSize.Value = value;
		}

		private bool ValidateControls()
		{
			bool result = true;

			return result;
		}

		private void UpdateValuesFromControls()
		{
			// In multi-set mode a blank field becomes -1 again, keeping the meaning
			// PopulateControls gave it; otherwise MB is multiplied back to bytes.
			if (uiController.IsMultiSet && String.IsNullOrEmpty(numericUpDownMaxVMBSize.Text))
				this.maximumVMBSize = -1;
			else
				this.maximumVMBSize = ((long)numericUpDownMaxVMBSize.Value)*devisor;
		}

		private void DeleteAll()
		{
			if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
			{
				if (MessageBox.Show(StringResource.vmb_delete_all_confirm, StringResource.vmb_delete_confirm_header,
           			MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
					MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) != DialogResult.Yes)
					return;
			}
			else
			{
				if (MessageBox.Show(StringResource.vmb_delete_all_confirm, StringResource.vmb_delete_confirm_header,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;
			}

            // The flag is raised before the progress window opens, so the caller reloads even if
            // the deletion fails.
            NeedReloadData = true;
            
            LoadingWindow progressForm =
                DeviceVMB.CreateProgress(LocalizeManager.GetLocalized("StoreVMBToDevice"),
                                         true, true,
                                         new ProgressRoutineDelegateParams(DeleteAllThreadMethod), null);
            // This call blocks until the worker closes the progress window or finishes after
            // reporting an error.
            progressForm.ShowDialog();
		}

		/// <summary>
		/// Runs on the progress window's worker; prms is unused here (null was passed).
		/// </summary>
		private void DeleteAllThreadMethod(IProgressSender progSender, object[] prms)
		{
			try
			{
				// Gives the worker thread's UI culture the value of its CurrentCulture.
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

				//show message to user: waiting while device is ready to accept requests
				progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitVMBController"));
				// Waits until no other holder of the shared sync object is talking to the device;
				// the header tells the user it is waiting.
				uiController.SyncObject.Enter();
				//show main message
				progSender.SetHeaderText(LocalizeManager.GetLocalized("StoreVMBToDevice"));

				uiController.Controller.DeleteAll();

				progSender.CloseProgress();
			}
			catch (Exception exc)
			{
				// On failure the error is shown in the progress window, and ThreadFinished is
				// called instead of CloseProgress so the message stays visible.
				progSender.SendMessage(exc.Message, ProgressSenderIconList.error);
				progSender.ThreadFinished();
			}
			finally
			{
				uiController.SyncObject.Exit();
			}

            NeedReloadData = true;
		}

		private void ChangeVMBMasterPassword()
		{
			ChangeVMBPassword form = new ChangeVMBPassword();
            if (form.ShowDialog() == DialogResult.OK)
            {
                // change vmb master password on device now
                LoadingWindow progressForm =
                    DeviceVMB.CreateProgress(LocalizeManager.GetLocalized("StoreVMBToDevice"),
                                             true, true,
                                             new ProgressRoutineDelegateParams(ChangeVMBMasterPasswordThreadMethod), form.OldPassword);
                // The old password goes in as the first parameter and the new one is appended,
                // which sets the prms[0] and prms[1] order the worker reads.
                progressForm.AddParameter(form.NewPassword);
                progressForm.ShowDialog();
            }
        }

        private void ChangeVMBMasterPasswordThreadMethod(IProgressSender progSender, object[] prms)
        {
            try
            {
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

                //show message to user: waiting while device is ready to accept requests
                progSender.SetHeaderText(LocalizeManager.GetLocalized("WaitVMBController"));
                uiController.SyncObject.Enter();
                //show main message
                progSender.SetHeaderText(LocalizeManager.GetLocalized("StoreVMBToDevice"));

                // Both values are unboxed as int; any other type throws InvalidCastException,
                // which the catch below reports.
                int oldPsw = (int)prms[0];
                int newPsw = (int)prms[1];
                uiController.Controller.ChangeVMBMasterPassword(oldPsw, newPsw);

                progSender.CloseProgress();
            }
            catch (Exception exc)
            {
                progSender.SendMessage(exc.Message, ProgressSenderIconList.error);
                progSender.ThreadFinished();
            }
            finally
            {
                uiController.SyncObject.Exit();
            }

            NeedReloadData = true;
        }


		#region UIConrol event handlers

		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (!ValidateControls())
			{
				if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
					MessageBox.Show(StringResource.vmb_SomeFieldsContainInvalidData, this.Text, 
								MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				else
					MessageBox.Show(StringResource.vmb_SomeFieldsContainInvalidData, this.Text, 
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Values are written back before the dialog closes, so MaximumVMBSize is current when
			// ShowDialog returns OK.
			UpdateValuesFromControls();
			this.DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Close();
		}

		private void buttonChangePassword_Click(object sender, EventArgs e)
		{
			ChangeVMBMasterPassword();
		}

		private void buttonDeleteAll_Click(object sender, EventArgs e)
		{
			DeleteAll();
		}

		private void numericUpDownMaxVMBSize_Leave(object sender, EventArgs e)
		{
			// In single-device mode the text is rewritten from the committed Value when focus
			// leaves; in multi-set mode a blank entry is kept so it can mean -1.
			if(!uiController.IsMultiSet && sender is NumericUpDown)
				((NumericUpDown)sender).Text=((NumericUpDown)sender).Value.ToString();
		}

		#endregion UIConrol event handlers

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedVMBOperations));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.numericUpDownMaxVMBSize = new System.Windows.Forms.NumericUpDown();
			this.buttonChangePassword = new System.Windows.Forms.Button();
			this.buttonDeleteAll = new System.Windows.Forms.Button();
			this.labelMaximumVMBSize = new System.Windows.Forms.Label();
			this.labelUnitsMB = new System.Windows.Forms.Label();
			this.labelChangeVMBPassword = new System.Windows.Forms.Label();
			this.labelDeleteAllVMB = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxVMBSize)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// numericUpDownMaxVMBSize
			// 
			resources.ApplyResources(this.numericUpDownMaxVMBSize, "numericUpDownMaxVMBSize");
			this.numericUpDownMaxVMBSize.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.numericUpDownMaxVMBSize.Name = "numericUpDownMaxVMBSize";
			this.numericUpDownMaxVMBSize.Leave += new System.EventHandler(this.numericUpDownMaxVMBSize_Leave);
			// 
			// buttonChangePassword
			// 
			resources.ApplyResources(this.buttonChangePassword, "buttonChangePassword");
			this.buttonChangePassword.Name = "buttonChangePassword";
			this.buttonChangePassword.UseVisualStyleBackColor = true;
			this.buttonChangePassword.Click += new System.EventHandler(this.buttonChangePassword_Click);
			// 
			// buttonDeleteAll
			// 
			resources.ApplyResources(this.buttonDeleteAll, "buttonDeleteAll");
			this.buttonDeleteAll.Name = "buttonDeleteAll";
			this.buttonDeleteAll.UseVisualStyleBackColor = true;
			this.buttonDeleteAll.Click += new System.EventHandler(this.buttonDeleteAll_Click);
			// 
			// labelMaximumVMBSize
			// 
			resources.ApplyResources(this.labelMaximumVMBSize, "labelMaximumVMBSize");
			this.labelMaximumVMBSize.Name = "labelMaximumVMBSize";
			// 
			// labelUnitsMB
			// 
			resources.ApplyResources(this.labelUnitsMB, "labelUnitsMB");
			this.labelUnitsMB.Name = "labelUnitsMB";
			// 
			// labelChangeVMBPassword
			// 
			resources.ApplyResources(this.labelChangeVMBPassword, "labelChangeVMBPassword");
			this.labelChangeVMBPassword.Name = "labelChangeVMBPassword";
			// 
			// labelDeleteAllVMB
			// 
			resources.ApplyResources(this.labelDeleteAllVMB, "labelDeleteAllVMB");
			this.labelDeleteAllVMB.Name = "labelDeleteAllVMB";
			// 
			// AdvancedVMBOperations
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.buttonCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.labelDeleteAllVMB);
			this.Controls.Add(this.labelChangeVMBPassword);
			this.Controls.Add(this.labelUnitsMB);
			this.Controls.Add(this.labelMaximumVMBSize);
			this.Controls.Add(this.buttonDeleteAll);
			this.Controls.Add(this.buttonChangePassword);
			this.Controls.Add(this.numericUpDownMaxVMBSize);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdvancedVMBOperations";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxVMBSize)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion Component Designer generated code

	}
}
