/*
 * Collapsible section that edits the e-mail address of an address-book entry in a single text box.
 * The constructor attaches an e-mail format checker and an A1 charset checker to that box. The
 * InitSectionEntity override takes the maximum length from the model's Email field description
 * when there is one. It returns a single property entity whose ID is also stored in pnlMail's Tag.
 */
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Services.DeviceSettings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditItem
{
    /// <summary>Секция электронной почты.</summary>
    public class MailSection : PropSectionControl
    {
        /// <summary>
        /// Identifier returned by SectionId; the constructor sets it to "Mail".
        /// </summary>
        private string sectionId;

        /// <summary>
        /// Owns cpnlSection through its constructor argument and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private Panel pnlMail;
        private Label label1;
        private FlowLayoutPanel flowPanel;
        private TextBox textBoxMail;

        /// <summary>Идентификатор секции.</summary>
        public override string SectionId
        {
            get
            {
                return this.sectionId;
            }
            set
            {
                this.sectionId = value;
            }
        }

        /// <summary>Панель для авторазмера</summary>
        public override Panel SectionPanel
        {
            get
            {
                return cpnlSection;
            }
        }

        /// <summary>Лэйаут для настроек</summary>
        protected override Panel FlowPanel
        {
            get
            {
                return this.flowPanel;
            }
        }

        /// <summary>Конструктор компонента</summary>
        public MailSection()
        {
            this.sectionId = "Mail";
            this.InitializeComponent();
            // Subscribed after InitializeComponent, because cpnlSection does not exist before that
            // call.
            this.cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_OnPanelExpanding);
            TextBoxValueCharSetChecker charSetChecker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.A1);
            // Both checkers are bound to textBoxMail and added to the section, so the box is
            // subject to both the format check and the A1 charset check.
            MailTextBoxCheker mailChecker = new MailTextBoxCheker();
            mailChecker.RegisterTextBox(this.textBoxMail);
            this.AddValueChecker(mailChecker);
            charSetChecker.RegisterTextBox(this.textBoxMail);
            this.AddValueChecker(charSetChecker);
        }

        /// <inheritdoc />
        protected override SectionEntity InitSectionEntity()
        {
            IndvAddressBookPropertyController addBookFlowController = this.GetFlowController() as IndvAddressBookPropertyController;
            // Without a matching controller or a model, the box keeps its designer MaxLength; a
            // null Email description likewise leaves it unchanged.
            if (addBookFlowController != null)
            {
                AddressBookModel model = addBookFlowController.Model;
                if (model != null && model.PersonalModel.Email != null)
                    this.textBoxMail.MaxLength = model.PersonalModel.Email.Length;
            }
            SectionEntity machineEntity = new SectionEntity();
            TextBoxValueCharSetChecker charSetChecker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.A1);
            charSetChecker.RegisterTextBox(this.textBoxMail);
            this.AddValueChecker(charSetChecker);
            // The single property entity and pnlMail's Tag share MAIL_ID.
            PropertyEntity propertyE = new PropertyEntity(IndvAddressBookPropertyController.MAIL_ID);
            this.pnlMail.Tag = IndvAddressBookPropertyController.MAIL_ID;
            machineEntity.AddProperties((IEnumerable<PropertyEntity>)new PropertyEntity[1]
            {
        propertyE
            });
            return machineEntity;
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; the base class releases the
            // rest.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds cpnlSection containing flowPanel, which holds the single pnlMail row of a label
        /// and a text box. Layout stays suspended until all resource-driven sizes and texts are
        /// applied.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MailSection));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new FlowLayoutPanel();
            this.pnlMail = new Panel();
            this.textBoxMail = new TextBox();
            this.label1 = new Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlMail.SuspendLayout();
            this.SuspendLayout();
            this.cpnlSection.BackColor = Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(flowPanel);
            this.cpnlSection.FocusedTitleColor = Color.DeepSkyBlue;
            resources.ApplyResources(cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = Color.AliceBlue;
            this.cpnlSection.TitleForeColor = SystemColors.ControlText;
            resources.ApplyResources(flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(pnlMail);
            this.flowPanel.Name = "flowPanel";
            this.pnlMail.Controls.Add(textBoxMail);
            this.pnlMail.Controls.Add(label1);
            resources.ApplyResources(pnlMail, "pnlMail");
            this.pnlMail.Name = "pnlMail";
            resources.ApplyResources(textBoxMail, "textBoxMail");
            this.textBoxMail.Name = "textBoxMail";
            resources.ApplyResources(label1, "label1");
            this.label1.Name = "label1";
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(cpnlSection);
            this.Name = "MailSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlMail.ResumeLayout(false);
            this.pnlMail.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
