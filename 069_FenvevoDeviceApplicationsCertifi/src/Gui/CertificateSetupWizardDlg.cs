/*
 * Runs a certificate setup wizard dialog that shows one step control at a time and, after the last
 * step, applies the chosen certificate action to devices on a worker thread. Each step is a
 * UserControl that implements IWizardStep and is created from a type; every step shares one
 * WizardParams object with the dialog. Next and Back ask the current step for the type of its
 * neighbour, and a null type ends the wizard with OK. Finishing opens a LoadingWindow whose thread
 * runs StartAction, which packs WizardParams into a six-slot array and picks one worker method by
 * action and certificate type. Each worker locks a device's controller, runs the operation and
 * adds one result row per device to the progress window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;

using Fenvevo.Core.Services.Soap.DeviceSettingManagement;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;

using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

using Fenvevo.Device.Applications.CommonDeviceProperties;

using Fenvevo.Device.Applications.CommonMultiSet.Copiers;

using Fenvevo.Device.Controllers.CertificateSetupController;
using Fenvevo.Device.Controllers.CertificateSetupController.ValueObjects;

using Fenvevo.Core.Workbench;


namespace Fenvevo.Device.Applications.CertificateSetup.Gui
{
	/// <summary>
	/// <p>カテゴリ：WIZARD_MAIN_WINDOW</p>
	/// <p>注　　意：なし</p>
	/// </summary>
	public class CertificateSetupWizardDlg : System.Windows.Forms.Form, IWizard
	{
        /// <summary>
        /// Shared with every step and with the worker methods; it carries the user's choices from
        /// the steps to StartAction.
        /// </summary>
        readonly private WizardParams wizardParams;
        /// <summary>
        /// The step now shown; it is also a UserControl hosted in pnlWizardBody, and it is disposed
        /// when the wizard moves to another step.
        /// </summary>
        private IWizardStep currentStep;
        private IContainer components;
        private Panel pnlHeader;
        private Label lblSubTitle;
        private Label lblTitle;
        private GroupBox groupBox2;
        private Panel pnlWizardBody;
        private Button btnBack;
        private Button btnNext;
        private Button btnCancel;  

		/// <summary>
		/// Form 形参無しコンストラクタ。
		/// </summary>
		public CertificateSetupWizardDlg()
        {
			// InitializeComponentメソッドはデザイナからのみ呼び出してください。
			InitializeComponent();
        }

        /// <summary>
        /// Shows the localized text for the key as a warning box captioned with the dialog title;
        /// it blocks until the user confirms.
        /// </summary>
        private void ShowMessage(string key)
        {
			MessageBox.Show(LocalizeManager.GetLocalized(key), 
				            this.Text, 
				            System.Windows.Forms.MessageBoxButtons.OK, 
				            System.Windows.Forms.MessageBoxIcon.Warning);
		}

        /// <summary>
        /// The parameters get a back reference to this dialog before the first step is created, so
        /// the first step already finds the dialog in its WizardParams, for example to enable or
        /// disable Next through NextButtonEnable.
        /// </summary>
        public CertificateSetupWizardDlg(WizardParams pWizardParams)
        {
            InitializeComponent();
            WindowManager.SetFormIcon(this);
            this.wizardParams = pWizardParams;
            this.wizardParams.Wizard = this;
            this.InitCurrentStep(this.wizardParams.FirstWizardStepType);
        }

        /// <summary>
        /// Replaces the hosted step with a new instance of the given type, or ends the wizard when
        /// the type is null. The type needs a public parameterless constructor, must implement
        /// IWizardStep and must derive from UserControl, because the result is cast to both.
        /// </summary>
        protected void InitCurrentStep(System.Type currentStepType)
        {
            // The old step is removed from the panel before it is disposed, so the panel never
            // holds a disposed control.
            if (this.currentStep != null)
            {
                this.pnlWizardBody.Controls.Clear();
                ((UserControl)this.currentStep).Dispose();
            }

            // A null type means there is no further step. The dialog closes with OK and no new
            // step is created.
            if(currentStepType == null )
            {
                Cursor.Current = Cursors.Default;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
                
                return;
            }

            // The step gets WizardParams right after it is built and before its Title, Subtitle
            // and neighbour types are read, so a step can base those on the shared parameters.
            this.currentStep = (IWizardStep)System.Activator.CreateInstance(currentStepType);
            this.currentStep.WizardParams = this.wizardParams;
            this.pnlWizardBody.Controls.Add((UserControl)this.currentStep);

            this.lblTitle.Text = this.currentStep.Title;
            this.lblSubTitle.Text = this.currentStep.Subtitle;
            // The last step is the one with no next step. For example, a step whose NextStep is
            // null shows the Finish caption, and clicking it runs the device work in
            // btnNext_Click.
            if (this.currentStep.NextStep == null)
            {
                this.btnNext.Text = LocalizeManager.GetLocalized("wizard_button_caption_Finish");
            }
            else
            {
                this.btnNext.Text = LocalizeManager.GetLocalized("wizard_button_caption_Next");
            }

            // Back is available only when the step names a previous step, so the first step never
            // offers it.
            this.btnBack.Enabled = (this.currentStep.PrevStep != null);
        }

        #region IWizard メンバ

        /// <summary>
        /// Write-only hook for the steps: setting it enables or disables the Next button directly.
        /// </summary>
        public bool NextButtonEnable
        {
            set
            {
                this.btnNext.Enabled = value;
            }
        }

        #endregion

        /// <summary>
        /// Lets the step accept or refuse the move first. On the last step it then runs the device
        /// work modally before moving on, which closes the dialog because NextStep is null.
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // A false return keeps the user on the same step with the default cursor restored, so
            // the step can refuse incomplete input.
            if (!this.currentStep.NextButtonClick())
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            if (this.currentStep.NextStep == null)
            {
				// The using block disposes the progress window once its modal ShowDialog returns,
				// that is, after the worker thread has reported.
				using(LoadingWindow progress = new LoadingWindow())
                {
                    progress.SetWindowCaption(LocalizeManager.GetLocalized("cert_manage_certificate")
                        );
                    progress.IsCloseOnCancel(true);
                    progress.DisableCancelButton = false;
                    // The worker thread runs StartAction. It is only set here, and LoadingWindow
                    // is expected to start it with a Hashtable that holds itself under
                    // "progress-sender", as StartAction reads it.
                    progress.ProcessTread = new Thread(StartAction);
                    progress.IsWaitAfterCancel(true);
                    progress.EnanleDetails = true;
                    // The localized column header string is split on semicolons, so one resource
                    // entry defines all the result columns of the detail list.
                    string progressColumns = LocalizeManager.GetLocalized("MsProgressColumns");
                    progress.SetColumns(progressColumns.Split(';'));

                    // The wizard is hidden while the progress window runs, so only the progress
                    // window and the optional warning are on screen.
                    this.Visible = false;

                    // Every action except SetScep warns that a restart is needed. This matches the
                    // worker methods: all except SetScepThreadMethod call TryToRestartNetwork.
                    if (this.wizardParams.Action != ActionType.SetScep)
                    {
                        //提示信息:V,Pリスタートが必要　
                        ShowMessage("cert_network_restart_message");
                    }

                    progress.ShowDialog(this);

                }
            }

            // On a middle step this shows the next step; on the last step the argument is null, so
            // the dialog closes with OK.
            this.InitCurrentStep(this.currentStep.NextStep);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The step is told first so it can store or drop its input. The previous step type is read
        /// as the argument before InitCurrentStep disposes the current step.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            this.currentStep.PrevButtonClick();

            this.InitCurrentStep(this.currentStep.PrevStep);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Runs on the progress window's thread. It fills a six-slot array from WizardParams and
        /// calls one worker method. Slot 0 holds the target devices and slot 1 the certificate
        /// type; the other slots depend on the action.
        /// </summary>
        private void StartAction(Object threadData)
        {
            LoadingWindow progSender =
                (LoadingWindow)((Hashtable)threadData)["progress-sender"];
            // The layout of the slots is what each worker reads back: Import Root uses slot 2 as
            // the file path; Import device uses slots 2 to 5 as setup items, devices, assign flag
            // and protocols; Delete uses slot 2 as a subject; Assign uses slot 2 as a subject and
            // slot 3 as protocols; SetScep uses slots 3 and 4.
            object[] parms = new Object[6] ;
            parms[0] = wizardParams.DestDevices;
            parms[1] = wizardParams.Type;
            				
			// There is no default branch. An action value not listed runs no worker, and only the
			// parameter loop below runs.
			switch (wizardParams.Action)
			{
				//インポート
				case ActionType.Import:

                // Root certificates are imported from one file path for all devices. Device
                // certificates use a list of setup items, each with its own device, file and
                // password.
                if (wizardParams.Type == CertType.Root)
                {
                    parms[2] = wizardParams.CertificateFilePath;

                    ImportRThreadMethod(progSender, parms);
                }
                else
                {
                    parms[2] = wizardParams.SetUpItems;
                    parms[3] = wizardParams.DestDevices;
                    parms[4] = wizardParams.AssignCertAfterImport;
                    parms[5] = wizardParams.AssignedProtocols;
                    ImportDThreadMethod(progSender, parms);
                }

				break;

				//削除
				case ActionType.Delete:

                    // Deletion by subject sends the typed subject as it is. Deletion by
                    // certificate opens the file and sends its Subject instead.
                    switch (wizardParams.DeletionType)
                    {
                        case DeletionType.Subject:
                            parms[2] = wizardParams.CertificateSubject;
                            break;
                        case DeletionType.Certificate:

                            try
                            {
                                // Root and device certificate files are both opened with the
                                // password. Only the subject is sent, since
                                // the device deletes by subject.
                                X509Certificate2 certificate =
                                    (wizardParams.Type == CertType.Root) ?
                                        new X509Certificate2(
                                            wizardParams.CertificateFilePath,
                                            wizardParams.CertificatePassword) :
                                        new X509Certificate2(wizardParams.CertificateFilePath,
                                            wizardParams.CertificatePassword);

                                parms[2] = certificate.Subject;
                            }
                            catch (CryptographicException exc)
                            {
                                // A file that cannot be opened, or a wrong password, raises a
                                // CryptographicException. The user sees an error, the progress
                                // window is told the thread has finished, and no device is
                                // contacted.
                                UIController.Log.ErrorFormat("CertificateWizardDlg->StartAction.Assign() Exception caught: {0}", exc);

                                MessageBox.Show(this, LocalizeManager.GetLocalized("cert_invalid_certificate_message"),
                                    this.Text, 
                                    System.Windows.Forms.MessageBoxButtons.OK, 
                                    System.Windows.Forms.MessageBoxIcon.Error);

                                progSender.ThreadFinished();

                                // Returning here also skips the parameter loop at the end, so no
                                // parameters are added for this run.
                                return;
                            }

                            break;
                    }

                    DeleteTreadMethod(progSender, parms);

                break;

				//アサイン
				case ActionType.Assign:

                    // Assignment also uses DeletionType to decide where the subject comes from:
                    // the typed subject, or the Subject of the certificate file opened with its
                    // password. The protocol list goes into slot 3 either way.
                    switch (wizardParams.DeletionType)
                    {
                        case DeletionType.Subject:
                            parms[2] = wizardParams.CertificateSubject;
                            parms[3] = wizardParams.AssignedProtocols;
                            break;
                        case DeletionType.Certificate:

                            try
                            {
                                X509Certificate2 certificate =
                                        new X509Certificate2(
                                            wizardParams.CertificateFilePath,
                                            wizardParams.CertificatePassword);

                                parms[2] = certificate.Subject;
                                parms[3] = wizardParams.AssignedProtocols;
                            }
                            catch (CryptographicException exc)
                            {
                                // The same handling as in the delete branch: the failure is
                                // logged, shown, reported as finished, and the method returns
                                // before any device work.
                                UIController.Log.ErrorFormat("CertificateWizardDlg->StartAction.Assign() Exception caught:", exc);

                                MessageBox.Show(this, LocalizeManager.GetLocalized("cert_invalid_certificate_message"),
                                    this.Text, 
                                    System.Windows.Forms.MessageBoxButtons.OK, 
                                    System.Windows.Forms.MessageBoxIcon.Error);

                                progSender.ThreadFinished();

                                return;
                            }

                            break;
                    }

                   AssignTreadMethod(progSender, parms);

                break;

                //設定情報
                case ActionType.SetScep:

                   // Slot 2 stays unset for SetScep, because its worker reads only slots 0, 1, 3
                   // and 4.
                   parms[3] = wizardParams.ScepValue;
                   parms[4] = wizardParams.CsrValue;

                   UIController.Log.Debug("CertificateWizardDlg->StartAction.SetScep() " +
                       "ScepValue and CsrValue:" + 

                       wizardParams.ScepValue.CaServerAddress + 
                       wizardParams.CsrValue.CommonName
                       );

                   SetScepThreadMethod(progSender, parms); 
                break;
            }

			// After the worker has returned, all six slots, including those left null, are handed
			// to the progress window in index order.
			for (int i = 0; i < parms.Length; i++) 
			{
				progSender.AddParameter(parms[i]);   			
			}
		}

        /// <summary>
        /// Sends SCEP settings to each device and then enrolls a certificate with the CSR values.
        /// Unlike the other workers it never calls TryToRestartNetwork. It adds one result row per
        /// device.
        /// </summary>
        private void SetScepThreadMethod(IProgressSender progSender, Object[] prms)
        {
            try
            {
                List<InnerDevice> destDevices = (prms[0]) as List<InnerDevice>;
                CertType certType = (CertType)(prms[1]);
                ScepValue scepValue = (prms[3]) as ScepValue;
                CsrValue csrValue = (prms[4]) as CsrValue;

                UIController.Log.Debug("CertificateWizardDlg->StartAction.SetScepThreadMethod() " +
                    "ScepValue and CsrValue:" +

                    scepValue.CaServerAddress + " "+  
                    csrValue.CommonName     + " " + 
                    scepValue.InstallationArea.ToString()
                    );

				// The worker thread's UI culture is set to its formatting culture, so the
				// localized strings looked up on this thread follow that culture.
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
				 
				bool isError = false;

				// Devices are handled one at a time in list order; a failure on one device is
				// recorded and the loop goes on with the next.
				foreach (InnerDevice innerDevice in destDevices)
				{
					bool isPerErr = false;					
					UIController ctrl = new UIController(innerDevice.DeviceID, true); 

					// The wait text is shown while SyncObject.Enter runs, then replaced by the
					// sending text once the device's controller is held.
					progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_please_wait"));
					ctrl.SyncObject.Enter();
					progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_sending_data_to_device"));
					// Before each device the window is set to keep running after a cancel, so the
					// loop can still add a cancelled row for every remaining device.
					progSender.IsWaitAfterCancel(true);
					progSender.IsCloseOnCancel(false);
					((LoadingWindow)progSender).IsProgressAfterCancel = true;
					
					string result = string.Empty;
					string reason = string.Empty;

					// The row text names the certificate type by the key "cert_" plus the
					// lowercase enum name, for example CertType.Root becomes "cert_root".
					string detailText = string.Format(
						LocalizeManager.GetLocalized("cert_confirm_info_action_set_scep"), 
						LocalizeManager.GetLocalized("cert_" + prms[1].ToString ().ToLower()));

					// After a cancel, each remaining device gets a failed row with the cancelled
					// reason, the overall Result is set to false, and the controller is released
					// without contacting the device.
					if (progSender.IsCanceled)
					{
						//cancel
						CoperUtilites.AddExtendedDeviceMessage(
							progSender, 
							ctrl.DeviceID, 
							detailText, 
							LocalizeManager.GetLocalized("cert_result_failed"), 
							LocalizeManager.GetLocalized("cert_reason_cancelled_on_the_way"), 
							ProgressSenderIconList.error);

						progSender.Result = false;
						isPerErr = true;
						ctrl.SyncObject.Exit();
					}
					else
					{
						try
						{
                            // Enrollment runs only when the SCEP settings were stored. The reason
                            // shown comes from whichever of the two calls failed; after two
                            // successes the row shows success with an empty reason.
                            OperationResult opResult = ctrl.CertificateController.SetScepValuesToDevice(scepValue);
						
							if (opResult.Result == OperationResult.SUCCESS)
							{
                                 result = LocalizeManager.GetLocalized("cert_result_success");

                                 OperationResult opResultCsr =
                                    ctrl.CertificateController.EnrollCertificate(csrValue);

                                 if (opResultCsr.Result == OperationResult.SUCCESS)
                                 {
                                     result = LocalizeManager.GetLocalized("cert_result_success");
                                 }
                                 else 
                                 {
                                     isPerErr = true;
                                     result = LocalizeManager.GetLocalized("cert_result_failed");

                                     reason = LocalizeManager.GetLocalized(
                                         UIController.GetReasonByCode(opResultCsr.Reason));
                                 }
							}
							else
							{
								isPerErr = true;
								result = LocalizeManager.GetLocalized("cert_result_failed");

								reason = LocalizeManager.GetLocalized(
									UIController.GetReasonByCode(opResult.Reason));
							}
						}

                        catch (Exception err)
						{
                            UIController.Log.Debug("CertificateWizardDlg->SetScepThreadMethod() Exception caught (0): ", err);

                            isPerErr = true;
                            result = LocalizeManager.GetLocalized("cert_result_failed");

						    // A CertificateControllerException's Message is used as a localization
						    // key; any other exception gets the generic unknown-error reason.
						    reason = (err is CertificateControllerException) ?
							     LocalizeManager.GetLocalized(err.Message) :
							     LocalizeManager.GetLocalized("cert_reason_unknown_error");
						}

						CoperUtilites.AddExtendedDeviceMessage(
							progSender, 
							ctrl.DeviceID, 
							detailText, 
							result, 
							reason, 
							isPerErr ? ProgressSenderIconList.error : ProgressSenderIconList.successfully);
						
						// Both branches release the controller taken before the cancel check, so
						// each Enter is paired with one Exit.
						ctrl.SyncObject.Exit();

						// The OR keeps isError true once any device has failed. For example, with
						// devices A ok, B failed and C ok, it becomes true at B and stays true.
						isError |= isPerErr;
					}
				}

				// If no device failed, the header shows the finished text. If one failed, the
				// header changes only after a cancel; otherwise it keeps the last sending text.
				progSender.ThreadFinished(true);

				if (!isError)
				{
					progSender.SetHeaderText(LocalizeManager.GetLocalized("msCopyingToDeviceFinish"));
				}
				else
				{
					if (progSender.IsCanceled)
						progSender.SetHeaderText(LocalizeManager.GetLocalized("msCanceled"));
				}
			}
			
            catch (Exception err)
			{
                // Exceptions outside the per-device try, for example while reading the slots or
                // writing a row, end the whole run. The message goes to the progress window as an
                // error, and ThreadFinished is called without an argument.
                UIController.Log.Error("CertificateWizardDlg->SetScepThreadMethod() Exception caught (1): ", err);

				progSender.SendMessage(err.Message, ProgressSenderIconList.error);
                progSender.ThreadFinished();
			}
		}

        /// <summary>
        /// Deletes the certificate with the subject in slot 2 from each device, then tries a
        /// network restart. Each device gets one result row, and the same cancel and summary rules
        /// as in the other workers apply.
        /// </summary>
        private void DeleteTreadMethod(IProgressSender progSender, Object[] prms)
        {
			try
			{
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

                List<InnerDevice> destDevices = (prms[0]) as List<InnerDevice>;
                CertType certType = (CertType)(prms[1]);
                string sesionData = prms[2] as string;

				bool isError = false;

				foreach (InnerDevice innerDevice in destDevices)
				{
					bool isPerErr = false;					
					UIController ctrl = new UIController(innerDevice.DeviceID, true); 

					progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_please_wait"));
					ctrl.SyncObject.Enter();
					progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_sending_data_to_device"));
					progSender.IsWaitAfterCancel(true);
					progSender.IsCloseOnCancel(false);
					((LoadingWindow)progSender).IsProgressAfterCancel = true;
					
					string result = string.Empty;
					string reason = string.Empty;

					string detailText = string.Format(
						LocalizeManager.GetLocalized("cert_confirm_info_action_deletion"), 
						LocalizeManager.GetLocalized("cert_" + prms[1].ToString ().ToLower()));

					if (progSender.IsCanceled)
					{
						//cancel
						CoperUtilites.AddExtendedDeviceMessage(
							progSender, 
							ctrl.DeviceID, 
							detailText, 
							LocalizeManager.GetLocalized("cert_result_failed"), 
							LocalizeManager.GetLocalized("cert_reason_cancelled_on_the_way"), 
							ProgressSenderIconList.error);

						progSender.Result = false;
						isPerErr = true;
						ctrl.SyncObject.Exit();
					}
					else
					{
						try
						{
                            // The certificate type picks the controller call: the root store for
                            // Root, the device certificate delete for any other type.
                            OperationResult opResult =
                                   (certType == CertType.Root) ?
                                   ctrl.CertificateController.DeleteRootCertificate(sesionData):
                                   ctrl.CertificateController.DeleteDevicCertificate(sesionData);

                            // TryToRestartNetwork gets the success flag and the delete result, and
                            // its return value replaces opResult. The row therefore shows the
                            // result after the restart attempt.
                            opResult = ctrl.CertificateController.TryToRestartNetwork(
                                opResult.Result == OperationResult.SUCCESS, opResult);
						
							if (opResult.Result == OperationResult.SUCCESS)
							{
								result = LocalizeManager.GetLocalized("cert_result_success");
							}
							else
							{
								isPerErr = true;
								result = LocalizeManager.GetLocalized("cert_result_failed");
								reason = LocalizeManager.GetLocalized(
									UIController.GetReasonByCode(opResult.Reason));
							}
						}
						catch (Exception err)
						{
                            UIController.Log.Debug("CertificateWizardDlg->DeleteTreadMethod() Exception caught (0): ", err);

                            isPerErr = true;
                            result = LocalizeManager.GetLocalized("cert_result_failed");

						    reason = (err is CertificateControllerException) ?
							     LocalizeManager.GetLocalized(err.Message) :
							     LocalizeManager.GetLocalized("cert_reason_unknown_error");
						}

						CoperUtilites.AddExtendedDeviceMessage(
							progSender, 
							ctrl.DeviceID, 
							detailText, 
							result, 
							reason, 
							isPerErr ? ProgressSenderIconList.error : ProgressSenderIconList.successfully);
						
						ctrl.SyncObject.Exit();

						isError |= isPerErr;
					}
				}

				progSender.ThreadFinished(true);

				if (!isError)
				{
					progSender.SetHeaderText(LocalizeManager.GetLocalized("msCopyingToDeviceFinish"));
				}
				else
				{
					if (progSender.IsCanceled)
						progSender.SetHeaderText(LocalizeManager.GetLocalized("msCanceled"));
				}
			}
			catch (Exception err)
			{
                UIController.Log.Error("CertificateWizardDlg->DeleteTreadMethod() Exception caught (1): ", err);

				progSender.SendMessage(err.Message, ProgressSenderIconList.error);
                progSender.ThreadFinished();
			}
		}

        /// <summary>
        /// Assigns the certificate with the subject in slot 2 to the protocols in slot 3 on each
        /// device, then tries a network restart. Each device gets one result row.
        /// </summary>
        private void AssignTreadMethod(IProgressSender progSender, Object[] prms)
        {
			try
			{
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

                List<InnerDevice> destDevices = (prms[0]) as List<InnerDevice>;
                CertType certType = (CertType)(prms[1]);
                string sesionData = prms[2] as string;
                List<BoundedObject> protocols = (List<BoundedObject>)(prms[3]);

				bool isError = false;

				foreach (InnerDevice innerDevice in destDevices)
				{
					bool isPerErr = false;					
					UIController ctrl = new UIController(innerDevice.DeviceID, true); 

					progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_please_wait"));
					ctrl.SyncObject.Enter();
					progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_sending_data_to_device"));
					progSender.IsWaitAfterCancel(true);
					progSender.IsCloseOnCancel(false);
					((LoadingWindow)progSender).IsProgressAfterCancel = true;
					
					string result = string.Empty;
					string reason = string.Empty;

					string detailText = string.Format(
						LocalizeManager.GetLocalized("cert_confirm_info_action_assign"), 
						LocalizeManager.GetLocalized("cert_" + prms[1].ToString ().ToLower()));

					if (progSender.IsCanceled)
					{
						//cancel
						CoperUtilites.AddExtendedDeviceMessage(
							progSender, 
							ctrl.DeviceID, 
							detailText, 
							LocalizeManager.GetLocalized("cert_result_failed"), 
							LocalizeManager.GetLocalized("cert_reason_cancelled_on_the_way"), 
							ProgressSenderIconList.error);

						progSender.Result = false;
						isPerErr = true;
						ctrl.SyncObject.Exit();
					}
					else
					{
						try
						{      
                            // Each BoundedObject's Value is cast to ASSIGNMENT_PROTOCOL_TYPE. This
                            // is done inside the try, so a failed cast becomes a failed row for
                            // that device and the loop goes on.
                            var boundedObeject =
                                     protocols.Select(p => (ASSIGNMENT_PROTOCOL_TYPE)p.Value).ToList();

                            OperationResult opResult = 
                                ctrl.CertificateController.AssignCertificateToProtocols(sesionData, boundedObeject);

                            // As in the delete worker, the restart result replaces the assignment
                            // result before the row is written.
                            opResult = ctrl.CertificateController.TryToRestartNetwork(
                                opResult.Result == OperationResult.SUCCESS, opResult);
						
							if (opResult.Result == OperationResult.SUCCESS)
							{
								result = LocalizeManager.GetLocalized("cert_result_success");
							}
							else
							{
								isPerErr = true;
								result = LocalizeManager.GetLocalized("cert_result_failed");

								reason = LocalizeManager.GetLocalized(
									UIController.GetReasonByCode(opResult.Reason));
							}
						}
						catch (Exception err)
						{
                            UIController.Log.Debug("CertificateWizardDlg->AssignTreadMethod() Exception caught (0): ", err);

                            isPerErr = true;
                            result = LocalizeManager.GetLocalized("cert_result_failed");

						    reason = (err is CertificateControllerException) ?
							     LocalizeManager.GetLocalized(err.Message) :
							     LocalizeManager.GetLocalized("cert_reason_unknown_error");
						}

						CoperUtilites.AddExtendedDeviceMessage(
							progSender, 
							ctrl.DeviceID, 
							detailText, 
							result, 
							reason, 
							isPerErr ? ProgressSenderIconList.error : ProgressSenderIconList.successfully);
						
						ctrl.SyncObject.Exit();

						isError |= isPerErr;
					}
				}

				progSender.ThreadFinished(true);

				if (!isError)
				{
					progSender.SetHeaderText(LocalizeManager.GetLocalized("msCopyingToDeviceFinish"));
				}
				else
				{
					if (progSender.IsCanceled)
						progSender.SetHeaderText(LocalizeManager.GetLocalized("msCanceled"));
				}
			}
			catch (Exception err)
			{
                UIController.Log.Error("CertificateWizardDlg->AssignTreadMethod() Exception caught (1): ", err);

				progSender.SendMessage(err.Message, ProgressSenderIconList.error);
                progSender.ThreadFinished();
			}
        }

        /// <summary>
        /// Imports the root certificate file in slot 2 into each target device, then tries a
        /// network restart. Each device gets one result row, with the same cancel and summary
        /// handling as the other workers.
        /// </summary>
        private void ImportRThreadMethod(IProgressSender progSender, Object[] prms)
        {
			try
			{
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

                List<InnerDevice> destDevices = (prms[0]) as List<InnerDevice>;
                CertType certType = (CertType)(prms[1]);
                string sesionData = prms[2] as string;

				bool isError = false;

				foreach (InnerDevice innerDevice in destDevices)
				{
					bool isPerErr = false;					
					UIController ctrl = new UIController(innerDevice.DeviceID, true); 

					progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_please_wait"));
					ctrl.SyncObject.Enter();
					progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_sending_data_to_device"));
					progSender.IsWaitAfterCancel(true);
					progSender.IsCloseOnCancel(false);
					((LoadingWindow)progSender).IsProgressAfterCancel = true;

					string result = string.Empty;
					string reason = string.Empty;

					string detailText = string.Format(LocalizeManager.GetLocalized("cert_confirm_info_action_import"), 
						LocalizeManager.GetLocalized("cert_" + prms[1].ToString().ToLower()));

					if (progSender.IsCanceled)
					{
						//cancel
						CoperUtilites.AddExtendedDeviceMessage(
							progSender, 
							ctrl.DeviceID, 
							detailText, 
							LocalizeManager.GetLocalized("cert_result_failed"), 
							LocalizeManager.GetLocalized("cert_reason_cancelled_on_the_way"), 
							ProgressSenderIconList.error);

						progSender.Result = false;
						isPerErr = true;
						ctrl.SyncObject.Exit();
					}
					else
					{
						try
						{                            
                            // The same file path is sent to every device, so all devices get the
                            // same root certificate.
                            OperationResult opResult =
                                ctrl.CertificateController.ImportRootCertificate(sesionData);

                            opResult = ctrl.CertificateController.TryToRestartNetwork(
                                opResult.Result == OperationResult.SUCCESS, opResult);
						
							if (opResult.Result == OperationResult.SUCCESS)
							{
								result = LocalizeManager.GetLocalized("cert_result_success");
							}
							else
							{
								isPerErr = true;
								result = LocalizeManager.GetLocalized("cert_result_failed");

								reason = LocalizeManager.GetLocalized(
									UIController.GetReasonByCode(opResult.Reason));
							}
						}
						catch (Exception err)
						{
                            UIController.Log.Debug("CertificateWizardDlg->ImportThreadMethod() Exception caught (0): ", err);

                            isPerErr = true;
                            result = LocalizeManager.GetLocalized("cert_result_failed");

						    reason = (err is CertificateControllerException) ?
							     LocalizeManager.GetLocalized(err.Message) :
							     LocalizeManager.GetLocalized("cert_reason_unknown_error");
						}

						CoperUtilites.AddExtendedDeviceMessage(
							progSender, 
							ctrl.DeviceID, 
							detailText, 
							result, 
							reason, 
							isPerErr ? ProgressSenderIconList.error : ProgressSenderIconList.successfully);
						
						ctrl.SyncObject.Exit();

						isError |= isPerErr;
					}
				}

				progSender.ThreadFinished(true);

				if (!isError)
				{
					progSender.SetHeaderText(LocalizeManager.GetLocalized("msCopyingToDeviceFinish"));
				}
				else
				{
					if (progSender.IsCanceled)
						progSender.SetHeaderText(LocalizeManager.GetLocalized("msCanceled"));
				}
			}
			catch (Exception err)
			{
                UIController.Log.Error("CertificateWizardDlg->DeleteTreadMethod() Exception caught (1): ", err);

				progSender.SendMessage(err.Message, ProgressSenderIconList.error);
                progSender.ThreadFinished();
			}
		}

		/// <summary>
		/// Imports a device certificate for each setup item and can then assign it to protocols on
		/// the same device. The loop follows the setup items, not the device list in slot 3,
		/// because each item names its own device, file and password. One device can get two rows:
		/// import, then assignment.
		/// </summary>
		private void ImportDThreadMethod(IProgressSender progSender, Object[] prms)
        {
			try
			{
				Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

                List<SetUpItem> setupItems = 
                    (prms[2]) as List<SetUpItem>;

                List<InnerDevice> destDevices = (prms[3]) as List<InnerDevice>;

                bool assignCertAfterImport = (bool)(prms[4]);
                List<BoundedObject> assignedProtocols = (List<BoundedObject>)(prms[5]);

				bool isError = false;

				foreach (SetUpItem setupItem in setupItems)
				{
					bool isPerErr = false;					
					UIController ctrl = new UIController(setupItem.InnerDevice.DeviceID, true); 

					progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_please_wait"));
					ctrl.SyncObject.Enter();
					progSender.SetHeaderText(LocalizeManager.GetLocalized("cert_sending_data_to_device"));
					progSender.IsWaitAfterCancel(true);
					progSender.IsCloseOnCancel(false);
					((LoadingWindow)progSender).IsProgressAfterCancel = true;

					string result = string.Empty;
					string reason = string.Empty;

					string detailText = string.Format(
						LocalizeManager.GetLocalized("cert_confirm_info_action_import"), 
						LocalizeManager.GetLocalized("cert_" + prms[1].ToString ().ToLower()));

					if (progSender.IsCanceled)
					{
						//cancel
						CoperUtilites.AddExtendedDeviceMessage(
							progSender, 
							ctrl.DeviceID, 
							detailText, 
							LocalizeManager.GetLocalized("cert_result_failed"), 
							LocalizeManager.GetLocalized("cert_reason_cancelled_on_the_way"), 
							ProgressSenderIconList.error);

						progSender.Result = false;
						isPerErr = true;
						ctrl.SyncObject.Exit();
					}
					else
					{
                        // opResult and installationArea are set before the try, so both have
                        // values even when the import throws.
                        OperationResult opResult = new OperationResult();

                        DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE installationArea =
                            DEVICE_CERTIFICATE_INSTALLATION_AREA_TYPE.NONE;

						try
						{
                            // The import gives back, through the out parameter, where the device
                            // stored the certificate; the assignment below uses that area to name
                            // the certificate.
                            opResult = ctrl.CertificateController.ImportDeviceCertificate(
                                setupItem.CertificateFileName,
                                setupItem.CertificatePassword, out installationArea);
						
							if (opResult.Result == OperationResult.SUCCESS)
							{
								result = LocalizeManager.GetLocalized("cert_result_success");
							}
							else
							{
								isPerErr = true;
								result = LocalizeManager.GetLocalized("cert_result_failed");
								reason = LocalizeManager.GetLocalized(
									UIController.GetReasonByCode(opResult.Reason));
							}
						}
						catch (Exception err)
						{
                            UIController.Log.Debug("CertificateWizardDlg->ImportThreadMethod() Exception caught (0): ", err);

                            isPerErr = true;
                            result = LocalizeManager.GetLocalized("cert_result_failed");

						    reason = (err is CertificateControllerException) ?
							    LocalizeManager.GetLocalized(err.Message) :
							    LocalizeManager.GetLocalized("cert_reason_unknown_error");
						}

                        // The restart is done after the import only when no assignment follows;
                        // otherwise it is done once, after the assignment, so a device restarts
                        // once per item.
                        if (!assignCertAfterImport)
                        {
                            opResult = ctrl.CertificateController.TryToRestartNetwork(
                                opResult.Result == OperationResult.SUCCESS, opResult);
                        }

						CoperUtilites.AddExtendedDeviceMessage(
							progSender, 
							ctrl.DeviceID, 
							detailText, 
							result, 
							reason, 
							isPerErr ? ProgressSenderIconList.error : ProgressSenderIconList.successfully);

						// The import outcome is merged into isError before isPerErr is reused for
						// the assignment.
						isError |= isPerErr;

                        // The assignment runs only when the import succeeded and the user asked
                        // for it. If the import failed, there is no assignment row and, with the
                        // flag set, no restart.
                        if (opResult.Result == OperationResult.SUCCESS && 
                            assignCertAfterImport)
                        {
                            // isPerErr is reset so the assignment row's icon reflects only the
                            // assignment. For example, a successful import and a failed assignment
                            // give a success row, then an error row.
                            isPerErr = false;

                            string assignResult = string.Empty;
					        string assignReason = string.Empty;

					        string assignDetailText = string.Format(
						        LocalizeManager.GetLocalized("cert_confirm_info_action_assign"),
						        LocalizeManager.GetLocalized("cert_" + prms[1].ToString ().ToLower()));

                            try
						    {
                                var protocols =
                                    assignedProtocols.Select(p => (ASSIGNMENT_PROTOCOL_TYPE)p.Value).ToList();

                                CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY combination = 
                                    new CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY();

                                // One combination entry links the new installation area to all
                                // chosen protocols. It is sent as a one-element array, unlike the
                                // subject-based call in AssignTreadMethod.
                                combination.certificate = 
                                    installationArea;

                                combination.protocol = 
                                    protocols.ToArray();

                                CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY[] entries =
                                    new CERTIFICATE_AND_PROTOCOL_COMBINATION_ENTRY[] {combination};

                                OperationResult assignOpResult = 
                                    ctrl.CertificateController.AssignCertificateToProtocols(entries);

                                assignOpResult = ctrl.CertificateController.TryToRestartNetwork(
                                    assignOpResult.Result == OperationResult.SUCCESS, assignOpResult);
						
							    if (assignOpResult.Result == OperationResult.SUCCESS)
							    {
								    assignResult = LocalizeManager.GetLocalized("cert_result_success");
							    }
							    else
							    {
								    isPerErr = true;
								    assignResult = LocalizeManager.GetLocalized("cert_result_failed");

								    assignReason = LocalizeManager.GetLocalized(
									    UIController.GetReasonByCode(assignOpResult.Reason));
							    }
						    }

                            catch (Exception err)
						    {
                                UIController.Log.Debug("CertificateWizardDlg->AssignTreadMethod() Exception caught (0): ", err);

                                isPerErr = true;
                                assignResult = LocalizeManager.GetLocalized("cert_result_failed");

						        assignReason = (err is CertificateControllerException) ?
							         LocalizeManager.GetLocalized(err.Message) :
							         LocalizeManager.GetLocalized("cert_reason_unknown_error");
						    }

						    CoperUtilites.AddExtendedDeviceMessage(
							    progSender, 
							    ctrl.DeviceID, 
							    assignDetailText, 
							    assignResult, 
							    assignReason, 
							    isPerErr ? ProgressSenderIconList.error : ProgressSenderIconList.successfully);
                        }

						// isError is updated a second time after the assignment. A failure in
						// either the import or the assignment marks the whole run.
						isError |= isPerErr;

						// The controller is released only after both the import and the optional
						// assignment, so no other user of the device's lock runs between them.
						ctrl.SyncObject.Exit();
					}
				}

				progSender.ThreadFinished(true);

				if (!isError)
				{
					progSender.SetHeaderText(LocalizeManager.GetLocalized("msCopyingToDeviceFinish"));
				}
				else
				{
					if (progSender.IsCanceled)
						progSender.SetHeaderText(LocalizeManager.GetLocalized("msCanceled"));
				}
			}
			catch (Exception err)
			{
                UIController.Log.Error("CertificateWizardDlg->DeleteTreadMethod() Exception caught (1): ", err);

				progSender.SendMessage(err.Message, ProgressSenderIconList.error);
                progSender.ThreadFinished();
			}
		}

        /// <summary>
        /// Cancel closes with DialogResult.Cancel and runs no step action. Only finishing, through
        /// InitCurrentStep, closes with OK.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// F1 or the help button opens the help topic for this dialog.
        /// </summary>
        private void CertificateSetupWizardDlg_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            Help();
        }

        /// <summary>
        /// The topic is looked up by this dialog's class name. The workbench's IsHelpFileENorJA
        /// flag picks between the new and the old topic title mapping, and both open in the
        /// workbench's help file.
        /// </summary>
        private void Help()
        {
            if (WorkbenchForm.Instance.IsHelpFileENorJA)
            {
                System.Windows.Forms.Help.ShowHelp(new Form(),
                    WorkbenchForm.Instance.HelpFilePath,
                    System.Windows.Forms.HelpNavigator.Topic,
                    HelpTopicTitles.GetNewTopicTitle(this.GetType().Name));
            }
            else
            {
                System.Windows.Forms.Help.ShowHelp(new Form(),
                    WorkbenchForm.Instance.HelpFilePath,
                    System.Windows.Forms.HelpNavigator.Topic,
                    HelpTopicTitles.GetOldTopicTitle(this.GetType().Name));
            }

        }

        /// <summary>
		/// 使用されているリソースに、すべてのクリーンアップを実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合はtrue、破棄されない場合はfalse。</param>
		protected override void Dispose( bool disposing )
		{
			// Designer-made components are disposed only during an explicit Dispose, not during
			// finalization, and only when they were created.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
        /// <summary>
        /// Designer-generated layout: positions and texts come from the resource file, and the
        /// Back, Next, Cancel and help events are wired here. The header panel holds the step title
        /// and subtitle, and the body panel hosts the current step.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CertificateSetupWizardDlg));
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pnlWizardBody = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.lblSubTitle);
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // lblSubTitle
            // 
            resources.ApplyResources(this.lblSubTitle, "lblSubTitle");
            this.lblSubTitle.Name = "lblSubTitle";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // pnlWizardBody
            // 
            resources.ApplyResources(this.pnlWizardBody, "pnlWizardBody");
            this.pnlWizardBody.Name = "pnlWizardBody";
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CertificateSetupWizardDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWizardBody);
            this.Controls.Add(this.pnlHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CertificateSetupWizardDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CertificateSetupWizardDlg_HelpRequested);
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
