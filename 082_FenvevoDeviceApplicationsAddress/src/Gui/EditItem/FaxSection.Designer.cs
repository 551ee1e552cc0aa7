using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Common.Gui;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditItem
{
    partial class FaxSection
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes resources used by the control.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaxSection));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFaxNumber = new System.Windows.Forms.Panel();
            this.lblFaxNumber = new System.Windows.Forms.Label();
            this.tbxFaxNumber = new CustomTextBox();
            this.pnlFaxSpeed = new System.Windows.Forms.Panel();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.lblTransmitStartSpeed = new System.Windows.Forms.Label();
            this.pnlEcm = new System.Windows.Forms.Panel();
            this.rbnECMOff = new System.Windows.Forms.RadioButton();
            this.rbnECMOn = new System.Windows.Forms.RadioButton();
            this.lblECM = new System.Windows.Forms.Label();
            this.pnlFaxSubAddr = new System.Windows.Forms.Panel();
            this.tbxSubAddres = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lblSubAddres = new System.Windows.Forms.Label();
            this.pnlFaxPassword = new System.Windows.Forms.Panel();
            this.tbxPassword = new PasswordTextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.pnlKeyNumber = new System.Windows.Forms.Panel();
            this.cmbEncriptionKeyNumber = new System.Windows.Forms.ComboBox();
            this.lblEncriptionKeyNumber = new System.Windows.Forms.Label();
            this.pnlEncryptionBox = new System.Windows.Forms.Panel();
            this.rbnEncriptionBoxOff = new System.Windows.Forms.RadioButton();
            this.rbnEncriptionBoxOn = new System.Windows.Forms.RadioButton();
            this.lblEncryptionBox = new System.Windows.Forms.Label();
            this.pnlEncryptionBoxNumber = new System.Windows.Forms.Panel();
            this.tbxEncriptionBoxNumber = new System.Windows.Forms.TextBox();
            this.lblEncriptionBoxNumber = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlFaxNumber.SuspendLayout();
            this.pnlFaxSpeed.SuspendLayout();
            this.pnlEcm.SuspendLayout();
            this.pnlFaxSubAddr.SuspendLayout();
            this.pnlFaxPassword.SuspendLayout();
            this.pnlKeyNumber.SuspendLayout();
            this.pnlEncryptionBox.SuspendLayout();
            this.pnlEncryptionBoxNumber.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlFaxNumber);
            this.flowPanel.Controls.Add(this.pnlFaxSpeed);
            this.flowPanel.Controls.Add(this.pnlEcm);
            this.flowPanel.Controls.Add(this.pnlFaxSubAddr);
            this.flowPanel.Controls.Add(this.pnlFaxPassword);
            this.flowPanel.Controls.Add(this.pnlKeyNumber);
            this.flowPanel.Controls.Add(this.pnlEncryptionBox);
            this.flowPanel.Controls.Add(this.pnlEncryptionBoxNumber);
            this.flowPanel.Name = "flowPanel";
            //
            // pnlFaxNumber
            //
            this.pnlFaxNumber.Controls.Add(this.lblFaxNumber);
            this.pnlFaxNumber.Controls.Add(this.tbxFaxNumber);
            resources.ApplyResources(this.pnlFaxNumber, "pnlFaxNumber");
            this.pnlFaxNumber.Name = "pnlFaxNumber";
            //
            // lblFaxNumber
            //
            resources.ApplyResources(this.lblFaxNumber, "lblFaxNumber");
            this.lblFaxNumber.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFaxNumber.Name = "lblFaxNumber";
            //
            // tbxFaxNumber
            //
            this.tbxFaxNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbxFaxNumber, "tbxFaxNumber");
            this.tbxFaxNumber.Name = "tbxFaxNumber";
            //
            // pnlFaxSpeed
            //
            this.pnlFaxSpeed.Controls.Add(this.radioButton3);
            this.pnlFaxSpeed.Controls.Add(this.radioButton1);
            this.pnlFaxSpeed.Controls.Add(this.radioButton2);
            this.pnlFaxSpeed.Controls.Add(this.lblTransmitStartSpeed);
            resources.ApplyResources(this.pnlFaxSpeed, "pnlFaxSpeed");
            this.pnlFaxSpeed.Name = "pnlFaxSpeed";
            //
            // radioButton3
            //
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.TabStop = true;
            this.radioButton3.Tag = "BPS_9600";
            this.radioButton3.UseVisualStyleBackColor = true;
            //
            // radioButton1
            //
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.Tag = "BPS_14400";
            this.radioButton1.UseVisualStyleBackColor = true;
            //
            // radioButton2
            //
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Tag = "BPS_33600";
            this.radioButton2.UseVisualStyleBackColor = true;
            //
            // lblTransmitStartSpeed
            //
            resources.ApplyResources(this.lblTransmitStartSpeed, "lblTransmitStartSpeed");
            this.lblTransmitStartSpeed.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTransmitStartSpeed.Name = "lblTransmitStartSpeed";
            //
            // pnlEcm
            //
            this.pnlEcm.Controls.Add(this.rbnECMOff);
            this.pnlEcm.Controls.Add(this.rbnECMOn);
            this.pnlEcm.Controls.Add(this.lblECM);
            resources.ApplyResources(this.pnlEcm, "pnlEcm");
            this.pnlEcm.Name = "pnlEcm";
            //
            // rbnECMOff
            //
            resources.ApplyResources(this.rbnECMOff, "rbnECMOff");
            this.rbnECMOff.Name = "rbnECMOff";
            this.rbnECMOff.TabStop = true;
            this.rbnECMOff.Tag = "Off";
            this.rbnECMOff.UseVisualStyleBackColor = true;
            //
            // rbnECMOn
            //
            resources.ApplyResources(this.rbnECMOn, "rbnECMOn");
            this.rbnECMOn.Name = "rbnECMOn";
            this.rbnECMOn.Tag = "On";
            this.rbnECMOn.UseVisualStyleBackColor = true;
            //
            // lblECM
            //
            resources.ApplyResources(this.lblECM, "lblECM");
            this.lblECM.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblECM.Name = "lblECM";
            //
            // FaxSubAddress
            //
            this.pnlFaxSubAddr.Controls.Add(this.tbxSubAddres);
            this.pnlFaxSubAddr.Controls.Add(this.textBox1);
            this.pnlFaxSubAddr.Controls.Add(this.lblSubAddres);
            resources.ApplyResources(this.pnlFaxSubAddr, "pnlFaxSubAddr");
            this.pnlFaxSubAddr.Name = "pnlFaxSubAddr";
            //
            // tbxSubAddres
            //
            this.tbxSubAddres.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbxSubAddres, "tbxSubAddres");
            this.tbxSubAddres.Name = "tbxSubAddres";
            this.tbxSubAddres.TextChanged += new System.EventHandler(this.tbxSubAddres_TextChanged);
            //
            // textBox1
            //
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            //
            // lblSubAddres
            //
            resources.ApplyResources(this.lblSubAddres, "lblSubAddres");
            this.lblSubAddres.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblSubAddres.Name = "lblSubAddres";
            //
            // pnlFaxPassword
            //
            this.pnlFaxPassword.Controls.Add(this.tbxPassword);
            this.pnlFaxPassword.Controls.Add(this.lblPassword);
            resources.ApplyResources(this.pnlFaxPassword, "pnlFaxPassword");
            this.pnlFaxPassword.Name = "pnlFaxPassword";
            //
            // tbxPassword
            //
            this.tbxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbxPassword, "tbxPassword");
            this.tbxPassword.IsChanged = false;
            this.tbxPassword.Name = "tbxPassword";
            this.tbxPassword.UseSystemPasswordChar = true;
            this.tbxPassword.Leave += new System.EventHandler(this.tbxPassword_Leave);
            //
            // lblPassword
            //
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPassword.Name = "lblPassword";
            //
            // pnlKeyNumber
            //
            this.pnlKeyNumber.Controls.Add(this.cmbEncriptionKeyNumber);
            this.pnlKeyNumber.Controls.Add(this.lblEncriptionKeyNumber);
            resources.ApplyResources(this.pnlKeyNumber, "pnlKeyNumber");
            this.pnlKeyNumber.Name = "pnlKeyNumber";
            //
            // cmbEncriptionKeyNumber
            //
            this.cmbEncriptionKeyNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncriptionKeyNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbEncriptionKeyNumber.FormattingEnabled = true;
            this.cmbEncriptionKeyNumber.Items.AddRange(new object[] {
            resources.GetString("cmbEncriptionKeyNumber.Items"),
            resources.GetString("cmbEncriptionKeyNumber.Items1"),
            resources.GetString("cmbEncriptionKeyNumber.Items2"),
            resources.GetString("cmbEncriptionKeyNumber.Items3"),
            resources.GetString("cmbEncriptionKeyNumber.Items4"),
            resources.GetString("cmbEncriptionKeyNumber.Items5"),
            resources.GetString("cmbEncriptionKeyNumber.Items6"),
            resources.GetString("cmbEncriptionKeyNumber.Items7"),
            resources.GetString("cmbEncriptionKeyNumber.Items8"),
            resources.GetString("cmbEncriptionKeyNumber.Items9"),
            resources.GetString("cmbEncriptionKeyNumber.Items10"),
            resources.GetString("cmbEncriptionKeyNumber.Items11"),
            resources.GetString("cmbEncriptionKeyNumber.Items12"),
            resources.GetString("cmbEncriptionKeyNumber.Items13"),
            resources.GetString("cmbEncriptionKeyNumber.Items14"),
            resources.GetString("cmbEncriptionKeyNumber.Items15"),
            resources.GetString("cmbEncriptionKeyNumber.Items16"),
            resources.GetString("cmbEncriptionKeyNumber.Items17"),
            resources.GetString("cmbEncriptionKeyNumber.Items18"),
            resources.GetString("cmbEncriptionKeyNumber.Items19"),
            resources.GetString("cmbEncriptionKeyNumber.Items20")});
            resources.ApplyResources(this.cmbEncriptionKeyNumber, "cmbEncriptionKeyNumber");
            this.cmbEncriptionKeyNumber.Name = "cmbEncriptionKeyNumber";
            this.cmbEncriptionKeyNumber.SelectionChangeCommitted += new System.EventHandler(this.cmbEncriptionKeyNumber_SelectionChangeCommitted);
            this.cmbEncriptionKeyNumber.SelectedIndexChanged += new System.EventHandler(this.rbnEncriptionBoxOn_CheckedChanged_1);
            //
            // lblEncriptionKeyNumber
            //
            resources.ApplyResources(this.lblEncriptionKeyNumber, "lblEncriptionKeyNumber");
            this.lblEncriptionKeyNumber.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblEncriptionKeyNumber.Name = "lblEncriptionKeyNumber";
            //
            // pnlEncryptionBox
            //
            this.pnlEncryptionBox.Controls.Add(this.rbnEncriptionBoxOff);
            this.pnlEncryptionBox.Controls.Add(this.rbnEncriptionBoxOn);
            this.pnlEncryptionBox.Controls.Add(this.lblEncryptionBox);
            resources.ApplyResources(this.pnlEncryptionBox, "pnlEncryptionBox");
            this.pnlEncryptionBox.Name = "pnlEncryptionBox";
            //
            // rbnEncriptionBoxOff
            //
            resources.ApplyResources(this.rbnEncriptionBoxOff, "rbnEncriptionBoxOff");
            this.rbnEncriptionBoxOff.Name = "rbnEncriptionBoxOff";
            this.rbnEncriptionBoxOff.TabStop = true;
            this.rbnEncriptionBoxOff.Tag = "Off";
            this.rbnEncriptionBoxOff.UseVisualStyleBackColor = true;
            this.rbnEncriptionBoxOff.CheckedChanged += new System.EventHandler(this.rbnEncriptionBoxOn_CheckedChanged_1);
            //
            // rbnEncriptionBoxOn
            //
            resources.ApplyResources(this.rbnEncriptionBoxOn, "rbnEncriptionBoxOn");
            this.rbnEncriptionBoxOn.Name = "rbnEncriptionBoxOn";
            this.rbnEncriptionBoxOn.Tag = "On";
            this.rbnEncriptionBoxOn.UseVisualStyleBackColor = true;
            this.rbnEncriptionBoxOn.CheckedChanged += new System.EventHandler(this.rbnEncriptionBoxOn_CheckedChanged_1);
            //
            // lblEncryptionBox
            //
            resources.ApplyResources(this.lblEncryptionBox, "lblEncryptionBox");
            this.lblEncryptionBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblEncryptionBox.Name = "lblEncryptionBox";
            //
            // pnlEncryptionBoxNumber
            //
            this.pnlEncryptionBoxNumber.Controls.Add(this.tbxEncriptionBoxNumber);
            this.pnlEncryptionBoxNumber.Controls.Add(this.lblEncriptionBoxNumber);
            resources.ApplyResources(this.pnlEncryptionBoxNumber, "pnlEncryptionBoxNumber");
            this.pnlEncryptionBoxNumber.Name = "pnlEncryptionBoxNumber";
            //
            // tbxEncriptionBoxNumber
            //
            this.tbxEncriptionBoxNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbxEncriptionBoxNumber, "tbxEncriptionBoxNumber");
            this.tbxEncriptionBoxNumber.Name = "tbxEncriptionBoxNumber";
            this.tbxEncriptionBoxNumber.Leave += new System.EventHandler(this.tbxEncriptionBoxNumber_Leave);
            //
            // lblEncriptionBoxNumber
            //
            resources.ApplyResources(this.lblEncriptionBoxNumber, "lblEncriptionBoxNumber");
            this.lblEncriptionBoxNumber.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblEncriptionBoxNumber.Name = "lblEncriptionBoxNumber";
            //
            // FaxSection
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "FaxSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlFaxNumber.ResumeLayout(false);
            this.pnlFaxNumber.PerformLayout();
            this.pnlFaxSpeed.ResumeLayout(false);
            this.pnlFaxSpeed.PerformLayout();
            this.pnlEcm.ResumeLayout(false);
            this.pnlEcm.PerformLayout();
            this.pnlFaxSubAddr.ResumeLayout(false);
            this.pnlFaxSubAddr.PerformLayout();
            this.pnlFaxPassword.ResumeLayout(false);
            this.pnlFaxPassword.PerformLayout();
            this.pnlKeyNumber.ResumeLayout(false);
            this.pnlKeyNumber.PerformLayout();
            this.pnlEncryptionBox.ResumeLayout(false);
            this.pnlEncryptionBox.PerformLayout();
            this.pnlEncryptionBoxNumber.ResumeLayout(false);
            this.pnlEncryptionBoxNumber.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlFaxNumber;
        private System.Windows.Forms.Label lblFaxNumber;
        private System.Windows.Forms.TextBox tbxFaxNumber;
        private System.Windows.Forms.Panel pnlFaxSubAddr;
        private System.Windows.Forms.TextBox tbxSubAddres;
        private System.Windows.Forms.Label lblSubAddres;
        private System.Windows.Forms.Panel pnlFaxPassword;
        private PasswordTextBox tbxPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Panel pnlKeyNumber;
        private System.Windows.Forms.ComboBox cmbEncriptionKeyNumber;
        private System.Windows.Forms.Label lblEncriptionKeyNumber;
        private System.Windows.Forms.Panel pnlEncryptionBox;
        private System.Windows.Forms.RadioButton rbnEncriptionBoxOff;
        private System.Windows.Forms.RadioButton rbnEncriptionBoxOn;
        private System.Windows.Forms.Label lblEncryptionBox;
        private System.Windows.Forms.Panel pnlEncryptionBoxNumber;
        private System.Windows.Forms.TextBox tbxEncriptionBoxNumber;
        private System.Windows.Forms.Label lblEncriptionBoxNumber;
        private System.Windows.Forms.Panel pnlFaxSpeed;
        private System.Windows.Forms.Label lblTransmitStartSpeed;
        private System.Windows.Forms.Panel pnlEcm;
        private System.Windows.Forms.RadioButton rbnECMOff;
        private System.Windows.Forms.RadioButton rbnECMOn;
        private System.Windows.Forms.Label lblECM;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.TextBox textBox1;
    }
}
