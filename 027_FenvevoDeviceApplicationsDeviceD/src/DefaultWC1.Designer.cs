using System;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
	partial class DefaultWC1
	{
        #region Component Designer generated code 

        /// <summary> 

        /// Выполните задачи по освобождению всех используемых ресурсов. 

        /// </summary> 

        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param> 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 

        /// Требуемый метод для поддержки конструктора - не изменяйте 

        /// содержимое этого метода с помощью редактора кода. 

        /// </summary> 

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultWC1));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLocalFaxName = new System.Windows.Forms.Panel();
            this.tbxLocalFaxName = new System.Windows.Forms.TextBox();
            this.lblLocalFaxName = new System.Windows.Forms.Label();
            this.pnlLocalFaxSubname = new System.Windows.Forms.Panel();
            this.tbxLocalFaxSubname = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlLocalFaxNumber = new System.Windows.Forms.Panel();
            this.tbxLocalFaxNumber = new System.Windows.Forms.TextBox();
            this.lblLocalFaxNumber = new System.Windows.Forms.Label();
            this.pnlLocalFaxId = new System.Windows.Forms.Panel();
            this.lblLocalFaxId = new System.Windows.Forms.Label();
            this.tbxLocalFaxId = new System.Windows.Forms.TextBox();
            this.pnlFaxLine = new System.Windows.Forms.Panel();
            this.lblFaxLine = new System.Windows.Forms.Label();
            this.cmbFaxLine = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlLocalFaxName.SuspendLayout();
            this.pnlLocalFaxSubname.SuspendLayout();
            this.pnlLocalFaxNumber.SuspendLayout();
            this.pnlLocalFaxId.SuspendLayout();
            this.pnlFaxLine.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlLocalFaxName);
            this.flowPanel.Controls.Add(this.pnlLocalFaxSubname);
            this.flowPanel.Controls.Add(this.pnlLocalFaxNumber);
            this.flowPanel.Controls.Add(this.pnlLocalFaxId);
            this.flowPanel.Controls.Add(this.pnlFaxLine);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlLocalFaxName
            // 
            this.pnlLocalFaxName.Controls.Add(this.tbxLocalFaxName);
            this.pnlLocalFaxName.Controls.Add(this.lblLocalFaxName);
            resources.ApplyResources(this.pnlLocalFaxName, "pnlLocalFaxName");
            this.pnlLocalFaxName.Name = "pnlLocalFaxName";
            // 
            // tbxLocalFaxName
            // 
            this.tbxLocalFaxName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbxLocalFaxName, "tbxLocalFaxName");
            this.tbxLocalFaxName.Name = "tbxLocalFaxName";
            this.tbxLocalFaxName.Leave += new System.EventHandler(this.TextBoxLocalFaxNameLeave);
            // 
            // lblLocalFaxName
            // 
            resources.ApplyResources(this.lblLocalFaxName, "lblLocalFaxName");
            this.lblLocalFaxName.Name = "lblLocalFaxName";
            // 
            // pnlLocalFaxSubname
            // 
            this.pnlLocalFaxSubname.Controls.Add(this.tbxLocalFaxSubname);
            this.pnlLocalFaxSubname.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlLocalFaxSubname, "pnlLocalFaxSubname");
            this.pnlLocalFaxSubname.Name = "pnlLocalFaxSubname";
            // 
            // tbxLocalFaxSubname
            // 
            resources.ApplyResources(this.tbxLocalFaxSubname, "tbxLocalFaxSubname");
            this.tbxLocalFaxSubname.Name = "tbxLocalFaxSubname";
            this.tbxLocalFaxSubname.Leave += new System.EventHandler(this.TextBoxLocalFaxNameLeave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlLocalFaxNumber
            // 
            this.pnlLocalFaxNumber.Controls.Add(this.tbxLocalFaxNumber);
            this.pnlLocalFaxNumber.Controls.Add(this.lblLocalFaxNumber);
            resources.ApplyResources(this.pnlLocalFaxNumber, "pnlLocalFaxNumber");
            this.pnlLocalFaxNumber.Name = "pnlLocalFaxNumber";
            // 
            // tbxLocalFaxNumber
            // 
            resources.ApplyResources(this.tbxLocalFaxNumber, "tbxLocalFaxNumber");
            this.tbxLocalFaxNumber.Name = "tbxLocalFaxNumber";
            // 
            // lblLocalFaxNumber
            // 
            resources.ApplyResources(this.lblLocalFaxNumber, "lblLocalFaxNumber");
            this.lblLocalFaxNumber.Name = "lblLocalFaxNumber";
            // 
            // pnlLocalFaxId
            // 
            this.pnlLocalFaxId.Controls.Add(this.lblLocalFaxId);
            this.pnlLocalFaxId.Controls.Add(this.tbxLocalFaxId);
            resources.ApplyResources(this.pnlLocalFaxId, "pnlLocalFaxId");
            this.pnlLocalFaxId.Name = "pnlLocalFaxId";
            // 
            // lblLocalFaxId
            // 
            resources.ApplyResources(this.lblLocalFaxId, "lblLocalFaxId");
            this.lblLocalFaxId.Name = "lblLocalFaxId";
            // 
            // tbxLocalFaxId
            // 
            resources.ApplyResources(this.tbxLocalFaxId, "tbxLocalFaxId");
            this.tbxLocalFaxId.Name = "tbxLocalFaxId";
            this.tbxLocalFaxId.Leave += new System.EventHandler(this.TextBoxLocalFaxIdLeave);
            // 
            // pnlFaxLine
            // 
            this.pnlFaxLine.Controls.Add(this.lblFaxLine);
            this.pnlFaxLine.Controls.Add(this.cmbFaxLine);
            resources.ApplyResources(this.pnlFaxLine, "pnlFaxLine");
            this.pnlFaxLine.Name = "pnlFaxLine";
            // 
            // lblFaxLine
            // 
            resources.ApplyResources(this.lblFaxLine, "lblFaxLine");
            this.lblFaxLine.Name = "lblFaxLine";
            // 
            // cmbFaxLine
            // 
            this.cmbFaxLine.DataSourceExt = null;
            this.cmbFaxLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFaxLine.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbFaxLine.FormattingEnabled = true;
            this.cmbFaxLine.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbFaxLine, "cmbFaxLine");
            this.cmbFaxLine.Name = "cmbFaxLine";
            this.cmbFaxLine.SelectedIndexExt = -1;
            this.cmbFaxLine.SelectedLSItem = null;
            this.cmbFaxLine.SelectedLSString = null;
            // 
            // DefaultWC1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "DefaultWC1";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlLocalFaxName.ResumeLayout(false);
            this.pnlLocalFaxName.PerformLayout();
            this.pnlLocalFaxSubname.ResumeLayout(false);
            this.pnlLocalFaxSubname.PerformLayout();
            this.pnlLocalFaxNumber.ResumeLayout(false);
            this.pnlLocalFaxNumber.PerformLayout();
            this.pnlLocalFaxId.ResumeLayout(false);
            this.pnlLocalFaxId.PerformLayout();
            this.pnlFaxLine.ResumeLayout(false);
            this.pnlFaxLine.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlLocalFaxName;
        private System.Windows.Forms.TextBox tbxLocalFaxName;
        private System.Windows.Forms.Label lblLocalFaxName;
        private System.Windows.Forms.Panel pnlLocalFaxNumber;
        private System.Windows.Forms.TextBox tbxLocalFaxNumber;
        private System.Windows.Forms.Label lblLocalFaxNumber;
        private System.Windows.Forms.Panel pnlLocalFaxId;
        private System.Windows.Forms.Label lblLocalFaxId;
        private System.Windows.Forms.TextBox tbxLocalFaxId;
        private System.Windows.Forms.Panel pnlFaxLine;
        private System.Windows.Forms.Label lblFaxLine;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbFaxLine;
        private System.Windows.Forms.Panel pnlLocalFaxSubname;
        private System.Windows.Forms.TextBox tbxLocalFaxSubname;
        private System.Windows.Forms.Label label1;
	}
}
