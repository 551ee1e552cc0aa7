using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    partial class BackupRestoreSettingsSection
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlSMBPath;
        private Label lblSMBPortNumber;
        private Panel panelTargetData;
        private Panel pnlSMBHostName;
        private Label lblSMBPathName;
        private System.Windows.Forms.Panel pnlNotifEmail;
        private System.Windows.Forms.Label lblSMBServerSettings;
        private System.Windows.Forms.Panel pnlSMBLogin;
        private System.Windows.Forms.Label pnlSMBLoginPassword;
        private System.Windows.Forms.Panel pnlWeekly;
        private System.Windows.Forms.Label labelAccessibilityStandard;
        private System.Windows.Forms.Panel pnlAutoBackup;
        private System.Windows.Forms.Label lblAutoBackup;
        private System.Windows.Forms.Panel pnlBackupStartTime;
        private System.Windows.Forms.Label labelMessageBoard;
        private System.Windows.Forms.Panel pnlEncryptionPassword;
        private System.Windows.Forms.Label labelSystemMenu;
        private System.Windows.Forms.Panel pnlSMBPort;
        private System.Windows.Forms.Label lblSMBLoginUserName;
        private System.Windows.Forms.Panel pnlHour;
        private System.Windows.Forms.Label labelFavorites;
        private System.Windows.Forms.Panel pnlSMBPassword;
        private System.Windows.Forms.Label lblEncryptPassword;
        private System.Windows.Forms.Panel pnlMinute;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlSMBServerSettings;
        private System.Windows.Forms.Label lblSMBHostName;
        private System.Windows.Forms.Label lblItems;
        private System.Windows.Forms.Panel pnlBackupRestoreProps;
        private System.Windows.Forms.Label labelWifi;
        private System.Windows.Forms.Label lblBackupRestoreProperties;
        private System.Windows.Forms.Label lblEncrytionPassword;
        private System.Windows.Forms.Label lblRestoreEmailAddress;
        private Label lblWeekly;
        private Label lblBackupStartTime;
        private Label lblHour;
        private Label lblMin;
        private System.Windows.Forms.CheckBox chkOtherDocuments;
        private System.Windows.Forms.CheckBox chkMediaCatalog;
        private System.Windows.Forms.CheckBox chkFAXMemoryRX;
        private System.Windows.Forms.CheckBox chkAddressBook;
        private System.Windows.Forms.CheckBox chkNetworkSettings;
        private System.Windows.Forms.CheckBox chkJobAccUserAuthSettings;
        private System.Windows.Forms.CheckBox chkDeviceSettings;
        private System.Windows.Forms.Panel pnlBackupMode;
        private System.Windows.Forms.RadioButton rbCustom;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.Label labelCustomizeDesktop;
        private ComboBoxExt cboAutoBackup;
        private ComboBoxExt cboWeekly;
        private TextBox txtSMBHostName;
        private TextBox txtSMBPathName;
        private TextBox txtSMBLoginUserName;
        private PasswordTextBox txtSMBLoginPassword;
        private PasswordTextBox txtEncryptionPassword;
        private TextBox txtNotificationEmail;
        private NumericUpDownExt numSMBPortNum;
        private NumericUpDownExt numHour;
        private NumericUpDownExt numMinute;
        private System.Windows.Forms.CheckBox chkIncludeFAXBoxDoc;
        private System.Windows.Forms.CheckBox chkIncludeCustomBoxDoc;
        private System.Windows.Forms.CheckBox chkUserInfoBox;
        private System.Windows.Forms.Panel pnlDeviceSettings;
        private System.Windows.Forms.Panel pnlOtherDocs;
        private System.Windows.Forms.Panel pnlMediaCatalog;
        private System.Windows.Forms.Panel pnlFAXRXDoc;
        private System.Windows.Forms.Panel pnlAddressBook;
        private System.Windows.Forms.Panel pnlUserInfoBox;
        private System.Windows.Forms.Panel pnlIncludeDocFAX;
        private System.Windows.Forms.Panel pnlIncludeDocCustomBox;
        private System.Windows.Forms.Panel pnlJobUserAuthSettings;
        private System.Windows.Forms.Panel pnlNetworkSettings;
        private System.Windows.Forms.ToolTip toolTipUserInfoBox;
        private System.Windows.Forms.ToolTip toolTipAutoBackup;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupRestoreSettingsSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlBackupMode = new System.Windows.Forms.Panel();
            this.rbCustom = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.labelCustomizeDesktop = new System.Windows.Forms.Label();
            this.panelTargetData = new System.Windows.Forms.Panel();
            this.pnlOtherDocs = new System.Windows.Forms.Panel();
            this.chkOtherDocuments = new System.Windows.Forms.CheckBox();
            this.pnlMediaCatalog = new System.Windows.Forms.Panel();
            this.chkMediaCatalog = new System.Windows.Forms.CheckBox();
            this.pnlFAXRXDoc = new System.Windows.Forms.Panel();
            this.chkFAXMemoryRX = new System.Windows.Forms.CheckBox();
            this.pnlAddressBook = new System.Windows.Forms.Panel();
            this.chkAddressBook = new System.Windows.Forms.CheckBox();
            this.pnlUserInfoBox = new System.Windows.Forms.Panel();
            this.chkUserInfoBox = new System.Windows.Forms.CheckBox();
            this.pnlIncludeDocFAX = new System.Windows.Forms.Panel();
            this.chkIncludeFAXBoxDoc = new System.Windows.Forms.CheckBox();
            this.pnlIncludeDocCustomBox = new System.Windows.Forms.Panel();
            this.chkIncludeCustomBoxDoc = new System.Windows.Forms.CheckBox();
            this.pnlJobUserAuthSettings = new System.Windows.Forms.Panel();
            this.chkJobAccUserAuthSettings = new System.Windows.Forms.CheckBox();
            this.pnlNetworkSettings = new System.Windows.Forms.Panel();
            this.chkNetworkSettings = new System.Windows.Forms.CheckBox();
            this.pnlDeviceSettings = new System.Windows.Forms.Panel();
            this.chkDeviceSettings = new System.Windows.Forms.CheckBox();
            this.lblItems = new System.Windows.Forms.Label();
            this.pnlSMBServerSettings = new System.Windows.Forms.Panel();
            this.lblSMBServerSettings = new System.Windows.Forms.Label();
            this.pnlSMBHostName = new System.Windows.Forms.Panel();
            this.txtSMBHostName = new System.Windows.Forms.TextBox();
            this.lblSMBHostName = new System.Windows.Forms.Label();
            this.pnlSMBPath = new System.Windows.Forms.Panel();
            this.txtSMBPathName = new System.Windows.Forms.TextBox();
            this.lblSMBPathName = new System.Windows.Forms.Label();
            this.pnlSMBPort = new System.Windows.Forms.Panel();
            this.numSMBPortNum = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
            this.lblSMBPortNumber = new System.Windows.Forms.Label();
            this.pnlSMBLogin = new System.Windows.Forms.Panel();
            this.txtSMBLoginUserName = new System.Windows.Forms.TextBox();
            this.lblSMBLoginUserName = new System.Windows.Forms.Label();
            this.pnlSMBPassword = new System.Windows.Forms.Panel();
            this.txtSMBLoginPassword = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
            this.pnlSMBLoginPassword = new System.Windows.Forms.Label();
            this.lblEncryptPassword = new System.Windows.Forms.Label();
            this.pnlBackupRestoreProps = new System.Windows.Forms.Panel();
            this.lblBackupRestoreProperties = new System.Windows.Forms.Label();
            this.labelWifi = new System.Windows.Forms.Label();
            this.pnlEncryptionPassword = new System.Windows.Forms.Panel();
            this.txtEncryptionPassword = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
            this.lblEncrytionPassword = new System.Windows.Forms.Label();
            this.labelSystemMenu = new System.Windows.Forms.Label();
            this.pnlNotifEmail = new System.Windows.Forms.Panel();
            this.txtNotificationEmail = new System.Windows.Forms.TextBox();
            this.lblRestoreEmailAddress = new System.Windows.Forms.Label();
            this.pnlAutoBackup = new System.Windows.Forms.Panel();
            this.cboAutoBackup = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblAutoBackup = new System.Windows.Forms.Label();
            this.pnlWeekly = new System.Windows.Forms.Panel();
            this.cboWeekly = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblWeekly = new System.Windows.Forms.Label();
            this.labelAccessibilityStandard = new System.Windows.Forms.Label();
            this.pnlBackupStartTime = new System.Windows.Forms.Panel();
            this.lblBackupStartTime = new System.Windows.Forms.Label();
            this.labelMessageBoard = new System.Windows.Forms.Label();
            this.pnlHour = new System.Windows.Forms.Panel();
            this.numHour = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
            this.lblHour = new System.Windows.Forms.Label();
            this.labelFavorites = new System.Windows.Forms.Label();
            this.pnlMinute = new System.Windows.Forms.Panel();
            this.numMinute = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
            this.lblMin = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTipUserInfoBox = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipAutoBackup = new System.Windows.Forms.ToolTip(this.components);
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlBackupMode.SuspendLayout();
            this.panelTargetData.SuspendLayout();
            this.pnlOtherDocs.SuspendLayout();
            this.pnlMediaCatalog.SuspendLayout();
            this.pnlFAXRXDoc.SuspendLayout();
            this.pnlAddressBook.SuspendLayout();
            this.pnlUserInfoBox.SuspendLayout();
            this.pnlIncludeDocFAX.SuspendLayout();
            this.pnlIncludeDocCustomBox.SuspendLayout();
            this.pnlJobUserAuthSettings.SuspendLayout();
            this.pnlNetworkSettings.SuspendLayout();
            this.pnlDeviceSettings.SuspendLayout();
            this.pnlSMBServerSettings.SuspendLayout();
            this.pnlSMBHostName.SuspendLayout();
            this.pnlSMBPath.SuspendLayout();
            this.pnlSMBPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSMBPortNum)).BeginInit();
            this.pnlSMBLogin.SuspendLayout();
            this.pnlSMBPassword.SuspendLayout();
            this.pnlBackupRestoreProps.SuspendLayout();
            this.pnlEncryptionPassword.SuspendLayout();
            this.pnlNotifEmail.SuspendLayout();
            this.pnlAutoBackup.SuspendLayout();
            this.pnlWeekly.SuspendLayout();
            this.pnlBackupStartTime.SuspendLayout();
            this.pnlHour.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHour)).BeginInit();
            this.pnlMinute.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMinute)).BeginInit();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlBackupMode);
            this.flowPanel.Controls.Add(this.panelTargetData);
            this.flowPanel.Controls.Add(this.pnlSMBServerSettings);
            this.flowPanel.Controls.Add(this.pnlSMBHostName);
            this.flowPanel.Controls.Add(this.pnlSMBPath);
            this.flowPanel.Controls.Add(this.pnlSMBPort);
            this.flowPanel.Controls.Add(this.pnlSMBLogin);
            this.flowPanel.Controls.Add(this.pnlSMBPassword);
            this.flowPanel.Controls.Add(this.pnlBackupRestoreProps);
            this.flowPanel.Controls.Add(this.pnlEncryptionPassword);
            this.flowPanel.Controls.Add(this.pnlNotifEmail);
            this.flowPanel.Controls.Add(this.pnlAutoBackup);
            this.flowPanel.Controls.Add(this.pnlWeekly);
            this.flowPanel.Controls.Add(this.pnlBackupStartTime);
            this.flowPanel.Controls.Add(this.pnlHour);
            this.flowPanel.Controls.Add(this.pnlMinute);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlBackupMode
            // 
            this.pnlBackupMode.BackColor = System.Drawing.Color.Transparent;
            this.pnlBackupMode.Controls.Add(this.rbCustom);
            this.pnlBackupMode.Controls.Add(this.rbAll);
            this.pnlBackupMode.Controls.Add(this.labelCustomizeDesktop);
            resources.ApplyResources(this.pnlBackupMode, "pnlBackupMode");
            this.pnlBackupMode.Name = "pnlBackupMode";
            // 
            // rbCustom
            // 
            resources.ApplyResources(this.rbCustom, "rbCustom");
            this.rbCustom.Name = "rbCustom";
            this.rbCustom.TabStop = true;
            this.rbCustom.Tag = "Custom";
            this.rbCustom.UseVisualStyleBackColor = true;
            this.rbCustom.CheckedChanged += new System.EventHandler(this.backupModeChanged);
            // 
            // rbAll
            // 
            resources.ApplyResources(this.rbAll, "rbAll");
            this.rbAll.Name = "rbAll";
            this.rbAll.TabStop = true;
            this.rbAll.Tag = "All";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.backupModeChanged);
            // 
            // labelCustomizeDesktop
            // 
            resources.ApplyResources(this.labelCustomizeDesktop, "labelCustomizeDesktop");
            this.labelCustomizeDesktop.Name = "labelCustomizeDesktop";
            // 
            // panelTargetData
            // 
            this.panelTargetData.BackColor = System.Drawing.Color.Transparent;
            this.panelTargetData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTargetData.Controls.Add(this.pnlOtherDocs);
            this.panelTargetData.Controls.Add(this.pnlMediaCatalog);
            this.panelTargetData.Controls.Add(this.pnlFAXRXDoc);
            this.panelTargetData.Controls.Add(this.pnlAddressBook);
            this.panelTargetData.Controls.Add(this.pnlUserInfoBox);
            this.panelTargetData.Controls.Add(this.pnlIncludeDocFAX);
            this.panelTargetData.Controls.Add(this.pnlIncludeDocCustomBox);
            this.panelTargetData.Controls.Add(this.pnlJobUserAuthSettings);
            this.panelTargetData.Controls.Add(this.pnlNetworkSettings);
            this.panelTargetData.Controls.Add(this.pnlDeviceSettings);
            this.panelTargetData.Controls.Add(this.lblItems);
            resources.ApplyResources(this.panelTargetData, "panelTargetData");
            this.panelTargetData.Name = "panelTargetData";
            // 
            // pnlOtherDocs
            // 
            this.pnlOtherDocs.BackColor = System.Drawing.Color.Transparent;
            this.pnlOtherDocs.Controls.Add(this.chkOtherDocuments);
            resources.ApplyResources(this.pnlOtherDocs, "pnlOtherDocs");
            this.pnlOtherDocs.Name = "pnlOtherDocs";
            this.pnlOtherDocs.Tag = "Other documents";
            // 
            // chkOtherDocuments
            // 
            resources.ApplyResources(this.chkOtherDocuments, "chkOtherDocuments");
            this.chkOtherDocuments.Name = "chkOtherDocuments";
            this.chkOtherDocuments.Tag = "Other documents";
            this.chkOtherDocuments.UseVisualStyleBackColor = true;
            this.chkOtherDocuments.CheckedChanged += new System.EventHandler(this.targetDataChanged);
            // 
            // pnlMediaCatalog
            // 
            this.pnlMediaCatalog.BackColor = System.Drawing.Color.Transparent;
            this.pnlMediaCatalog.Controls.Add(this.chkMediaCatalog);
            resources.ApplyResources(this.pnlMediaCatalog, "pnlMediaCatalog");
            this.pnlMediaCatalog.Name = "pnlMediaCatalog";
            this.pnlMediaCatalog.Tag = "Media catalog";
            // 
            // chkMediaCatalog
            // 
            resources.ApplyResources(this.chkMediaCatalog, "chkMediaCatalog");
            this.chkMediaCatalog.Name = "chkMediaCatalog";
            this.chkMediaCatalog.Tag = "Media catalog";
            this.chkMediaCatalog.UseVisualStyleBackColor = true;
            this.chkMediaCatalog.CheckedChanged += new System.EventHandler(this.targetDataChanged);
            // 
            // pnlFAXRXDoc
            // 
            this.pnlFAXRXDoc.BackColor = System.Drawing.Color.Transparent;
            this.pnlFAXRXDoc.Controls.Add(this.chkFAXMemoryRX);
            resources.ApplyResources(this.pnlFAXRXDoc, "pnlFAXRXDoc");
            this.pnlFAXRXDoc.Name = "pnlFAXRXDoc";
            this.pnlFAXRXDoc.Tag = "FAX memory RX box documents";
            // 
            // chkFAXMemoryRX
            // 
            resources.ApplyResources(this.chkFAXMemoryRX, "chkFAXMemoryRX");
            this.chkFAXMemoryRX.Name = "chkFAXMemoryRX";
            this.chkFAXMemoryRX.Tag = "FAX memory RX box documents";
            this.chkFAXMemoryRX.UseVisualStyleBackColor = true;
            this.chkFAXMemoryRX.CheckedChanged += new System.EventHandler(this.targetDataChanged);
            // 
            // pnlAddressBook
            // 
            this.pnlAddressBook.BackColor = System.Drawing.Color.Transparent;
            this.pnlAddressBook.Controls.Add(this.chkAddressBook);
            resources.ApplyResources(this.pnlAddressBook, "pnlAddressBook");
            this.pnlAddressBook.Name = "pnlAddressBook";
            this.pnlAddressBook.Tag = "Device address book";
            // 
            // chkAddressBook
            // 
            resources.ApplyResources(this.chkAddressBook, "chkAddressBook");
            this.chkAddressBook.Name = "chkAddressBook";
            this.chkAddressBook.Tag = "Device address book";
            this.chkAddressBook.UseVisualStyleBackColor = true;
            this.chkAddressBook.CheckedChanged += new System.EventHandler(this.targetDataChanged);
            // 
            // pnlUserInfoBox
            // 
            this.pnlUserInfoBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlUserInfoBox.Controls.Add(this.chkUserInfoBox);
            resources.ApplyResources(this.pnlUserInfoBox, "pnlUserInfoBox");
            this.pnlUserInfoBox.Name = "pnlUserInfoBox";
            this.pnlUserInfoBox.Tag = "User information and box";
            // 
            // chkUserInfoBox
            // 
            resources.ApplyResources(this.chkUserInfoBox, "chkUserInfoBox");
            this.chkUserInfoBox.Name = "chkUserInfoBox";
            this.chkUserInfoBox.Tag = "User information and box";
            this.chkUserInfoBox.UseVisualStyleBackColor = true;
            this.chkUserInfoBox.CheckedChanged += new System.EventHandler(this.targetDataChanged);
            // 
            // pnlIncludeDocFAX
            // 
            this.pnlIncludeDocFAX.BackColor = System.Drawing.Color.Transparent;
            this.pnlIncludeDocFAX.Controls.Add(this.chkIncludeFAXBoxDoc);
            resources.ApplyResources(this.pnlIncludeDocFAX, "pnlIncludeDocFAX");
            this.pnlIncludeDocFAX.Name = "pnlIncludeDocFAX";
            this.pnlIncludeDocFAX.Tag = "FAX box/FAX forwarding settings documents";
            // 
            // chkIncludeFAXBoxDoc
            // 
            resources.ApplyResources(this.chkIncludeFAXBoxDoc, "chkIncludeFAXBoxDoc");
            this.chkIncludeFAXBoxDoc.Name = "chkIncludeFAXBoxDoc";
            this.chkIncludeFAXBoxDoc.Tag = "FAX box/FAX forwarding settings documents";
            this.chkIncludeFAXBoxDoc.UseVisualStyleBackColor = true;
            this.chkIncludeFAXBoxDoc.CheckedChanged += new System.EventHandler(this.targetDataChanged);
            // 
            // pnlIncludeDocCustomBox
            // 
            this.pnlIncludeDocCustomBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlIncludeDocCustomBox.Controls.Add(this.chkIncludeCustomBoxDoc);
            resources.ApplyResources(this.pnlIncludeDocCustomBox, "pnlIncludeDocCustomBox");
            this.pnlIncludeDocCustomBox.Name = "pnlIncludeDocCustomBox";
            this.pnlIncludeDocCustomBox.Tag = "Custom box documents";
            // 
            // chkIncludeCustomBoxDoc
            // 
            resources.ApplyResources(this.chkIncludeCustomBoxDoc, "chkIncludeCustomBoxDoc");
            this.chkIncludeCustomBoxDoc.Name = "chkIncludeCustomBoxDoc";
            this.chkIncludeCustomBoxDoc.Tag = "Custom box documents";
            this.chkIncludeCustomBoxDoc.UseVisualStyleBackColor = true;
            this.chkIncludeCustomBoxDoc.CheckedChanged += new System.EventHandler(this.targetDataChanged);
            // 
            // pnlJobUserAuthSettings
            // 
            this.pnlJobUserAuthSettings.BackColor = System.Drawing.Color.Transparent;
            this.pnlJobUserAuthSettings.Controls.Add(this.chkJobAccUserAuthSettings);
            resources.ApplyResources(this.pnlJobUserAuthSettings, "pnlJobUserAuthSettings");
            this.pnlJobUserAuthSettings.Name = "pnlJobUserAuthSettings";
            this.pnlJobUserAuthSettings.Tag = "Job accounting/User authentication settings";
            // 
            // chkJobAccUserAuthSettings
            // 
            resources.ApplyResources(this.chkJobAccUserAuthSettings, "chkJobAccUserAuthSettings");
            this.chkJobAccUserAuthSettings.Name = "chkJobAccUserAuthSettings";
            this.chkJobAccUserAuthSettings.Tag = "Job accounting/User authentication settings";
            this.chkJobAccUserAuthSettings.UseVisualStyleBackColor = true;
            this.chkJobAccUserAuthSettings.CheckedChanged += new System.EventHandler(this.targetDataChanged);
            // 
            // pnlNetworkSettings
            // 
            this.pnlNetworkSettings.BackColor = System.Drawing.Color.Transparent;
            this.pnlNetworkSettings.Controls.Add(this.chkNetworkSettings);
            resources.ApplyResources(this.pnlNetworkSettings, "pnlNetworkSettings");
            this.pnlNetworkSettings.Name = "pnlNetworkSettings";
            this.pnlNetworkSettings.Tag = "Network settings";
            // 
            // chkNetworkSettings
            // 
            resources.ApplyResources(this.chkNetworkSettings, "chkNetworkSettings");
            this.chkNetworkSettings.Name = "chkNetworkSettings";
            this.chkNetworkSettings.Tag = "Network settings";
            this.chkNetworkSettings.UseVisualStyleBackColor = true;
            this.chkNetworkSettings.CheckedChanged += new System.EventHandler(this.targetDataChanged);
            // 
            // pnlDeviceSettings
            // 
            this.pnlDeviceSettings.BackColor = System.Drawing.Color.Transparent;
            this.pnlDeviceSettings.Controls.Add(this.chkDeviceSettings);
            resources.ApplyResources(this.pnlDeviceSettings, "pnlDeviceSettings");
            this.pnlDeviceSettings.Name = "pnlDeviceSettings";
            this.pnlDeviceSettings.Tag = "Device settings";
            // 
            // chkDeviceSettings
            // 
            resources.ApplyResources(this.chkDeviceSettings, "chkDeviceSettings");
            this.chkDeviceSettings.Name = "chkDeviceSettings";
            this.chkDeviceSettings.Tag = "Device settings";
            this.chkDeviceSettings.UseVisualStyleBackColor = true;
            this.chkDeviceSettings.CheckedChanged += new System.EventHandler(this.targetDataChanged);
            // 
            // lblItems
            // 
            resources.ApplyResources(this.lblItems, "lblItems");
            this.lblItems.Name = "lblItems";
            // 
            // pnlSMBServerSettings
            // 
            this.pnlSMBServerSettings.BackColor = System.Drawing.Color.Transparent;
            this.pnlSMBServerSettings.Controls.Add(this.lblSMBServerSettings);
            resources.ApplyResources(this.pnlSMBServerSettings, "pnlSMBServerSettings");
            this.pnlSMBServerSettings.Name = "pnlSMBServerSettings";
            // 
            // lblSMBServerSettings
            // 
            resources.ApplyResources(this.lblSMBServerSettings, "lblSMBServerSettings");
            this.lblSMBServerSettings.Name = "lblSMBServerSettings";
            // 
            // pnlSMBHostName
            // 
            this.pnlSMBHostName.BackColor = System.Drawing.Color.Transparent;
            this.pnlSMBHostName.Controls.Add(this.txtSMBHostName);
            this.pnlSMBHostName.Controls.Add(this.lblSMBHostName);
            resources.ApplyResources(this.pnlSMBHostName, "pnlSMBHostName");
            this.pnlSMBHostName.Name = "pnlSMBHostName";
            // 
            // txtSMBHostName
            // 
            resources.ApplyResources(this.txtSMBHostName, "txtSMBHostName");
            this.txtSMBHostName.Name = "txtSMBHostName";
            // 
            // lblSMBHostName
            // 
            resources.ApplyResources(this.lblSMBHostName, "lblSMBHostName");
            this.lblSMBHostName.Name = "lblSMBHostName";
            // 
            // pnlSMBPath
            // 
            this.pnlSMBPath.BackColor = System.Drawing.Color.Transparent;
            this.pnlSMBPath.Controls.Add(this.txtSMBPathName);
            this.pnlSMBPath.Controls.Add(this.lblSMBPathName);
            resources.ApplyResources(this.pnlSMBPath, "pnlSMBPath");
            this.pnlSMBPath.Name = "pnlSMBPath";
            // 
            // txtSMBPathName
            // 
            resources.ApplyResources(this.txtSMBPathName, "txtSMBPathName");
            this.txtSMBPathName.Name = "txtSMBPathName";
            // 
            // lblSMBPathName
            // 
            resources.ApplyResources(this.lblSMBPathName, "lblSMBPathName");
            this.lblSMBPathName.Name = "lblSMBPathName";
            // 
            // pnlSMBPort
            // 
            this.pnlSMBPort.BackColor = System.Drawing.Color.Transparent;
            this.pnlSMBPort.Controls.Add(this.numSMBPortNum);
            this.pnlSMBPort.Controls.Add(this.lblSMBPortNumber);
            resources.ApplyResources(this.pnlSMBPort, "pnlSMBPort");
            this.pnlSMBPort.Name = "pnlSMBPort";
            // 
            // numSMBPortNum
            // 
            this.numSMBPortNum.Format = null;
            resources.ApplyResources(this.numSMBPortNum, "numSMBPortNum");
            this.numSMBPortNum.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numSMBPortNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSMBPortNum.Name = "numSMBPortNum";
            this.numSMBPortNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblSMBPortNumber
            // 
            resources.ApplyResources(this.lblSMBPortNumber, "lblSMBPortNumber");
            this.lblSMBPortNumber.Name = "lblSMBPortNumber";
            // 
            // pnlSMBLogin
            // 
            this.pnlSMBLogin.BackColor = System.Drawing.Color.Transparent;
            this.pnlSMBLogin.Controls.Add(this.txtSMBLoginUserName);
            this.pnlSMBLogin.Controls.Add(this.lblSMBLoginUserName);
            resources.ApplyResources(this.pnlSMBLogin, "pnlSMBLogin");
            this.pnlSMBLogin.Name = "pnlSMBLogin";
            // 
            // txtSMBLoginUserName
            // 
            resources.ApplyResources(this.txtSMBLoginUserName, "txtSMBLoginUserName");
            this.txtSMBLoginUserName.Name = "txtSMBLoginUserName";
            // 
            // lblSMBLoginUserName
            // 
            resources.ApplyResources(this.lblSMBLoginUserName, "lblSMBLoginUserName");
            this.lblSMBLoginUserName.Name = "lblSMBLoginUserName";
            // 
            // pnlSMBPassword
            // 
            this.pnlSMBPassword.Controls.Add(this.txtSMBLoginPassword);
            this.pnlSMBPassword.Controls.Add(this.pnlSMBLoginPassword);
            this.pnlSMBPassword.Controls.Add(this.lblEncryptPassword);
            resources.ApplyResources(this.pnlSMBPassword, "pnlSMBPassword");
            this.pnlSMBPassword.Name = "pnlSMBPassword";
            // 
            // txtSMBLoginPassword
            // 
            this.txtSMBLoginPassword.IsChanged = false;
            resources.ApplyResources(this.txtSMBLoginPassword, "txtSMBLoginPassword");
            this.txtSMBLoginPassword.Name = "txtSMBLoginPassword";
            this.txtSMBLoginPassword.UseSystemPasswordChar = true;
            // 
            // pnlSMBLoginPassword
            // 
            resources.ApplyResources(this.pnlSMBLoginPassword, "pnlSMBLoginPassword");
            this.pnlSMBLoginPassword.Name = "pnlSMBLoginPassword";
            // 
            // lblEncryptPassword
            // 
            resources.ApplyResources(this.lblEncryptPassword, "lblEncryptPassword");
            this.lblEncryptPassword.Name = "lblEncryptPassword";
            // 
            // pnlBackupRestoreProps
            // 
            this.pnlBackupRestoreProps.Controls.Add(this.lblBackupRestoreProperties);
            this.pnlBackupRestoreProps.Controls.Add(this.labelWifi);
            resources.ApplyResources(this.pnlBackupRestoreProps, "pnlBackupRestoreProps");
            this.pnlBackupRestoreProps.Name = "pnlBackupRestoreProps";
            // 
            // lblBackupRestoreProperties
            // 
            resources.ApplyResources(this.lblBackupRestoreProperties, "lblBackupRestoreProperties");
            this.lblBackupRestoreProperties.Name = "lblBackupRestoreProperties";
            // 
            // labelWifi
            // 
            resources.ApplyResources(this.labelWifi, "labelWifi");
            this.labelWifi.Name = "labelWifi";
            // 
            // pnlEncryptionPassword
            // 
            this.pnlEncryptionPassword.BackColor = System.Drawing.Color.Transparent;
            this.pnlEncryptionPassword.Controls.Add(this.txtEncryptionPassword);
            this.pnlEncryptionPassword.Controls.Add(this.lblEncrytionPassword);
            this.pnlEncryptionPassword.Controls.Add(this.labelSystemMenu);
            resources.ApplyResources(this.pnlEncryptionPassword, "pnlEncryptionPassword");
            this.pnlEncryptionPassword.Name = "pnlEncryptionPassword";
            // 
            // txtEncryptionPassword
            // 
            this.txtEncryptionPassword.IsChanged = false;
            resources.ApplyResources(this.txtEncryptionPassword, "txtEncryptionPassword");
            this.txtEncryptionPassword.Name = "txtEncryptionPassword";
            this.txtEncryptionPassword.UseSystemPasswordChar = true;
            // 
            // lblEncrytionPassword
            // 
            resources.ApplyResources(this.lblEncrytionPassword, "lblEncrytionPassword");
            this.lblEncrytionPassword.Name = "lblEncrytionPassword";
            // 
            // labelSystemMenu
            // 
            resources.ApplyResources(this.labelSystemMenu, "labelSystemMenu");
            this.labelSystemMenu.Name = "labelSystemMenu";
            // 
            // pnlNotifEmail
            // 
            this.pnlNotifEmail.BackColor = System.Drawing.Color.Transparent;
            this.pnlNotifEmail.Controls.Add(this.txtNotificationEmail);
            this.pnlNotifEmail.Controls.Add(this.lblRestoreEmailAddress);
            resources.ApplyResources(this.pnlNotifEmail, "pnlNotifEmail");
            this.pnlNotifEmail.Name = "pnlNotifEmail";
            // 
            // txtNotificationEmail
            // 
            resources.ApplyResources(this.txtNotificationEmail, "txtNotificationEmail");
            this.txtNotificationEmail.Name = "txtNotificationEmail";
            // 
            // lblRestoreEmailAddress
            // 
            resources.ApplyResources(this.lblRestoreEmailAddress, "lblRestoreEmailAddress");
            this.lblRestoreEmailAddress.Name = "lblRestoreEmailAddress";
            // 
            // pnlAutoBackup
            // 
            this.pnlAutoBackup.BackColor = System.Drawing.Color.Transparent;
            this.pnlAutoBackup.Controls.Add(this.cboAutoBackup);
            this.pnlAutoBackup.Controls.Add(this.lblAutoBackup);
            resources.ApplyResources(this.pnlAutoBackup, "pnlAutoBackup");
            this.pnlAutoBackup.Name = "pnlAutoBackup";
            // 
            // cboAutoBackup
            // 
            this.cboAutoBackup.DataSourceExt = null;
            this.cboAutoBackup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAutoBackup.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboAutoBackup.FormattingEnabled = true;
            this.cboAutoBackup.IsMultiSetStyle = false;
            resources.ApplyResources(this.cboAutoBackup, "cboAutoBackup");
            this.cboAutoBackup.Name = "cboAutoBackup";
            this.cboAutoBackup.SelectedIndexExt = -1;
            this.cboAutoBackup.SelectedLSItem = null;
            this.cboAutoBackup.SelectedLSString = null;
            this.cboAutoBackup.SelectedIndexChanged += new System.EventHandler(this.cboAutoBackup_SelectedIndexChanged);
            // 
            // lblAutoBackup
            // 
            resources.ApplyResources(this.lblAutoBackup, "lblAutoBackup");
            this.lblAutoBackup.Name = "lblAutoBackup";
            // 
            // pnlWeekly
            // 
            this.pnlWeekly.BackColor = System.Drawing.Color.Transparent;
            this.pnlWeekly.Controls.Add(this.cboWeekly);
            this.pnlWeekly.Controls.Add(this.lblWeekly);
            this.pnlWeekly.Controls.Add(this.labelAccessibilityStandard);
            resources.ApplyResources(this.pnlWeekly, "pnlWeekly");
            this.pnlWeekly.Name = "pnlWeekly";
            // 
            // cboWeekly
            // 
            this.cboWeekly.DataSourceExt = null;
            this.cboWeekly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWeekly.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboWeekly.FormattingEnabled = true;
            this.cboWeekly.IsMultiSetStyle = false;
            resources.ApplyResources(this.cboWeekly, "cboWeekly");
            this.cboWeekly.Name = "cboWeekly";
            this.cboWeekly.SelectedIndexExt = -1;
            this.cboWeekly.SelectedLSItem = null;
            this.cboWeekly.SelectedLSString = null;
            // 
            // lblWeekly
            // 
            resources.ApplyResources(this.lblWeekly, "lblWeekly");
            this.lblWeekly.Name = "lblWeekly";
            // 
            // labelAccessibilityStandard
            // 
            resources.ApplyResources(this.labelAccessibilityStandard, "labelAccessibilityStandard");
            this.labelAccessibilityStandard.Name = "labelAccessibilityStandard";
            // 
            // pnlBackupStartTime
            // 
            this.pnlBackupStartTime.BackColor = System.Drawing.Color.Transparent;
            this.pnlBackupStartTime.Controls.Add(this.lblBackupStartTime);
            this.pnlBackupStartTime.Controls.Add(this.labelMessageBoard);
            resources.ApplyResources(this.pnlBackupStartTime, "pnlBackupStartTime");
            this.pnlBackupStartTime.Name = "pnlBackupStartTime";
            // 
            // lblBackupStartTime
            // 
            resources.ApplyResources(this.lblBackupStartTime, "lblBackupStartTime");
            this.lblBackupStartTime.Name = "lblBackupStartTime";
            // 
            // labelMessageBoard
            // 
            resources.ApplyResources(this.labelMessageBoard, "labelMessageBoard");
            this.labelMessageBoard.Name = "labelMessageBoard";
            // 
            // pnlHour
            // 
            this.pnlHour.BackColor = System.Drawing.Color.Transparent;
            this.pnlHour.Controls.Add(this.numHour);
            this.pnlHour.Controls.Add(this.lblHour);
            this.pnlHour.Controls.Add(this.labelFavorites);
            resources.ApplyResources(this.pnlHour, "pnlHour");
            this.pnlHour.Name = "pnlHour";
            // 
            // numHour
            // 
            this.numHour.Format = null;
            resources.ApplyResources(this.numHour, "numHour");
            this.numHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numHour.Name = "numHour";
            this.numHour.ValueChanged += new System.EventHandler(this.numHourMinute_ValueChanged);
            // 
            // lblHour
            // 
            resources.ApplyResources(this.lblHour, "lblHour");
            this.lblHour.Name = "lblHour";
            // 
            // labelFavorites
            // 
            resources.ApplyResources(this.labelFavorites, "labelFavorites");
            this.labelFavorites.Name = "labelFavorites";
            // 
            // pnlMinute
            // 
            this.pnlMinute.Controls.Add(this.numMinute);
            this.pnlMinute.Controls.Add(this.lblMin);
            this.pnlMinute.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlMinute, "pnlMinute");
            this.pnlMinute.Name = "pnlMinute";
            // 
            // numMinute
            // 
            this.numMinute.Format = null;
            resources.ApplyResources(this.numMinute, "numMinute");
            this.numMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numMinute.Name = "numMinute";
            this.numMinute.ValueChanged += new System.EventHandler(this.numHourMinute_ValueChanged);
            // 
            // lblMin
            // 
            resources.ApplyResources(this.lblMin, "lblMin");
            this.lblMin.Name = "lblMin";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // toolTipUserInfoBox
            // 
            this.toolTipUserInfoBox.AutoPopDelay = 10000;
            this.toolTipUserInfoBox.InitialDelay = 500;
            this.toolTipUserInfoBox.IsBalloon = true;
            this.toolTipUserInfoBox.ReshowDelay = 100;
            this.toolTipUserInfoBox.ShowAlways = true;
            // 
            // toolTipAutoBackup
            // 
            this.toolTipAutoBackup.AutoPopDelay = 8000;
            this.toolTipAutoBackup.InitialDelay = 500;
            this.toolTipAutoBackup.IsBalloon = true;
            this.toolTipAutoBackup.ReshowDelay = 100;
            this.toolTipAutoBackup.ShowAlways = true;
            // 
            // BackupRestoreSettingsSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "BackupRestoreSettingsSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlBackupMode.ResumeLayout(false);
            this.pnlBackupMode.PerformLayout();
            this.panelTargetData.ResumeLayout(false);
            this.panelTargetData.PerformLayout();
            this.pnlOtherDocs.ResumeLayout(false);
            this.pnlOtherDocs.PerformLayout();
            this.pnlMediaCatalog.ResumeLayout(false);
            this.pnlMediaCatalog.PerformLayout();
            this.pnlFAXRXDoc.ResumeLayout(false);
            this.pnlFAXRXDoc.PerformLayout();
            this.pnlAddressBook.ResumeLayout(false);
            this.pnlAddressBook.PerformLayout();
            this.pnlUserInfoBox.ResumeLayout(false);
            this.pnlUserInfoBox.PerformLayout();
            this.pnlIncludeDocFAX.ResumeLayout(false);
            this.pnlIncludeDocFAX.PerformLayout();
            this.pnlIncludeDocCustomBox.ResumeLayout(false);
            this.pnlIncludeDocCustomBox.PerformLayout();
            this.pnlJobUserAuthSettings.ResumeLayout(false);
            this.pnlJobUserAuthSettings.PerformLayout();
            this.pnlNetworkSettings.ResumeLayout(false);
            this.pnlNetworkSettings.PerformLayout();
            this.pnlDeviceSettings.ResumeLayout(false);
            this.pnlDeviceSettings.PerformLayout();
            this.pnlSMBServerSettings.ResumeLayout(false);
            this.pnlSMBServerSettings.PerformLayout();
            this.pnlSMBHostName.ResumeLayout(false);
            this.pnlSMBHostName.PerformLayout();
            this.pnlSMBPath.ResumeLayout(false);
            this.pnlSMBPath.PerformLayout();
            this.pnlSMBPort.ResumeLayout(false);
            this.pnlSMBPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSMBPortNum)).EndInit();
            this.pnlSMBLogin.ResumeLayout(false);
            this.pnlSMBLogin.PerformLayout();
            this.pnlSMBPassword.ResumeLayout(false);
            this.pnlSMBPassword.PerformLayout();
            this.pnlBackupRestoreProps.ResumeLayout(false);
            this.pnlBackupRestoreProps.PerformLayout();
            this.pnlEncryptionPassword.ResumeLayout(false);
            this.pnlEncryptionPassword.PerformLayout();
            this.pnlNotifEmail.ResumeLayout(false);
            this.pnlNotifEmail.PerformLayout();
            this.pnlAutoBackup.ResumeLayout(false);
            this.pnlAutoBackup.PerformLayout();
            this.pnlWeekly.ResumeLayout(false);
            this.pnlWeekly.PerformLayout();
            this.pnlBackupStartTime.ResumeLayout(false);
            this.pnlBackupStartTime.PerformLayout();
            this.pnlHour.ResumeLayout(false);
            this.pnlHour.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHour)).EndInit();
            this.pnlMinute.ResumeLayout(false);
            this.pnlMinute.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMinute)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
