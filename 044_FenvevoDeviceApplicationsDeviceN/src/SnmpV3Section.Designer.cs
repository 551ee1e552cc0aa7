namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
   partial class SnmpV3Section
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose (bool disposing)
      {
         if (disposing && ( components != null ))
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
      private void InitializeComponent ()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SnmpV3Section ) );
         this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible( this.components );
         this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.pnlSNMPv3 = new System.Windows.Forms.Panel();
         this.radioSnmpV3Off = new System.Windows.Forms.RadioButton();
         this.radioSnmpV3On = new System.Windows.Forms.RadioButton();
         this.lblSNMPv3 = new System.Windows.Forms.Label();
         this.panelAuthentication = new System.Windows.Forms.Panel();
         this.radioButtonAuthenticationOff = new System.Windows.Forms.RadioButton();
         this.radioButtonAuthenticationOn = new System.Windows.Forms.RadioButton();
         this.labelAuthentication = new System.Windows.Forms.Label();
         this.panelHash = new System.Windows.Forms.Panel();
         this.comboBoxHash = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
         this.labelHash = new System.Windows.Forms.Label();
         this.panelPrivacy = new System.Windows.Forms.Panel();
         this.radioButtonPrivacyOff = new System.Windows.Forms.RadioButton();
         this.radioButtonPrivacyOn = new System.Windows.Forms.RadioButton();
         this.labelPrivacy = new System.Windows.Forms.Label();
         this.pnlEncryption = new System.Windows.Forms.Panel();
         this.cmbEncryption = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
         this.lblEncryption = new System.Windows.Forms.Label();
         this.panel1 = new System.Windows.Forms.Panel();
         this.panelRoPassword = new System.Windows.Forms.Panel();
         this.textBoxRoPassword = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
         this.labelRoPassword = new System.Windows.Forms.Label();
         this.pnlRoUserName = new System.Windows.Forms.Panel();
         this.tbxRoUserName = new System.Windows.Forms.TextBox();
         this.lblRoUserName = new System.Windows.Forms.Label();
         this.labelReadOnlyUser = new System.Windows.Forms.Label();
         this.panel2 = new System.Windows.Forms.Panel();
         this.panelRwPassword = new System.Windows.Forms.Panel();
         this.textBoxRwPassword = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
         this.labelRwPassword = new System.Windows.Forms.Label();
         this.panelRwUserName = new System.Windows.Forms.Panel();
         this.textBoxRwUserName = new System.Windows.Forms.TextBox();
         this.labelRwUserName = new System.Windows.Forms.Label();
         this.labelReadWriteUser = new System.Windows.Forms.Label();
         this.cpnlSection.SuspendLayout();
         this.flowPanel.SuspendLayout();
         this.pnlSNMPv3.SuspendLayout();
         this.panelAuthentication.SuspendLayout();
         this.panelHash.SuspendLayout();
         this.panelPrivacy.SuspendLayout();
         this.pnlEncryption.SuspendLayout();
         this.panel1.SuspendLayout();
         this.panelRoPassword.SuspendLayout();
         this.pnlRoUserName.SuspendLayout();
         this.panel2.SuspendLayout();
         this.panelRwPassword.SuspendLayout();
         this.panelRwUserName.SuspendLayout();
         this.SuspendLayout();
         // 
         // cpnlSection
         // 
         this.cpnlSection.BackColor = System.Drawing.Color.White;
         this.cpnlSection.Collapsed = false;
         this.cpnlSection.Controls.Add( this.flowPanel );
         this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
         resources.ApplyResources( this.cpnlSection, "cpnlSection" );
         this.cpnlSection.Name = "cpnlSection";
         this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
         this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
         // 
         // flowPanel
         // 
         resources.ApplyResources( this.flowPanel, "flowPanel" );
         this.flowPanel.Controls.Add( this.pnlSNMPv3 );
         this.flowPanel.Controls.Add( this.panelAuthentication );
         this.flowPanel.Controls.Add( this.panelHash );
         this.flowPanel.Controls.Add( this.panelPrivacy );
         this.flowPanel.Controls.Add( this.pnlEncryption );
         this.flowPanel.Controls.Add( this.panel1 );
         this.flowPanel.Controls.Add( this.panel2 );
         this.flowPanel.Name = "flowPanel";
         // 
         // pnlSNMPv3
         // 
         this.pnlSNMPv3.Controls.Add( this.radioSnmpV3Off );
         this.pnlSNMPv3.Controls.Add( this.radioSnmpV3On );
         this.pnlSNMPv3.Controls.Add( this.lblSNMPv3 );
         resources.ApplyResources( this.pnlSNMPv3, "pnlSNMPv3" );
         this.pnlSNMPv3.Name = "pnlSNMPv3";
         // 
         // radioSnmpV3Off
         // 
         resources.ApplyResources( this.radioSnmpV3Off, "radioSnmpV3Off" );
         this.radioSnmpV3Off.Name = "radioSnmpV3Off";
         this.radioSnmpV3Off.Tag = "OFF";
         this.radioSnmpV3Off.UseVisualStyleBackColor = true;
         this.radioSnmpV3Off.CheckedChanged += new System.EventHandler( this.radioButton_CheckedChanged );
         // 
         // radioSnmpV3On
         // 
         resources.ApplyResources( this.radioSnmpV3On, "radioSnmpV3On" );
         this.radioSnmpV3On.Name = "radioSnmpV3On";
         this.radioSnmpV3On.Tag = "ON";
         this.radioSnmpV3On.UseVisualStyleBackColor = true;
         this.radioSnmpV3On.CheckedChanged += new System.EventHandler( this.radioButton_CheckedChanged );
         // 
         // lblSNMPv3
         // 
         resources.ApplyResources( this.lblSNMPv3, "lblSNMPv3" );
         this.lblSNMPv3.Name = "lblSNMPv3";
         // 
         // panelAuthentication
         // 
         this.panelAuthentication.Controls.Add( this.radioButtonAuthenticationOff );
         this.panelAuthentication.Controls.Add( this.radioButtonAuthenticationOn );
         this.panelAuthentication.Controls.Add( this.labelAuthentication );
         resources.ApplyResources( this.panelAuthentication, "panelAuthentication" );
         this.panelAuthentication.Name = "panelAuthentication";
         // 
         // radioButtonAuthenticationOff
         // 
         resources.ApplyResources( this.radioButtonAuthenticationOff, "radioButtonAuthenticationOff" );
         this.radioButtonAuthenticationOff.Name = "radioButtonAuthenticationOff";
         this.radioButtonAuthenticationOff.Tag = "OFF";
         this.radioButtonAuthenticationOff.UseVisualStyleBackColor = true;
         this.radioButtonAuthenticationOff.CheckedChanged += new System.EventHandler( this.radioButton_CheckedChanged );
         // 
         // radioButtonAuthenticationOn
         // 
         resources.ApplyResources( this.radioButtonAuthenticationOn, "radioButtonAuthenticationOn" );
         this.radioButtonAuthenticationOn.Name = "radioButtonAuthenticationOn";
         this.radioButtonAuthenticationOn.Tag = "ON";
         this.radioButtonAuthenticationOn.UseVisualStyleBackColor = true;
         this.radioButtonAuthenticationOn.CheckedChanged += new System.EventHandler( this.radioButton_CheckedChanged );
         // 
         // labelAuthentication
         // 
         resources.ApplyResources( this.labelAuthentication, "labelAuthentication" );
         this.labelAuthentication.Name = "labelAuthentication";
         // 
         // panelHash
         // 
         this.panelHash.Controls.Add( this.comboBoxHash );
         this.panelHash.Controls.Add( this.labelHash );
         resources.ApplyResources( this.panelHash, "panelHash" );
         this.panelHash.Name = "panelHash";
         // 
         // comboBoxHash
         // 
         this.comboBoxHash.DataSourceExt = null;
         this.comboBoxHash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxHash.FormattingEnabled = true;
         this.comboBoxHash.IsMultiSetStyle = false;
         this.comboBoxHash.Items.AddRange( new object[] {
            resources.GetString( "comboBoxHash.Items" ),
            resources.GetString( "comboBoxHash.Items1" )} );
         resources.ApplyResources( this.comboBoxHash, "comboBoxHash" );
         this.comboBoxHash.Name = "comboBoxHash";
         this.comboBoxHash.SelectedIndexExt = -1;
         this.comboBoxHash.SelectedLSItem = null;
         this.comboBoxHash.SelectedLSString = null;
         // 
         // labelHash
         // 
         resources.ApplyResources( this.labelHash, "labelHash" );
         this.labelHash.Name = "labelHash";
         // 
         // panelPrivacy
         // 
         this.panelPrivacy.Controls.Add( this.radioButtonPrivacyOff );
         this.panelPrivacy.Controls.Add( this.radioButtonPrivacyOn );
         this.panelPrivacy.Controls.Add( this.labelPrivacy );
         resources.ApplyResources( this.panelPrivacy, "panelPrivacy" );
         this.panelPrivacy.Name = "panelPrivacy";
         // 
         // radioButtonPrivacyOff
         // 
         resources.ApplyResources( this.radioButtonPrivacyOff, "radioButtonPrivacyOff" );
         this.radioButtonPrivacyOff.Name = "radioButtonPrivacyOff";
         this.radioButtonPrivacyOff.Tag = "OFF";
         this.radioButtonPrivacyOff.UseVisualStyleBackColor = true;
         this.radioButtonPrivacyOff.CheckedChanged += new System.EventHandler( this.radioButton_CheckedChanged );
         // 
         // radioButtonPrivacyOn
         // 
         resources.ApplyResources( this.radioButtonPrivacyOn, "radioButtonPrivacyOn" );
         this.radioButtonPrivacyOn.Name = "radioButtonPrivacyOn";
         this.radioButtonPrivacyOn.Tag = "ON";
         this.radioButtonPrivacyOn.UseVisualStyleBackColor = true;
         this.radioButtonPrivacyOn.CheckedChanged += new System.EventHandler( this.radioButton_CheckedChanged );
         // 
         // labelPrivacy
         // 
         resources.ApplyResources( this.labelPrivacy, "labelPrivacy" );
         this.labelPrivacy.Name = "labelPrivacy";
         // 
         // pnlEncryption
         // 
         this.pnlEncryption.Controls.Add( this.cmbEncryption );
         this.pnlEncryption.Controls.Add( this.lblEncryption );
         resources.ApplyResources( this.pnlEncryption, "pnlEncryption" );
         this.pnlEncryption.Name = "pnlEncryption";
         // 
         // cmbEncryption
         // 
         this.cmbEncryption.DataSourceExt = null;
         this.cmbEncryption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbEncryption.FormattingEnabled = true;
         this.cmbEncryption.IsMultiSetStyle = false;
         this.cmbEncryption.Items.AddRange( new object[] {
            resources.GetString( "cmbEncryption.Items" ),
            resources.GetString( "cmbEncryption.Items1" )} );
         resources.ApplyResources( this.cmbEncryption, "cmbEncryption" );
         this.cmbEncryption.Name = "cmbEncryption";
         this.cmbEncryption.SelectedIndexExt = -1;
         this.cmbEncryption.SelectedLSItem = null;
         this.cmbEncryption.SelectedLSString = null;
         // 
         // lblEncryption
         // 
         resources.ApplyResources( this.lblEncryption, "lblEncryption" );
         this.lblEncryption.Name = "lblEncryption";
         // 
         // panel1
         // 
         this.panel1.Controls.Add( this.panelRoPassword );
         this.panel1.Controls.Add( this.pnlRoUserName );
         this.panel1.Controls.Add( this.labelReadOnlyUser );
         resources.ApplyResources( this.panel1, "panel1" );
         this.panel1.Name = "panel1";
         this.panel1.Tag = "Subsection";
         // 
         // panelRoPassword
         // 
         this.panelRoPassword.Controls.Add( this.textBoxRoPassword );
         this.panelRoPassword.Controls.Add( this.labelRoPassword );
         resources.ApplyResources( this.panelRoPassword, "panelRoPassword" );
         this.panelRoPassword.Name = "panelRoPassword";
         // 
         // textBoxRoPassword
         // 
         this.textBoxRoPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.textBoxRoPassword.IsChanged = false;
         resources.ApplyResources( this.textBoxRoPassword, "textBoxRoPassword" );
         this.textBoxRoPassword.Name = "textBoxRoPassword";
         this.textBoxRoPassword.UseSystemPasswordChar = true;
         // 
         // labelRoPassword
         // 
         resources.ApplyResources( this.labelRoPassword, "labelRoPassword" );
         this.labelRoPassword.Name = "labelRoPassword";
         // 
         // pnlRoUserName
         // 
         this.pnlRoUserName.Controls.Add( this.tbxRoUserName );
         this.pnlRoUserName.Controls.Add( this.lblRoUserName );
         resources.ApplyResources( this.pnlRoUserName, "pnlRoUserName" );
         this.pnlRoUserName.Name = "pnlRoUserName";
         // 
         // tbxRoUserName
         // 
         this.tbxRoUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         resources.ApplyResources( this.tbxRoUserName, "tbxRoUserName" );
         this.tbxRoUserName.Name = "tbxRoUserName";
         // 
         // lblRoUserName
         // 
         resources.ApplyResources( this.lblRoUserName, "lblRoUserName" );
         this.lblRoUserName.Name = "lblRoUserName";
         // 
         // labelReadOnlyUser
         // 
         resources.ApplyResources( this.labelReadOnlyUser, "labelReadOnlyUser" );
         this.labelReadOnlyUser.Name = "labelReadOnlyUser";
         // 
         // panel2
         // 
         this.panel2.Controls.Add( this.panelRwPassword );
         this.panel2.Controls.Add( this.panelRwUserName );
         this.panel2.Controls.Add( this.labelReadWriteUser );
         resources.ApplyResources( this.panel2, "panel2" );
         this.panel2.Name = "panel2";
         this.panel2.Tag = "Subsection";
         // 
         // panelRwPassword
         // 
         this.panelRwPassword.Controls.Add( this.textBoxRwPassword );
         this.panelRwPassword.Controls.Add( this.labelRwPassword );
         resources.ApplyResources( this.panelRwPassword, "panelRwPassword" );
         this.panelRwPassword.Name = "panelRwPassword";
         // 
         // textBoxRwPassword
         // 
         this.textBoxRwPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.textBoxRwPassword.IsChanged = false;
         resources.ApplyResources( this.textBoxRwPassword, "textBoxRwPassword" );
         this.textBoxRwPassword.Name = "textBoxRwPassword";
         this.textBoxRwPassword.UseSystemPasswordChar = true;
         // 
         // labelRwPassword
         // 
         resources.ApplyResources( this.labelRwPassword, "labelRwPassword" );
         this.labelRwPassword.Name = "labelRwPassword";
         // 
         // panelRwUserName
         // 
         this.panelRwUserName.Controls.Add( this.textBoxRwUserName );
         this.panelRwUserName.Controls.Add( this.labelRwUserName );
         resources.ApplyResources( this.panelRwUserName, "panelRwUserName" );
         this.panelRwUserName.Name = "panelRwUserName";
         // 
         // textBoxRwUserName
         // 
         this.textBoxRwUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         resources.ApplyResources( this.textBoxRwUserName, "textBoxRwUserName" );
         this.textBoxRwUserName.Name = "textBoxRwUserName";
         // 
         // labelRwUserName
         // 
         resources.ApplyResources( this.labelRwUserName, "labelRwUserName" );
         this.labelRwUserName.Name = "labelRwUserName";
         // 
         // labelReadWriteUser
         // 
         resources.ApplyResources( this.labelReadWriteUser, "labelReadWriteUser" );
         this.labelReadWriteUser.Name = "labelReadWriteUser";
         // 
         // SnmpV3Section
         // 
         this.Controls.Add( this.cpnlSection );
         this.Name = "SnmpV3Section";
         resources.ApplyResources( this, "$this" );
         this.cpnlSection.ResumeLayout( false );
         this.cpnlSection.PerformLayout();
         this.flowPanel.ResumeLayout( false );
         this.pnlSNMPv3.ResumeLayout( false );
         this.pnlSNMPv3.PerformLayout();
         this.panelAuthentication.ResumeLayout( false );
         this.panelAuthentication.PerformLayout();
         this.panelHash.ResumeLayout( false );
         this.panelHash.PerformLayout();
         this.panelPrivacy.ResumeLayout( false );
         this.panelPrivacy.PerformLayout();
         this.pnlEncryption.ResumeLayout( false );
         this.pnlEncryption.PerformLayout();
         this.panel1.ResumeLayout( false );
         this.panel1.PerformLayout();
         this.panelRoPassword.ResumeLayout( false );
         this.panelRoPassword.PerformLayout();
         this.pnlRoUserName.ResumeLayout( false );
         this.pnlRoUserName.PerformLayout();
         this.panel2.ResumeLayout( false );
         this.panel2.PerformLayout();
         this.panelRwPassword.ResumeLayout( false );
         this.panelRwPassword.PerformLayout();
         this.panelRwUserName.ResumeLayout( false );
         this.panelRwUserName.PerformLayout();
         this.ResumeLayout( false );

      }

      #endregion


      private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
      private System.Windows.Forms.FlowLayoutPanel flowPanel;
      private System.Windows.Forms.Panel pnlSNMPv3;
      private System.Windows.Forms.RadioButton radioSnmpV3Off;
      private System.Windows.Forms.RadioButton radioSnmpV3On;
      private System.Windows.Forms.Label lblSNMPv3;
      private System.Windows.Forms.Panel pnlEncryption;
      private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbEncryption;
      private System.Windows.Forms.Label lblEncryption;
      private System.Windows.Forms.Panel panelHash;
      private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt comboBoxHash;
      private System.Windows.Forms.Label labelHash;
      private System.Windows.Forms.Panel panelAuthentication;
      private System.Windows.Forms.RadioButton radioButtonAuthenticationOff;
      private System.Windows.Forms.RadioButton radioButtonAuthenticationOn;
      private System.Windows.Forms.Label labelAuthentication;
      private System.Windows.Forms.Panel panelPrivacy;
      private System.Windows.Forms.RadioButton radioButtonPrivacyOff;
      private System.Windows.Forms.RadioButton radioButtonPrivacyOn;
      private System.Windows.Forms.Label labelPrivacy;
      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.Label labelReadOnlyUser;
      private System.Windows.Forms.Panel panelRoPassword;
      private CommonDeviceProperties.PasswordTextBox textBoxRoPassword;
      private System.Windows.Forms.Label labelRoPassword;
      private System.Windows.Forms.Panel pnlRoUserName;
      private System.Windows.Forms.TextBox tbxRoUserName;
      private System.Windows.Forms.Label lblRoUserName;
      private System.Windows.Forms.Panel panel2;
      private System.Windows.Forms.Panel panelRwPassword;
      private CommonDeviceProperties.PasswordTextBox textBoxRwPassword;
      private System.Windows.Forms.Label labelRwPassword;
      private System.Windows.Forms.Panel panelRwUserName;
      private System.Windows.Forms.TextBox textBoxRwUserName;
      private System.Windows.Forms.Label labelRwUserName;
      private System.Windows.Forms.Label labelReadWriteUser;
   }
}
