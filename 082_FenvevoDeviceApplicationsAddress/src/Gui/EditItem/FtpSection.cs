/*
 * Collapsible property section that edits the FTP destination of an address-book entry: host,
 * port, path, login and password. The constructor builds the controls and binds a fixed A1 charset
 * checker to the host box. The InitSectionEntity override then adds length limits and charset
 * checkers taken from the device model's field descriptions. It returns five property entities
 * whose IDs are also stored in the matching row panels' Tag. RenderPropertyValue unbinds the
 * constructor's host checker once the host property has been rendered.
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
    /// <summary>Секция FTP-сервера.</summary>
    public class FtpSection : PropSectionControl
    {
        /// <summary>
        /// Identifier returned by SectionId; the constructor sets it to "FTP" and the setter can
        /// replace it.
        /// </summary>
        private string sectionId;

        /// <summary>
        /// A1 charset checker created in the constructor for the host box only. RenderPropertyValue
        /// unbinds the host box from it, while the model-based checkers added in InitSectionEntity
        /// stay bound.
        /// </summary>
        private TextBoxValueChecker hostValidator;

        private IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlFtpHost;
        private TextBox tbFtpHost;
        private Label label6;
        private Panel pnlFtpPath;
        private TextBox tbFtpPath;
        private Label label7;
        private Panel pnlFtpUser;
        private TextBox tbFtpLogin;
        private Label label8;
        private Panel pnlFtpPassword;
        private PasswordTextBox tbFtpPass;
        private Label label9;
        private Panel pnlFtpPort;
        private Label label1;
        /// <summary>
        /// Port spinner limited to 1..65535 by InitializeComponent, so no text checker is attached
        /// to it.
        /// </summary>
        private NumericUpDown nmrFtpPort;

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

        /// <summary>Конструктор секции.</summary>
        public FtpSection()
        {
            this.sectionId = "FTP";
            this.InitializeComponent();
            // Subscribed only after InitializeComponent has created cpnlSection; before that call
            // the field is still null.
            this.cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_OnPanelExpanding);
            this.hostValidator = new TextBoxValueCharSetChecker(CharSets.CharPatterns.A1);
            this.hostValidator.RegisterTextBox(this.tbFtpHost);
            // The checker is both bound to the box and added to the section's checker list;
            // RenderPropertyValue later unbinds only the box.
            this.AddValueChecker(this.hostValidator);
        }

        /// <inheritdoc />
        protected override SectionEntity InitSectionEntity()
        {
            // If the flow controller is missing or of another type, the null chain skips every
            // model-driven limit below, but the five property entities are still built.
            IndvAddressBookPropertyController addBookFlowController = this.GetFlowController() as IndvAddressBookPropertyController;
            AddressBookModel addressBookModel = addBookFlowController == null ? null : addBookFlowController.Model;
            PersonalModel personalModel = addressBookModel == null ? null : addressBookModel.PersonalModel;
            FieldDescription fieldDescription;
            // For each FTP text field the model describes, MaxLength comes from the description's
            // Length and a checker for its CharacterSet is bound. A field whose description is
            // null keeps the designer settings.
            if (personalModel != null)
            {
                fieldDescription = personalModel.FtpHostname;
                if (fieldDescription != null)
                {
                    this.tbFtpHost.MaxLength = fieldDescription.Length;
                    TextBoxValueCharSetChecker charSetChecker = new TextBoxValueCharSetChecker(fieldDescription.CharacterSet);
                    charSetChecker.RegisterTextBox(this.tbFtpHost);
                    this.AddValueChecker(charSetChecker);
                }
                fieldDescription = personalModel.FtpLogin;
                if (fieldDescription != null)
                {
                    this.tbFtpLogin.MaxLength = fieldDescription.Length;
                    TextBoxValueCharSetChecker charSetChecker = new TextBoxValueCharSetChecker(fieldDescription.CharacterSet);
                    charSetChecker.RegisterTextBox(this.tbFtpLogin);
                    this.AddValueChecker(charSetChecker);
                }
                fieldDescription = personalModel.FtpPassword;
                if (fieldDescription != null)
                {
                    this.tbFtpPass.MaxLength = fieldDescription.Length;
                    TextBoxValueCharSetChecker charSetChecker = new TextBoxValueCharSetChecker(fieldDescription.CharacterSet);
                    charSetChecker.RegisterTextBox(tbFtpPass);
                    this.AddValueChecker(charSetChecker);
                }
                fieldDescription = personalModel.FtpPath;
                if (fieldDescription != null)
                {
                    // Unless the based model name contains "(J)", the path's CharacterSet is
                    // overwritten with "A5" on the model's own field description. The change
                    // therefore stays on the model after this method returns, and the checker
                    // below uses "A5".
                    if (!addressBookModel.BasedModelName.Contains("(J)"))
                        fieldDescription.CharacterSet = "A5";
                    this.tbFtpPath.MaxLength = fieldDescription.Length;
                    TextBoxValueCharSetChecker charSetChecker = new TextBoxValueCharSetChecker(fieldDescription.CharacterSet);
                    charSetChecker.RegisterTextBox(this.tbFtpPath);
                    this.AddValueChecker(charSetChecker);
                }
            }
            // The property order (host, port, path, login, password) matches the row order in
            // flowPanel, and each row panel's Tag holds the same ID as its property entity.
            SectionEntity machineEntity = new SectionEntity();
            PropertyEntity propFtpHost = new PropertyEntity(IndvAddressBookPropertyController.FTP_HOST_ID);
            this.pnlFtpHost.Tag = IndvAddressBookPropertyController.FTP_HOST_ID;
            PropertyEntity propFtpPort = new PropertyEntity(IndvAddressBookPropertyController.FTP_PORT_ID);
            this.pnlFtpPort.Tag = IndvAddressBookPropertyController.FTP_PORT_ID;
            PropertyEntity propFtpPath = new PropertyEntity(IndvAddressBookPropertyController.FTP_PATH_ID);
            this.pnlFtpPath.Tag = IndvAddressBookPropertyController.FTP_PATH_ID;
            PropertyEntity propFtpUser = new PropertyEntity(IndvAddressBookPropertyController.FTP_LOGIN_ID);
            this.pnlFtpUser.Tag = IndvAddressBookPropertyController.FTP_LOGIN_ID;
            PropertyEntity propFtpPass = new PropertyEntity(IndvAddressBookPropertyController.FTP_PSW_ID);
            this.pnlFtpPassword.Tag = IndvAddressBookPropertyController.FTP_PSW_ID;
            machineEntity.AddProperties((IEnumerable<PropertyEntity>)new PropertyEntity[5]
            {
        propFtpHost,
        propFtpPort,
        propFtpPath,
        propFtpUser,
        propFtpPass
            });
            return machineEntity;
        }

        /// <inheritdoc />
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            // The base rendering runs first; only for the host property is the constructor's host
            // checker then unbound from tbFtpHost.
            base.RenderPropertyValue(property);
            if (property.PropertyID != IndvAddressBookPropertyController.FTP_HOST_ID)
                return;
            TextBoxValueChecker hostValidator = this.hostValidator;
            hostValidator.UnregisterTextBox(this.tbFtpHost);
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree with layout suspended: cpnlSection holds flowPanel, which holds
        /// five label-and-input rows. Texts, sizes and positions come from resources, the port
        /// spinner starts at 1 within 1..65535, and the password box masks input with the system
        /// password character.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FtpSection));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new FlowLayoutPanel();
            this.pnlFtpHost = new Panel();
            this.tbFtpHost = new TextBox();
            this.label6 = new Label();
            this.pnlFtpPort = new Panel();
            this.nmrFtpPort = new NumericUpDown();
            this.label1 = new Label();
            this.pnlFtpPath = new Panel();
            this.tbFtpPath = new TextBox();
            this.label7 = new Label();
            this.pnlFtpUser = new Panel();
            this.tbFtpLogin = new TextBox();
            this.label8 = new Label();
            this.pnlFtpPassword = new Panel();
            this.tbFtpPass = new PasswordTextBox();
            this.label9 = new Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlFtpHost.SuspendLayout();
            this.pnlFtpPort.SuspendLayout();
            ((ISupportInitialize)this.nmrFtpPort).BeginInit();
            this.pnlFtpPath.SuspendLayout();
            this.pnlFtpUser.SuspendLayout();
            this.pnlFtpPassword.SuspendLayout();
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
            this.flowPanel.Controls.Add(pnlFtpHost);
            this.flowPanel.Controls.Add(pnlFtpPort);
            this.flowPanel.Controls.Add(pnlFtpPath);
            this.flowPanel.Controls.Add(pnlFtpUser);
            this.flowPanel.Controls.Add(pnlFtpPassword);
            this.flowPanel.Name = "flowPanel";
            this.pnlFtpHost.Controls.Add(tbFtpHost);
            this.pnlFtpHost.Controls.Add(label6);
            resources.ApplyResources(pnlFtpHost, "pnlFtpHost");
            this.pnlFtpHost.Name = "pnlFtpHost";
            this.tbFtpHost.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(tbFtpHost, "tbFtpHost");
            this.tbFtpHost.Name = "tbFtpHost";
            resources.ApplyResources(label6, "label6");
            this.label6.Name = "label6";
            this.pnlFtpPort.Controls.Add(nmrFtpPort);
            this.pnlFtpPort.Controls.Add(label1);
            resources.ApplyResources(pnlFtpPort, "pnlFtpPort");
            this.pnlFtpPort.Name = "pnlFtpPort";
            resources.ApplyResources(nmrFtpPort, "nmrFtpPort");
            this.nmrFtpPort.Maximum = new decimal(new int[4] { 65535, 0, 0, 0 });
            this.nmrFtpPort.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
            this.nmrFtpPort.Name = "nmrFtpPort";
            this.nmrFtpPort.Value = new decimal(new int[4] { 1, 0, 0, 0 });
            resources.ApplyResources(label1, "label1");
            this.label1.Name = "label1";
            this.pnlFtpPath.Controls.Add(tbFtpPath);
            this.pnlFtpPath.Controls.Add(label7);
            resources.ApplyResources(pnlFtpPath, "pnlFtpPath");
            this.pnlFtpPath.Name = "pnlFtpPath";
            this.tbFtpPath.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(tbFtpPath, "tbFtpPath");
            this.tbFtpPath.Name = "tbFtpPath";
            resources.ApplyResources(label7, "label7");
            this.label7.Name = "label7";
            this.pnlFtpUser.Controls.Add(tbFtpLogin);
            this.pnlFtpUser.Controls.Add(label8);
            resources.ApplyResources(pnlFtpUser, "pnlFtpUser");
            this.pnlFtpUser.Name = "pnlFtpUser";
            this.tbFtpLogin.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(tbFtpLogin, "tbFtpLogin");
            this.tbFtpLogin.Name = "tbFtpLogin";
            resources.ApplyResources(label8, "label8");
            this.label8.Name = "label8";
            this.pnlFtpPassword.Controls.Add(tbFtpPass);
            this.pnlFtpPassword.Controls.Add(label9);
            resources.ApplyResources(pnlFtpPassword, "pnlFtpPassword");
            this.pnlFtpPassword.Name = "pnlFtpPassword";
            this.tbFtpPass.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(tbFtpPass, "tbFtpPass");
            this.tbFtpPass.Name = "tbFtpPass";
            this.tbFtpPass.UseSystemPasswordChar = true;
            resources.ApplyResources(label9, "label9");
            this.label9.Name = "label9";
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(cpnlSection);
            this.Name = "FtpSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlFtpHost.ResumeLayout(false);
            this.pnlFtpHost.PerformLayout();
            this.pnlFtpPort.ResumeLayout(false);
            this.pnlFtpPort.PerformLayout();
            ((ISupportInitialize)this.nmrFtpPort).EndInit();
            this.pnlFtpPath.ResumeLayout(false);
            this.pnlFtpPath.PerformLayout();
            this.pnlFtpUser.ResumeLayout(false);
            this.pnlFtpUser.PerformLayout();
            this.pnlFtpPassword.ResumeLayout(false);
            this.pnlFtpPassword.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
