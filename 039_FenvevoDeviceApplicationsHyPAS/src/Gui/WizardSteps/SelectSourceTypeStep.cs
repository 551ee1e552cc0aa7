/*
 * Lets the user choose whether the application to act on comes from a device or from a package
 * file, and routes the wizard to the matching next step. The shared WizardParams object carries
 * the choice: assigning it syncs the radio buttons from its Specify value, and each radio change
 * writes Specify back and updates the Next button. Title depends on the wizard's Action, and
 * NextStep reads Specify. A separate path shows a progress window whose worker thread logs in to a
 * device, creates a controller and fills WizardParams.ApplicationList with the installed
 * applications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Controllers.HyPASController;
using Fenvevo.Device.Controllers.HyPASController.Exceptions;
using Fenvevo.Device.Controllers.HyPASController.Types;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Device.Applications.HyPAS.Gui.WizardSteps
{
    /// <summary>
    /// Wizard page hosted by the wizard through IWizardStep; WizardParams must be assigned before
    /// Title, NextStep or the radio handlers are used, since they all dereference it.
    /// </summary>
    public class SelectSourceTypeStep : UserControl, IWizardStep
    {
        private Panel pnlMain;
        private RadioButton rbnDevice;
        private RadioButton rbnPackage;
        private IContainer components = null;

        /// <summary>
        /// Shared wizard state, set through the WizardParams property; the radio buttons write into
        /// it and the worker thread replaces its application list.
        /// </summary>
        private WizardParams wizardParams;

        public SelectSourceTypeStep() 
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if ( disposing && components != null )
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectSourceTypeStep));
            pnlMain = new Panel();
            rbnDevice = new RadioButton();
            rbnPackage = new RadioButton();
            pnlMain.SuspendLayout();
            this.SuspendLayout();

            // pnlMain
            resources.ApplyResources(pnlMain, "pnlMain");
            pnlMain.Controls.Add(rbnDevice);
            pnlMain.Controls.Add(rbnPackage);
            pnlMain.Name = "pnlMain";

            // rbnDevice
            resources.ApplyResources(rbnDevice, "rbnDevice");
            rbnDevice.Name = "rbnDevice";
            rbnDevice.UseVisualStyleBackColor = true;
            rbnDevice.CheckedChanged += new EventHandler(RadioButtonAnyCheckedChanged);

            // rbnPackage
            resources.ApplyResources(rbnPackage, "rbnPackage");
            rbnPackage.Checked = true;
            rbnPackage.Name = "rbnPackage";
            rbnPackage.TabStop = true;
            rbnPackage.UseVisualStyleBackColor = true;
            rbnPackage.CheckedChanged += new EventHandler(RadioButtonAnyCheckedChanged);

            // SelectSourceTypeStep
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(pnlMain);
            this.Name = "SelectSourceTypeStep";
            resources.ApplyResources(this, "$this");
            pnlMain.ResumeLayout(false);
            pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #region IWizardStep Members

        public string Title
        {
            get
            {
                string strResult = string.Empty;

                // Only Activate, Deactivate and Uninstall have a localized title; any other Action
                // leaves the title as the empty string.
                switch (wizardParams.Action)
                {
                    case ActionType.Activate:
                        strResult = LocalizeManager.GetLocalized("hypas_title_select_way_to_specify_app_activate");
                        break;
                    case ActionType.Deactivate:
                        strResult = LocalizeManager.GetLocalized("hypas_title_select_way_to_specify_app_deactivated");
                        break;
                    case ActionType.Uninstall:
                        strResult = LocalizeManager.GetLocalized("hypas_title_select_way_to_specify_app_uninstall");
                        break;
                }

                return strResult;
            }
        }

        public string Subtitle
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// For example, Specify set to FromPackage leads to SelectSourcePackageFileStep, while any
        /// other value, including FromDevice, leads to SelectSourceDeviceStep.
        /// </summary>
        public Type NextStep
        {
            get 
            {
                if ( wizardParams.Specify == SpecifyType.FromPackage )
                    return typeof(SelectSourcePackageFileStep);
                else
                    return typeof(SelectSourceDeviceStep);
            }
        }

        public Type PrevStep
        {
            get
            {
                return typeof(SelectActionStep);
            }
        }

        /// <summary>
        /// Never blocks navigation: both branches return true after copying the radio selection
        /// into Specify, which the change handler has normally already done.
        /// </summary>
        public bool NextButtonClick()
        {
            if ( rbnDevice.Checked == true )
            {
                wizardParams.Specify = SpecifyType.FromDevice;
                return true;
            }
            else
            {
                wizardParams.Specify = SpecifyType.FromPackage;
                return true;
            }
        }

        public void PrevButtonClick()
        {

        }

        public void CancelButtonClick()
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
                // The field is stored before PopulateStep because setting a radio's Checked raises
                // RadioButtonAnyCheckedChanged, which reads wizardParams.
                wizardParams = value;
                PopulateStep();

                // The radio pair normally has one checked button, so this enables Next whenever
                // the step is shown.
                wizardParams.Wizard.NextButtonEnable = rbnDevice.Checked || rbnPackage.Checked;
            }
        }

        #endregion

        /// <summary>
        /// Any Specify other than FromDevice selects the package option, matching the package
        /// default set in InitializeComponent.
        /// </summary>
        private void PopulateStep()
        {
            if ( wizardParams.Specify == SpecifyType.FromDevice )
                rbnDevice.Checked = true;
            else
                rbnPackage.Checked = true;
        }

        /// <summary>
        /// Returns true only when an application list is available and non-empty; a cancelled
        /// dialog, a failed read or an empty device list all yield false.
        /// </summary>
        private bool ReadApplicationList( string deviceId )
        {
            // A non-empty list already in WizardParams is reused without contacting the device,
            // whatever deviceId is passed.
            if ( wizardParams.ApplicationList != null && wizardParams.ApplicationList.Count > 0 )
                return true;

            // The worker runs ReadApplicationListThreadMethod with deviceId as its single
            // parameter; ShowDialog blocks until the progress window closes.
            LoadingWindow loadingWindow = UIController.CreateProgress( LocalizeManager.GetLocalized("hypas_loading"), true, true, new ProgressRoutineDelegateParams( ReadApplicationListThreadMethod ), deviceId );
            
            loadingWindow.ShowDialog();
            if ( loadingWindow.IsCanceled == true )
                return false;

            // The worker leaves a bool in Result on its success and error paths; after a
            // non-cancel login failure Result keeps whatever the login check stored, such as an
            // Exception or string, so this returns false.
            if ( loadingWindow.Result is bool )
            {
                bool blResult = (bool)loadingWindow.Result;
                // A successful read that found zero applications is turned into a warning and a
                // false result, so callers never proceed with an empty list.
                if ( blResult == true && wizardParams.ApplicationList.Count == 0 )
                {
                    MessageBox.Show( LocalizeManager.GetLocalized("hypas_device_has_no_installed_applications"), this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                    return false;
                }
                else
                    return blResult;
            }
            else
                return false;
        }

        #region Methods of background thread

        /// <summary>
        /// Runs off the UI thread inside the progress window and reports only through progSender;
        /// it has three stages (login, controller creation, list read), each of which stops the
        /// thread on failure.
        /// </summary>
        private void ReadApplicationListThreadMethod(IProgressSender progSender, object[] prms)
        {
            // Copies the thread's culture into its UI culture so the localized strings produced on
            // this worker follow the regional setting.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            string deviceId = (prms[0] as string);

            try
            {
                progSender.SetHeaderText( LocalizeManager.GetLocalized("hypas_connecting_to_device") );

                // Clears the cached list and selection first, so any failure below leaves no list
                // from an earlier read behind.
                wizardParams.ApplicationListDeviceId = null;
                wizardParams.ApplicationList = null;
                wizardParams.SelectedApplication = null;
                
                // Login to Device with user-password
                if ( GuiCheckLogin.Login( progSender, deviceId, GuiCheckLogin.LoginLevel.User ) == false )
                {
                    // A Cancel DialogResult from the login check is treated as the user backing
                    // out: the window closes with a false result instead of showing an error.
                    if ( progSender.Result is DialogResult )
                    {
                        if ( (DialogResult)progSender.Result == DialogResult.Cancel )
                        {                                    
                            progSender.ThreadFinished(false);
                            progSender.Result = false;
                            progSender.CloseProgress();
                            return;
                        }
                    }
                    
                    progSender.SetHeaderText( LocalizeManager.GetLocalized("hypas_error_has_occured") );                        

                    // Error text prefers the exception message, then a string result, falling back
                    // to the generic authentication message.
                    string strError = LocalizeManager.GetLocalized("hypas_reason_authentication_error");
                    if ( progSender.Result is Exception )
                        strError = ((Exception)progSender.Result).Message;
                    else if ( progSender.Result is string )
                        strError = (string)progSender.Result;

                    CoperUtilites.AddExtendedMessage( progSender, deviceId, LocalizeManager.GetLocalized("hypas_connecting_to_device"), LocalizeManager.GetLocalized("hypas_result_failed"), strError, ProgressSenderIconList.error, false);
                    // Opens the details view and finishes the thread without closing the window,
                    // so the user can read the error entry.
                    progSender.OpenDetails();

                    progSender.ThreadFinished(false);
                    return;
                }

                // Creation of controller object
                IHyPasController hypasController = null;
                Services.DeviceConnection.ValueObjects.ConnectionInfo connInfo;

                try
                {
                    // The controller is built from the device's primary connection, using its
                    // model name, stored user credentials, adaptor parameters and the UI polling
                    // settings.
                    connInfo = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
                    
                    UserValue uv = new UserValue(connInfo.Login.UserAccessLogin, connInfo.Login.UserAccessPassword);
                    hypasController = CommonHyPasController.GetController(connInfo.ModelName, 
                                                        uv,
                                                        connInfo.GetAdaptorParams(),
                                                        UIController.PollingInterval, UIController.PollingTimeout);

                    string correctModelName = DeviceInfoMemoryDB.GetCorrectModelName( deviceId );
                    CoperUtilites.AddExtendedDeviceMessage( progSender, deviceId, LocalizeManager.GetLocalized("connectingToDevice"), LocalizeManager.GetLocalized("hypas_result_success"), string.Empty, ProgressSenderIconList.successfully );
                }
                catch ( Exception ex )
                {
                    UIController.Log.Error( "SelectSourceDeviceStep->ReadApplicationListThreadMethod() (0) Exception catch : ", ex );                            
                    // HyPASControllerException messages are used as localization keys; any other
                    // exception is reported with the generic unknown-error text.
                    string msg = ( ex is HyPASControllerException )
                        ? LocalizeManager.GetLocalized(ex.Message)
                        : LocalizeManager.GetLocalized("hypas_reason_unknown_error");
                    CoperUtilites.AddExtendedDeviceMessage( progSender, deviceId, LocalizeManager.GetLocalized("connectingToDevice"), LocalizeManager.GetLocalized("hypas_result_failed"), msg, ProgressSenderIconList.error );
                    
                    progSender.Result = false;
                    progSender.OpenDetails();
                    progSender.ThreadFinished(false);
                    return;
                }

                // Get available HyPASApplication list
                try
                {
                    progSender.SetWindowCaption(LocalizeManager.GetLocalized("loading"));
                    progSender.SetHeaderText(LocalizeManager.GetLocalized("hypas_reading_application_list"));

                    UIController.Log.Debug( "SelectSourceDeviceStep->ReadApplicationListThreadMethod() Start reading application list...");
                    // Each ApplicationValue is wrapped in an InnerApplication so later steps work
                    // on the wizard's own list.
                    List<ApplicationValue> appList = hypasController.GetInstalledApplications();
                    UIController.Log.Debug( "SelectSourceDeviceStep->ReadApplicationListThreadMethod() Applications number = " + appList.Count );
                    
                    wizardParams.ApplicationList = new List<InnerApplication>();
                    foreach ( ApplicationValue application in appList )
                    {
                        UIController.Debug( "SelectSourceDeviceStep->ReadApplicationListThreadMethod() appliation ", application );
                        wizardParams.ApplicationList.Add( new InnerApplication(application) );
                    }

                    CoperUtilites.AddExtendedDeviceMessage( progSender, deviceId, LocalizeManager.GetLocalized("hypas_reading_application_list"), LocalizeManager.GetLocalized("hypas_result_success"), string.Empty, ProgressSenderIconList.successfully );
                }
                catch ( Exception ex )
                {
                    UIController.Log.Error( "SelectSourceDeviceStep->ReadApplicationListThreadMethod() (1) Exception catch : ", ex );
                    string msg = ( ex is HyPASControllerException )
                        ? LocalizeManager.GetLocalized(ex.Message)
                        : LocalizeManager.GetLocalized("hypas_reason_unknown_error");
                    CoperUtilites.AddExtendedDeviceMessage( progSender, deviceId, LocalizeManager.GetLocalized("hypas_reading_application_list"), LocalizeManager.GetLocalized("hypas_result_failed"), msg, ProgressSenderIconList.error );

                    progSender.Result = false;
                    progSender.OpenDetails();
                    progSender.ThreadFinished(false);
                    return;
                }
                    
                // Reached only when all three stages succeed; closing the progress returns control
                // to ReadApplicationList with Result true.
                progSender.Result = true;
                progSender.CloseProgress();
            }
            catch ( Exception ex )
            {
                // Fallback for anything thrown outside the inner handlers; it records a failure
                // and ends the thread without closing the window.
                UIController.Log.Error("SelectSourceDeviceStep->ReadApplicationListThreadMethod() (2) Exception catch : ", ex);                            
                CoperUtilites.AddExtendedDeviceMessage( progSender, deviceId, LocalizeManager.GetLocalized("hypas_connecting_to_device"), LocalizeManager.GetLocalized("hypas_result_failed"), LocalizeManager.GetLocalized("hypas_reason_unknown_error"), ProgressSenderIconList.error );
                
                progSender.Result = false;
                progSender.ThreadFinished();
            }       
        }

        #endregion

        #region Events processing

        /// <summary>
        /// Shared by both radio buttons: whichever one fires, Specify is recomputed from rbnDevice,
        /// so unchecking one and checking the other ends in the same state.
        /// </summary>
        private void RadioButtonAnyCheckedChanged(object sender, EventArgs e)
        {
            if ( rbnDevice.Checked == true )      
                wizardParams.Specify = SpecifyType.FromDevice;
            else
                wizardParams.Specify = SpecifyType.FromPackage;

            // Kept in sync on every change so the Next button follows the current radio state.
            wizardParams.Wizard.NextButtonEnable = rbnDevice.Checked || rbnPackage.Checked;
        }

        #endregion
    }
}
