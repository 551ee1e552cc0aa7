/*
 * Edits the internet fax settings of one address-book entry inside a collapsible section built on
 * PropSectionControl. InitSectionEntity reads the flow controller's personal model to decide
 * whether the section is hidden and how the fax number is checked. It then tags each row panel
 * with a property ID and returns a SectionEntity holding six properties. RenderPropertyValue
 * pushes values into the controls and GetPropertyValue reads them back. Resolution and paper size
 * are flag enums spread over check boxes and are handled here; every other property goes to the
 * base class.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
 
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;

using Fenvevo.Device.Services.DeviceSettings;
#endregion
 

 
namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditItem
{
	/// <summary>
	/// Internet fax parameters section.
	/// </summary>
	public class IFaxSection : PropSectionControl
	{
		/// <summary>
		/// Identifier returned by SectionId; it starts as "IFax" and the setter can replace it.
		/// </summary>
		private string              sectionId;
		/// <summary>
		/// Copy of the model's FaxIndependent value, taken in InitSectionEntity; only the value 1
		/// lets SetIFaxItemsVisibility hide the section, and the default 0 leaves it shown when no
		/// model is available.
		/// </summary>
		private int                 m_nIsFaxIndependent;

        #region constructor / destructor
		/// <summary>
		/// The section ID is assigned first, then the designer builds the controls.
		/// </summary>
		public IFaxSection()
		{
			sectionId = "IFax";
			
			InitializeComponent();
			
			// The subscription must come after InitializeComponent, because cpnlSection does not
			// exist until that method creates it.
			cpnlSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);
		}

		#endregion /* constructor / destructor */
		

        #region public methods
		/// <summary>
		/// Overrides the base identifier with the instance field, so callers can rename the section
		/// after construction.
		/// </summary>
		public override string SectionId
		{
			get { return sectionId; }
			set { sectionId = value; }
		}

		/// <summary>
		/// Exposes the collapsible container itself, which is also the panel SetIFaxItemsVisibility
		/// hides.
		/// </summary>
		public override Panel SectionPanel { get { return cpnlSection; } }

		#endregion public methods

		/// <summary>
		/// The flow panel holds the six row panels, from fax address down to send type.
		/// </summary>
		protected override Panel FlowPanel { get { return flowPanel; } }
		
		/// <summary>
		/// Model-dependent setup runs only when the controller, its model and the personal model
		/// are all present. Otherwise the fax text box keeps its designer length and gets only the
		/// A1 checker added further down.
		/// </summary>
		protected override SectionEntity InitSectionEntity()
		{
			// Create edit box value checkers:
            IndvAddressBookPropertyController moPropCtlr = 
                this.GetFlowController() as IndvAddressBookPropertyController;
            if (moPropCtlr != null && moPropCtlr.Model != null && moPropCtlr.Model.PersonalModel != null)
            {
                // Stored before SetIFaxItemsVisibility is called, because that method reads the
                // field rather than the model.
                m_nIsFaxIndependent = moPropCtlr.Model.PersonalModel.FaxIndependent;

                SetIFaxItemsVisibility();

                FieldDescription fd = moPropCtlr.Model.PersonalModel.IFaxAddress;
                if (fd != null)
                {
                    // The field description supplies both the maximum length and the character
                    // set. The text box then carries a checker for the model's own set.
                    tbxFaxNumber.MaxLength = fd.Length;
                    TextBoxValueCharSetChecker tbxFaxCharChecker = new TextBoxValueCharSetChecker(fd.CharacterSet);
                    tbxFaxCharChecker.RegisterTextBox(tbxFaxNumber);
                    AddValueChecker(tbxFaxCharChecker);
                }
            }
			
            SectionEntity section = new SectionEntity();

            // Prepare section content:
            TrimEditBoxValues = true;
            // This checker applies the printable-ASCII pattern (A1) on every model. When a field
            // description exists, the text box carries both this checker and the model's one.
            TextBoxValueCharSetChecker eBoxFaxNumber = new TextBoxValueCharSetChecker(CharPatterns.A1);
            eBoxFaxNumber.RegisterTextBox(tbxFaxNumber);
            AddValueChecker(eBoxFaxNumber);
            // Each row panel's Tag gets the same ID as its property entity, pairing the panel with
            // the property it shows.
            PropertyEntity property0 = new PropertyEntity(IndvAddressBookPropertyController.IFAX_ADRESS_ID);
            pnlFaxAddress.Tag = IndvAddressBookPropertyController.IFAX_ADRESS_ID;
            ListPropertyEntity property1 = new ListPropertyEntity(IndvAddressBookPropertyController.IFAX_MODE_ID);
            pnlMode.Tag = IndvAddressBookPropertyController.IFAX_MODE_ID;
            // Only the file format list uses the String value type; the mode and send type lists
            // keep the default value type.
            ListPropertyEntity property2 = new ListPropertyEntity(IndvAddressBookPropertyController.IFAX_FILE_FORMAT_ID) { ValueType = ListPropertyEntity.ListPropertyValueType.String };
            pnlFileFormat.Tag = IndvAddressBookPropertyController.IFAX_FILE_FORMAT_ID;
            PropertyEntity property3 = new PropertyEntity(IndvAddressBookPropertyController.IFAX_SEND_RESOLUTION_ID);
            pnlResolution.Tag = IndvAddressBookPropertyController.IFAX_SEND_RESOLUTION_ID;
            PropertyEntity property4 = new PropertyEntity(IndvAddressBookPropertyController.IFAX_PAPER_SIZE_ID);
            pnlPaperSize.Tag = IndvAddressBookPropertyController.IFAX_PAPER_SIZE_ID;
            ListPropertyEntity property5 = new ListPropertyEntity(IndvAddressBookPropertyController.IFAX_SEND_TYPE_ID);
            pnlSendType.Tag = IndvAddressBookPropertyController.IFAX_SEND_TYPE_ID;
            // All six entities are registered in one call, in the same order as the row panels in
            // flowPanel.
            section.AddProperties(new PropertyEntity[] { property0, property1, property2, property3, property4, property5 });
            return section;
		}

        /// <summary>
        /// Hides the whole section when FaxIndependent is 1, the controller is not in multiset mode
        /// and no fax is installed. It never shows the section again, so a hidden section stays
        /// hidden.
        /// </summary>
        private void SetIFaxItemsVisibility()
        {
            IndvAddressBookPropertyController moPropCtlr =
            this.GetFlowController() as IndvAddressBookPropertyController;

            if ((m_nIsFaxIndependent == 1) && (!moPropCtlr.Multiset) && (moPropCtlr != null) && (!moPropCtlr.IsFaxInstalled))
            {
                this.SectionPanel.Hide();
            }
        }

		protected override void RenderPropertyValue(PropertyEntity property)
		{
			switch (property.PropertyID)
			{
				// Resolution is a flag enum shown as five check boxes. The 200x100 and 200x200
				// boxes are disabled here, so the user cannot clear them.
				case IndvAddressBookPropertyController.IFAX_SEND_RESOLUTION_ID:
                    PropertyPanelDescription resolutionDescr = GetPropertyPanelDescription(IndvAddressBookPropertyController.IFAX_SEND_RESOLUTION_ID);

                    if (resolutionDescr != null)
                    {
                        resolutionDescr.SetControlEnabled(this.chb200x100, false);
                        resolutionDescr.SetControlEnabled(this.chb200x200, false);
                    }

					// Get resolution value:
                    Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxResolution resolution =
                        (Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxResolution)property.Value;
					// Unknown is replaced by the enum's zero value before the flags are merged, so
					// that Unknown's own bits cannot tick any box.
					if (resolution == Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxResolution.Unknown)
					{
                        resolution = default(Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxResolution);
					}
                    // 200x100 and 200x200 are always added. For example, a stored Res_400x400
                    // checks 200x100, 200x200 and 400x400, and clears 200x400 and 600x600.
                    resolution |= Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxResolution.Res_200x100
                        | Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxResolution.Res_200x200;
					
                    chb200x100.Checked = ((resolution & Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxResolution.Res_200x100) != 0);
                    chb200x200.Checked = ((resolution & Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxResolution.Res_200x200) != 0);
                    chb200x400.Checked = ((resolution & Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxResolution.Res_200x400) != 0);
                    chb400x400.Checked = ((resolution & Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxResolution.Res_400x400) != 0);
                    chb600x600.Checked = ((resolution & Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxResolution.Res_600x600) != 0);
					SetPropertyEnabled(property);
					break;
				case IndvAddressBookPropertyController.IFAX_PAPER_SIZE_ID:
                    PropertyPanelDescription paperDescr = GetPropertyPanelDescription(IndvAddressBookPropertyController.IFAX_PAPER_SIZE_ID);
                    // When the model group reports A4Model equal to 1, all three paper sizes are
                    // locked. Otherwise only A4 is locked, leaving B4 and A3 editable.
                    if (paperDescr != null && ModelHandler.GetModelHandler().GetAddressBookModelGroupHandler().A4Model.Equals(1))
                    {
                        paperDescr.SetControlEnabled(this.chbB4, false);
                        paperDescr.SetControlEnabled(this.chbA3, false);
                        paperDescr.SetControlEnabled(this.chbA4, false);
                    }
                    else if (paperDescr != null)
                    {
                        paperDescr.SetControlEnabled(this.chbA4, false);

                    }

					// Get paper size value:
                    Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxPaperSize paperSize =
                        (Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxPaperSize)property.Value;
					if (paperSize == Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxPaperSize.Unknown)
					{
						paperSize = default(Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxPaperSize);
					}
					// A4_LTR is forced on in the same way as the base resolutions, so the A4 box
					// always renders checked.
					paperSize |= Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxPaperSize.A4_LTR;
					
					chbA4.Checked = ((paperSize & Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxPaperSize.A4_LTR) != 0);
					chbB4.Checked = ((paperSize & Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxPaperSize.B4) != 0);
					chbA3.Checked = ((paperSize & Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxPaperSize.A3_11x17) != 0);
					SetPropertyEnabled(property);
					break;
				default:
					base.RenderPropertyValue(property);
					break;
			}
			
			// Accept value as rendered:
            property.IsChanged = false;
            if (this.Owner is SectionsDialog)
            {
                ((SectionsDialog)Owner).NotifyAboutPropertyChanged(property);
            }
		}
		
		/// <summary>
		/// Reads resolution and paper size back from the check boxes as flag values; all other
		/// properties come from the base class.
		/// </summary>
		protected override object GetPropertyValue(PropertyEntity property)
		{
			switch (property.PropertyID)
			{
				case IndvAddressBookPropertyController.IFAX_SEND_RESOLUTION_ID:
                    // The starting value already holds 200x100 and 200x200, so OR-ing them again
                    // when their boxes are checked changes nothing. For example, with only 600x600
                    // also checked the result is 200x100 | 200x200 | 600x600.
                    Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxResolution resolution =
                        Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxResolution.Res_200x100
                        | Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxResolution.Res_200x200;
					if (chb200x100.Checked)
					{
                        resolution |= Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxResolution.Res_200x100;
					}
					if (chb200x200.Checked)
					{
                        resolution |= Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxResolution.Res_200x200;
					}
                    if (chb200x400.Checked)
                    {
                        resolution |= Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxResolution.Res_200x400;
					}
                    if (chb400x400.Checked)
                    {
                        resolution |= Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxResolution.Res_400x400;
					}
                    if (chb600x600.Checked)
                    {
                        resolution |= Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxResolution.Res_600x600;
					}
					return resolution;
				case IndvAddressBookPropertyController.IFAX_PAPER_SIZE_ID:
                    // A4_LTR is in the result whether or not its box is checked, matching the
                    // forced bit used when rendering.
                    Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxPaperSize paperSize =
                        Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxPaperSize.A4_LTR;
					if (chbA4.Checked)
					{
                        paperSize |= Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxPaperSize.A4_LTR;
					}
					if (chbB4.Checked)
					{
                        paperSize |= Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxPaperSize.B4;
					}
					if (chbA3.Checked)
					{
                        paperSize |= Controllers.DeviceAddressBookIndividualController.ValueObjects.IndvPersonalAddressValue.IFaxPaperSize.A3_11x17;
					}
					return paperSize;
				default:
					return base.GetPropertyValue(property);
			}
		}
		
        #region Windows Forms Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, not from a
            // finalizer path, and the base class is disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Created with the components container, so it is released together with that container in
        /// Dispose.
        /// </summary>
        private AutoSizeCollapsible cpnlSection;
		
		private FlowLayoutPanel flowPanel;
		
		private Panel pnlFaxAddress;
		
		private Label lblFaxNumber;
		private TextBox tbxFaxNumber;
		
		private Panel pnlFileFormat;
		
		/// <summary>
		/// The list lives in the file format panel and is filled with 21 entries read from the
		/// form's resources.
		/// </summary>
		private ComboBox cmbEncriptionKeyNumber;
		private Label lblEncriptionKeyNumber;
		
		private Panel pnlResolution;
		
		private Label lblEncriptionBox;
		
		private Panel pnlMode;
		
		/// <summary>
		/// The two mode radio buttons carry the Tags "Full" and "Simple" rather than their visible
		/// text.
		/// </summary>
		private RadioButton rbnECMOff;
		private RadioButton rbnECMOn;
		private Label lblECM;
		
		private CheckBox chb600x600;
		private CheckBox chb400x400;
		private CheckBox chb200x400;
		private CheckBox chb200x200;
		private CheckBox chb200x100;
		
		private Panel pnlPaperSize;
		private CheckBox chbA3;
		private CheckBox chbB4;
		private CheckBox chbA4;
		private Label label1;
		private Panel pnlSendType;
		private Label lblsendtype;
		/// <summary>
		/// The send type radio buttons carry the Tags "IFAX" and "DIRECT_SMTP", and radioButton1
		/// starts checked.
		/// </summary>
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		
		/// <summary>
		/// Owns the designer components, cpnlSection among them, and is disposed in Dispose when it
		/// is not null.
		/// </summary>
		private IContainer components;
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IFaxSection));
            this.components = new System.ComponentModel.Container();
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFaxAddress = new System.Windows.Forms.Panel();
            this.lblFaxNumber = new System.Windows.Forms.Label();
            this.tbxFaxNumber = new System.Windows.Forms.TextBox();
            this.pnlMode = new System.Windows.Forms.Panel();
            this.rbnECMOff = new System.Windows.Forms.RadioButton();
            this.rbnECMOn = new System.Windows.Forms.RadioButton();
            this.lblECM = new System.Windows.Forms.Label();
            this.pnlFileFormat = new System.Windows.Forms.Panel();
            this.cmbEncriptionKeyNumber = new System.Windows.Forms.ComboBox();
            this.lblEncriptionKeyNumber = new System.Windows.Forms.Label();
            this.pnlResolution = new System.Windows.Forms.Panel();
            this.chb600x600 = new System.Windows.Forms.CheckBox();
            this.chb400x400 = new System.Windows.Forms.CheckBox();
            this.chb200x400 = new System.Windows.Forms.CheckBox();
            this.chb200x200 = new System.Windows.Forms.CheckBox();
            this.chb200x100 = new System.Windows.Forms.CheckBox();
            this.lblEncriptionBox = new System.Windows.Forms.Label();
            this.pnlPaperSize = new System.Windows.Forms.Panel();
            this.chbA3 = new System.Windows.Forms.CheckBox();
            this.chbB4 = new System.Windows.Forms.CheckBox();
            this.chbA4 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlSendType = new System.Windows.Forms.Panel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.lblsendtype = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlFaxAddress.SuspendLayout();
            this.pnlMode.SuspendLayout();
            this.pnlFileFormat.SuspendLayout();
            this.pnlResolution.SuspendLayout();
            this.pnlPaperSize.SuspendLayout();
            this.pnlSendType.SuspendLayout();
            this.SuspendLayout();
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
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlFaxAddress);
            this.flowPanel.Controls.Add(this.pnlMode);
            this.flowPanel.Controls.Add(this.pnlFileFormat);
            this.flowPanel.Controls.Add(this.pnlResolution);
            this.flowPanel.Controls.Add(this.pnlPaperSize);
            this.flowPanel.Controls.Add(this.pnlSendType);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlFaxAddress
            // 
            this.pnlFaxAddress.Controls.Add(this.lblFaxNumber);
            this.pnlFaxAddress.Controls.Add(this.tbxFaxNumber);
            resources.ApplyResources(this.pnlFaxAddress, "pnlFaxAddress");
            this.pnlFaxAddress.Name = "pnlFaxAddress";
            // 
            // lblFaxNumber
            // 
            resources.ApplyResources(this.lblFaxNumber, "lblFaxNumber");
            this.lblFaxNumber.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFaxNumber.Name = "lblFaxNumber";
            // 
            // tbxFaxNumber
            // 
            this.tbxFaxNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbxFaxNumber, "tbxFaxNumber");
            this.tbxFaxNumber.Name = "tbxFaxNumber";
            // 
            // pnlMode
            // 
            this.pnlMode.Controls.Add(this.rbnECMOff);
            this.pnlMode.Controls.Add(this.rbnECMOn);
            this.pnlMode.Controls.Add(this.lblECM);
            resources.ApplyResources(this.pnlMode, "pnlMode");
            this.pnlMode.Name = "pnlMode";
            // 
            // rbnECMOff
            // 
            resources.ApplyResources(this.rbnECMOff, "rbnECMOff");
            this.rbnECMOff.Name = "rbnECMOff";
            this.rbnECMOff.TabStop = true;
            this.rbnECMOff.Tag = "Full";
            this.rbnECMOff.UseVisualStyleBackColor = true;
            // 
            // rbnECMOn
            // 
            resources.ApplyResources(this.rbnECMOn, "rbnECMOn");
            this.rbnECMOn.Name = "rbnECMOn";
            this.rbnECMOn.Tag = "Simple";
            this.rbnECMOn.UseVisualStyleBackColor = true;
            // 
            // lblECM
            // 
            resources.ApplyResources(this.lblECM, "lblECM");
            this.lblECM.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblECM.Name = "lblECM";
            // 
            // pnlFileFormat
            // 
            this.pnlFileFormat.Controls.Add(this.cmbEncriptionKeyNumber);
            this.pnlFileFormat.Controls.Add(this.lblEncriptionKeyNumber);
            resources.ApplyResources(this.pnlFileFormat, "pnlFileFormat");
            this.pnlFileFormat.Name = "pnlFileFormat";
            // 
            // cmbEncriptionKeyNumber
            // 
            this.cmbEncriptionKeyNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncriptionKeyNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbEncriptionKeyNumber.FormattingEnabled = true;
            this.cmbEncriptionKeyNumber.Items.AddRange(new object[] {
            resources.GetString("cmbEncriptionKeyNumber.Items"),
            resources.GetString("cmbEncriptionKeyNumber.Items1"),
            resources.GetString("cmbEncriptionKeyNumber.Items2"),
            resources.GetString("cmbEncriptionKeyNumber.Items3"),
            resources.GetString("cmbEncriptionKeyNumber.Items4"),
            resources.GetString("cmbEncriptionKeyNumber.Items5"),
            resources.GetString("cmbEncriptionKeyNumber.Items6"),
            resources.GetString("cmbEncriptionKeyNumber.Items7"),
            resources.GetString("cmbEncriptionKeyNumber.Items8"),
            resources.GetString("cmbEncriptionKeyNumber.Items9"),
            resources.GetString("cmbEncriptionKeyNumber.Items10"),
            resources.GetString("cmbEncriptionKeyNumber.Items11"),
            resources.GetString("cmbEncriptionKeyNumber.Items12"),
            resources.GetString("cmbEncriptionKeyNumber.Items13"),
            resources.GetString("cmbEncriptionKeyNumber.Items14"),
            resources.GetString("cmbEncriptionKeyNumber.Items15"),
            resources.GetString("cmbEncriptionKeyNumber.Items16"),
            resources.GetString("cmbEncriptionKeyNumber.Items17"),
            resources.GetString("cmbEncriptionKeyNumber.Items18"),
            resources.GetString("cmbEncriptionKeyNumber.Items19"),
            resources.GetString("cmbEncriptionKeyNumber.Items20")});
            resources.ApplyResources(this.cmbEncriptionKeyNumber, "cmbEncriptionKeyNumber");
            this.cmbEncriptionKeyNumber.Name = "cmbEncriptionKeyNumber";
            // 
            // lblEncriptionKeyNumber
            // 
            resources.ApplyResources(this.lblEncriptionKeyNumber, "lblEncriptionKeyNumber");
            this.lblEncriptionKeyNumber.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblEncriptionKeyNumber.Name = "lblEncriptionKeyNumber";
            // 
            // pnlResolution
            // 
            this.pnlResolution.Controls.Add(this.chb600x600);
            this.pnlResolution.Controls.Add(this.chb400x400);
            this.pnlResolution.Controls.Add(this.chb200x400);
            this.pnlResolution.Controls.Add(this.chb200x200);
            this.pnlResolution.Controls.Add(this.chb200x100);
            this.pnlResolution.Controls.Add(this.lblEncriptionBox);
            resources.ApplyResources(this.pnlResolution, "pnlResolution");
            this.pnlResolution.Name = "pnlResolution";
            // 
            // chb600x600
            // 
            resources.ApplyResources(this.chb600x600, "chb600x600");
            this.chb600x600.Name = "chb600x600";
            this.chb600x600.UseVisualStyleBackColor = true;
            // 
            // chb400x400
            // 
            resources.ApplyResources(this.chb400x400, "chb400x400");
            this.chb400x400.Name = "chb400x400";
            this.chb400x400.UseVisualStyleBackColor = true;
            // 
            // chb200x400
            // 
            resources.ApplyResources(this.chb200x400, "chb200x400");
            this.chb200x400.Name = "chb200x400";
            this.chb200x400.UseVisualStyleBackColor = true;
            // 
            // chb200x200
            // 
            resources.ApplyResources(this.chb200x200, "chb200x200");
            this.chb200x200.Checked = true;
            this.chb200x200.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb200x200.Name = "chb200x200";
            this.chb200x200.UseVisualStyleBackColor = true;
            // 
            // chb200x100
            // 
            resources.ApplyResources(this.chb200x100, "chb200x100");
            this.chb200x100.Checked = true;
            this.chb200x100.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb200x100.Name = "chb200x100";
            this.chb200x100.UseVisualStyleBackColor = true;
            // 
            // lblEncriptionBox
            // 
            resources.ApplyResources(this.lblEncriptionBox, "lblEncriptionBox");
            this.lblEncriptionBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblEncriptionBox.Name = "lblEncriptionBox";
            // 
            // pnlPaperSize
            // 
            this.pnlPaperSize.Controls.Add(this.chbA3);
            this.pnlPaperSize.Controls.Add(this.chbB4);
            this.pnlPaperSize.Controls.Add(this.chbA4);
            this.pnlPaperSize.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlPaperSize, "pnlPaperSize");
            this.pnlPaperSize.Name = "pnlPaperSize";
            // 
            // chbA3
            // 
            resources.ApplyResources(this.chbA3, "chbA3");
            this.chbA3.Name = "chbA3";
            this.chbA3.UseVisualStyleBackColor = true;
            // 
            // chbB4
            // 
            resources.ApplyResources(this.chbB4, "chbB4");
            this.chbB4.Name = "chbB4";
            this.chbB4.UseVisualStyleBackColor = true;
            // 
            // chbA4
            // 
            resources.ApplyResources(this.chbA4, "chbA4");
            this.chbA4.Checked = true;
            this.chbA4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbA4.Name = "chbA4";
            this.chbA4.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Name = "label1";
            // 
            // pnlSendType
            // 
            this.pnlSendType.Controls.Add(this.radioButton1);
            this.pnlSendType.Controls.Add(this.lblsendtype);
            this.pnlSendType.Controls.Add(this.radioButton2);
            resources.ApplyResources(this.pnlSendType, "pnlSendType");
            this.pnlSendType.Name = "pnlSendType";
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Checked = true;
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.Tag = "IFAX";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // lblsendtype
            // 
            resources.ApplyResources(this.lblsendtype, "lblsendtype");
            this.lblsendtype.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblsendtype.Name = "lblsendtype";
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Tag = "DIRECT_SMTP";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // IFaxSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "IFaxSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlFaxAddress.ResumeLayout(false);
            this.pnlFaxAddress.PerformLayout();
            this.pnlMode.ResumeLayout(false);
            this.pnlMode.PerformLayout();
            this.pnlFileFormat.ResumeLayout(false);
            this.pnlFileFormat.PerformLayout();
            this.pnlResolution.ResumeLayout(false);
            this.pnlResolution.PerformLayout();
            this.pnlPaperSize.ResumeLayout(false);
            this.pnlPaperSize.PerformLayout();
            this.pnlSendType.ResumeLayout(false);
            this.pnlSendType.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
