/*
 * Builds the cover-page section of the address book edit form: recipient, company and department
 * text boxes, plus a title drop-down that appears only in the Japanese locale. The constructor
 * sets the section id and routes panel expansion to the base handler. InitSectionEntity gets the
 * flow controller and sets each text box's length limit and character-set checker from the
 * personal model's field descriptions. It then tags each panel with its property id and returns
 * all the properties as one SectionEntity.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditItem
{
    public partial class CoverPageSection : PropSectionControl
    {
        private string sectionId;

        public CoverPageSection()
        {
            // Default id; the SectionId setter can replace it later.
            this.sectionId = "CoverPage";
            InitializeComponent();
            // Expansion of the collapsible panel is handled by the base class, so this section
            // adds no expand logic of its own.
            this.cpnlSection.PanelExpanding += base.cpnlSection_OnPanelExpanding;   
        }

        public override string SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }

        public override Panel SectionPanel
        {
            get { return this.cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return this.flowPanel; }
        }

        protected override SectionEntity InitSectionEntity()
        {
            SectionEntity sectionEntity = new SectionEntity();
            this.TrimEditBoxValues = true;

            IndvAddressBookPropertyController ac = this.GetFlowController() as IndvAddressBookPropertyController;

            // Without a controller, model or personal model, the text boxes keep their designer
            // limits and get no checkers, but the property list below is still built.
            if (ac != null && ac.Model != null && ac.Model.PersonalModel != null)
            {
                PersonalModel pm = ac.Model.PersonalModel;

                // Visibility is decided only on this path; when the guard above fails, the section
                // stays visible.
                CoverPageItemsVisibility();

                FieldDescription field;
                // A null field description leaves that text box unchecked; otherwise its length is
                // capped at field.Length and a checker registered with the base limits it to
                // field.CharacterSet.
                if ((field = pm.Recipient) != null)
                {
                    textBoxRecepient.MaxLength = field.Length;
                    TextBoxValueCharSetChecker checker = new TextBoxValueCharSetChecker(field.CharacterSet);
                    checker.RegisterTextBox(textBoxRecepient);
                    base.AddValueChecker(checker);
                }
                if ((field = pm.Company) != null)
                {
                    textBoxCompany.MaxLength = field.Length;
                    TextBoxValueCharSetChecker checker = new TextBoxValueCharSetChecker(field.CharacterSet);
                    checker.RegisterTextBox(textBoxCompany);
                    base.AddValueChecker(checker);
                }
                if ((field = pm.Department) != null)
                {
                    textBoxDepartment.MaxLength = field.Length;
                    TextBoxValueCharSetChecker checker = new TextBoxValueCharSetChecker(field.CharacterSet);
                    checker.RegisterTextBox(textBoxDepartment);
                    base.AddValueChecker(checker);
                }
            }

            System.Collections.Generic.List<PropertyEntity> propList = new System.Collections.Generic.List<PropertyEntity>();

            PropertyEntity pRecepient = new PropertyEntity((int)ADRBOOK_PROPERTY_TYPE.PROPERTY_RECIPIENT);
            // The panel's Tag carries the same property id given to the entity, so panel and
            // property share one key.
            this.pnlRecepient.Tag = (int)ADRBOOK_PROPERTY_TYPE.PROPERTY_RECIPIENT;
            propList.Add(pRecepient);

            PropertyEntity pCompany = new PropertyEntity((int)ADRBOOK_PROPERTY_TYPE.PROPERTY_COMPANY);
            this.pnlCompany.Tag = (int)ADRBOOK_PROPERTY_TYPE.PROPERTY_COMPANY;
            propList.Add(pCompany);

            PropertyEntity pDepartment = new PropertyEntity((int)ADRBOOK_PROPERTY_TYPE.PROPERTY_DEPARTMENT);
            this.pnlDepartment.Tag = (int)ADRBOOK_PROPERTY_TYPE.PROPERTY_DEPARTMENT;
            propList.Add(pDepartment);

            // Outside Japan the title property is never added, and its panel is removed from the
            // flow panel so no control is left without a property.
            if (LocaleChecker.IsJapan)
            {
                ListPropertyEntity listPrpEntity = new ListPropertyEntity((int)ADRBOOK_PROPERTY_TYPE.PROPERTY_TITLE);
                // Title values are handled as zero-based integers, and ValuesPropertyId points
                // back at the same title property.
                listPrpEntity.ValueType = ListPropertyEntity.ListPropertyValueType.ZeroBasedInt;
                listPrpEntity.ValuesPropertyId = (int)ADRBOOK_PROPERTY_TYPE.PROPERTY_TITLE;
                this.pnlKeisyou.Tag = (int)ADRBOOK_PROPERTY_TYPE.PROPERTY_TITLE;

                propList.Add(listPrpEntity);
            }
            else
            {
                flowPanel.Controls.Remove(this.pnlKeisyou);
            }
            sectionEntity.AddProperties(propList);

            return sectionEntity;
        }

        private void CoverPageItemsVisibility()
        {
            IndvAddressBookPropertyController ac = this.GetFlowController() as IndvAddressBookPropertyController;

            // The section is hidden only when the controller is not in multiset mode and no fax is
            // installed.
            if (!ac.Multiset && ac != null && !ac.IsFaxInstalled)
            {              
                this.SectionPanel.Hide();
            }
        }
    }
}
