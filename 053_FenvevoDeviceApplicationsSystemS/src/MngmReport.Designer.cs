namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    partial class MngmReport
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlOutgoingReport;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt comboBox1;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.Panel pnlIncommingReport;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt comboBox2;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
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

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MngmReport));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlOutgoingReport = new System.Windows.Forms.Panel();
            this.comboBox1 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lbl1 = new System.Windows.Forms.Label();
            this.pnlIncommingReport = new System.Windows.Forms.Panel();
            this.comboBox2 = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.label1 = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlOutgoingReport.SuspendLayout();
            this.pnlIncommingReport.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlOutgoingReport);
            this.flowPanel.Controls.Add(this.pnlIncommingReport);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlOutgoingReport
            // 
            this.pnlOutgoingReport.Controls.Add(this.comboBox1);
            this.pnlOutgoingReport.Controls.Add(this.lbl1);
            resources.ApplyResources(this.pnlOutgoingReport, "pnlOutgoingReport");
            this.pnlOutgoingReport.Name = "pnlOutgoingReport";
            // 
            // comboBox1
            // 
            this.comboBox1.DataSourceExt = null;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SelectedIndexExt = -1;
            this.comboBox1.SelectedLSItem = null;
            this.comboBox1.SelectedLSString = null;
            // 
            // lbl1
            // 
            resources.ApplyResources(this.lbl1, "lbl1");
            this.lbl1.Name = "lbl1";
            // 
            // pnlIncommingReport
            // 
            this.pnlIncommingReport.Controls.Add(this.comboBox2);
            this.pnlIncommingReport.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlIncommingReport, "pnlIncommingReport");
            this.pnlIncommingReport.Name = "pnlIncommingReport";
            // 
            // comboBox2
            // 
            this.comboBox2.DataSourceExt = null;
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBox2, "comboBox2");
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.SelectedIndexExt = -1;
            this.comboBox2.SelectedLSItem = null;
            this.comboBox2.SelectedLSString = null;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // MngmReport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cpnlSection);
            this.Name = "MngmReport";
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlOutgoingReport.ResumeLayout(false);
            this.pnlOutgoingReport.PerformLayout();
            this.pnlIncommingReport.ResumeLayout(false);
            this.pnlIncommingReport.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
    }
}
