/*
 * Shows the Number, Name and optional Subname rows of an address book entry in a collapsible
 * section. InitSectionEntity builds the property list and registers input checkers, choosing them
 * by device generation and locale. The Subname property and its row exist only for the
 * NonScalableMEAP/MEAP6 generations under a Japanese, Chinese or Korean locale.
 * RenderPropertyValue and GetPropertyValue handle Number through its combo box themselves and pass
 * every other property to the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.AddressBookIndividual.Gui;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Gui=Fenvevo.Device.Applications.AddressBookIndividual.Gui;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditItem
{
	/// <summary>
	/// Shows properties of address book indivual in section Name
	/// </summary>
	public class NameSection : PropSectionControl
	{
        #region Private members

        /// <summary>
        /// Defaults to "Name" in the constructor; the setter lets callers point the section at a
        /// different element.
        /// </summary>
        private string sectionId;
        private IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private Panel pnlName;
        private Label label1;
        private FlowLayoutPanel flowPanel;
        private TextBox textBoxName;
        private Panel pnlSubName;
        private TextBox textBoxSubname;
        private Label label2;
        private Panel pnlNumber;
        private Label lblNumber;
        private ComboBox cmbxNumber;
        #endregion

        #region Constructors
        
        public NameSection()
        {
            sectionId = "Name";
            InitializeComponent();
 

            //Listen to events
            cpnlSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Element identificator in sections.xml
        /// </summary>
        public override string SectionId 
        {
            get { return sectionId; }
            set { sectionId = value; }
        }
        
        /// <summary>
        /// Main panel for section, which contains all controls
        /// </summary>
        public override Panel SectionPanel
        {
            // The collapsible panel is the outer container, and flowPanel lies inside it.
            get { return cpnlSection; }
        }
        #endregion

        #region Overrides
        
        protected override Panel FlowPanel
        {
            // Holds the row panels in the order Number, Name, Subname; InitSectionEntity may
            // remove the Subname row from it.
            get { return flowPanel; }
        }

    
        /// <summary>
        /// Override InitSectionEntity to add additional checkers for specific properties
        /// </summary>
        /// <returns>the SectionEntity</returns>
        protected override SectionEntity InitSectionEntity()
        {

            SectionEntity section = new SectionEntity();

            base.TrimEditBoxValues = true;

            // The cast gives null for any other controller type; no checkers are registered then,
            // but Number and Name are still built and the Subname row is removed.
            IndvAddressBookPropertyController indvPropController = GetFlowController() as IndvAddressBookPropertyController;
            
            if (indvPropController != null)
            {
                AddressBookModel ChangedModel= indvPropController.Model;

                if (ChangedModel != null)
                {
                    // A single empty-string checker is shared: Name always registers with it, and
                    // Subname registers with the same instance in the generation/locale branch.
                    EmptyStringEditBoxChecker emptyStringChecker = new EmptyStringEditBoxChecker(true);
                    emptyStringChecker.RegisterTextBox(this.textBoxName);
                    AddValueChecker(emptyStringChecker);
                    
                    //addressbook name must contains the chars from charSet
                    //does chinese,korean,japanese adaption?
                    if (GenerationNames.Is(indvPropController.GetDeviceGeneration(), "NonScalableMEAP", "MEAP6") &&
                        LocaleChecker.IsJapanChineseKorean)
                    {
                        // Subname is checked against the Subname character set, but Name is
                        // checked against the separate JapChKorCharacterSet rather than its plain
                        // CharacterSet.
                        TextBoxValueCharSetChecker subnameCharChecker = new TextBoxValueCharSetChecker(ChangedModel.PersonalModel.Subname.CharacterSet);
                        TextBoxValueCharSetChecker nameCharChecker = new TextBoxValueCharSetChecker(ChangedModel.PersonalModel.Name.JapChKorCharacterSet);
                        // 03/12/2009 Hack for per project subname limitation.
                        // This is a temporary resolution since NonScalable api (version 1.0) doesn't have subset restriction for subname field.
                        SubnameChecker subnameSizeChecker = new SubnameChecker();

                        nameCharChecker.RegisterTextBox(this.textBoxName);
                        subnameCharChecker.RegisterTextBox(this.textBoxSubname);
                        emptyStringChecker.RegisterTextBox(this.textBoxSubname);
                        subnameSizeChecker.RegisterTextBox(this.textBoxSubname);

                        // All three checkers join the section only in this branch; outside it
                        // Subname has no checkers, which matches its row being removed.
                        AddValueChecker(subnameCharChecker);
                        AddValueChecker(nameCharChecker);
                        AddValueChecker(subnameSizeChecker);
                    }
                    else
                    {
                        //temporary resolution for ref projects
                        ChangedModel.PersonalModel.Name.CharacterSet = CharSets.CharPatterns.A1.ToString();

                        // Name.CharacterSet on the model was just overwritten with the A1 pattern,
                        // so this checker uses that pattern and the model keeps the new value.
                        TextBoxValueCharSetChecker nameCharChecker = new TextBoxValueCharSetChecker(ChangedModel.PersonalModel.Name.CharacterSet);

                        nameCharChecker.RegisterTextBox(this.textBoxName);

                        AddValueChecker(nameCharChecker);
                    }
                }
            }

            // The order in this list sets the order in which the properties are added to the
            // section.
            List<PropertyEntity> properties = new List<PropertyEntity>();
            // Number is a list property with string values; RenderPropertyValue later loads its
            // Values into cmbxNumber.
            ListPropertyEntity propertyNumber = new ListPropertyEntity(IndvAddressBookPropertyController.NUMBER_ID);
            propertyNumber.ValueType = ListPropertyEntity.ListPropertyValueType.String;
            // Each row panel's Tag is set to its property id, which links the row to the property.
            pnlNumber.Tag = IndvAddressBookPropertyController.NUMBER_ID;
            properties.Add(propertyNumber);

            PropertyEntity propertyName = new PropertyEntity(IndvAddressBookPropertyController.NAME_ID);
            pnlName.Tag = IndvAddressBookPropertyController.NAME_ID;
            properties.Add(propertyName);
            
            //subname property is not available for 0.1 api, so we remove the subname row.
            if (indvPropController != null && 
                GenerationNames.Is(indvPropController.GetDeviceGeneration(), "NonScalableMEAP", "MEAP6") &&
                LocaleChecker.IsJapanChineseKorean)
            {
                // This condition matches the one that registered the Subname checkers, so the
                // property and its validation are present or absent together.
                PropertyEntity propertySubname = new PropertyEntity(IndvAddressBookPropertyController.SUBNAME_ID);
                pnlSubName.Tag = IndvAddressBookPropertyController.SUBNAME_ID;
                properties.Add(propertySubname);
            }
            else
            {
                // Removing the row lets the flow layout close the gap; the controls stay in the
                // section but are no longer shown.
                flowPanel.Controls.Remove(this.pnlSubName);
            }

            section.AddProperties(properties);

            return section;
        }
        
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            // Number is shown by filling the combo box directly; every other property goes to the
            // base renderer.
            if (property.PropertyID == IndvAddressBookPropertyController.NUMBER_ID)
            {
                cmbxNumber.Items.Clear();
                // The cast holds because InitSectionEntity created Number as a ListPropertyEntity.
                // The items are cleared first so that rendering again does not add them twice.
                cmbxNumber.Items.AddRange(((ListPropertyEntity)property).Values.ToArray());
                // After Clear nothing is selected; if the value is not among the items, the combo
                // box stays empty.
                cmbxNumber.SelectedItem = property.Value;
                // The row is editable when the property is ReadWrite or the dialog is in multi-set
                // mode; a read-only property stays editable in multi-set mode.
                lblNumber.Enabled = pnlNumber.Enabled = cmbxNumber.Enabled =
                    property.Access == PropertyEntity.PropertyAccess.ReadWrite || MultiSetStyle;

                // Filling and selecting here is not a user edit, so the property must not count as
                // changed afterwards; a number the user picks then does (the default renderer's
                // rendered mark and change watch, which this branch bypasses: the number was dropped)
                GetPropertyById(IndvAddressBookPropertyController.NUMBER_ID).IsChanged = false;
                property.IsPropertyRendered = true;
                AddChangeEventHandler(cmbxNumber, IndvAddressBookPropertyController.NUMBER_ID);
            }
            else
                base.RenderPropertyValue(property);
        }

        protected override object GetPropertyValue(PropertyEntity property)
        {
            // The base value is read first. It is replaced only when the combo has a selection, so
            // an empty combo falls back to the base value for Number.
            object value = base.GetPropertyValue(property);
            if (property.PropertyID == IndvAddressBookPropertyController.NUMBER_ID)
            {
                if (cmbxNumber.SelectedItem != null)
                    value = cmbxNumber.SelectedItem;
            }

            return value;
        }

        #endregion

        #region Dispose generated code
        protected override void Dispose(bool disposing)
        {
            // components is checked for null because only its owner disposes it; the base class
            // then disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer code that builds the rows and adds them to flowPanel in the order Number, Name,
        /// Subname. Sizes and texts come from the resource file, and layout is suspended until all
        /// the controls are in place.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditItem.NameSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlNumber = new System.Windows.Forms.Panel();
            this.cmbxNumber = new System.Windows.Forms.ComboBox();
            this.lblNumber = new System.Windows.Forms.Label();
            this.pnlName = new System.Windows.Forms.Panel();
            this.textBoxName = new Fenvevo.Core.Common.Gui.CustomTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlSubName = new System.Windows.Forms.Panel();
            this.textBoxSubname = new Fenvevo.Core.Common.Gui.CustomTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlNumber.SuspendLayout();
            this.pnlName.SuspendLayout();
            this.pnlSubName.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlNumber);
            this.flowPanel.Controls.Add(this.pnlName);
            this.flowPanel.Controls.Add(this.pnlSubName);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlNumber
            // 
            this.pnlNumber.Controls.Add(this.cmbxNumber);
            this.pnlNumber.Controls.Add(this.lblNumber);
            resources.ApplyResources(this.pnlNumber, "pnlNumber");
            this.pnlNumber.Name = "pnlNumber";
            // 
            // cmbxNumber
            // 
            this.cmbxNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxNumber.FormattingEnabled = true;
            resources.ApplyResources(this.cmbxNumber, "cmbxNumber");
            this.cmbxNumber.Name = "cmbxNumber";
            // 
            // lblNumber
            // 
            resources.ApplyResources(this.lblNumber, "lblNumber");
            this.lblNumber.Name = "lblNumber";
            // 
            // pnlName
            // 
            this.pnlName.Controls.Add(this.textBoxName);
            this.pnlName.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlName, "pnlName");
            this.pnlName.Name = "pnlName";
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlSubName
            // 
            this.pnlSubName.Controls.Add(this.textBoxSubname);
            this.pnlSubName.Controls.Add(this.label2);
            resources.ApplyResources(this.pnlSubName, "pnlSubName");
            this.pnlSubName.Name = "pnlSubName";
            // 
            // textBoxSubname
            // 
            resources.ApplyResources(this.textBoxSubname, "textBoxSubname");
            this.textBoxSubname.Name = "textBoxSubname";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // NameSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "NameSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlNumber.ResumeLayout(false);
            this.pnlNumber.PerformLayout();
            this.pnlName.ResumeLayout(false);
            this.pnlName.PerformLayout();
            this.pnlSubName.ResumeLayout(false);
            this.pnlSubName.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
