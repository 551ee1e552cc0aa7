using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    public partial class EditDestRestriction
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditDestRestriction));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelAddressBook = new System.Windows.Forms.Panel();
            this.comboBoxAddressBook = new ComboBoxExt();
            this.labelAddressBook = new System.Windows.Forms.Label();
            this.panelOneTouch = new System.Windows.Forms.Panel();
            this.comboBoxOneTouch = new ComboBoxExt();
            this.labelOneTouchKey = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.panelAddressBook.SuspendLayout();
            this.panelOneTouch.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.panelAddressBook);
            this.flowPanel.Controls.Add(this.panelOneTouch);
            this.flowPanel.Name = "flowPanel";
            // 
            // panelAddressBook
            // 
            this.panelAddressBook.BackColor = System.Drawing.Color.Transparent;
            this.panelAddressBook.Controls.Add(this.comboBoxAddressBook);
            this.panelAddressBook.Controls.Add(this.labelAddressBook);
            resources.ApplyResources(this.panelAddressBook, "panelAddressBook");
            this.panelAddressBook.Name = "panelAddressBook";
            // 
            // comboBoxAddressBook
            // 
            this.comboBoxAddressBook.AllowDrop = true;
            this.comboBoxAddressBook.DataSourceExt = null;
            this.comboBoxAddressBook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAddressBook.FormattingEnabled = true;
            this.comboBoxAddressBook.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxAddressBook, "comboBoxAddressBook");
            this.comboBoxAddressBook.Name = "comboBoxAddressBook";
            this.comboBoxAddressBook.SelectedIndexExt = -1;
            this.comboBoxAddressBook.SelectedLSItem = null;
            this.comboBoxAddressBook.SelectedLSString = null;
            // 
            // labelAddressBook
            // 
            resources.ApplyResources(this.labelAddressBook, "labelAddressBook");
            this.labelAddressBook.Name = "labelAddressBook";
            // 
            // panelOneTouch
            // 
            this.panelOneTouch.BackColor = System.Drawing.Color.Transparent;
            this.panelOneTouch.Controls.Add(this.comboBoxOneTouch);
            this.panelOneTouch.Controls.Add(this.labelOneTouchKey);
            resources.ApplyResources(this.panelOneTouch, "panelOneTouch");
            this.panelOneTouch.Name = "panelOneTouch";
            // 
            // comboBoxOneTouch
            // 
            this.comboBoxOneTouch.AllowDrop = true;
            this.comboBoxOneTouch.DataSourceExt = null;
            this.comboBoxOneTouch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOneTouch.FormattingEnabled = true;
            this.comboBoxOneTouch.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxOneTouch, "comboBoxOneTouch");
            this.comboBoxOneTouch.Name = "comboBoxOneTouch";
            this.comboBoxOneTouch.SelectedIndexExt = -1;
            this.comboBoxOneTouch.SelectedLSItem = null;
            this.comboBoxOneTouch.SelectedLSString = null;
            // 
            // labelOneTouchKey
            // 
            resources.ApplyResources(this.labelOneTouchKey, "labelOneTouchKey");
            this.labelOneTouchKey.Name = "labelOneTouchKey";
            // 
            // EditDestRestriction
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cpnlSection);
            this.Name = "EditDestRestriction";
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.panelAddressBook.ResumeLayout(false);
            this.panelAddressBook.PerformLayout();
            this.panelOneTouch.ResumeLayout(false);
            this.panelOneTouch.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel panelAddressBook;
        private ComboBoxExt comboBoxAddressBook;
        private System.Windows.Forms.Label labelAddressBook;
        private System.Windows.Forms.Panel panelOneTouch;
        private ComboBoxExt comboBoxOneTouch;
        private System.Windows.Forms.Label labelOneTouchKey;
    }
}
