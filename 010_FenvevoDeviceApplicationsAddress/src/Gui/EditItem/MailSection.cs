/*
 * Provides the address book edit section for a single e-mail value, hosted in a collapsible panel
 * built by the designer part of the class. The constructor sets up the controls, subscribes to the
 * panel's expanding event and attaches a mail-format checker and a no-special-characters checker
 * to the mail text box. When the base class asks for the section entity, InitSectionEntity limits
 * the input length from the current address book model, adds another character checker and returns
 * an entity with the one e-mail property.
 */
using System;
using System.Management;
using System.Windows.Forms;
using Fenvevo.Device.Applications.AddressBook.Data;
using Fenvevo.Device.Applications.AddressBook.Data.AddressBookInfo;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ModelHandling;

using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;

namespace Fenvevo.Device.Applications.AddressBook.Gui.EditItem
{
    public partial class MailSection : PropSectionControl
    {
        private string         sectionId = "Mail"; 
        //----------------------------------------------------
        public MailSection()
        {
            InitializeComponent();
            // The subscription must follow InitializeComponent, because cpnlSection is created
            // there.
            cpnlSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);

            TextBoxValueCharSetChecker   noSpecCheckerI       = new TextBoxValueCharSetChecker(CharPatterns.NO_SPECIALS);
            MailTextBoxCheker            mailCheckerI         = new MailTextBoxCheker();

            // adding the Mail checker and the special character checker for the mail text box.

            mailCheckerI.RegisterTextBox(this.textBoxMail); 
            // Both checkers watch the same text box, so its text is checked against each of them.
            AddValueChecker(mailCheckerI);

            noSpecCheckerI.RegisterTextBox(this.textBoxMail); 
            AddValueChecker(noSpecCheckerI);
        }

        public override string SectionId
        {
            get
            {
              return sectionId;
            }
            set
            {
              sectionId = value;
            }
        }

        public override Panel SectionPanel
        {
          get
          {
            // The designer-built collapsible panel serves as the section's outer panel.
            return this.cpnlSection;
          }
        }

        protected override Panel FlowPanel
        {
            get
            {
                return this.flowPanel;
            }
        }


        protected override SectionEntity InitSectionEntity()
        {
            AddressBookPropertyController abController = this.GetFlowController() as AddressBookPropertyController;
            //------------- set the maximum length depending on the devices ---------------
            if (abController != null)
            {
                AddressBookModel model = abController.Model;
                if (model != null && null != model.PersonalModel.Email)
                {
                    // The limit comes from the model's Email Length, so a Length of 64 caps typing
                    // at 64 characters; without a controller, model or Email, MaxLength keeps its
                    // resource value.
                    this.textBoxMail.MaxLength = model.PersonalModel.Email.Length ;
                }
            }

            //------------ set value checkers  ----------------------
            SectionEntity sectionEntity = new SectionEntity();

            //--------------------------------------------------------
            TextBoxValueCharSetChecker noSpecChecker       = new TextBoxValueCharSetChecker(CharPatterns.NO_SPECIALS);

            noSpecChecker.RegisterTextBox(this.textBoxMail);

            AddValueChecker(noSpecChecker);
            //----------------------------------------------------------------------
            PropertyEntity propFirstName = new PropertyEntity ((int)Enums.CardProperty.EMAIL);
            // The tag carries the same EMAIL number as the property entity, tying the panel to
            // that property.
            this.pnlMail.Tag = (int)Enums.CardProperty.EMAIL;
            sectionEntity.AddProperties(new PropertyEntity[]{ propFirstName });
            return sectionEntity;
        }

    }
}
