/*
 * Builds the address book edit section for six iFax properties and moves their values between the
 * property entities and the WinForms controls laid out by the designer part. InitSectionEntity
 * runs first: it limits and checks the address text box using the flow controller's model, tags
 * each panel with its property ID and returns the section. RenderPropertyValue and
 * GetPropertyValue then convert values in both directions. Resolution and paper size are bit flags
 * handled here, one check box per flag; the other properties go to the base class. Each render
 * clears the property's changed flag and reports the property to a SectionsDialog owner.
 */
using System;
using System.Windows.Forms;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.PropertyTranslations;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using AddressBookModel = Fenvevo.Device.Controllers.DeviceAddressBookController.ModelHandling.AddressBookModel;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SpecificSettings.PropertyTranslations;

namespace Fenvevo.Device.Applications.AddressBook.Gui.EditItem
{
    /// <summary>
    /// Address book item section with the iFax settings: iFax address, mode,
    /// file format, resolution, paper size and send type.
    /// </summary>
    public partial class IFaxSection : PropSectionControl
    {
        /// <summary>
        /// Section identifier returned by SectionId; it starts as "IFax" and the setter can replace
        /// it.
        /// </summary>
        private string sectionId = "IFax";

        public IFaxSection()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because cpnlSection is only created there
            // and is null before.
            this.cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_OnPanelExpanding);
        }

        #region PropSectionControl Members

        public override string SectionId
        {
            get
            {
                return sectionId;
            }
            set
            {
                this.sectionId = value;
            }
        }

        public override Panel SectionPanel
        {
            get { return this.cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return this.flowPanel; }
        }

        /// <summary>
        /// The model lookup goes controller, Model, PersonalModel, IFaxAddress. If any link is
        /// null, the model-driven length limit and character-set checker are skipped, and the text
        /// box keeps the MaxLength from the designer resources.
        /// </summary>
        protected override SectionEntity InitSectionEntity()
        {
            //get max length & allowed chars for the address
            AddressBookPropertyController addressBookController = GetFlowController() as 
                AddressBookPropertyController;
            if (addressBookController != null)
            {
                AddressBookModel ownerAbModel = addressBookController.Model;
                if (ownerAbModel != null)
                {
                    PersonalModel ownerPsModel = ownerAbModel.PersonalModel;
                    if (ownerPsModel != null)
                    {
                        //address for iFax
                        FieldDescription ipFaxAddressDescription = ownerPsModel.IFaxAddress;
                        if (ipFaxAddressDescription != null)
                        {
                            // The address box accepts no more characters than the field
                            // description's Length.
                            this.tbxFaxNumber.MaxLength = ipFaxAddressDescription.Length;

                            // This checker is built from the character set the model gives for the
                            // iFax address and is bound to the address text box.
                            TextBoxValueCharSetChecker ipFaxAddressChecker = new TextBoxValueCharSetChecker(ipFaxAddressDescription.CharacterSet);
                            ipFaxAddressChecker.RegisterTextBox(tbxFaxNumber);
                            AddValueChecker(ipFaxAddressChecker);
                        }
                    }
                }
            }

            SectionEntity section = new SectionEntity();
            // Edit box values are trimmed for this section.
            TrimEditBoxValues = true;
            // This checker uses CharPatterns.None and is registered on the same text box in every
            // case. It is added even when the model-driven checker above was added.
            TextBoxValueCharSetChecker faxAddressChecker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.None);
            faxAddressChecker.RegisterTextBox(tbxFaxNumber);
            AddValueChecker(faxAddressChecker);

            PropertyEntity faxAddress = new PropertyEntity(
                    PersonalAddress.Properties.IFaxAddress);
            // Each panel's Tag is set to the ID of the property it shows. RenderPropertyValue
            // later passes the same IDs to GetPropertyPanelDescription.
            this.pnlFaxAddress.Tag = PersonalAddress.Properties.IFaxAddress;

            ListPropertyEntity commsMode = new ListPropertyEntity(
                    PersonalAddress.Properties.IFaxCommsMode);
            this.pnlMode.Tag = PersonalAddress.Properties.IFaxCommsMode;


            ListPropertyEntity fileFormat = new ListPropertyEntity(
                    PersonalAddress.Properties.IFaxFileFormat);
            // Only the file format entity switches its value type to Indexes; comms mode and send
            // type keep the default value type.
            fileFormat.ValueType = ListPropertyEntity.ListPropertyValueType.Indexes;

            this.pnlFileFormat.Tag = PersonalAddress.Properties.IFaxFileFormat;

            PropertyEntity faxResolution = new PropertyEntity(
                    PersonalAddress.Properties.IFaxResolution);
            this.pnlResolution.Tag = PersonalAddress.Properties.IFaxResolution;

            PropertyEntity paperSize = new PropertyEntity(
                    PersonalAddress.Properties.IFaxPaperSize);
            this.pnlPaperSize.Tag = PersonalAddress.Properties.IFaxPaperSize;

            ListPropertyEntity iFaxTxConnectionType = new ListPropertyEntity(
                    PersonalAddress.Properties.IFaxTxConnectionType);
            this.pnlSendType.Tag = PersonalAddress.Properties.IFaxTxConnectionType;

            // The section holds the six entities in this order.
            section.AddProperties(new PropertyEntity[]{
                                                            faxAddress,
                                                            commsMode,
                                                            fileFormat,
                                                            faxResolution,
                                                            paperSize,
                                                            iFaxTxConnectionType
                                                        }
                                  );

            return section;
        }

        /// <summary>
        /// Resolution and paper size are rendered here from their flag values. Every other property
        /// is rendered by the base class.
        /// </summary>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            PropertyPanelDescription panelDescription;
            switch (property.PropertyID)
            {
                case PersonalAddress.Properties.IFaxResolution:
                    panelDescription = GetPropertyPanelDescription(PersonalAddress.Properties.IFaxResolution);
                    if (panelDescription != null)
                    {
                        // The two default resolution boxes are disabled, so the user cannot clear
                        // them.
                        panelDescription.SetControlEnabled(this.chb200x100,false);
                        panelDescription.SetControlEnabled(this.chb200x200,false);
                    }
                    PersonalAddressValue.IFaxResolution resolution = (PersonalAddressValue.IFaxResolution)
                        property.Value;
                    // NotSet is first turned into None, so the OR on the next line starts from an
                    // empty flag set. Example: a stored value of x400_400 alone shows 400x400 plus
                    // the default boxes checked, and 200x400 and 600x600 cleared.
                    if (resolution == PersonalAddressValue.IFaxResolution.NotSet)
                        resolution = PersonalAddressValue.IFaxResolution.None;
                    resolution |= PersonalAddressValue.IFaxResolution.Default;  //Set default resolution 200x100 & 200x200
                    chb200x100.Checked = ((resolution & PersonalAddressValue.IFaxResolution.x200_100) != 0);
                    chb200x200.Checked = ((resolution & PersonalAddressValue.IFaxResolution.x200_200) != 0);
                    chb200x400.Checked = ((resolution & PersonalAddressValue.IFaxResolution.x200_400) != 0);
                    chb400x400.Checked = ((resolution & PersonalAddressValue.IFaxResolution.x400_400) != 0);
                    chb600x600.Checked = ((resolution & PersonalAddressValue.IFaxResolution.x600_600) != 0);
                    // Enabled state is applied after the check boxes are set, still inside this
                    // case.
                    SetPropertyEnabled(property);
                    break;
                case PersonalAddress.Properties.IFaxPaperSize:
                    panelDescription = GetPropertyPanelDescription(PersonalAddress.Properties.IFaxPaperSize);
                    // A4 is disabled in the same way as the default resolutions, and the OR below
                    // always checks it.
                    if (panelDescription != null)
                        panelDescription.SetControlEnabled(this.chbA4, false);
                    PersonalAddressValue.IFaxPaperSize paperSize = (PersonalAddressValue.IFaxPaperSize)
                        property.Value;
                    if (paperSize == PersonalAddressValue.IFaxPaperSize.NotSet)
                        paperSize = PersonalAddressValue.IFaxPaperSize.None;
                    // A4 is forced on whatever was stored. Example: a stored B4 shows A4 and B4
                    // checked and A3 cleared.
                    paperSize |= PersonalAddressValue.IFaxPaperSize.A4;
                    chbA4.Checked = ((paperSize & PersonalAddressValue.IFaxPaperSize.A4) != 0);
                    chbB4.Checked = ((paperSize & PersonalAddressValue.IFaxPaperSize.B4) != 0);
                    chbA3.Checked = ((paperSize & PersonalAddressValue.IFaxPaperSize.A3) != 0);
                    SetPropertyEnabled(property);
                    break;
                default:
                    base.RenderPropertyValue(property);
                    break;
            }

            // This runs after every branch, including the base one. Loading a value is therefore
            // never counted as a user edit, and a SectionsDialog owner is notified for every
            // rendered property.
            property.IsChanged = false;
            if (this.Owner is SectionsDialog)
                ((SectionsDialog)this.Owner).NotifyAboutPropertyChanged(property);
        }

        /// <summary>
        /// This is the inverse of RenderPropertyValue: it builds flag values from the check boxes,
        /// and every other property is read by the base class.
        /// </summary>
        protected override object GetPropertyValue(PropertyEntity property)
        {
            switch (property.PropertyID)
            {
                case PersonalAddress.Properties.IFaxResolution:
                    // The result starts from Default, so the default resolution bits are present
                    // even if their boxes are somehow unchecked. Example: only 600x600 checked
                    // returns Default plus x600_600.
                    PersonalAddressValue.IFaxResolution resolution = PersonalAddressValue.IFaxResolution.Default;
                    if (chb200x100.Checked)
                        resolution |= PersonalAddressValue.IFaxResolution.x200_100;
                    if (chb200x200.Checked)
                        resolution |= PersonalAddressValue.IFaxResolution.x200_200;

                    if (chb200x400.Checked)
                        resolution |= PersonalAddressValue.IFaxResolution.x200_400;
                    if (chb400x400.Checked)
                        resolution |= PersonalAddressValue.IFaxResolution.x400_400;
                    if (chb600x600.Checked)
                        resolution |= PersonalAddressValue.IFaxResolution.x600_600;
                    return resolution;
                case PersonalAddress.Properties.IFaxPaperSize:
                    // The result starts from A4, so A4 is always present whatever chbA4 shows.
                    // Example: only A3 checked returns A4 plus A3.
                    PersonalAddressValue.IFaxPaperSize paperSize = PersonalAddressValue.IFaxPaperSize.A4;
                    if (chbA4.Checked)
                        paperSize |= PersonalAddressValue.IFaxPaperSize.A4;
                    if (chbB4.Checked)
                        paperSize |= PersonalAddressValue.IFaxPaperSize.B4;
                    if (chbA3.Checked)
                        paperSize |= PersonalAddressValue.IFaxPaperSize.A3;
                    return paperSize;
                default:
                    return base.GetPropertyValue(property);
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// The designer's component container is disposed before the base class disposes the rest
        /// of the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
