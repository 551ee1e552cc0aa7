namespace Fenvevo.Device.Applications.DevicePAC.Gui.EditGroupItem
{
    partial class RestrictionControl
    {
        /// <summary> 
        /// Требуется переменная конструктора.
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
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestrictionControl));
            this.radioButtonPermit = new System.Windows.Forms.RadioButton();
            this.radioButtonProhibit = new System.Windows.Forms.RadioButton();
            this.labelItem = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // radioButtonPermit
            // 
            resources.ApplyResources(this.radioButtonPermit, "radioButtonPermit");
            this.radioButtonPermit.Name = "radioButtonPermit";
            this.radioButtonPermit.TabStop = true;
            this.radioButtonPermit.UseVisualStyleBackColor = true;
            this.radioButtonPermit.CheckedChanged += new System.EventHandler(this.radioButtons_CheckedChanged);
            // 
            // radioButtonProhibit
            // 
            resources.ApplyResources(this.radioButtonProhibit, "radioButtonProhibit");
            this.radioButtonProhibit.Name = "radioButtonProhibit";
            this.radioButtonProhibit.TabStop = true;
            this.radioButtonProhibit.UseVisualStyleBackColor = true;
            this.radioButtonProhibit.CheckedChanged += new System.EventHandler(this.radioButtons_CheckedChanged);
            // 
            // labelItem
            // 
            resources.ApplyResources(this.labelItem, "labelItem");
            this.labelItem.Name = "labelItem";
            // 
            // RestrictionControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.labelItem);
            this.Controls.Add(this.radioButtonProhibit);
            this.Controls.Add(this.radioButtonPermit);
            this.Name = "RestrictionControl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.RadioButton radioButtonPermit;
        public System.Windows.Forms.RadioButton radioButtonProhibit;
        public System.Windows.Forms.Label labelItem;

    }
}
