/*
 * Shows and edits the CO2 emission settings of a device and lets the user send or reset its CO2
 * logs. Initialization registers mail-address checkers on the destination box, gives each value
 * row's panel a numeric Tag and hides the send and reset rows when multi-set style is on or the
 * device lacks the send-log property. The Send and Reset buttons ask for confirmation through
 * ShowSendPrompt, then run a progress routine inside a modal LoadingWindow that reports success or
 * failure for the owning dialog's device. Send is refused once the destination or subject text has
 * changed after FinishLoading cleared the change flag.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.SystemSettings.Resources;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    //-class for displaying settings for Co2Emission
    public partial class CO2EmissionSettings : PropSectionControl
    {
        internal static ILog log = LogManager.GetLogger("fenvevo.log");
        private readonly CO2EmissionSettingsSectEntBuilder sectionEntityBuilder;
        private string sectionId = "CO2 emission settings";
        /// <summary>
        /// Holds the first value last read from the send-log property; a null, empty or whitespace
        /// value means sending is unsupported.
        /// </summary>
        private string isSendLogsSupported = "";
        /// <summary>
        /// Its property id is set in isSendLogSupported just before the entity is loaded.
        /// </summary>
        private ListPropertyEntity sendLogs = new ListPropertyEntity(-1);
        /// <summary>
        /// Set by either text box's TextChanged handler and cleared only in FinishLoading; while
        /// true, btnSend_Click shows a warning instead of sending.
        /// </summary>
        private bool isDestinationOrSubjectChanged = false;

        //-konstructor
        public CO2EmissionSettings()
        {
            sectionEntityBuilder = new CO2EmissionSettingsSectEntBuilder();
            InitializeComponent();
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }

        //-implemented property abstract from SectionControl
        public override string SectionId
        {
            get { return this.sectionId; }
            set { this.sectionId = value; }
        }

        //-implemented property SectionPanel from PropSectionControl
        public override Panel SectionPanel
        {
            get { return this.cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }

        //-implemented method Collapse from PropSectionControl
        public override void Collapse(bool isCollapsed)
        {
            cpnlSection.Collapsed = isCollapsed;
        }
        
        public override void FinishLoading()
        {
            // Snapshots IsPropertyRendered and IsChanged for every property and clears them, then
            // writes them back by position.
            SectionEntity sectionEntity = GetSectionEntity();
            List<bool> isPropertyRendered = new List<bool>();
            List<bool> isChanged = new List<bool>();

            foreach (PropertyEntity pe in sectionEntity.Properties)
            {
                isPropertyRendered.Add(pe.IsPropertyRendered);
                isChanged.Add(pe.IsChanged);

                pe.IsPropertyRendered = false;
                pe.IsChanged = false;
            }

            // The restore matches flags by index, so Properties must keep the same order and count
            // between the two loops.
            for (int i = 0; i < isPropertyRendered.Count; i++)
            {
                sectionEntity.Properties[i].IsPropertyRendered = isPropertyRendered[i];
                sectionEntity.Properties[i].IsChanged = isChanged[i];
            }
            // Programmatic text changes also raise TextChanged, so clearing here stops edits made
            // before this point from blocking Send.
            this.isDestinationOrSubjectChanged = false;

            base.FinishLoading();
        }

        protected override SectionEntity InitSectionEntity()
        {
            // The device is queried first because its answer decides below whether rows are
            // hidden.
            bool isSupp = this.isSendLogSupported();
            //-adding checkers
            TextBoxValueCharSetChecker pad = new TextBoxValueCharSetChecker(
                CharSets.CharPatterns.MAIL_ADDRESS_PATTERN);
            MailTextBoxCheker pah = new MailTextBoxCheker();
            pad.RegisterTextBox(this.txtDestination);
            pah.RegisterTextBox(this.txtDestination);

            base.AddValueChecker(pad);
            base.AddValueChecker(pah);

            pnlDisplayInformation.Tag = 60691;
            pnlCumulativeUnit.Tag = 60692;
            pnlCO2EmissionFactor.Tag = 60693;
            pnlAutoSending.Tag = 60744;
            pnlDestination.Tag = 60745;
            pnlSubject.Tag = 60746;
            // Entered when multi-set style is on or sending is unsupported; in either case the
            // run-now and data-reset rows end up hidden.
            if (MultiSetStyle || !isSupp)
            {
                hideButtons(isSupp);
            }
            return sectionEntityBuilder.InitSectionEntity(this.MultiSetStyle);
        }
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            base.RenderPropertyValue(property);
            // This flag is one of the two that FinishLoading snapshots and restores.
            property.IsPropertyRendered = true;
        }

        /// <summary>
        /// Example: supported and multi-set leaves the send, auto-sending and subject rows shown
        /// and enabled; unsupported and not multi-set keeps the send header visible but disabled
        /// and hides auto-sending and subject. The destination row is never touched here.
        /// </summary>
        public void hideButtons(bool isSendLogSupported)
        {               
            pnlSendCSV.Visible = isSendLogSupported || !MultiSetStyle;
            pnlSendCSV.Enabled = isSendLogSupported;
            pnlAutoSending.Enabled = isSendLogSupported;
            pnlSubject.Enabled = isSendLogSupported;
            pnlAutoSending.Visible = isSendLogSupported;
            pnlSubject.Visible = isSendLogSupported;
            pnlRunImmediately.Visible = false;
            pnlRunImmediately.Enabled = false;
            pnlDataResetHeadr.Visible = false;
            pnlDataResetHeadr.Enabled = false;
            pnlDataResetButton.Visible = false;
            pnlDataResetButton.Enabled = false;
        }

        /// <summary>
        /// Loads the single property through the flow controller and returns true only when its
        /// first value is non-whitespace; if Values is null the field keeps whatever it held
        /// before.
        /// </summary>
        public bool isSendLogSupported()
        {
            bool isSendLogsSupport = false;
            sendLogs.ValuesPropertyId = 2157896;
            base.GetFlowController().LoadSingleProperty(sendLogs);
            if(sendLogs.Values != null)
            {
                this.isSendLogsSupported = sendLogs.Values[0];
            }
            
            if (!string.IsNullOrWhiteSpace(this.isSendLogsSupported)) 
            {
                return true;
            } 
            return isSendLogsSupport;
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            base.SetStandartAdditinalMultiSetPanel();
        }

        /// <summary>
        /// Checks run in order: a changed destination or subject gives a warning, an empty
        /// destination gives a missing-destination notice, and only then is the user asked to
        /// confirm.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            if(!isDestinationOrSubjectChanged)
            {
                if(!string.IsNullOrWhiteSpace(this.txtDestination.Text)) 
                {
                    // The button stays disabled while the prompt and the loading window are open
                    // and is re-enabled on every path afterwards.
                    btnSend.Enabled = false;
                    if (ShowSendPrompt("send") == DialogResult.OK)
                    {
                        try
                        {
                            LoadingWindow window = CreateLoadingWindow(
                                StringResource.co2_res_processing,
                                new ProgressRoutineDelegateParams(sendCO2LogsProgress),
                                true);
                            window.ShowDialog();
                        }
                        catch (Exception)
                        {
                            btnSend.Enabled = true;
                        }
                    }
                    btnSend.Enabled = true;
                    return;
                }
                ShowSendPrompt("missingDestination");
                return;
            }
            ShowSendPrompt("warning");
        }

        /// <summary>
        /// Runs as the loading window's routine; DeviceId comes from the Owner, which must be a
        /// SectionsDialog.
        /// </summary>
        public void sendCO2LogsProgress(IProgressSender progressSender, object[] parameters)
        {
            //-get value
            string DeviceId = ((SectionsDialog)Owner).DeviceId;
            string result;
            
            //-set value
            try
            {
                // Copies the culture into the UI culture of the running thread, which governs the
                // language of resource strings fetched afterwards.
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                result = this.SendCO2EmissionLogs();
            }
            catch (Exception e)
            {
                result = StringResource.co2_res_failed;
                log.Debug("sendCO2LogsProgress exception was caught ", e);
            }

            // Success is judged by string equality, so SendCO2EmissionLogs must return exactly the
            // localized success text; any other text, including the failure text set by the catch,
            // is shown as an error with that text as detail.
            if (result.Equals(StringResource.co2_res_success))
            {
                CoperUtilites.AddExtendedDeviceMessage(
                    progressSender,
                    DeviceId,
                    StringResource.co2_send_csv,
                    StringResource.co2_res_success,
                    "",
                    ProgressSenderIconList.successfully);
            }
            else
            {
                CoperUtilites.AddExtendedDeviceMessage(
                    progressSender,
                    DeviceId,
                    StringResource.co2_send_csv,
                    StringResource.co2_res_failed,
                    result,
                    ProgressSenderIconList.error);
            }

            // Every path reaches these calls because exceptions are caught above, so the window is
            // always told the routine has finished.
            progressSender.OpenDetails();
            progressSender.ThreadFinished();
        }

        /// <summary>
        /// Unlike Send, reset has no change-flag or destination check, only the confirmation
        /// prompt.
        /// </summary>
        private void btnDataReset_Click(object sender, EventArgs e)
        {
            btnDataReset.Enabled = false;
            if (ShowSendPrompt("reset") == DialogResult.OK)
            {
                try 
                {
                    LoadingWindow window = CreateLoadingWindow(
                    StringResource.co2_res_processing,
                    new ProgressRoutineDelegateParams(resetLogsProgress),
                    true);
                    window.ShowDialog();
                } 
                catch (Exception) 
                {
                    btnSend.Enabled = true;
                }
            }
            btnDataReset.Enabled = true;
        }

        /// <summary>
        /// Same structure as sendCO2LogsProgress, but it calls ResetCO2EmissionLogs and labels the
        /// messages as a data reset.
        /// </summary>
        public void resetLogsProgress(IProgressSender progressSender, object[] parameters)
        {
            //-get value
            string DeviceId = ((SectionsDialog)Owner).DeviceId;
            string result;

            //-set value
            try
            {
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
                result = this.ResetCO2EmissionLogs();
            }
            catch (Exception e)
            {
                result = StringResource.co2_res_failed;
                log.Debug("resetLogsProgress exception was caught ", e);
            }

            if (result.Equals(StringResource.co2_res_success))
            {
                CoperUtilites.AddExtendedDeviceMessage(
                    progressSender,
                    DeviceId,
                    StringResource.co2_data_reset,
                    StringResource.co2_res_success,
                    "",
                    ProgressSenderIconList.successfully);
            }
            else
            {
                CoperUtilites.AddExtendedDeviceMessage(
                    progressSender,
                    DeviceId,
                    StringResource.co2_data_reset,
                    StringResource.co2_res_failed,
                    result,
                    ProgressSenderIconList.error);
            }

            progressSender.OpenDetails();
            progressSender.ThreadFinished();
        }

        /// <summary>
        /// Maps a prompt key to a message box; "warning" and "missingDestination" offer only OK,
        /// and any unknown key falls through to an empty OK/Cancel question.
        /// </summary>
        public virtual DialogResult ShowSendPrompt(string type)
        {
            if(type.Equals("send"))
            {
                return MessageBox.Show(StringResource.mes_for_sending_co2_log, Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            }
            if (type.Equals("reset"))
            {
                return MessageBox.Show(StringResource.mes_for_resetting_co2_logs, Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            }
            if (type.Equals("warning")) 
            {
                return MessageBox.Show(StringResource.mes_for_sending_co2_log_warning, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (type.Equals("missingDestination"))
            {
                return MessageBox.Show(StringResource.co2_res_destination, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return MessageBox.Show("", Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Cancel closes the window; with isDisabledCancelButton true, as both callers pass, the
        /// cancel button is disabled.
        /// </summary>
        private LoadingWindow CreateLoadingWindow(string caption, ProgressRoutineDelegateParams paramsDelegate, bool isDisabledCancelButton, params object[] parameters)
        {
            LoadingWindow window = new LoadingWindow();
            window.SetWindowCaption(caption);
            window.IsCloseOnCancel(true);
            window.ProcessParamsDelegate = paramsDelegate;
            window.DisableCancelButton = isDisabledCancelButton;

            // The localized column list is split on ';', so "A;B;C" yields three columns.
            String columns = LocalizeManager.GetLocalized("MsProgressColumns");
            window.SetColumns(columns.Split(';'));

            // Both callers pass no extra parameters, so this loop adds nothing for them.
            foreach (Object parameter in parameters)
            {
                window.AddParameter(parameter);
            }

            return window;
        }

        /// <summary>
        /// Any change, typed or programmatic, sets the flag, which stays set until the next
        /// FinishLoading.
        /// </summary>
        private void txtDestination_TextChanged(object sender, EventArgs e)
        {
            this.isDestinationOrSubjectChanged = true;
        }

        private void txtSubject_TextChanged(object sender, EventArgs e)
        {
            this.isDestinationOrSubjectChanged = true;
        }
    }
}
