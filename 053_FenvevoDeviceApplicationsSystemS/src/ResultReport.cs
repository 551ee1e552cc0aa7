/*
 * Edits a device's result-report settings as a collapsible section whose rows are panels stacked
 * in a flow panel, with values coming from a section entity. InitSectionEntity registers
 * validators on the mail box, tags each row panel with a property identifier and builds the
 * entity. RenderPropertyValue is called per property. After loading, FinishLoading computes which
 * rows are enabled or visible and only then wires the combo boxes that recompute that state on
 * every change. In multi-set style the emptiness check on the mail box is attached lazily by the
 * text-change handler and detached by ResetSection; the flag isEmptyCheckerAddedToMail is shared
 * between them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;
using log4net;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
	public class ResultReport : PropSectionControl
	{
		private string sectionId;
		private ILog logger;
		/// <summary>
		/// Registered on tbMail either at entity initialisation (single-set style) or on the first
		/// text change (multi-set style).
		/// </summary>
		private EmptyStringEditBoxChecker emptyChecker;
		private MailTextBoxCheker mailChecker;
		/// <summary>
		/// True only in multi-set style while emptyChecker is attached to tbMail through
		/// tbMail_TextChanged; ResetSection sets it back to false so the next edit re-attaches it.
		/// </summary>
		private bool isEmptyCheckerAddedToMail;

		private ResultReportSectionEntityBuilder sectionEntityBuilder;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel pnlDestAddrId;
		private Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt nmrAddrId;
		private System.Windows.Forms.TextBox tbMail;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel pnlDestination;
		private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt comboBoxReportType;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel pnlReceptionResultReportType;
		private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbxFaxResultReport;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Panel pnlReceptionResultReport;
		private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cbDestinationInformation;
		private System.Windows.Forms.Label lblDestinationInformation;
		private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbxAttachSendResultImage;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel pnlAttachSendImage;
		private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbxSendResultReport;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel pnlSendResult;
		private System.Windows.Forms.FlowLayoutPanel flowPanel;
		private System.Windows.Forms.Panel pnlDestinationInformation;
		private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Panel pnlCanceledBeforeSending;
		private System.Windows.Forms.RadioButton rbtnCanceledBeforeSendingOff;
		private System.Windows.Forms.RadioButton rbtnCanceledBeforeSendingOn;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Panel pnlEmailFolder;
		private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbxEmailFolder;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Panel pnlAttachJobImage;
		private System.Windows.Forms.RadioButton rbtnAttachJobImageOff;
		private System.Windows.Forms.RadioButton rbtnAttachJobImageOn;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Panel pnlAttachPageNWFax;
		private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt comboBoxAttachPage;
		private System.Windows.Forms.Label label13;
		
		/// <summary>
		/// The handler is subscribed after InitializeComponent because cpnlSection is created
		/// there; subscribing earlier would dereference a null field.
		/// </summary>
		public ResultReport()
		{
			sectionId = "ResultReport";
			logger = LogManager.GetLogger("fenvevo.log");
	        sectionEntityBuilder = new ResultReportSectionEntityBuilder();
	        InitializeComponent();
	        cpnlSection.PanelExpanding += new EventHandler(base.cpnlSection_OnPanelExpanding);
		}
		
		public override string SectionId
		{
			get { return sectionId; }
			set { sectionId = value; }
		}
		
		public override System.Windows.Forms.Panel SectionPanel
		{
			get { return cpnlSection; }
		}
		
		protected override System.Windows.Forms.Panel FlowPanel
		{
			get { return flowPanel; }
		}

		protected override SectionEntity InitSectionEntity()
		{
			// All three checkers watch tbMail, and each is added to the section's checker list
			// even when emptyChecker has no text box registered yet.
			TextBoxValueCharSetChecker charSetChecker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.A1);
			mailChecker	= new MailTextBoxCheker();
			emptyChecker = new EmptyStringEditBoxChecker(true);
			
			charSetChecker.RegisterTextBox(tbMail);
			mailChecker.RegisterTextBox(tbMail);
			
			// In multi-set style an empty mail box is not checked for emptiness until its text
			// changes (see tbMail_TextChanged).
			if(!MultiSetStyle)
				emptyChecker.RegisterTextBox(tbMail);
			
			AddValueChecker(charSetChecker);
			AddValueChecker(mailChecker);
			AddValueChecker(emptyChecker);

			// Each Tag holds the property identifier the row panel belongs to; the same numbers
			// (31501, 31502, 20002) are later used with GetProperty and SetPropertyEnabled.
			pnlEmailFolder.Tag = 31500;
			pnlSendResult.Tag = UIProperty.FAX_SENDRESULTREPORT;
			pnlAttachSendImage.Tag = UIProperty.FAX_ATTACHSENDIMAGE;
			pnlCanceledBeforeSending.Tag = 31501;
			pnlDestinationInformation.Tag = UIProperty.KMWS_DESTINATION_INFORMATION;
			pnlReceptionResultReport.Tag = UIProperty.FAX_RECEPTIONRESULTREPORT;
			pnlReceptionResultReportType.Tag = UIProperty.FAX_RECEPTIONRESULTREPORTTYPE;
			pnlDestination.Tag = UIProperty.FAX_REPORTDESTINATION;
			pnlDestAddrId.Tag = UIProperty.FAX_REPORTDESTINATIONID;
			pnlAttachJobImage.Tag = 31502;
			pnlAttachPageNWFax.Tag = 20002;


			// Only these two generations override the mail length limit; every other generation
			// keeps the value set from resources.
			DeviceGeneration deviceGeneration = GetFlowController().GetDeviceGeneration();
			if (deviceGeneration == DeviceGeneration.BD8360)
				tbMail.MaxLength = 126;
			else if (deviceGeneration == DeviceGeneration.BD8360_10)
				tbMail.MaxLength = 256;
			
			return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
		}
		
		protected override void SetAdditinalMultiSetPanel()
		{
			SetStandartAdditinalMultiSetPanel();
		}
		
		/// <summary>
		/// For the two destination properties the row panel is inserted into flowPanel for the
		/// duration of the base render and taken out again afterwards if this call inserted it, so
		/// the flow panel ends with the same members it started with.
		/// </summary>
		protected override void RenderPropertyValue(PropertyEntity property)
		{
			logger.InfoFormat("ResultReport.RenderPropertyValue(): property.PropertyID: {0}, Property name: '{1}', Property value: '{2}'",
			                  property.PropertyID,
			                  PropertyEntity.GetPropertyName(property.PropertyID),
			                  property.Value);
			
			// Set only when this call inserted a destination panel, so a panel that was already
			// present is never removed at the end.
			Boolean flowPanelChanged = false;

			//  Panel enabling ckecking 
			if (property.PropertyID == UIProperty.FAX_REPORTDESTINATION)
			{
				GetPropertyPanelDescription(property.PropertyID).SetControlEnabled(tbMail, true);

				// pre-adding panel to the panel list if it is visible.
				if (flowPanel.Controls.IndexOf(pnlDestination) < 0)
				{
					flowPanel.Controls.Add(pnlDestination);
					flowPanelChanged = true;
				}
			}
			if (property.PropertyID == UIProperty.FAX_REPORTDESTINATIONID)
			{
				GetPropertyPanelDescription(property.PropertyID).SetControlEnabled(nmrAddrId, true);

				// pre-adding panel to the panel list if it is visible.
				if (flowPanel.Controls.IndexOf(pnlDestAddrId) < 0)
				{
					flowPanel.Controls.Add(pnlDestAddrId);
					flowPanelChanged = true;
				}
			}
			
			//  Updating controls state and value
			base.RenderPropertyValue(property);
			
			// In single-set style these five rows stay enabled only while the FAX_FIRMWARE
			// property has a non-null value; with a null firmware value each of them is disabled
			// right after rendering.
			switch (property.PropertyID)
			{
				case UIProperty.FAX_SENDRESULTREPORT:
				case UIProperty.FAX_ATTACHSENDIMAGE:
				case UIProperty.FAX_RECEPTIONRESULTREPORT:
				case UIProperty.FAX_RECEPTIONRESULTREPORTTYPE:
				case UIProperty.FAX_REPORTDESTINATION:
					if(!MultiSetStyle && IsPropertyEnabled(property)){
						bool propValue = GetSectionEntity().GetProperty(UIProperty.FAX_FIRMWARE).Value != null;
						base.SetPropertyEnabled(property.PropertyID, propValue);
					}
					break;
			}
			
			// removing panel from the panel list if it is invisible after updating.
			if ((flowPanelChanged) && (property.PropertyID == UIProperty.FAX_REPORTDESTINATION))
			{
				flowPanel.Controls.Remove(pnlDestination);
			}
			if ((flowPanelChanged) && (property.PropertyID == UIProperty.FAX_REPORTDESTINATIONID))
			{
				flowPanel.Controls.Remove(pnlDestAddrId);
			}
		}
		
		/// <summary>
		/// In multi-set style an empty mail box is reported as null rather than as an empty string;
		/// every other case defers to the base.
		/// </summary>
		protected override object GetPropertyValue(PropertyEntity property)
		{
			if (MultiSetStyle) {
				if ((property.PropertyID == UIProperty.FAX_REPORTDESTINATION) && (tbMail.Text == String.Empty))
					return null;
			}
			
			return base.GetPropertyValue(property);
		}

		public override void FinishLoading()
		{
			logger.Debug("ResultReport.FinishLoading(): Method executed");
			base.FinishLoading();
			
			// Both calls are marshalled to the UI thread. When FinishLoading already runs on that
			// thread, both run directly.
			if (base.InvokeRequired) {
				// UpdateControlsState runs before RemoveEmailChecker so validation errors raised
				// while recomputing state are cleared afterwards.
				base.Invoke(new DEmpty(UpdateControlsState));
				base.Invoke( new DEmpty( RemoveEmailChecker ) );
			} else {
				UpdateControlsState();
				RemoveEmailChecker();
			}
			
			// Handlers are attached after the first UpdateControlsState, so selection changes made
			// during loading do not trigger a recompute.
			InitEventHandlers();
		
			// invisible if all child panel are invisible
			if (pnlReceptionResultReport.Visible == false &&
				pnlReceptionResultReportType.Visible == false &&
				pnlDestination.Visible == false &&
				pnlDestAddrId.Visible == false){
				label8.Visible = false;
			}

			// invisible if all child panel are invisible
			if (pnlAttachJobImage.Visible == false){
				label12.Visible = false;
			}
		}

		/// <summary>
		/// Detaching the lazily added emptiness check lets the next edit of tbMail register it
		/// again.
		/// </summary>
		public override void ResetSection()
		{
			base.ResetSection();
			
			if (MultiSetStyle && isEmptyCheckerAddedToMail) {
				emptyChecker.UnregisterTextBox(tbMail);
				isEmptyCheckerAddedToMail = false;
			}
		}

		/// <summary>
		/// Each of these combos recomputes the whole section state; cmbxSendResultReport and
		/// cmbxAttachSendResultImage also keep their designer handlers, which were subscribed
		/// earlier and so run first.
		/// </summary>
		private void  InitEventHandlers()
		{
			cmbxEmailFolder.SelectedIndexChanged += ComboboxSelectedValueChanged;
			cmbxSendResultReport.SelectedIndexChanged += ComboboxSelectedValueChanged;
			comboBoxReportType.SelectedIndexChanged	+= ComboboxSelectedValueChanged;
			cmbxAttachSendResultImage.SelectedIndexChanged += ComboboxSelectedValueChanged;
		}

		public void RemoveEmailChecker()
		{
			mailChecker.ClearErrorProvider();
		}

		/// <summary>
		/// Parameterless delegate used to marshal the two FinishLoading calls through Invoke.
		/// </summary>
		private delegate void DEmpty();
		
		/// <summary>
		/// Recomputes enablement and visibility across the section from the current combo
		/// selections, the firmware property and the multi-set mode.
		/// </summary>
		private void UpdateControlsState()
		{
			PropertyPanelDescription emailPanelDescription = GetPropertyPanelDescription(UIProperty.FAX_REPORTDESTINATION);
			PropertyPanelDescription receptionResultReportTypePanelDescription = GetPropertyPanelDescription(6223);
			
			PropertyEntity emailProp = GetSectionEntity().GetProperty(UIProperty.FAX_REPORTDESTINATION);
			PropertyEntity receptionResultReportTypeProp = GetSectionEntity().GetProperty(6223);
			
			bool destEnabled;
			bool receptionResultReportTypeEnabled;
			
			// The multi-set panel is taken out here and added back at the end so it is appended
			// after any destination panel added below and stays the last row.
			if (MultiSetStyle)
			{
				FlowLayoutPanel localFlowPanel = FlowPanel as FlowLayoutPanel;
				if(localFlowPanel != null )
					localFlowPanel.Controls.Remove(additionalMultiSetPanel);
			}
			// The address-ID row is shown only when the report type value is the exact string
			// "Email (Personal address ID)"; a null selection hides it.
			receptionResultReportTypeEnabled = ((comboBoxReportType.SelectedValue != null) && comboBoxReportType.SelectedValue.ToString().Equals("Email (Personal address ID)"));
			
			bool enableResultReportType = CheckFaxResultReportFieldsEnabled();
			
			if(!MultiSetStyle)
			{
				// In single-set style the mail property's changed flag follows whether the
				// destination field is enabled, so a disabled field is not marked as changed.
				emailProp.IsChanged = enableResultReportType;
			}

			pnlDestAddrId.Enabled = true;
			receptionResultReportTypePanelDescription.SetControlEnabled(nmrAddrId, receptionResultReportTypeEnabled);
			pnlDestAddrId.Visible = receptionResultReportTypeEnabled;
			if(!MultiSetStyle){
				receptionResultReportTypeProp.IsChanged = receptionResultReportTypeEnabled;
			}

			if (!flowPanel.Controls.Contains(pnlDestination) && pnlDestination.Visible)
			{
				flowPanel.Controls.Add(pnlDestination);
			}
			if (!flowPanel.Controls.Contains(pnlDestAddrId) && pnlDestAddrId.Visible)
			{
				flowPanel.Controls.Add(pnlDestAddrId);
			}
			// pnlDestAddrId is removed only after its property has been rendered, keeping it in
			// the flow panel until the base has rendered it.
			if (flowPanel.Controls.Contains(pnlDestAddrId) && !pnlDestAddrId.Visible && receptionResultReportTypeProp.IsPropertyRendered)
			{
				flowPanel.Controls.Remove(pnlDestAddrId);
			}
			
			if(MultiSetStyle)
			{
				FlowLayoutPanel localFlowPanel = FlowPanel as FlowLayoutPanel;
				if(localFlowPanel != null )
					localFlowPanel.Controls.Add(additionalMultiSetPanel);
			}

			// Height follows the flow panel plus 30, e.g. a 200-pixel flow panel gives a 230-pixel
			// section.
			UpdatecpnlSectionSize();

			PropertyEntity propSendResultReport = GetPropertyById(6213);
			PropertyEntity attachImagePropty = GetPropertyById(20002);
			// for Send Results
			destEnabled = ( (cmbxSendResultReport.SelectedValue != null &&
			               !cmbxSendResultReport.SelectedValue.ToString().Equals("Off") &&
			               propSendResultReport.Access == PropertyEntity.PropertyAccess.ReadWrite) || MultiSetStyle
			               && cmbxSendResultReport.SelectedValue == null);

			// Same shape as destEnabled: a non-"Off" selection on a read-write property, or an
			// empty selection in multi-set style.
			bool attachImageEnabled = (cmbxAttachSendResultImage.SelectedValue != null &&
			                          !cmbxAttachSendResultImage.SelectedValue.ToString().Equals("Off") &&
			                          attachImagePropty.Access == PropertyEntity.PropertyAccess.ReadWrite || MultiSetStyle
			                          && cmbxAttachSendResultImage.SelectedValue == null);

			if(propSendResultReport.Value != null)
			{
				SetPropertyEnabled(6213, destEnabled);
			}
			if(attachImagePropty.Value != null)
			{
				// The attach-image row needs both the send-result condition and its own, so a send
				// report of "Off" disables it even when attach image is "On".
				SetPropertyEnabled(20002, destEnabled && attachImageEnabled);
			}
			// On generations other than BD8360L, in single-set style, the attach-job-image row
			// follows whether FAX_FIRMWARE has a value.
			if (GetFlowController().GetDeviceGeneration() != DeviceGeneration.BD8360L && !MultiSetStyle)
			{
				bool isEnabled = GetSectionEntity().GetProperty(UIProperty.FAX_FIRMWARE).Value != null;
				base.SetPropertyEnabled(31502, isEnabled);
			}
			
			bool emailFolderEnabled = false;
			// Compares the untranslated Original text. With firmware or in multi-set style, either
			// combo being non-"Off" enables the folder-dependent rows, and in multi-set style an
			// empty selection in either also does; without firmware only the email folder combo
			// counts.
			if (MultiSetStyle || GetSectionEntity().GetProperty(UIProperty.FAX_FIRMWARE).Value != null)
				emailFolderEnabled = ((cmbxEmailFolder.SelectedItem != null &&
				                   			(((LocalizedString)cmbxEmailFolder.SelectedItem).Original != "Off")) ||
				                  			(cmbxSendResultReport.SelectedItem != null &&
				                   			(((LocalizedString)cmbxSendResultReport.SelectedItem).Original != "Off")) ||
				                   			(MultiSetStyle &&
				                    		((cmbxEmailFolder.SelectedValue == null) ||
				                    		(cmbxSendResultReport.SelectedItem == null))));
			else
				emailFolderEnabled = ((cmbxEmailFolder.SelectedItem != null &&
					(((LocalizedString)cmbxEmailFolder.SelectedItem).Original != "Off")));

			// Both rows are touched only in multi-set style or when their property has a value;
			// otherwise their state is left as rendered.
			if (MultiSetStyle || GetSectionEntity().GetProperty(31501).Value != null) {
				SetPropertyEnabled(31501, emailFolderEnabled);
			}
			if (MultiSetStyle || GetSectionEntity().GetProperty(UIProperty.KMWS_DESTINATION_INFORMATION).Value != null) {
				SetPropertyEnabled(UIProperty.KMWS_DESTINATION_INFORMATION, emailFolderEnabled);
			}
		}
		
		private void UpdatecpnlSectionSize()
		{
			cpnlSection.Size = new Size(cpnlSection.Size.Width, flowPanel.Size.Height + 30);
		}
		
		private void ComboboxSelectedValueChanged(object sender, EventArgs e)
		{
			UpdateControlsState();
		}

		/// <summary>
		/// Attaches the emptiness check once, on the first text change after the mail property has
		/// been rendered; the flag stops it being registered twice.
		/// </summary>
		private void tbMail_TextChanged(object sender, EventArgs e)
		{
			PropertyEntity propertyMail = GetPropertyById(UIProperty.FAX_REPORTDESTINATION);
			if( MultiSetStyle && !isEmptyCheckerAddedToMail && propertyMail.IsPropertyRendered )
			{
				emptyChecker.RegisterTextBox(tbMail);
				isEmptyCheckerAddedToMail = true;
			}
		}

		/// <summary>
		/// The returned flag is ignored here; only the enabling side effects matter.
		/// </summary>
		private void cmbxFaxResultReport_SelectedIndexChanged(object sender, EventArgs e)
		{
			CheckFaxResultReportFieldsEnabled();
		}

		/// <summary>
		/// Enables the mail destination for report type "Email (Address)" or "Email", or for an
		/// empty selection in multi-set style, and forces it off whenever the report type combo
		/// itself is disabled.
		/// </summary>
		private bool CheckFaxResultReportFieldsEnabled()
		{
			bool destEnabled = ((comboBoxReportType.SelectedValue != null) &&
			(comboBoxReportType.SelectedValue.ToString().Equals("Email (Address)") ||
			 comboBoxReportType.SelectedValue.ToString().Equals("Email")) || MultiSetStyle && (comboBoxReportType.SelectedValue == null));
					
			// The report-type row is disabled for "Off" in any letter case; with no selection its
			// enabled state is left unchanged.
			if(cmbxFaxResultReport.SelectedValue != null)
				pnlReceptionResultReportType.Enabled = !(cmbxFaxResultReport.SelectedValue.ToString().ToUpper().Equals("OFF"));
			
			logger.InfoFormat("ResultReport.UpdateControlsState(): destEnabled = {0}", destEnabled);
			
			if(!comboBoxReportType.Enabled)
				destEnabled = false;
			
			SetPropertyEnabled(UIProperty.FAX_REPORTDESTINATION, destEnabled);
			
			return destEnabled;
		}

		/// <summary>
		/// The value is compared with the string "Off" by object equality; a null or any other
		/// value enables both dependent rows, including the attach-page row regardless of the
		/// attach-image combo.
		/// </summary>
		private void FAXSelectedIndexChanged(object sender, EventArgs e)
		{
			  // for Send Results
			if(cmbxSendResultReport.SelectedValue != null &&
				cmbxSendResultReport.SelectedValue.Equals("Off"))
			{
				pnlAttachSendImage.Enabled = false;
			  pnlAttachPageNWFax.Enabled = false;
			}
			else
			{
				pnlAttachSendImage.Enabled = true;
				pnlAttachPageNWFax.Enabled = true;
			}
		}

		/// <summary>
		/// Only an "Off" attach-image value disables the attach-page row; a null selection enables
		/// it.
		/// </summary>
		private void AttachImageSelectedIndexChanged(object sender, EventArgs e)
		{
			if (cmbxAttachSendResultImage.SelectedValue != null &&
			    cmbxAttachSendResultImage.SelectedValue.Equals("Off"))
			{
				pnlAttachPageNWFax.Enabled = false;
			}
			else
			{
				pnlAttachPageNWFax.Enabled = true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The component container is disposed only on explicit disposal, not from a finalizer.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Editor-generated code
		
		/// <summary>
		/// Adds the rows to flowPanel in display order, with the reception rows and the two
		/// destination panels after label8 and label12 before the attach-job-image row; this order
		/// is what RenderPropertyValue and UpdateControlsState add panels back against. The address
		/// ID is limited to 0..2500, and the On and Off radio buttons carry "On" and "Off" in their
		/// Tags.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultReport));
			this.label7 = new System.Windows.Forms.Label();
			this.pnlDestAddrId = new System.Windows.Forms.Panel();
			this.nmrAddrId = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
			this.tbMail = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.pnlDestination = new System.Windows.Forms.Panel();
			this.comboBoxReportType = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
			this.label5 = new System.Windows.Forms.Label();
			this.pnlReceptionResultReportType = new System.Windows.Forms.Panel();
			this.cmbxFaxResultReport = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
			this.label4 = new System.Windows.Forms.Label();
			this.pnlReceptionResultReport = new System.Windows.Forms.Panel();
			this.cbDestinationInformation = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
			this.lblDestinationInformation = new System.Windows.Forms.Label();
			this.cmbxAttachSendResultImage = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
			this.label3 = new System.Windows.Forms.Label();
			this.pnlAttachSendImage = new System.Windows.Forms.Panel();
			this.cmbxSendResultReport = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlSendResult = new System.Windows.Forms.Panel();
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlEmailFolder = new System.Windows.Forms.Panel();
			this.cmbxEmailFolder = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
			this.label10 = new System.Windows.Forms.Label();
			this.pnlCanceledBeforeSending = new System.Windows.Forms.Panel();
			this.rbtnCanceledBeforeSendingOff = new System.Windows.Forms.RadioButton();
			this.rbtnCanceledBeforeSendingOn = new System.Windows.Forms.RadioButton();
			this.label9 = new System.Windows.Forms.Label();
			this.pnlDestinationInformation = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.pnlAttachJobImage = new System.Windows.Forms.Panel();
			this.rbtnAttachJobImageOff = new System.Windows.Forms.RadioButton();
			this.rbtnAttachJobImageOn = new System.Windows.Forms.RadioButton();
			this.label11 = new System.Windows.Forms.Label();
			this.pnlAttachPageNWFax = new System.Windows.Forms.Panel();
			this.comboBoxAttachPage = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
			this.label13 = new System.Windows.Forms.Label();
			this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
			this.pnlDestAddrId.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nmrAddrId)).BeginInit();
			this.pnlDestination.SuspendLayout();
			this.pnlReceptionResultReportType.SuspendLayout();
			this.pnlReceptionResultReport.SuspendLayout();
			this.pnlAttachSendImage.SuspendLayout();
			this.pnlSendResult.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlEmailFolder.SuspendLayout();
			this.pnlCanceledBeforeSending.SuspendLayout();
			this.pnlDestinationInformation.SuspendLayout();
			this.pnlAttachJobImage.SuspendLayout();
			this.pnlAttachPageNWFax.SuspendLayout();
			this.cpnlSection.SuspendLayout();
			this.SuspendLayout();
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// pnlDestAddrId
			// 
			this.pnlDestAddrId.Controls.Add(this.nmrAddrId);
			this.pnlDestAddrId.Controls.Add(this.label7);
			resources.ApplyResources(this.pnlDestAddrId, "pnlDestAddrId");
			this.pnlDestAddrId.Name = "pnlDestAddrId";
			// 
			// nmrAddrId
			// 
			this.nmrAddrId.Format = null;
			resources.ApplyResources(this.nmrAddrId, "nmrAddrId");
			this.nmrAddrId.Maximum = new decimal(new int[] {
									2500,
									0,
									0,
									0});
			this.nmrAddrId.Name = "nmrAddrId";
			// 
			// tbMail
			// 
			resources.ApplyResources(this.tbMail, "tbMail");
			this.tbMail.Name = "tbMail";
			this.tbMail.TextChanged += new System.EventHandler(this.tbMail_TextChanged);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// pnlDestination
			// 
			this.pnlDestination.Controls.Add(this.tbMail);
			this.pnlDestination.Controls.Add(this.label6);
			resources.ApplyResources(this.pnlDestination, "pnlDestination");
			this.pnlDestination.Name = "pnlDestination";
			// 
			// comboBoxReportType
			// 
			this.comboBoxReportType.DataSourceExt = null;
			this.comboBoxReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxReportType.FormattingEnabled = true;
			this.comboBoxReportType.IsMultiSetStyle = false;
			resources.ApplyResources(this.comboBoxReportType, "comboBoxReportType");
			this.comboBoxReportType.Name = "comboBoxReportType";
			this.comboBoxReportType.SelectedIndexExt = -1;
			this.comboBoxReportType.SelectedLSItem = null;
			this.comboBoxReportType.SelectedLSString = null;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// pnlReceptionResultReportType
			// 
			this.pnlReceptionResultReportType.Controls.Add(this.comboBoxReportType);
			this.pnlReceptionResultReportType.Controls.Add(this.label5);
			resources.ApplyResources(this.pnlReceptionResultReportType, "pnlReceptionResultReportType");
			this.pnlReceptionResultReportType.Name = "pnlReceptionResultReportType";
			// 
			// cmbxFaxResultReport
			// 
			this.cmbxFaxResultReport.DataSourceExt = null;
			this.cmbxFaxResultReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbxFaxResultReport.FormattingEnabled = true;
			this.cmbxFaxResultReport.IsMultiSetStyle = false;
			resources.ApplyResources(this.cmbxFaxResultReport, "cmbxFaxResultReport");
			this.cmbxFaxResultReport.Name = "cmbxFaxResultReport";
			this.cmbxFaxResultReport.SelectedIndexExt = -1;
			this.cmbxFaxResultReport.SelectedLSItem = null;
			this.cmbxFaxResultReport.SelectedLSString = null;
			this.cmbxFaxResultReport.SelectedIndexChanged += new System.EventHandler(this.cmbxFaxResultReport_SelectedIndexChanged);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// pnlReceptionResultReport
			// 
			this.pnlReceptionResultReport.Controls.Add(this.cmbxFaxResultReport);
			this.pnlReceptionResultReport.Controls.Add(this.label4);
			resources.ApplyResources(this.pnlReceptionResultReport, "pnlReceptionResultReport");
			this.pnlReceptionResultReport.Name = "pnlReceptionResultReport";
			// 
			// cbDestinationInformation
			// 
			this.cbDestinationInformation.DataSourceExt = null;
			this.cbDestinationInformation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDestinationInformation.FormattingEnabled = true;
			this.cbDestinationInformation.IsMultiSetStyle = false;
			resources.ApplyResources(this.cbDestinationInformation, "cbDestinationInformation");
			this.cbDestinationInformation.Name = "cbDestinationInformation";
			this.cbDestinationInformation.SelectedIndexExt = -1;
			this.cbDestinationInformation.SelectedLSItem = null;
			this.cbDestinationInformation.SelectedLSString = null;
			// 
			// lblDestinationInformation
			// 
			resources.ApplyResources(this.lblDestinationInformation, "lblDestinationInformation");
			this.lblDestinationInformation.Name = "lblDestinationInformation";
			// 
			// cmbxAttachSendResultImage
			// 
			this.cmbxAttachSendResultImage.DataSourceExt = null;
			this.cmbxAttachSendResultImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbxAttachSendResultImage.FormattingEnabled = true;
			this.cmbxAttachSendResultImage.IsMultiSetStyle = false;
			resources.ApplyResources(this.cmbxAttachSendResultImage, "cmbxAttachSendResultImage");
			this.cmbxAttachSendResultImage.Name = "cmbxAttachSendResultImage";
			this.cmbxAttachSendResultImage.SelectedIndexExt = -1;
			this.cmbxAttachSendResultImage.SelectedLSItem = null;
			this.cmbxAttachSendResultImage.SelectedLSString = null;
			this.cmbxAttachSendResultImage.SelectedIndexChanged += new System.EventHandler(this.AttachImageSelectedIndexChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// pnlAttachSendImage
			// 
			this.pnlAttachSendImage.Controls.Add(this.cmbxAttachSendResultImage);
			this.pnlAttachSendImage.Controls.Add(this.label3);
			resources.ApplyResources(this.pnlAttachSendImage, "pnlAttachSendImage");
			this.pnlAttachSendImage.Name = "pnlAttachSendImage";
			// 
			// cmbxSendResultReport
			// 
			this.cmbxSendResultReport.DataSourceExt = null;
			this.cmbxSendResultReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbxSendResultReport.FormattingEnabled = true;
			this.cmbxSendResultReport.IsMultiSetStyle = false;
			resources.ApplyResources(this.cmbxSendResultReport, "cmbxSendResultReport");
			this.cmbxSendResultReport.Name = "cmbxSendResultReport";
			this.cmbxSendResultReport.SelectedIndexExt = -1;
			this.cmbxSendResultReport.SelectedLSItem = null;
			this.cmbxSendResultReport.SelectedLSString = null;
			this.cmbxSendResultReport.SelectedIndexChanged += new System.EventHandler(this.FAXSelectedIndexChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// pnlSendResult
			// 
			this.pnlSendResult.Controls.Add(this.cmbxSendResultReport);
			this.pnlSendResult.Controls.Add(this.label2);
			resources.ApplyResources(this.pnlSendResult, "pnlSendResult");
			this.pnlSendResult.Name = "pnlSendResult";
			// 
			// flowPanel
			// 
			resources.ApplyResources(this.flowPanel, "flowPanel");
			this.flowPanel.Controls.Add(this.label1);
			this.flowPanel.Controls.Add(this.pnlEmailFolder);
			this.flowPanel.Controls.Add(this.pnlSendResult);
			this.flowPanel.Controls.Add(this.pnlAttachSendImage);
			this.flowPanel.Controls.Add(this.pnlAttachPageNWFax);
			this.flowPanel.Controls.Add(this.pnlCanceledBeforeSending);
			this.flowPanel.Controls.Add(this.pnlDestinationInformation);
			this.flowPanel.Controls.Add(this.label8);
			this.flowPanel.Controls.Add(this.pnlReceptionResultReport);
			this.flowPanel.Controls.Add(this.pnlReceptionResultReportType);
			this.flowPanel.Controls.Add(this.pnlDestination);
			this.flowPanel.Controls.Add(this.pnlDestAddrId);
			this.flowPanel.Controls.Add(this.label12);
			this.flowPanel.Controls.Add(this.pnlAttachJobImage);
			this.flowPanel.Name = "flowPanel";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// pnlEmailFolder
			// 
			this.pnlEmailFolder.Controls.Add(this.cmbxEmailFolder);
			this.pnlEmailFolder.Controls.Add(this.label10);
			resources.ApplyResources(this.pnlEmailFolder, "pnlEmailFolder");
			this.pnlEmailFolder.Name = "pnlEmailFolder";
			// 
			// cmbxEmailFolder
			// 
			this.cmbxEmailFolder.DataSourceExt = null;
			this.cmbxEmailFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbxEmailFolder.FormattingEnabled = true;
			this.cmbxEmailFolder.IsMultiSetStyle = false;
			resources.ApplyResources(this.cmbxEmailFolder, "cmbxEmailFolder");
			this.cmbxEmailFolder.Name = "cmbxEmailFolder";
			this.cmbxEmailFolder.SelectedIndexExt = -1;
			this.cmbxEmailFolder.SelectedLSItem = null;
			this.cmbxEmailFolder.SelectedLSString = null;
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// pnlCanceledBeforeSending
			// 
			this.pnlCanceledBeforeSending.Controls.Add(this.rbtnCanceledBeforeSendingOff);
			this.pnlCanceledBeforeSending.Controls.Add(this.rbtnCanceledBeforeSendingOn);
			this.pnlCanceledBeforeSending.Controls.Add(this.label9);
			resources.ApplyResources(this.pnlCanceledBeforeSending, "pnlCanceledBeforeSending");
			this.pnlCanceledBeforeSending.Name = "pnlCanceledBeforeSending";
			// 
			// rbtnCanceledBeforeSendingOff
			// 
			resources.ApplyResources(this.rbtnCanceledBeforeSendingOff, "rbtnCanceledBeforeSendingOff");
			this.rbtnCanceledBeforeSendingOff.Name = "rbtnCanceledBeforeSendingOff";
			this.rbtnCanceledBeforeSendingOff.TabStop = true;
			this.rbtnCanceledBeforeSendingOff.Tag = "Off";
			this.rbtnCanceledBeforeSendingOff.UseVisualStyleBackColor = true;
			// 
			// rbtnCanceledBeforeSendingOn
			// 
			resources.ApplyResources(this.rbtnCanceledBeforeSendingOn, "rbtnCanceledBeforeSendingOn");
			this.rbtnCanceledBeforeSendingOn.Name = "rbtnCanceledBeforeSendingOn";
			this.rbtnCanceledBeforeSendingOn.TabStop = true;
			this.rbtnCanceledBeforeSendingOn.Tag = "On";
			this.rbtnCanceledBeforeSendingOn.UseVisualStyleBackColor = true;
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// pnlDestinationInformation
			// 
			this.pnlDestinationInformation.Controls.Add(this.cbDestinationInformation);
			this.pnlDestinationInformation.Controls.Add(this.lblDestinationInformation);
			resources.ApplyResources(this.pnlDestinationInformation, "pnlDestinationInformation");
			this.pnlDestinationInformation.Name = "pnlDestinationInformation";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// pnlAttachJobImage
			// 
			this.pnlAttachJobImage.Controls.Add(this.rbtnAttachJobImageOff);
			this.pnlAttachJobImage.Controls.Add(this.rbtnAttachJobImageOn);
			this.pnlAttachJobImage.Controls.Add(this.label11);
			resources.ApplyResources(this.pnlAttachJobImage, "pnlAttachJobImage");
			this.pnlAttachJobImage.Name = "pnlAttachJobImage";
			// 
			// rbtnAttachJobImageOff
			// 
			resources.ApplyResources(this.rbtnAttachJobImageOff, "rbtnAttachJobImageOff");
			this.rbtnAttachJobImageOff.Name = "rbtnAttachJobImageOff";
			this.rbtnAttachJobImageOff.TabStop = true;
			this.rbtnAttachJobImageOff.Tag = "Off";
			this.rbtnAttachJobImageOff.UseVisualStyleBackColor = true;
			// 
			// rbtnAttachJobImageOn
			// 
			resources.ApplyResources(this.rbtnAttachJobImageOn, "rbtnAttachJobImageOn");
			this.rbtnAttachJobImageOn.Name = "rbtnAttachJobImageOn";
			this.rbtnAttachJobImageOn.TabStop = true;
			this.rbtnAttachJobImageOn.Tag = "On";
			this.rbtnAttachJobImageOn.UseVisualStyleBackColor = true;
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// pnlAttachPageNWFax
			// 
			this.pnlAttachPageNWFax.Controls.Add(this.comboBoxAttachPage);
			this.pnlAttachPageNWFax.Controls.Add(this.label13);
			resources.ApplyResources(this.pnlAttachPageNWFax, "pnlAttachPageNWFax");
			this.pnlAttachPageNWFax.Name = "pnlAttachPageNWFax";
			// 
			// comboBoxAttachPage
			// 
			this.comboBoxAttachPage.DataSourceExt = null;
			this.comboBoxAttachPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAttachPage.FormattingEnabled = true;
			this.comboBoxAttachPage.IsMultiSetStyle = false;
			resources.ApplyResources(this.comboBoxAttachPage, "comboBoxAttachPage");
			this.comboBoxAttachPage.Name = "comboBoxAttachPage";
			this.comboBoxAttachPage.SelectedIndexExt = -1;
			this.comboBoxAttachPage.SelectedLSItem = null;
			this.comboBoxAttachPage.SelectedLSString = null;
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// cpnlSection
			// 
			this.cpnlSection.BackColor = System.Drawing.Color.White;
			this.cpnlSection.Collapsed = false;
			this.cpnlSection.Controls.Add(this.flowPanel);
			this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
			resources.ApplyResources(this.cpnlSection, "cpnlSection");
			this.cpnlSection.Name = "cpnlSection";
			this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
			this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// ResultReport
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cpnlSection);
			this.Name = "ResultReport";
			this.pnlDestAddrId.ResumeLayout(false);
			this.pnlDestAddrId.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nmrAddrId)).EndInit();
			this.pnlDestination.ResumeLayout(false);
			this.pnlDestination.PerformLayout();
			this.pnlReceptionResultReportType.ResumeLayout(false);
			this.pnlReceptionResultReportType.PerformLayout();
			this.pnlReceptionResultReport.ResumeLayout(false);
			this.pnlReceptionResultReport.PerformLayout();
			this.pnlAttachSendImage.ResumeLayout(false);
			this.pnlAttachSendImage.PerformLayout();
			this.pnlSendResult.ResumeLayout(false);
			this.pnlSendResult.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.flowPanel.PerformLayout();
			this.pnlEmailFolder.ResumeLayout(false);
			this.pnlEmailFolder.PerformLayout();
			this.pnlCanceledBeforeSending.ResumeLayout(false);
			this.pnlCanceledBeforeSending.PerformLayout();
			this.pnlDestinationInformation.ResumeLayout(false);
			this.pnlDestinationInformation.PerformLayout();
			this.pnlAttachJobImage.ResumeLayout(false);
			this.pnlAttachJobImage.PerformLayout();
			this.pnlAttachPageNWFax.ResumeLayout(false);
			this.pnlAttachPageNWFax.PerformLayout();
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.ResumeLayout(false);
		}
		
		#endregion
	}
	
}
