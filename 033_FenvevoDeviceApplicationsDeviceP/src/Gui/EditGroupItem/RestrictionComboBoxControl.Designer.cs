namespace Fenvevo.Device.Applications.DevicePAC.Gui.EditGroupItem
{
    partial class RestrictionComboBoxControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestrictionComboBoxControl));
            this.labelItem = new System.Windows.Forms.Label();
            this.CombineRestrcomboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // labelItem
            // 
            resources.ApplyResources(this.labelItem, "labelItem");
            this.labelItem.Name = "labelItem";
            // 
            // CombineRestrcomboBox
            // 
            resources.ApplyResources(this.CombineRestrcomboBox, "CombineRestrcomboBox");
            this.CombineRestrcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CombineRestrcomboBox.FormattingEnabled = true;
            this.CombineRestrcomboBox.Name = "CombineRestrcomboBox";
            this.CombineRestrcomboBox.SelectedIndexChanged += new System.EventHandler(this.CombineRestrcomboBox_SelectedIndexChanged);
            // 
            // RestrictionComboBoxControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.CombineRestrcomboBox);
            this.Controls.Add(this.labelItem);
            this.Name = "RestrictionComboBoxControl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label labelItem;
        private System.Windows.Forms.ComboBox CombineRestrcomboBox;
    }
}
