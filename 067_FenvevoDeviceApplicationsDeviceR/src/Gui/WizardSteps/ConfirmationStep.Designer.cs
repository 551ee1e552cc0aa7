namespace Fenvevo.Device.Applications.DeviceRestart.Gui.WizardSteps
{
    partial class ConfirmationStep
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
            this.tbConfirmation = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // tbConfirmation
            // 
            this.tbConfirmation.BackColor = System.Drawing.Color.White;
            this.tbConfirmation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbConfirmation.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbConfirmation.Location = new System.Drawing.Point(0, 0);
            this.tbConfirmation.Margin = new System.Windows.Forms.Padding(11, 11, 11, 7);
            this.tbConfirmation.Name = "tbConfirmation";
            this.tbConfirmation.ReadOnly = true;
            this.tbConfirmation.Size = new System.Drawing.Size(599, 247);
            this.tbConfirmation.TabIndex = 2;
            this.tbConfirmation.Text = "";
            // 
            // ConfirmationStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbConfirmation);
            this.Name = "ConfirmationStep";
            this.Size = new System.Drawing.Size(599, 264);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox tbConfirmation;
    }
}
