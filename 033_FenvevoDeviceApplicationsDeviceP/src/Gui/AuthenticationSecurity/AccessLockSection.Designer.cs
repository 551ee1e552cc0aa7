namespace Fenvevo.Device.Applications.DevicePAC.Gui.AuthenticationSecurity
{
    /// <summary>
    /// Общие свойства
    /// </summary>
    public partial class AccessLockSection
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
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
        /// Требуемый метод для поддержки конструктора
        /// — не изменяйте содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessLockSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelAccessLock = new System.Windows.Forms.Panel();
            this.radioButtonAccessLockOff = new System.Windows.Forms.RadioButton();
            this.radioButtonAccessLockOn = new System.Windows.Forms.RadioButton();
            this.labelAccessLock = new System.Windows.Forms.Label();
            this.panelAccessTimes = new System.Windows.Forms.Panel();
            this.numericUpDownAccessTimes = new System.Windows.Forms.NumericUpDown();
            this.labelAccessTimes = new System.Windows.Forms.Label();
            this.panelLockTime = new System.Windows.Forms.Panel();
            this.numericUpDownLockTime = new System.Windows.Forms.NumericUpDown();
            this.labelLockTime = new System.Windows.Forms.Label();
            this.panelLockTarget = new System.Windows.Forms.Panel();
            this.comboBoxLockTarget = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.labelLockTarget = new System.Windows.Forms.Label();
            this.labelLockTimeUnit = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.panelAccessLock.SuspendLayout();
            this.panelAccessTimes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAccessTimes)).BeginInit();
            this.panelLockTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLockTime)).BeginInit();
            this.panelLockTarget.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.panelAccessLock);
            this.flowPanel.Controls.Add(this.panelAccessTimes);
            this.flowPanel.Controls.Add(this.panelLockTime);
            this.flowPanel.Controls.Add(this.panelLockTarget);
            this.flowPanel.Name = "flowPanel";
            // 
            // panelAccessLock
            // 
            this.panelAccessLock.BackColor = System.Drawing.Color.Transparent;
            this.panelAccessLock.Controls.Add(this.radioButtonAccessLockOff);
            this.panelAccessLock.Controls.Add(this.radioButtonAccessLockOn);
            this.panelAccessLock.Controls.Add(this.labelAccessLock);
            resources.ApplyResources(this.panelAccessLock, "panelAccessLock");
            this.panelAccessLock.Name = "panelAccessLock";
            // 
            // radioButtonAccessLockOff
            // 
            resources.ApplyResources(this.radioButtonAccessLockOff, "radioButtonAccessLockOff");
            this.radioButtonAccessLockOff.Name = "radioButtonAccessLockOff";
            this.radioButtonAccessLockOff.TabStop = true;
            this.radioButtonAccessLockOff.Tag = "Off";
            this.radioButtonAccessLockOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonAccessLockOn
            // 
            resources.ApplyResources(this.radioButtonAccessLockOn, "radioButtonAccessLockOn");
            this.radioButtonAccessLockOn.Name = "radioButtonAccessLockOn";
            this.radioButtonAccessLockOn.TabStop = true;
            this.radioButtonAccessLockOn.Tag = "On";
            this.radioButtonAccessLockOn.UseVisualStyleBackColor = true;
            // 
            // labelAccessLock
            // 
            resources.ApplyResources(this.labelAccessLock, "labelAccessLock");
            this.labelAccessLock.Name = "labelAccessLock";
            // 
            // panelAccessTimes
            // 
            this.panelAccessTimes.BackColor = System.Drawing.Color.Transparent;
            this.panelAccessTimes.Controls.Add(this.numericUpDownAccessTimes);
            this.panelAccessTimes.Controls.Add(this.labelAccessTimes);
            resources.ApplyResources(this.panelAccessTimes, "panelAccessTimes");
            this.panelAccessTimes.Name = "panelAccessTimes";
            // 
            // numericUpDownAccessTimes
            // 
            resources.ApplyResources(this.numericUpDownAccessTimes, "numericUpDownAccessTimes");
            this.numericUpDownAccessTimes.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownAccessTimes.Name = "numericUpDownAccessTimes";
            // 
            // labelAccessTimes
            // 
            resources.ApplyResources(this.labelAccessTimes, "labelAccessTimes");
            this.labelAccessTimes.Name = "labelAccessTimes";
            // 
            // panelLockTime
            // 
            this.panelLockTime.BackColor = System.Drawing.Color.Transparent;
            this.panelLockTime.Controls.Add(this.labelLockTimeUnit);
            this.panelLockTime.Controls.Add(this.numericUpDownLockTime);
            this.panelLockTime.Controls.Add(this.labelLockTime);
            resources.ApplyResources(this.panelLockTime, "panelLockTime");
            this.panelLockTime.Name = "panelLockTime";
            // 
            // numericUpDownLockTime
            // 
            resources.ApplyResources(this.numericUpDownLockTime, "numericUpDownLockTime");
            this.numericUpDownLockTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownLockTime.Name = "numericUpDownLockTime";
            // 
            // labelLockTime
            // 
            resources.ApplyResources(this.labelLockTime, "labelLockTime");
            this.labelLockTime.Name = "labelLockTime";
            // 
            // panelLockTarget
            // 
            this.panelLockTarget.BackColor = System.Drawing.Color.Transparent;
            this.panelLockTarget.Controls.Add(this.comboBoxLockTarget);
            this.panelLockTarget.Controls.Add(this.labelLockTarget);
            resources.ApplyResources(this.panelLockTarget, "panelLockTarget");
            this.panelLockTarget.Name = "panelLockTarget";
            // 
            // comboBoxLockTarget
            // 
            this.comboBoxLockTarget.DataSourceExt = null;
            this.comboBoxLockTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLockTarget.FormattingEnabled = true;
            this.comboBoxLockTarget.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxLockTarget, "comboBoxLockTarget");
            this.comboBoxLockTarget.Name = "comboBoxLockTarget";
            this.comboBoxLockTarget.SelectedIndexExt = -1;
            this.comboBoxLockTarget.SelectedLSItem = null;
            this.comboBoxLockTarget.SelectedLSString = null;
            // 
            // labelLockTarget
            // 
            resources.ApplyResources(this.labelLockTarget, "labelLockTarget");
            this.labelLockTarget.Name = "labelLockTarget";
            // 
            // labelLockTimeUnit
            // 
            resources.ApplyResources(this.labelLockTimeUnit, "labelLockTimeUnit");
            this.labelLockTimeUnit.Name = "labelLockTimeUnit";
            // 
            // AccessLockSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "AccessLockSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.panelAccessLock.ResumeLayout(false);
            this.panelAccessLock.PerformLayout();
            this.panelAccessTimes.ResumeLayout(false);
            this.panelAccessTimes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAccessTimes)).EndInit();
            this.panelLockTime.ResumeLayout(false);
            this.panelLockTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLockTime)).EndInit();
            this.panelLockTarget.ResumeLayout(false);
            this.panelLockTarget.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel panelAccessLock;
        private System.Windows.Forms.RadioButton radioButtonAccessLockOff;
        private System.Windows.Forms.RadioButton radioButtonAccessLockOn;
        private System.Windows.Forms.Label labelAccessLock;
        private System.Windows.Forms.Panel panelAccessTimes;
        private System.Windows.Forms.Label labelAccessTimes;
        private System.Windows.Forms.Panel panelLockTime;
        private System.Windows.Forms.NumericUpDown numericUpDownLockTime;
        private System.Windows.Forms.Panel panelLockTarget;
        private System.Windows.Forms.Label labelLockTime;
        private System.Windows.Forms.NumericUpDown numericUpDownAccessTimes;
        private System.Windows.Forms.Label labelLockTarget;
        Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt comboBoxLockTarget;
        private System.Windows.Forms.Label labelLockTimeUnit;
    }
}
