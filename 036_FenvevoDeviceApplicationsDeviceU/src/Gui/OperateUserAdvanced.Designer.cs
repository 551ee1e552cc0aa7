namespace Fenvevo.Device.Applications.DeviceUsers.Gui
{
    partial class OperateUserAdvanced
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperateUserAdvanced));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOperation = new System.Windows.Forms.Button();
            this.panelData = new System.Windows.Forms.Panel();
            this.cmbCopyPrintRestrictionEcoPrint = new System.Windows.Forms.ComboBox();
            this.lblCopyPrintRestrictionEcoPrint = new System.Windows.Forms.Label();
            this.cmbCopyPrintRestrictionCombine = new System.Windows.Forms.ComboBox();
            this.lblCopyPrintRestrictionCombine = new System.Windows.Forms.Label();
            this.cmbCopyPrintRestrictionDuplex = new System.Windows.Forms.ComboBox();
            this.lblCopyPrintRestrictionDuplex = new System.Windows.Forms.Label();
            this.cmbDefaultApplication = new System.Windows.Forms.ComboBox();
            this.lblDefaultApplication = new System.Windows.Forms.Label();
            this.cmbDefaultAddressBook = new System.Windows.Forms.ComboBox();
            this.lblDefaultAddressBook = new System.Windows.Forms.Label();
            this.buttonReadCardInfo = new System.Windows.Forms.Button();
            this.txbEmployeeCode = new System.Windows.Forms.TextBox();
            this.lblEmployeeCode = new System.Windows.Forms.Label();
            this.nudEmployeeCodeLength = new System.Windows.Forms.NumericUpDown();
            this.lblEmployeeCodeLength = new System.Windows.Forms.Label();
            this.txbCompanyCode = new System.Windows.Forms.TextBox();
            this.lblCompanyCode = new System.Windows.Forms.Label();
            this.nudCompanyCodeLength = new System.Windows.Forms.NumericUpDown();
            this.lblCompanyCodeLength = new System.Windows.Forms.Label();
            this.nudIdNumberLength = new System.Windows.Forms.NumericUpDown();
            this.lblIdNumberLength = new System.Windows.Forms.Label();
            this.cmbCardType = new System.Windows.Forms.ComboBox();
            this.lblCardType = new System.Windows.Forms.Label();
            this.cmbShortcut = new System.Windows.Forms.ComboBox();
            this.lblShortcut = new System.Windows.Forms.Label();
            this.cmbDefaultFavAppl = new System.Windows.Forms.ComboBox();
            this.lblDefaultFavAppl = new System.Windows.Forms.Label();
            this.cmbDefaultSendScreen = new System.Windows.Forms.ComboBox();
            this.lblDefaultSendScreen = new System.Windows.Forms.Label();
            this.txbIDCardInformation = new System.Windows.Forms.TextBox();
            this.lblIDCardInformation = new System.Windows.Forms.Label();
            this.buttonProhibitAll = new System.Windows.Forms.Button();
            this.buttonPermitAll = new System.Windows.Forms.Button();
            this.lblJobAuthorizationSettings = new System.Windows.Forms.Label();
            this.cmbDefaultOperation = new System.Windows.Forms.ComboBox();
            this.lblDefaultOperation = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.rstPowerUserPaperSetting = new RestrictionControl();
            this.rstPowerUserAddressBook = new RestrictionControl();
            this.rstPowerUserAuthJobAccDocBox = new RestrictionControl();
            this.rstPowerUserNetworkSetting = new RestrictionControl();
            this.rstPowerUserBasicSetting = new RestrictionControl();
            this.rstPowerAdvanceSetting = new RestrictionControl();
            this.rstStoringInMemory = new RestrictionControl();
            this.rstStoringInBox = new RestrictionControl();
            this.rstSend = new RestrictionControl();
            this.rstFaxTx = new RestrictionControl();
            this.rstCopyFullColor = new RestrictionControl();
            this.rstCopySingleColor = new RestrictionControl();
            this.rstCopy = new RestrictionControl();
            this.rstPrintFullColor = new RestrictionControl();
            this.rstPrint = new RestrictionControl();
            this.panelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEmployeeCodeLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCompanyCodeLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIdNumberLength)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOperation
            // 
            resources.ApplyResources(this.buttonOperation, "buttonOperation");
            this.buttonOperation.Name = "buttonOperation";
            this.buttonOperation.UseVisualStyleBackColor = true;
            this.buttonOperation.Click += new System.EventHandler(this.buttonOperation_Click);
            // 
            // panelData
            // 
            resources.ApplyResources(this.panelData, "panelData");
            this.panelData.Controls.Add(this.rstPowerUserPaperSetting);
            this.panelData.Controls.Add(this.rstPowerUserAddressBook);
            this.panelData.Controls.Add(this.rstPowerUserAuthJobAccDocBox);
            this.panelData.Controls.Add(this.rstPowerUserNetworkSetting);
            this.panelData.Controls.Add(this.rstPowerUserBasicSetting);
            this.panelData.Controls.Add(this.rstPowerAdvanceSetting);
            this.panelData.Controls.Add(this.cmbCopyPrintRestrictionEcoPrint);
            this.panelData.Controls.Add(this.lblCopyPrintRestrictionEcoPrint);
            this.panelData.Controls.Add(this.cmbCopyPrintRestrictionCombine);
            this.panelData.Controls.Add(this.lblCopyPrintRestrictionCombine);
            this.panelData.Controls.Add(this.cmbCopyPrintRestrictionDuplex);
            this.panelData.Controls.Add(this.lblCopyPrintRestrictionDuplex);
            this.panelData.Controls.Add(this.cmbDefaultApplication);
            this.panelData.Controls.Add(this.lblDefaultApplication);
            this.panelData.Controls.Add(this.cmbDefaultAddressBook);
            this.panelData.Controls.Add(this.lblDefaultAddressBook);
            this.panelData.Controls.Add(this.buttonReadCardInfo);
            this.panelData.Controls.Add(this.txbEmployeeCode);
            this.panelData.Controls.Add(this.lblEmployeeCode);
            this.panelData.Controls.Add(this.nudEmployeeCodeLength);
            this.panelData.Controls.Add(this.lblEmployeeCodeLength);
            this.panelData.Controls.Add(this.txbCompanyCode);
            this.panelData.Controls.Add(this.lblCompanyCode);
            this.panelData.Controls.Add(this.nudCompanyCodeLength);
            this.panelData.Controls.Add(this.lblCompanyCodeLength);
            this.panelData.Controls.Add(this.nudIdNumberLength);
            this.panelData.Controls.Add(this.lblIdNumberLength);
            this.panelData.Controls.Add(this.cmbCardType);
            this.panelData.Controls.Add(this.lblCardType);
            this.panelData.Controls.Add(this.cmbShortcut);
            this.panelData.Controls.Add(this.lblShortcut);
            this.panelData.Controls.Add(this.cmbDefaultFavAppl);
            this.panelData.Controls.Add(this.lblDefaultFavAppl);
            this.panelData.Controls.Add(this.cmbDefaultSendScreen);
            this.panelData.Controls.Add(this.lblDefaultSendScreen);
            this.panelData.Controls.Add(this.rstStoringInMemory);
            this.panelData.Controls.Add(this.rstStoringInBox);
            this.panelData.Controls.Add(this.rstSend);
            this.panelData.Controls.Add(this.rstFaxTx);
            this.panelData.Controls.Add(this.rstCopyFullColor);
            this.panelData.Controls.Add(this.rstCopySingleColor);
            this.panelData.Controls.Add(this.rstCopy);
            this.panelData.Controls.Add(this.rstPrintFullColor);
            this.panelData.Controls.Add(this.txbIDCardInformation);
            this.panelData.Controls.Add(this.lblIDCardInformation);
            this.panelData.Controls.Add(this.buttonProhibitAll);
            this.panelData.Controls.Add(this.buttonPermitAll);
            this.panelData.Controls.Add(this.lblJobAuthorizationSettings);
            this.panelData.Controls.Add(this.rstPrint);
            this.panelData.Controls.Add(this.cmbDefaultOperation);
            this.panelData.Controls.Add(this.lblDefaultOperation);
            this.panelData.Controls.Add(this.cmbLanguage);
            this.panelData.Controls.Add(this.lblLanguage);
            this.panelData.Name = "panelData";
            // 
            // cmbCopyPrintRestrictionEcoPrint
            // 
            resources.ApplyResources(this.cmbCopyPrintRestrictionEcoPrint, "cmbCopyPrintRestrictionEcoPrint");
            this.cmbCopyPrintRestrictionEcoPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCopyPrintRestrictionEcoPrint.FormattingEnabled = true;
            this.cmbCopyPrintRestrictionEcoPrint.Name = "cmbCopyPrintRestrictionEcoPrint";
            // 
            // lblCopyPrintRestrictionEcoPrint
            // 
            resources.ApplyResources(this.lblCopyPrintRestrictionEcoPrint, "lblCopyPrintRestrictionEcoPrint");
            this.lblCopyPrintRestrictionEcoPrint.Name = "lblCopyPrintRestrictionEcoPrint";
            // 
            // cmbCopyPrintRestrictionCombine
            // 
            resources.ApplyResources(this.cmbCopyPrintRestrictionCombine, "cmbCopyPrintRestrictionCombine");
            this.cmbCopyPrintRestrictionCombine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCopyPrintRestrictionCombine.FormattingEnabled = true;
            this.cmbCopyPrintRestrictionCombine.Name = "cmbCopyPrintRestrictionCombine";
            // 
            // lblCopyPrintRestrictionCombine
            // 
            resources.ApplyResources(this.lblCopyPrintRestrictionCombine, "lblCopyPrintRestrictionCombine");
            this.lblCopyPrintRestrictionCombine.Name = "lblCopyPrintRestrictionCombine";
            // 
            // cmbCopyPrintRestrictionDuplex
            // 
            resources.ApplyResources(this.cmbCopyPrintRestrictionDuplex, "cmbCopyPrintRestrictionDuplex");
            this.cmbCopyPrintRestrictionDuplex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCopyPrintRestrictionDuplex.FormattingEnabled = true;
            this.cmbCopyPrintRestrictionDuplex.Name = "cmbCopyPrintRestrictionDuplex";
            // 
            // lblCopyPrintRestrictionDuplex
            // 
            resources.ApplyResources(this.lblCopyPrintRestrictionDuplex, "lblCopyPrintRestrictionDuplex");
            this.lblCopyPrintRestrictionDuplex.Name = "lblCopyPrintRestrictionDuplex";
            // 
            // cmbDefaultApplication
            // 
            resources.ApplyResources(this.cmbDefaultApplication, "cmbDefaultApplication");
            this.cmbDefaultApplication.FormattingEnabled = true;
            this.cmbDefaultApplication.Name = "cmbDefaultApplication";
            // 
            // lblDefaultApplication
            // 
            resources.ApplyResources(this.lblDefaultApplication, "lblDefaultApplication");
            this.lblDefaultApplication.Name = "lblDefaultApplication";
            // 
            // cmbDefaultAddressBook
            // 
            this.cmbDefaultAddressBook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefaultAddressBook.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDefaultAddressBook, "cmbDefaultAddressBook");
            this.cmbDefaultAddressBook.Name = "cmbDefaultAddressBook";
            // 
            // lblDefaultAddressBook
            // 
            resources.ApplyResources(this.lblDefaultAddressBook, "lblDefaultAddressBook");
            this.lblDefaultAddressBook.Name = "lblDefaultAddressBook";
            // 
            // buttonReadCardInfo
            // 
            resources.ApplyResources(this.buttonReadCardInfo, "buttonReadCardInfo");
            this.buttonReadCardInfo.Name = "buttonReadCardInfo";
            this.buttonReadCardInfo.UseVisualStyleBackColor = true;
            this.buttonReadCardInfo.Click += new System.EventHandler(this.onRead);
            // 
            // txbEmployeeCode
            // 
            resources.ApplyResources(this.txbEmployeeCode, "txbEmployeeCode");
            this.txbEmployeeCode.Name = "txbEmployeeCode";
            // 
            // lblEmployeeCode
            // 
            resources.ApplyResources(this.lblEmployeeCode, "lblEmployeeCode");
            this.lblEmployeeCode.Name = "lblEmployeeCode";
            // 
            // nudEmployeeCodeLength
            // 
            resources.ApplyResources(this.nudEmployeeCodeLength, "nudEmployeeCodeLength");
            this.nudEmployeeCodeLength.Name = "nudEmployeeCodeLength";
            // 
            // lblEmployeeCodeLength
            // 
            resources.ApplyResources(this.lblEmployeeCodeLength, "lblEmployeeCodeLength");
            this.lblEmployeeCodeLength.Name = "lblEmployeeCodeLength";
            // 
            // txbCompanyCode
            // 
            resources.ApplyResources(this.txbCompanyCode, "txbCompanyCode");
            this.txbCompanyCode.Name = "txbCompanyCode";
            // 
            // lblCompanyCode
            // 
            resources.ApplyResources(this.lblCompanyCode, "lblCompanyCode");
            this.lblCompanyCode.Name = "lblCompanyCode";
            // 
            // nudCompanyCodeLength
            // 
            resources.ApplyResources(this.nudCompanyCodeLength, "nudCompanyCodeLength");
            this.nudCompanyCodeLength.Name = "nudCompanyCodeLength";
            // 
            // lblCompanyCodeLength
            // 
            resources.ApplyResources(this.lblCompanyCodeLength, "lblCompanyCodeLength");
            this.lblCompanyCodeLength.Name = "lblCompanyCodeLength";
            // 
            // nudIdNumberLength
            // 
            resources.ApplyResources(this.nudIdNumberLength, "nudIdNumberLength");
            this.nudIdNumberLength.Name = "nudIdNumberLength";
            // 
            // lblIdNumberLength
            // 
            resources.ApplyResources(this.lblIdNumberLength, "lblIdNumberLength");
            this.lblIdNumberLength.Name = "lblIdNumberLength";
            // 
            // cmbCardType
            // 
            resources.ApplyResources(this.cmbCardType, "cmbCardType");
            this.cmbCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCardType.FormattingEnabled = true;
            this.cmbCardType.Name = "cmbCardType";
            // 
            // lblCardType
            // 
            resources.ApplyResources(this.lblCardType, "lblCardType");
            this.lblCardType.Name = "lblCardType";
            // 
            // cmbShortcut
            // 
            resources.ApplyResources(this.cmbShortcut, "cmbShortcut");
            this.cmbShortcut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShortcut.FormattingEnabled = true;
            this.cmbShortcut.Name = "cmbShortcut";
            // 
            // lblShortcut
            // 
            resources.ApplyResources(this.lblShortcut, "lblShortcut");
            this.lblShortcut.Name = "lblShortcut";
            // 
            // cmbDefaultFavAppl
            // 
            resources.ApplyResources(this.cmbDefaultFavAppl, "cmbDefaultFavAppl");
            this.cmbDefaultFavAppl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefaultFavAppl.FormattingEnabled = true;
            this.cmbDefaultFavAppl.Name = "cmbDefaultFavAppl";
            // 
            // lblDefaultFavAppl
            // 
            resources.ApplyResources(this.lblDefaultFavAppl, "lblDefaultFavAppl");
            this.lblDefaultFavAppl.Name = "lblDefaultFavAppl";
            // 
            // cmbDefaultSendScreen
            // 
            resources.ApplyResources(this.cmbDefaultSendScreen, "cmbDefaultSendScreen");
            this.cmbDefaultSendScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefaultSendScreen.FormattingEnabled = true;
            this.cmbDefaultSendScreen.Name = "cmbDefaultSendScreen";
            this.cmbDefaultSendScreen.SelectedIndexChanged += new System.EventHandler(this.CmbDefaultSendScreenSelectedIndexChanged);
            // 
            // lblDefaultSendScreen
            // 
            resources.ApplyResources(this.lblDefaultSendScreen, "lblDefaultSendScreen");
            this.lblDefaultSendScreen.Name = "lblDefaultSendScreen";
            // 
            // txbIDCardInformation
            // 
            resources.ApplyResources(this.txbIDCardInformation, "txbIDCardInformation");
            this.txbIDCardInformation.Name = "txbIDCardInformation";
            this.txbIDCardInformation.TextChanged += new System.EventHandler(this.txbIDCardInformation_TextChanged);
            // 
            // lblIDCardInformation
            // 
            resources.ApplyResources(this.lblIDCardInformation, "lblIDCardInformation");
            this.lblIDCardInformation.Name = "lblIDCardInformation";
            // 
            // buttonProhibitAll
            // 
            resources.ApplyResources(this.buttonProhibitAll, "buttonProhibitAll");
            this.buttonProhibitAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonProhibitAll.Name = "buttonProhibitAll";
            this.buttonProhibitAll.UseVisualStyleBackColor = false;
            this.buttonProhibitAll.Click += new System.EventHandler(this.buttonProhibitAll_Click);
            // 
            // buttonPermitAll
            // 
            resources.ApplyResources(this.buttonPermitAll, "buttonPermitAll");
            this.buttonPermitAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonPermitAll.Name = "buttonPermitAll";
            this.buttonPermitAll.UseVisualStyleBackColor = false;
            this.buttonPermitAll.Click += new System.EventHandler(this.buttonPermitAll_Click);
            // 
            // lblJobAuthorizationSettings
            // 
            resources.ApplyResources(this.lblJobAuthorizationSettings, "lblJobAuthorizationSettings");
            this.lblJobAuthorizationSettings.Name = "lblJobAuthorizationSettings";
            // 
            // cmbDefaultOperation
            // 
            resources.ApplyResources(this.cmbDefaultOperation, "cmbDefaultOperation");
            this.cmbDefaultOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefaultOperation.FormattingEnabled = true;
            this.cmbDefaultOperation.Name = "cmbDefaultOperation";
            this.cmbDefaultOperation.SelectedIndexChanged += new System.EventHandler(this.cmbDefaultOperation_SelectedIndexChanged);
            // 
            // lblDefaultOperation
            // 
            resources.ApplyResources(this.lblDefaultOperation, "lblDefaultOperation");
            this.lblDefaultOperation.Name = "lblDefaultOperation";
            // 
            // cmbLanguage
            // 
            resources.ApplyResources(this.cmbLanguage, "cmbLanguage");
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Name = "cmbLanguage";
            // 
            // lblLanguage
            // 
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.Name = "lblLanguage";
            // 
            // rstPowerUserPaperSetting
            // 
            resources.ApplyResources(this.rstPowerUserPaperSetting, "rstPowerUserPaperSetting");
            this.rstPowerUserPaperSetting.IsValueNonEmpty = false;
            this.rstPowerUserPaperSetting.Name = "rstPowerUserPaperSetting";
            this.rstPowerUserPaperSetting.Value = true;
            // 
            // rstPowerUserAddressBook
            // 
            resources.ApplyResources(this.rstPowerUserAddressBook, "rstPowerUserAddressBook");
            this.rstPowerUserAddressBook.IsValueNonEmpty = false;
            this.rstPowerUserAddressBook.Name = "rstPowerUserAddressBook";
            this.rstPowerUserAddressBook.Value = true;
            // 
            // rstPowerUserAuthJobAccDocBox
            // 
            resources.ApplyResources(this.rstPowerUserAuthJobAccDocBox, "rstPowerUserAuthJobAccDocBox");
            this.rstPowerUserAuthJobAccDocBox.IsValueNonEmpty = false;
            this.rstPowerUserAuthJobAccDocBox.Name = "rstPowerUserAuthJobAccDocBox";
            this.rstPowerUserAuthJobAccDocBox.Value = true;
            // 
            // rstPowerUserNetworkSetting
            // 
            resources.ApplyResources(this.rstPowerUserNetworkSetting, "rstPowerUserNetworkSetting");
            this.rstPowerUserNetworkSetting.IsValueNonEmpty = false;
            this.rstPowerUserNetworkSetting.Name = "rstPowerUserNetworkSetting";
            this.rstPowerUserNetworkSetting.Value = true;
            // 
            // rstPowerUserBasicSetting
            // 
            resources.ApplyResources(this.rstPowerUserBasicSetting, "rstPowerUserBasicSetting");
            this.rstPowerUserBasicSetting.IsValueNonEmpty = false;
            this.rstPowerUserBasicSetting.Name = "rstPowerUserBasicSetting";
            this.rstPowerUserBasicSetting.Value = true;
            // 
            // rstPowerAdvanceSetting
            // 
            resources.ApplyResources(this.rstPowerAdvanceSetting, "rstPowerAdvanceSetting");
            this.rstPowerAdvanceSetting.IsValueNonEmpty = false;
            this.rstPowerAdvanceSetting.Name = "rstPowerAdvanceSetting";
            this.rstPowerAdvanceSetting.Value = true;
            // 
            // rstStoringInMemory
            // 
            resources.ApplyResources(this.rstStoringInMemory, "rstStoringInMemory");
            this.rstStoringInMemory.IsValueNonEmpty = false;
            this.rstStoringInMemory.Name = "rstStoringInMemory";
            this.rstStoringInMemory.Value = true;
            // 
            // rstStoringInBox
            // 
            resources.ApplyResources(this.rstStoringInBox, "rstStoringInBox");
            this.rstStoringInBox.IsValueNonEmpty = false;
            this.rstStoringInBox.Name = "rstStoringInBox";
            this.rstStoringInBox.Value = true;
            // 
            // rstSend
            // 
            resources.ApplyResources(this.rstSend, "rstSend");
            this.rstSend.IsValueNonEmpty = false;
            this.rstSend.Name = "rstSend";
            this.rstSend.Value = true;
            // 
            // rstFaxTx
            // 
            resources.ApplyResources(this.rstFaxTx, "rstFaxTx");
            this.rstFaxTx.IsValueNonEmpty = false;
            this.rstFaxTx.Name = "rstFaxTx";
            this.rstFaxTx.Value = true;
            // 
            // rstCopyFullColor
            // 
            resources.ApplyResources(this.rstCopyFullColor, "rstCopyFullColor");
            this.rstCopyFullColor.IsValueNonEmpty = false;
            this.rstCopyFullColor.Name = "rstCopyFullColor";
            this.rstCopyFullColor.Value = true;
            // 
            // rstCopySingleColor
            // 
            resources.ApplyResources(this.rstCopySingleColor, "rstCopySingleColor");
            this.rstCopySingleColor.IsValueNonEmpty = false;
            this.rstCopySingleColor.Name = "rstCopySingleColor";
            this.rstCopySingleColor.Value = true;
            // 
            // rstCopy
            // 
            resources.ApplyResources(this.rstCopy, "rstCopy");
            this.rstCopy.IsValueNonEmpty = false;
            this.rstCopy.Name = "rstCopy";
            this.rstCopy.Value = true;
            // 
            // rstPrintFullColor
            // 
            resources.ApplyResources(this.rstPrintFullColor, "rstPrintFullColor");
            this.rstPrintFullColor.IsValueNonEmpty = false;
            this.rstPrintFullColor.Name = "rstPrintFullColor";
            this.rstPrintFullColor.Value = true;
            // 
            // rstPrint
            // 
            resources.ApplyResources(this.rstPrint, "rstPrint");
            this.rstPrint.IsValueNonEmpty = false;
            this.rstPrint.Name = "rstPrint";
            this.rstPrint.Value = true;
            // 
            // OperateUserAdvanced
            // 
            this.AcceptButton = this.buttonOperation;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOperation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "OperateUserAdvanced";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OperateUserAdvanced_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OperateUser_HelpRequested);
            this.panelData.ResumeLayout(false);
            this.panelData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEmployeeCodeLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCompanyCodeLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIdNumberLength)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOperation;
        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cmbDefaultOperation;
        private System.Windows.Forms.Label lblDefaultOperation;
        private RestrictionControl rstPrint;
        private System.Windows.Forms.Label lblJobAuthorizationSettings;
        private System.Windows.Forms.TextBox txbIDCardInformation;
        private System.Windows.Forms.Label lblIDCardInformation;
        private System.Windows.Forms.Button buttonProhibitAll;
        private System.Windows.Forms.Button buttonPermitAll;
        private RestrictionControl rstCopy;
        private RestrictionControl rstPrintFullColor;
        private RestrictionControl rstStoringInMemory;
        private RestrictionControl rstStoringInBox;
        private RestrictionControl rstSend;
        private RestrictionControl rstFaxTx;
        private RestrictionControl rstCopyFullColor;
        private RestrictionControl rstCopySingleColor;
        private System.Windows.Forms.ComboBox cmbDefaultSendScreen;
        private System.Windows.Forms.Label lblDefaultSendScreen;
        private System.Windows.Forms.ComboBox cmbDefaultFavAppl;
        private System.Windows.Forms.Label lblDefaultFavAppl;
        private System.Windows.Forms.Label lblIdNumberLength;
        private System.Windows.Forms.ComboBox cmbCardType;
        private System.Windows.Forms.Label lblCardType;
        private System.Windows.Forms.ComboBox cmbShortcut;
        private System.Windows.Forms.Label lblShortcut;
        private System.Windows.Forms.NumericUpDown nudIdNumberLength;
        private System.Windows.Forms.TextBox txbCompanyCode;
        private System.Windows.Forms.Label lblCompanyCode;
        private System.Windows.Forms.NumericUpDown nudCompanyCodeLength;
        private System.Windows.Forms.Label lblCompanyCodeLength;
        private System.Windows.Forms.TextBox txbEmployeeCode;
        private System.Windows.Forms.Label lblEmployeeCode;
        private System.Windows.Forms.NumericUpDown nudEmployeeCodeLength;
        private System.Windows.Forms.Label lblEmployeeCodeLength;
        private System.Windows.Forms.Button buttonReadCardInfo;
        private System.Windows.Forms.Label lblDefaultAddressBook;
        private System.Windows.Forms.ComboBox cmbDefaultApplication;
        private System.Windows.Forms.Label lblDefaultApplication;
        private System.Windows.Forms.ComboBox cmbDefaultAddressBook;
        private System.Windows.Forms.ComboBox cmbCopyPrintRestrictionDuplex;
        private System.Windows.Forms.Label lblCopyPrintRestrictionDuplex;
        private System.Windows.Forms.ComboBox cmbCopyPrintRestrictionEcoPrint;
        private System.Windows.Forms.Label lblCopyPrintRestrictionEcoPrint;
        private System.Windows.Forms.ComboBox cmbCopyPrintRestrictionCombine;
        private System.Windows.Forms.Label lblCopyPrintRestrictionCombine;
        private RestrictionControl rstPowerAdvanceSetting;
        private RestrictionControl rstPowerUserBasicSetting;
        private RestrictionControl rstPowerUserNetworkSetting;
        private RestrictionControl rstPowerUserAuthJobAccDocBox;
        private RestrictionControl rstPowerUserAddressBook;
        private RestrictionControl rstPowerUserPaperSetting;
    }
}
