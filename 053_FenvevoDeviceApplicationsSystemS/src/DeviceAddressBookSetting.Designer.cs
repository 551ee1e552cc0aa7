using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    partial class DeviceAddressBookSetting
    {
        #region Compoent Designer generated code
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナ で生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceAddressBookSetting));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelAddressBook = new System.Windows.Forms.Panel();
            this.comboBoxAddressBook = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.labelAddressBook = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.panelAddressBook.SuspendLayout();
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
            // DeviceAddressBookSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "DeviceAddressBookSetting";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.panelAddressBook.ResumeLayout(false);
            this.panelAddressBook.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel panelAddressBook;
        private ComboBoxExt comboBoxAddressBook;
        private System.Windows.Forms.Label labelAddressBook;
        private AutoSizeCollapsible cpnlSection;
    }
}
