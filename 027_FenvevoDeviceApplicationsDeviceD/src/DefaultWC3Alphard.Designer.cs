namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    partial class DefaultWC3Alphard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultWC3Alphard));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFaxLine1 = new System.Windows.Forms.Panel();
            this.lblFaxLine = new System.Windows.Forms.Label();
            this.cmbFaxLinePort2 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblFaxLinePort2 = new System.Windows.Forms.Label();
            this.cmbFaxLinePort1 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblFaxLinePort1 = new System.Windows.Forms.Label();
            this.pnlFaxNumbers = new System.Windows.Forms.Panel();
            this.txtLocalFaxNumberPort2 = new System.Windows.Forms.TextBox();
            this.txtLocalFaxNumberPort1 = new System.Windows.Forms.TextBox();
            this.lblLocalFaxNumberPort2 = new System.Windows.Forms.Label();
            this.lblLocalFaxNumberPort1 = new System.Windows.Forms.Label();
            this.lblLoacaFaxNumber = new System.Windows.Forms.Label();
            this.pnlLocalFaxName = new System.Windows.Forms.Panel();
            this.txtLocalFaxNamePort2 = new System.Windows.Forms.TextBox();
            this.txtLocalFaxNamePort1 = new System.Windows.Forms.TextBox();
            this.lblLocalFaxNamePort2 = new System.Windows.Forms.Label();
            this.lblLocalFaxNamePort1 = new System.Windows.Forms.Label();
            this.lblLocalFaxName = new System.Windows.Forms.Label();
            this.pnlLocalFaxSubname = new System.Windows.Forms.Panel();
            this.txtLocalFaxSubnamePort2 = new System.Windows.Forms.TextBox();
            this.txtLocalFaxSubnamePort1 = new System.Windows.Forms.TextBox();
            this.lblLocalFaxSubnamePort2 = new System.Windows.Forms.Label();
            this.lblLocalFaxSubnamePort1 = new System.Windows.Forms.Label();
            this.lblLocalFaxSubname = new System.Windows.Forms.Label();
            this.pnlNumberDisplay = new System.Windows.Forms.Panel();
            this.cmbFaxNumberDisplayPort2 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblFaxNumberDisplayPort2 = new System.Windows.Forms.Label();
            this.lblFaxNumberDisplayPort1 = new System.Windows.Forms.Label();
            this.lblFaxNumberDisplay = new System.Windows.Forms.Label();
            this.cmbFaxNumberDisplayPort1 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.pnlTxStartSpeed = new System.Windows.Forms.Panel();
            this.cmbTxStartSpeedPort2 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblTxStartSpeedPort2 = new System.Windows.Forms.Label();
            this.lblTxStartSpeedPort1 = new System.Windows.Forms.Label();
            this.lblTxStartSpeed = new System.Windows.Forms.Label();
            this.cmbTxStartSpeedPort1 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.pnlRxStartSpeed = new System.Windows.Forms.Panel();
            this.cmbRxStartSpeedPort2 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblRxStartSpeedPort2 = new System.Windows.Forms.Label();
            this.lblRxStartSpeedPort1 = new System.Windows.Forms.Label();
            this.lblRxStartSpeed = new System.Windows.Forms.Label();
            this.cmbRxStartSpeedPort1 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.pnlFaxEcmTx = new System.Windows.Forms.Panel();
            this.cmbFaxEcmTxPort2 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblFaxEcmTxPort2 = new System.Windows.Forms.Label();
            this.lblFaxEcmTxPort1 = new System.Windows.Forms.Label();
            this.lblFaxEcmTx = new System.Windows.Forms.Label();
            this.cmbFaxEcmTxPort1 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.pnlFaxEcmRx = new System.Windows.Forms.Panel();
            this.cmbFaxEcmRxPort2 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblFaxEcmRxPort2 = new System.Windows.Forms.Label();
            this.lblFaxEcmRxPort1 = new System.Windows.Forms.Label();
            this.lblFaxEcmRx = new System.Windows.Forms.Label();
            this.cmbFaxEcmRxPort1 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.pnlLocalFaxID = new System.Windows.Forms.Panel();
            this.tbxLocalFaxId = new System.Windows.Forms.TextBox();
            this.lblLocalFaxId = new System.Windows.Forms.Label();
            this.pnlUseAccountName = new System.Windows.Forms.Panel();
            this.rbnUseAccountNameOff = new System.Windows.Forms.RadioButton();
            this.rbnUseAccountNameOn = new System.Windows.Forms.RadioButton();
            this.lblUseAccountName = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlFaxLine1.SuspendLayout();
            this.pnlFaxNumbers.SuspendLayout();
            this.pnlLocalFaxName.SuspendLayout();
            this.pnlLocalFaxSubname.SuspendLayout();
            this.pnlNumberDisplay.SuspendLayout();
            this.pnlTxStartSpeed.SuspendLayout();
            this.pnlRxStartSpeed.SuspendLayout();
            this.pnlFaxEcmTx.SuspendLayout();
            this.pnlFaxEcmRx.SuspendLayout();
            this.pnlLocalFaxID.SuspendLayout();
            this.pnlUseAccountName.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlFaxLine1);
            this.flowPanel.Controls.Add(this.pnlFaxNumbers);
            this.flowPanel.Controls.Add(this.pnlLocalFaxName);
            this.flowPanel.Controls.Add(this.pnlLocalFaxSubname);
            this.flowPanel.Controls.Add(this.pnlNumberDisplay);
            this.flowPanel.Controls.Add(this.pnlTxStartSpeed);
            this.flowPanel.Controls.Add(this.pnlRxStartSpeed);
            this.flowPanel.Controls.Add(this.pnlFaxEcmTx);
            this.flowPanel.Controls.Add(this.pnlFaxEcmRx);
            this.flowPanel.Controls.Add(this.pnlLocalFaxID);
            this.flowPanel.Controls.Add(this.pnlUseAccountName);
            this.flowPanel.Name = "flowPanel";
            this.flowPanel.Tag = "";
            // 
            // pnlFaxLine1
            // 
            this.pnlFaxLine1.Controls.Add(this.lblFaxLine);
            this.pnlFaxLine1.Controls.Add(this.cmbFaxLinePort2);
            this.pnlFaxLine1.Controls.Add(this.lblFaxLinePort2);
            this.pnlFaxLine1.Controls.Add(this.cmbFaxLinePort1);
            this.pnlFaxLine1.Controls.Add(this.lblFaxLinePort1);
            resources.ApplyResources(this.pnlFaxLine1, "pnlFaxLine1");
            this.pnlFaxLine1.Name = "pnlFaxLine1";
            // 
            // lblFaxLine
            // 
            resources.ApplyResources(this.lblFaxLine, "lblFaxLine");
            this.lblFaxLine.Name = "lblFaxLine";
            // 
            // cmbFaxLinePort2
            // 
            resources.ApplyResources(this.cmbFaxLinePort2, "cmbFaxLinePort2");
            this.cmbFaxLinePort2.DataSourceExt = null;
            this.cmbFaxLinePort2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFaxLinePort2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbFaxLinePort2.FormattingEnabled = true;
            this.cmbFaxLinePort2.IsMultiSetStyle = false;
            this.cmbFaxLinePort2.Name = "cmbFaxLinePort2";
            this.cmbFaxLinePort2.SelectedIndexExt = -1;
            this.cmbFaxLinePort2.SelectedLSItem = null;
            this.cmbFaxLinePort2.SelectedLSString = null;
            // 
            // lblFaxLinePort2
            // 
            resources.ApplyResources(this.lblFaxLinePort2, "lblFaxLinePort2");
            this.lblFaxLinePort2.Name = "lblFaxLinePort2";
            // 
            // cmbFaxLinePort1
            // 
            resources.ApplyResources(this.cmbFaxLinePort1, "cmbFaxLinePort1");
            this.cmbFaxLinePort1.DataSourceExt = null;
            this.cmbFaxLinePort1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFaxLinePort1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbFaxLinePort1.FormattingEnabled = true;
            this.cmbFaxLinePort1.IsMultiSetStyle = false;
            this.cmbFaxLinePort1.Name = "cmbFaxLinePort1";
            this.cmbFaxLinePort1.SelectedIndexExt = -1;
            this.cmbFaxLinePort1.SelectedLSItem = null;
            this.cmbFaxLinePort1.SelectedLSString = null;
            // 
            // lblFaxLinePort1
            // 
            resources.ApplyResources(this.lblFaxLinePort1, "lblFaxLinePort1");
            this.lblFaxLinePort1.Name = "lblFaxLinePort1";
            // 
            // pnlFaxNumbers
            // 
            this.pnlFaxNumbers.Controls.Add(this.txtLocalFaxNumberPort2);
            this.pnlFaxNumbers.Controls.Add(this.txtLocalFaxNumberPort1);
            this.pnlFaxNumbers.Controls.Add(this.lblLocalFaxNumberPort2);
            this.pnlFaxNumbers.Controls.Add(this.lblLocalFaxNumberPort1);
            this.pnlFaxNumbers.Controls.Add(this.lblLoacaFaxNumber);
            resources.ApplyResources(this.pnlFaxNumbers, "pnlFaxNumbers");
            this.pnlFaxNumbers.Name = "pnlFaxNumbers";
            // 
            // txtLocalFaxNumberPort2
            // 
            resources.ApplyResources(this.txtLocalFaxNumberPort2, "txtLocalFaxNumberPort2");
            this.txtLocalFaxNumberPort2.Name = "txtLocalFaxNumberPort2";
            // 
            // txtLocalFaxNumberPort1
            // 
            resources.ApplyResources(this.txtLocalFaxNumberPort1, "txtLocalFaxNumberPort1");
            this.txtLocalFaxNumberPort1.Name = "txtLocalFaxNumberPort1";
            // 
            // lblLocalFaxNumberPort2
            // 
            resources.ApplyResources(this.lblLocalFaxNumberPort2, "lblLocalFaxNumberPort2");
            this.lblLocalFaxNumberPort2.Name = "lblLocalFaxNumberPort2";
            // 
            // lblLocalFaxNumberPort1
            // 
            resources.ApplyResources(this.lblLocalFaxNumberPort1, "lblLocalFaxNumberPort1");
            this.lblLocalFaxNumberPort1.Name = "lblLocalFaxNumberPort1";
            // 
            // lblLoacaFaxNumber
            // 
            resources.ApplyResources(this.lblLoacaFaxNumber, "lblLoacaFaxNumber");
            this.lblLoacaFaxNumber.Name = "lblLoacaFaxNumber";
            // 
            // pnlLocalFaxName
            // 
            this.pnlLocalFaxName.Controls.Add(this.txtLocalFaxNamePort2);
            this.pnlLocalFaxName.Controls.Add(this.txtLocalFaxNamePort1);
            this.pnlLocalFaxName.Controls.Add(this.lblLocalFaxNamePort2);
            this.pnlLocalFaxName.Controls.Add(this.lblLocalFaxNamePort1);
            this.pnlLocalFaxName.Controls.Add(this.lblLocalFaxName);
            resources.ApplyResources(this.pnlLocalFaxName, "pnlLocalFaxName");
            this.pnlLocalFaxName.Name = "pnlLocalFaxName";
            // 
            // txtLocalFaxNamePort2
            // 
            resources.ApplyResources(this.txtLocalFaxNamePort2, "txtLocalFaxNamePort2");
            this.txtLocalFaxNamePort2.Name = "txtLocalFaxNamePort2";
            // 
            // txtLocalFaxNamePort1
            // 
            resources.ApplyResources(this.txtLocalFaxNamePort1, "txtLocalFaxNamePort1");
            this.txtLocalFaxNamePort1.Name = "txtLocalFaxNamePort1";
            // 
            // lblLocalFaxNamePort2
            // 
            resources.ApplyResources(this.lblLocalFaxNamePort2, "lblLocalFaxNamePort2");
            this.lblLocalFaxNamePort2.Name = "lblLocalFaxNamePort2";
            // 
            // lblLocalFaxNamePort1
            // 
            resources.ApplyResources(this.lblLocalFaxNamePort1, "lblLocalFaxNamePort1");
            this.lblLocalFaxNamePort1.Name = "lblLocalFaxNamePort1";
            // 
            // lblLocalFaxName
            // 
            resources.ApplyResources(this.lblLocalFaxName, "lblLocalFaxName");
            this.lblLocalFaxName.Name = "lblLocalFaxName";
            // 
            // pnlLocalFaxSubname
            // 
            this.pnlLocalFaxSubname.Controls.Add(this.txtLocalFaxSubnamePort2);
            this.pnlLocalFaxSubname.Controls.Add(this.txtLocalFaxSubnamePort1);
            this.pnlLocalFaxSubname.Controls.Add(this.lblLocalFaxSubnamePort2);
            this.pnlLocalFaxSubname.Controls.Add(this.lblLocalFaxSubnamePort1);
            this.pnlLocalFaxSubname.Controls.Add(this.lblLocalFaxSubname);
            resources.ApplyResources(this.pnlLocalFaxSubname, "pnlLocalFaxSubname");
            this.pnlLocalFaxSubname.Name = "pnlLocalFaxSubname";
            // 
            // txtLocalFaxSubnamePort2
            // 
            resources.ApplyResources(this.txtLocalFaxSubnamePort2, "txtLocalFaxSubnamePort2");
            this.txtLocalFaxSubnamePort2.Name = "txtLocalFaxSubnamePort2";
            // 
            // txtLocalFaxSubnamePort1
            // 
            resources.ApplyResources(this.txtLocalFaxSubnamePort1, "txtLocalFaxSubnamePort1");
            this.txtLocalFaxSubnamePort1.Name = "txtLocalFaxSubnamePort1";
            // 
            // lblLocalFaxSubnamePort2
            // 
            resources.ApplyResources(this.lblLocalFaxSubnamePort2, "lblLocalFaxSubnamePort2");
            this.lblLocalFaxSubnamePort2.Name = "lblLocalFaxSubnamePort2";
            // 
            // lblLocalFaxSubnamePort1
            // 
            resources.ApplyResources(this.lblLocalFaxSubnamePort1, "lblLocalFaxSubnamePort1");
            this.lblLocalFaxSubnamePort1.Name = "lblLocalFaxSubnamePort1";
            // 
            // lblLocalFaxSubname
            // 
            resources.ApplyResources(this.lblLocalFaxSubname, "lblLocalFaxSubname");
            this.lblLocalFaxSubname.Name = "lblLocalFaxSubname";
            // 
            // pnlNumberDisplay
            // 
            this.pnlNumberDisplay.Controls.Add(this.cmbFaxNumberDisplayPort2);
            this.pnlNumberDisplay.Controls.Add(this.lblFaxNumberDisplayPort2);
            this.pnlNumberDisplay.Controls.Add(this.lblFaxNumberDisplayPort1);
            this.pnlNumberDisplay.Controls.Add(this.lblFaxNumberDisplay);
            this.pnlNumberDisplay.Controls.Add(this.cmbFaxNumberDisplayPort1);
            resources.ApplyResources(this.pnlNumberDisplay, "pnlNumberDisplay");
            this.pnlNumberDisplay.Name = "pnlNumberDisplay";
            // 
            // cmbFaxNumberDisplayPort2
            // 
            resources.ApplyResources(this.cmbFaxNumberDisplayPort2, "cmbFaxNumberDisplayPort2");
            this.cmbFaxNumberDisplayPort2.DataSourceExt = null;
            this.cmbFaxNumberDisplayPort2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFaxNumberDisplayPort2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbFaxNumberDisplayPort2.FormattingEnabled = true;
            this.cmbFaxNumberDisplayPort2.IsMultiSetStyle = false;
            this.cmbFaxNumberDisplayPort2.Name = "cmbFaxNumberDisplayPort2";
            this.cmbFaxNumberDisplayPort2.SelectedIndexExt = -1;
            this.cmbFaxNumberDisplayPort2.SelectedLSItem = null;
            this.cmbFaxNumberDisplayPort2.SelectedLSString = null;
            // 
            // lblFaxNumberDisplayPort2
            // 
            resources.ApplyResources(this.lblFaxNumberDisplayPort2, "lblFaxNumberDisplayPort2");
            this.lblFaxNumberDisplayPort2.Name = "lblFaxNumberDisplayPort2";
            // 
            // lblFaxNumberDisplayPort1
            // 
            resources.ApplyResources(this.lblFaxNumberDisplayPort1, "lblFaxNumberDisplayPort1");
            this.lblFaxNumberDisplayPort1.Name = "lblFaxNumberDisplayPort1";
            // 
            // lblFaxNumberDisplay
            // 
            resources.ApplyResources(this.lblFaxNumberDisplay, "lblFaxNumberDisplay");
            this.lblFaxNumberDisplay.Name = "lblFaxNumberDisplay";
            // 
            // cmbFaxNumberDisplayPort1
            // 
            resources.ApplyResources(this.cmbFaxNumberDisplayPort1, "cmbFaxNumberDisplayPort1");
            this.cmbFaxNumberDisplayPort1.DataSourceExt = null;
            this.cmbFaxNumberDisplayPort1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFaxNumberDisplayPort1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbFaxNumberDisplayPort1.FormattingEnabled = true;
            this.cmbFaxNumberDisplayPort1.IsMultiSetStyle = false;
            this.cmbFaxNumberDisplayPort1.Name = "cmbFaxNumberDisplayPort1";
            this.cmbFaxNumberDisplayPort1.SelectedIndexExt = -1;
            this.cmbFaxNumberDisplayPort1.SelectedLSItem = null;
            this.cmbFaxNumberDisplayPort1.SelectedLSString = null;
            // 
            // pnlTxStartSpeed
            // 
            this.pnlTxStartSpeed.Controls.Add(this.cmbTxStartSpeedPort2);
            this.pnlTxStartSpeed.Controls.Add(this.lblTxStartSpeedPort2);
            this.pnlTxStartSpeed.Controls.Add(this.lblTxStartSpeedPort1);
            this.pnlTxStartSpeed.Controls.Add(this.lblTxStartSpeed);
            this.pnlTxStartSpeed.Controls.Add(this.cmbTxStartSpeedPort1);
            resources.ApplyResources(this.pnlTxStartSpeed, "pnlTxStartSpeed");
            this.pnlTxStartSpeed.Name = "pnlTxStartSpeed";
            // 
            // cmbTxStartSpeedPort2
            // 
            resources.ApplyResources(this.cmbTxStartSpeedPort2, "cmbTxStartSpeedPort2");
            this.cmbTxStartSpeedPort2.DataSourceExt = null;
            this.cmbTxStartSpeedPort2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTxStartSpeedPort2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbTxStartSpeedPort2.FormattingEnabled = true;
            this.cmbTxStartSpeedPort2.IsMultiSetStyle = false;
            this.cmbTxStartSpeedPort2.Name = "cmbTxStartSpeedPort2";
            this.cmbTxStartSpeedPort2.SelectedIndexExt = -1;
            this.cmbTxStartSpeedPort2.SelectedLSItem = null;
            this.cmbTxStartSpeedPort2.SelectedLSString = null;
            // 
            // lblTxStartSpeedPort2
            // 
            resources.ApplyResources(this.lblTxStartSpeedPort2, "lblTxStartSpeedPort2");
            this.lblTxStartSpeedPort2.Name = "lblTxStartSpeedPort2";
            // 
            // lblTxStartSpeedPort1
            // 
            resources.ApplyResources(this.lblTxStartSpeedPort1, "lblTxStartSpeedPort1");
            this.lblTxStartSpeedPort1.Name = "lblTxStartSpeedPort1";
            // 
            // lblTxStartSpeed
            // 
            resources.ApplyResources(this.lblTxStartSpeed, "lblTxStartSpeed");
            this.lblTxStartSpeed.Name = "lblTxStartSpeed";
            // 
            // cmbTxStartSpeedPort1
            // 
            resources.ApplyResources(this.cmbTxStartSpeedPort1, "cmbTxStartSpeedPort1");
            this.cmbTxStartSpeedPort1.DataSourceExt = null;
            this.cmbTxStartSpeedPort1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTxStartSpeedPort1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbTxStartSpeedPort1.FormattingEnabled = true;
            this.cmbTxStartSpeedPort1.IsMultiSetStyle = false;
            this.cmbTxStartSpeedPort1.Name = "cmbTxStartSpeedPort1";
            this.cmbTxStartSpeedPort1.SelectedIndexExt = -1;
            this.cmbTxStartSpeedPort1.SelectedLSItem = null;
            this.cmbTxStartSpeedPort1.SelectedLSString = null;
            // 
            // pnlRxStartSpeed
            // 
            this.pnlRxStartSpeed.Controls.Add(this.cmbRxStartSpeedPort2);
            this.pnlRxStartSpeed.Controls.Add(this.lblRxStartSpeedPort2);
            this.pnlRxStartSpeed.Controls.Add(this.lblRxStartSpeedPort1);
            this.pnlRxStartSpeed.Controls.Add(this.lblRxStartSpeed);
            this.pnlRxStartSpeed.Controls.Add(this.cmbRxStartSpeedPort1);
            resources.ApplyResources(this.pnlRxStartSpeed, "pnlRxStartSpeed");
            this.pnlRxStartSpeed.Name = "pnlRxStartSpeed";
            // 
            // cmbRxStartSpeedPort2
            // 
            resources.ApplyResources(this.cmbRxStartSpeedPort2, "cmbRxStartSpeedPort2");
            this.cmbRxStartSpeedPort2.DataSourceExt = null;
            this.cmbRxStartSpeedPort2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRxStartSpeedPort2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbRxStartSpeedPort2.FormattingEnabled = true;
            this.cmbRxStartSpeedPort2.IsMultiSetStyle = false;
            this.cmbRxStartSpeedPort2.Name = "cmbRxStartSpeedPort2";
            this.cmbRxStartSpeedPort2.SelectedIndexExt = -1;
            this.cmbRxStartSpeedPort2.SelectedLSItem = null;
            this.cmbRxStartSpeedPort2.SelectedLSString = null;
            // 
            // lblRxStartSpeedPort2
            // 
            resources.ApplyResources(this.lblRxStartSpeedPort2, "lblRxStartSpeedPort2");
            this.lblRxStartSpeedPort2.Name = "lblRxStartSpeedPort2";
            // 
            // lblRxStartSpeedPort1
            // 
            resources.ApplyResources(this.lblRxStartSpeedPort1, "lblRxStartSpeedPort1");
            this.lblRxStartSpeedPort1.Name = "lblRxStartSpeedPort1";
            // 
            // lblRxStartSpeed
            // 
            resources.ApplyResources(this.lblRxStartSpeed, "lblRxStartSpeed");
            this.lblRxStartSpeed.Name = "lblRxStartSpeed";
            // 
            // cmbRxStartSpeedPort1
            // 
            resources.ApplyResources(this.cmbRxStartSpeedPort1, "cmbRxStartSpeedPort1");
            this.cmbRxStartSpeedPort1.DataSourceExt = null;
            this.cmbRxStartSpeedPort1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRxStartSpeedPort1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbRxStartSpeedPort1.FormattingEnabled = true;
            this.cmbRxStartSpeedPort1.IsMultiSetStyle = false;
            this.cmbRxStartSpeedPort1.Name = "cmbRxStartSpeedPort1";
            this.cmbRxStartSpeedPort1.SelectedIndexExt = -1;
            this.cmbRxStartSpeedPort1.SelectedLSItem = null;
            this.cmbRxStartSpeedPort1.SelectedLSString = null;
            // 
            // pnlFaxEcmTx
            // 
            this.pnlFaxEcmTx.Controls.Add(this.cmbFaxEcmTxPort2);
            this.pnlFaxEcmTx.Controls.Add(this.lblFaxEcmTxPort2);
            this.pnlFaxEcmTx.Controls.Add(this.lblFaxEcmTxPort1);
            this.pnlFaxEcmTx.Controls.Add(this.lblFaxEcmTx);
            this.pnlFaxEcmTx.Controls.Add(this.cmbFaxEcmTxPort1);
            resources.ApplyResources(this.pnlFaxEcmTx, "pnlFaxEcmTx");
            this.pnlFaxEcmTx.Name = "pnlFaxEcmTx";
            // 
            // cmbFaxEcmTxPort2
            // 
            resources.ApplyResources(this.cmbFaxEcmTxPort2, "cmbFaxEcmTxPort2");
            this.cmbFaxEcmTxPort2.DataSourceExt = null;
            this.cmbFaxEcmTxPort2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFaxEcmTxPort2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbFaxEcmTxPort2.FormattingEnabled = true;
            this.cmbFaxEcmTxPort2.IsMultiSetStyle = false;
            this.cmbFaxEcmTxPort2.Name = "cmbFaxEcmTxPort2";
            this.cmbFaxEcmTxPort2.SelectedIndexExt = -1;
            this.cmbFaxEcmTxPort2.SelectedLSItem = null;
            this.cmbFaxEcmTxPort2.SelectedLSString = null;
            // 
            // lblFaxEcmTxPort2
            // 
            resources.ApplyResources(this.lblFaxEcmTxPort2, "lblFaxEcmTxPort2");
            this.lblFaxEcmTxPort2.Name = "lblFaxEcmTxPort2";
            // 
            // lblFaxEcmTxPort1
            // 
            resources.ApplyResources(this.lblFaxEcmTxPort1, "lblFaxEcmTxPort1");
            this.lblFaxEcmTxPort1.Name = "lblFaxEcmTxPort1";
            // 
            // lblFaxEcmTx
            // 
            resources.ApplyResources(this.lblFaxEcmTx, "lblFaxEcmTx");
            this.lblFaxEcmTx.Name = "lblFaxEcmTx";
            // 
            // cmbFaxEcmTxPort1
            // 
            resources.ApplyResources(this.cmbFaxEcmTxPort1, "cmbFaxEcmTxPort1");
            this.cmbFaxEcmTxPort1.DataSourceExt = null;
            this.cmbFaxEcmTxPort1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFaxEcmTxPort1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbFaxEcmTxPort1.FormattingEnabled = true;
            this.cmbFaxEcmTxPort1.IsMultiSetStyle = false;
            this.cmbFaxEcmTxPort1.Name = "cmbFaxEcmTxPort1";
            this.cmbFaxEcmTxPort1.SelectedIndexExt = -1;
            this.cmbFaxEcmTxPort1.SelectedLSItem = null;
            this.cmbFaxEcmTxPort1.SelectedLSString = null;
            // 
            // pnlFaxEcmRx
            // 
            this.pnlFaxEcmRx.Controls.Add(this.cmbFaxEcmRxPort2);
            this.pnlFaxEcmRx.Controls.Add(this.lblFaxEcmRxPort2);
            this.pnlFaxEcmRx.Controls.Add(this.lblFaxEcmRxPort1);
            this.pnlFaxEcmRx.Controls.Add(this.lblFaxEcmRx);
            this.pnlFaxEcmRx.Controls.Add(this.cmbFaxEcmRxPort1);
            resources.ApplyResources(this.pnlFaxEcmRx, "pnlFaxEcmRx");
            this.pnlFaxEcmRx.Name = "pnlFaxEcmRx";
            // 
            // cmbFaxEcmRxPort2
            // 
            resources.ApplyResources(this.cmbFaxEcmRxPort2, "cmbFaxEcmRxPort2");
            this.cmbFaxEcmRxPort2.DataSourceExt = null;
            this.cmbFaxEcmRxPort2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFaxEcmRxPort2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbFaxEcmRxPort2.FormattingEnabled = true;
            this.cmbFaxEcmRxPort2.IsMultiSetStyle = false;
            this.cmbFaxEcmRxPort2.Name = "cmbFaxEcmRxPort2";
            this.cmbFaxEcmRxPort2.SelectedIndexExt = -1;
            this.cmbFaxEcmRxPort2.SelectedLSItem = null;
            this.cmbFaxEcmRxPort2.SelectedLSString = null;
            // 
            // lblFaxEcmRxPort2
            // 
            resources.ApplyResources(this.lblFaxEcmRxPort2, "lblFaxEcmRxPort2");
            this.lblFaxEcmRxPort2.Name = "lblFaxEcmRxPort2";
            // 
            // lblFaxEcmRxPort1
            // 
            resources.ApplyResources(this.lblFaxEcmRxPort1, "lblFaxEcmRxPort1");
            this.lblFaxEcmRxPort1.Name = "lblFaxEcmRxPort1";
            // 
            // lblFaxEcmRx
            // 
            resources.ApplyResources(this.lblFaxEcmRx, "lblFaxEcmRx");
            this.lblFaxEcmRx.Name = "lblFaxEcmRx";
            // 
            // cmbFaxEcmRxPort1
            // 
            resources.ApplyResources(this.cmbFaxEcmRxPort1, "cmbFaxEcmRxPort1");
            this.cmbFaxEcmRxPort1.DataSourceExt = null;
            this.cmbFaxEcmRxPort1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFaxEcmRxPort1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbFaxEcmRxPort1.FormattingEnabled = true;
            this.cmbFaxEcmRxPort1.IsMultiSetStyle = false;
            this.cmbFaxEcmRxPort1.Name = "cmbFaxEcmRxPort1";
            this.cmbFaxEcmRxPort1.SelectedIndexExt = -1;
            this.cmbFaxEcmRxPort1.SelectedLSItem = null;
            this.cmbFaxEcmRxPort1.SelectedLSString = null;
            // 
            // pnlLocalFaxID
            // 
            this.pnlLocalFaxID.Controls.Add(this.tbxLocalFaxId);
            this.pnlLocalFaxID.Controls.Add(this.lblLocalFaxId);
            resources.ApplyResources(this.pnlLocalFaxID, "pnlLocalFaxID");
            this.pnlLocalFaxID.Name = "pnlLocalFaxID";
            // 
            // tbxLocalFaxId
            // 
            resources.ApplyResources(this.tbxLocalFaxId, "tbxLocalFaxId");
            this.tbxLocalFaxId.Name = "tbxLocalFaxId";
            this.tbxLocalFaxId.Leave += new System.EventHandler(this.tbxLocalFaxId_Leave);
            // 
            // lblLocalFaxId
            // 
            resources.ApplyResources(this.lblLocalFaxId, "lblLocalFaxId");
            this.lblLocalFaxId.Name = "lblLocalFaxId";
            // 
            // pnlUseAccountName
            // 
            this.pnlUseAccountName.Controls.Add(this.rbnUseAccountNameOff);
            this.pnlUseAccountName.Controls.Add(this.rbnUseAccountNameOn);
            this.pnlUseAccountName.Controls.Add(this.lblUseAccountName);
            resources.ApplyResources(this.pnlUseAccountName, "pnlUseAccountName");
            this.pnlUseAccountName.Name = "pnlUseAccountName";
            // 
            // rbnUseAccountNameOff
            // 
            resources.ApplyResources(this.rbnUseAccountNameOff, "rbnUseAccountNameOff");
            this.rbnUseAccountNameOff.Name = "rbnUseAccountNameOff";
            this.rbnUseAccountNameOff.TabStop = true;
            this.rbnUseAccountNameOff.Tag = "Off";
            this.rbnUseAccountNameOff.UseVisualStyleBackColor = true;
            // 
            // rbnUseAccountNameOn
            // 
            resources.ApplyResources(this.rbnUseAccountNameOn, "rbnUseAccountNameOn");
            this.rbnUseAccountNameOn.Name = "rbnUseAccountNameOn";
            this.rbnUseAccountNameOn.Tag = "On";
            this.rbnUseAccountNameOn.UseVisualStyleBackColor = true;
            // 
            // lblUseAccountName
            // 
            resources.ApplyResources(this.lblUseAccountName, "lblUseAccountName");
            this.lblUseAccountName.Name = "lblUseAccountName";
            // 
            // DefaultWC3Alphard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "DefaultWC3Alphard";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlFaxLine1.ResumeLayout(false);
            this.pnlFaxLine1.PerformLayout();
            this.pnlFaxNumbers.ResumeLayout(false);
            this.pnlFaxNumbers.PerformLayout();
            this.pnlLocalFaxName.ResumeLayout(false);
            this.pnlLocalFaxName.PerformLayout();
            this.pnlLocalFaxSubname.ResumeLayout(false);
            this.pnlLocalFaxSubname.PerformLayout();
            this.pnlNumberDisplay.ResumeLayout(false);
            this.pnlNumberDisplay.PerformLayout();
            this.pnlTxStartSpeed.ResumeLayout(false);
            this.pnlTxStartSpeed.PerformLayout();
            this.pnlRxStartSpeed.ResumeLayout(false);
            this.pnlRxStartSpeed.PerformLayout();
            this.pnlFaxEcmTx.ResumeLayout(false);
            this.pnlFaxEcmTx.PerformLayout();
            this.pnlFaxEcmRx.ResumeLayout(false);
            this.pnlFaxEcmRx.PerformLayout();
            this.pnlLocalFaxID.ResumeLayout(false);
            this.pnlLocalFaxID.PerformLayout();
            this.pnlUseAccountName.ResumeLayout(false);
            this.pnlUseAccountName.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlFaxLine1;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbFaxLinePort1;
        private System.Windows.Forms.Label lblFaxLinePort1;
        private System.Windows.Forms.Panel pnlFaxNumbers;
        private System.Windows.Forms.Panel pnlLocalFaxID;
        private System.Windows.Forms.TextBox tbxLocalFaxId;
        private System.Windows.Forms.Label lblLocalFaxId;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbFaxLinePort2;
        private System.Windows.Forms.Label lblFaxLinePort2;
        private System.Windows.Forms.Label lblFaxLine;
        private System.Windows.Forms.Label lblLoacaFaxNumber;
        private System.Windows.Forms.Panel pnlUseAccountName;
        private System.Windows.Forms.Label lblUseAccountName;
        private System.Windows.Forms.RadioButton rbnUseAccountNameOff;
        private System.Windows.Forms.RadioButton rbnUseAccountNameOn;
        private System.Windows.Forms.Label lblLocalFaxNumberPort2;
        private System.Windows.Forms.Label lblLocalFaxNumberPort1;
        private System.Windows.Forms.TextBox txtLocalFaxNumberPort2;
        private System.Windows.Forms.TextBox txtLocalFaxNumberPort1;
        private System.Windows.Forms.Panel pnlLocalFaxName;
        private System.Windows.Forms.TextBox txtLocalFaxNamePort2;
        private System.Windows.Forms.TextBox txtLocalFaxNamePort1;
        private System.Windows.Forms.Label lblLocalFaxNamePort2;
        private System.Windows.Forms.Label lblLocalFaxNamePort1;
        private System.Windows.Forms.Label lblLocalFaxName;
        private System.Windows.Forms.Panel pnlLocalFaxSubname;
        private System.Windows.Forms.TextBox txtLocalFaxSubnamePort2;
        private System.Windows.Forms.TextBox txtLocalFaxSubnamePort1;
        private System.Windows.Forms.Label lblLocalFaxSubnamePort2;
        private System.Windows.Forms.Label lblLocalFaxSubnamePort1;
        private System.Windows.Forms.Label lblLocalFaxSubname;
        private System.Windows.Forms.Panel pnlNumberDisplay;
        private System.Windows.Forms.Label lblFaxNumberDisplay;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbFaxNumberDisplayPort1;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbFaxNumberDisplayPort2;
        private System.Windows.Forms.Label lblFaxNumberDisplayPort2;
        private System.Windows.Forms.Label lblFaxNumberDisplayPort1;
        private System.Windows.Forms.Panel pnlTxStartSpeed;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbTxStartSpeedPort2;
        private System.Windows.Forms.Label lblTxStartSpeedPort2;
        private System.Windows.Forms.Label lblTxStartSpeedPort1;
        private System.Windows.Forms.Label lblTxStartSpeed;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbTxStartSpeedPort1;
        private System.Windows.Forms.Panel pnlRxStartSpeed;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbRxStartSpeedPort2;
        private System.Windows.Forms.Label lblRxStartSpeedPort2;
        private System.Windows.Forms.Label lblRxStartSpeedPort1;
        private System.Windows.Forms.Label lblRxStartSpeed;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbRxStartSpeedPort1;
        private System.Windows.Forms.Panel pnlFaxEcmTx;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbFaxEcmTxPort2;
        private System.Windows.Forms.Label lblFaxEcmTxPort2;
        private System.Windows.Forms.Label lblFaxEcmTxPort1;
        private System.Windows.Forms.Label lblFaxEcmTx;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbFaxEcmTxPort1;
        private System.Windows.Forms.Panel pnlFaxEcmRx;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbFaxEcmRxPort2;
        private System.Windows.Forms.Label lblFaxEcmRxPort2;
        private System.Windows.Forms.Label lblFaxEcmRxPort1;
        private System.Windows.Forms.Label lblFaxEcmRx;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbFaxEcmRxPort1;
    }
}
