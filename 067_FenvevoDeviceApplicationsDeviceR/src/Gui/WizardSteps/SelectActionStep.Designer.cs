namespace Fenvevo.Device.Applications.DeviceRestart.Gui.WizardSteps
{
    partial class SelectActionStep
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Выполните необходимую очистку ресурсов.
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
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectActionStep));
            this.pnlScreen = new System.Windows.Forms.Panel();
            this.lblDeviceRestart = new System.Windows.Forms.Label();
            this.lblNetworkRestart = new System.Windows.Forms.Label();
            this.rbNetworkRestart = new System.Windows.Forms.RadioButton();
            this.rbDeviceRestart = new System.Windows.Forms.RadioButton();
            this.pnlScreen.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlScreen
            // 
            resources.ApplyResources(this.pnlScreen, "pnlScreen");
            this.pnlScreen.BackColor = System.Drawing.Color.White;
            this.pnlScreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlScreen.Controls.Add(this.lblDeviceRestart);
            this.pnlScreen.Controls.Add(this.lblNetworkRestart);
            this.pnlScreen.Controls.Add(this.rbNetworkRestart);
            this.pnlScreen.Controls.Add(this.rbDeviceRestart);
            this.pnlScreen.Name = "pnlScreen";
            // 
            // lblDeviceRestart
            // 
            resources.ApplyResources(this.lblDeviceRestart, "lblDeviceRestart");
            this.lblDeviceRestart.Name = "lblDeviceRestart";
            // 
            // lblNetworkRestart
            // 
            resources.ApplyResources(this.lblNetworkRestart, "lblNetworkRestart");
            this.lblNetworkRestart.Name = "lblNetworkRestart";
            // 
            // rbNetworkRestart
            // 
            resources.ApplyResources(this.rbNetworkRestart, "rbNetworkRestart");
            this.rbNetworkRestart.Name = "rbNetworkRestart";
            this.rbNetworkRestart.UseVisualStyleBackColor = true;
            // 
            // rbDeviceRestart
            // 
            resources.ApplyResources(this.rbDeviceRestart, "rbDeviceRestart");
            this.rbDeviceRestart.Checked = true;
            this.rbDeviceRestart.Name = "rbDeviceRestart";
            this.rbDeviceRestart.TabStop = true;
            this.rbDeviceRestart.UseVisualStyleBackColor = true;
            // 
            // SelectActionStep
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlScreen);
            this.Name = "SelectActionStep";
            this.pnlScreen.ResumeLayout(false);
            this.pnlScreen.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlScreen;
        private System.Windows.Forms.Label lblDeviceRestart;
        private System.Windows.Forms.Label lblNetworkRestart;
        private System.Windows.Forms.RadioButton rbNetworkRestart;
        private System.Windows.Forms.RadioButton rbDeviceRestart;
    }
}
