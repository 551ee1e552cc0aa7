using System.Windows.Forms;
using System.ComponentModel;
using System;

namespace Fenvevo.Device.Applications.BackupRestore.Gui.WizardSteps
{
    partial class SelectRestoreDataStep
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectRestoreDataStep));
            this.pnlRestore = new System.Windows.Forms.Panel();
            this.panelTargetData = new System.Windows.Forms.Panel();
            this.pnlOtherDocs = new System.Windows.Forms.Panel();
            this.chkOtherDocuments = new System.Windows.Forms.CheckBox();
            this.pnlMediaCatalog = new System.Windows.Forms.Panel();
            this.chkMediaCatalog = new System.Windows.Forms.CheckBox();
            this.pnlFAXRXDoc = new System.Windows.Forms.Panel();
            this.chkFAXMemoryRX = new System.Windows.Forms.CheckBox();
            this.pnlAddressBook = new System.Windows.Forms.Panel();
            this.chkAddressBook = new System.Windows.Forms.CheckBox();
            this.pnlUserInfoBox = new System.Windows.Forms.Panel();
            this.chkUserInfoBox = new System.Windows.Forms.CheckBox();
            this.pnlIncludeDocFAX = new System.Windows.Forms.Panel();
            this.chkIncludeFAXBoxDoc = new System.Windows.Forms.CheckBox();
            this.pnlIncludeDocCustomBox = new System.Windows.Forms.Panel();
            this.chkIncludeCustomBoxDoc = new System.Windows.Forms.CheckBox();
            this.pnlJobUserAuthSettings = new System.Windows.Forms.Panel();
            this.chkJobAccUserAuthSettings = new System.Windows.Forms.CheckBox();
            this.pnlNetworkSettings = new System.Windows.Forms.Panel();
            this.chkNetworkSettings = new System.Windows.Forms.CheckBox();
            this.pnlDeviceSettings = new System.Windows.Forms.Panel();
            this.chkDeviceSettings = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlRestore.SuspendLayout();
            this.panelTargetData.SuspendLayout();
            this.pnlOtherDocs.SuspendLayout();
            this.pnlMediaCatalog.SuspendLayout();
            this.pnlFAXRXDoc.SuspendLayout();
            this.pnlAddressBook.SuspendLayout();
            this.pnlUserInfoBox.SuspendLayout();
            this.pnlIncludeDocFAX.SuspendLayout();
            this.pnlIncludeDocCustomBox.SuspendLayout();
            this.pnlJobUserAuthSettings.SuspendLayout();
            this.pnlNetworkSettings.SuspendLayout();
            this.pnlDeviceSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRestore
            // 
            this.pnlRestore.Controls.Add(this.panelTargetData);
            resources.ApplyResources(this.pnlRestore, "pnlRestore");
            this.pnlRestore.Name = "pnlRestore";
            // 
            // panelTargetData
            // 
            this.panelTargetData.BackColor = System.Drawing.Color.Transparent;
            this.panelTargetData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTargetData.Controls.Add(this.pnlOtherDocs);
            this.panelTargetData.Controls.Add(this.pnlMediaCatalog);
            this.panelTargetData.Controls.Add(this.pnlFAXRXDoc);
            this.panelTargetData.Controls.Add(this.pnlAddressBook);
            this.panelTargetData.Controls.Add(this.pnlUserInfoBox);
            this.panelTargetData.Controls.Add(this.pnlIncludeDocFAX);
            this.panelTargetData.Controls.Add(this.pnlIncludeDocCustomBox);
            this.panelTargetData.Controls.Add(this.pnlJobUserAuthSettings);
            this.panelTargetData.Controls.Add(this.pnlNetworkSettings);
            this.panelTargetData.Controls.Add(this.pnlDeviceSettings);
            this.panelTargetData.Controls.Add(this.label3);
            resources.ApplyResources(this.panelTargetData, "panelTargetData");
            this.panelTargetData.Name = "panelTargetData";
            // 
            // pnlOtherDocs
            // 
            this.pnlOtherDocs.BackColor = System.Drawing.Color.Transparent;
            this.pnlOtherDocs.Controls.Add(this.chkOtherDocuments);
            resources.ApplyResources(this.pnlOtherDocs, "pnlOtherDocs");
            this.pnlOtherDocs.Name = "pnlOtherDocs";
            this.pnlOtherDocs.Tag = "Other documents";
            // 
            // chkOtherDocuments
            // 
            resources.ApplyResources(this.chkOtherDocuments, "chkOtherDocuments");
            this.chkOtherDocuments.Name = "chkOtherDocuments";
            this.chkOtherDocuments.Tag = "Other documents";
            this.chkOtherDocuments.UseVisualStyleBackColor = true;
            // 
            // pnlMediaCatalog
            // 
            this.pnlMediaCatalog.BackColor = System.Drawing.Color.Transparent;
            this.pnlMediaCatalog.Controls.Add(this.chkMediaCatalog);
            resources.ApplyResources(this.pnlMediaCatalog, "pnlMediaCatalog");
            this.pnlMediaCatalog.Name = "pnlMediaCatalog";
            this.pnlMediaCatalog.Tag = "Media catalog";
            // 
            // chkMediaCatalog
            // 
            resources.ApplyResources(this.chkMediaCatalog, "chkMediaCatalog");
            this.chkMediaCatalog.Name = "chkMediaCatalog";
            this.chkMediaCatalog.Tag = "Media catalog";
            this.chkMediaCatalog.UseVisualStyleBackColor = true;
            // 
            // pnlFAXRXDoc
            // 
            this.pnlFAXRXDoc.BackColor = System.Drawing.Color.Transparent;
            this.pnlFAXRXDoc.Controls.Add(this.chkFAXMemoryRX);
            resources.ApplyResources(this.pnlFAXRXDoc, "pnlFAXRXDoc");
            this.pnlFAXRXDoc.Name = "pnlFAXRXDoc";
            this.pnlFAXRXDoc.Tag = "FAX memory RX box documents";
            // 
            // chkFAXMemoryRX
            // 
            resources.ApplyResources(this.chkFAXMemoryRX, "chkFAXMemoryRX");
            this.chkFAXMemoryRX.Name = "chkFAXMemoryRX";
            this.chkFAXMemoryRX.Tag = "FAX memory RX box";
            this.chkFAXMemoryRX.UseVisualStyleBackColor = true;
            // 
            // pnlAddressBook
            // 
            this.pnlAddressBook.BackColor = System.Drawing.Color.Transparent;
            this.pnlAddressBook.Controls.Add(this.chkAddressBook);
            resources.ApplyResources(this.pnlAddressBook, "pnlAddressBook");
            this.pnlAddressBook.Name = "pnlAddressBook";
            this.pnlAddressBook.Tag = "Device address book";
            // 
            // chkAddressBook
            // 
            resources.ApplyResources(this.chkAddressBook, "chkAddressBook");
            this.chkAddressBook.Name = "chkAddressBook";
            this.chkAddressBook.Tag = "Common address book";
            this.chkAddressBook.UseVisualStyleBackColor = true;
            // 
            // pnlUserInfoBox
            // 
            this.pnlUserInfoBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlUserInfoBox.Controls.Add(this.chkUserInfoBox);
            resources.ApplyResources(this.pnlUserInfoBox, "pnlUserInfoBox");
            this.pnlUserInfoBox.Name = "pnlUserInfoBox";
            this.pnlUserInfoBox.Tag = "User information and box";
            // 
            // chkUserInfoBox
            // 
            resources.ApplyResources(this.chkUserInfoBox, "chkUserInfoBox");
            this.chkUserInfoBox.Name = "chkUserInfoBox";
            this.chkUserInfoBox.Tag = "User information and box";
            this.chkUserInfoBox.UseVisualStyleBackColor = true;
            this.chkUserInfoBox.CheckedChanged += new System.EventHandler(this.chkUserInfoBox_CheckedChanged);
            // 
            // pnlIncludeDocFAX
            // 
            this.pnlIncludeDocFAX.BackColor = System.Drawing.Color.Transparent;
            this.pnlIncludeDocFAX.Controls.Add(this.chkIncludeFAXBoxDoc);
            resources.ApplyResources(this.pnlIncludeDocFAX, "pnlIncludeDocFAX");
            this.pnlIncludeDocFAX.Name = "pnlIncludeDocFAX";
            this.pnlIncludeDocFAX.Tag = "FAX box/FAX forwarding settings documents";
            // 
            // chkIncludeFAXBoxDoc
            // 
            resources.ApplyResources(this.chkIncludeFAXBoxDoc, "chkIncludeFAXBoxDoc");
            this.chkIncludeFAXBoxDoc.Name = "chkIncludeFAXBoxDoc";
            this.chkIncludeFAXBoxDoc.Tag = "Include documents of FAX related box";
            this.chkIncludeFAXBoxDoc.UseVisualStyleBackColor = true;
            // 
            // pnlIncludeDocCustomBox
            // 
            this.pnlIncludeDocCustomBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlIncludeDocCustomBox.Controls.Add(this.chkIncludeCustomBoxDoc);
            resources.ApplyResources(this.pnlIncludeDocCustomBox, "pnlIncludeDocCustomBox");
            this.pnlIncludeDocCustomBox.Name = "pnlIncludeDocCustomBox";
            this.pnlIncludeDocCustomBox.Tag = "Custom box documents";
            // 
            // chkIncludeCustomBoxDoc
            // 
            resources.ApplyResources(this.chkIncludeCustomBoxDoc, "chkIncludeCustomBoxDoc");
            this.chkIncludeCustomBoxDoc.Name = "chkIncludeCustomBoxDoc";
            this.chkIncludeCustomBoxDoc.Tag = "Include documents of Custom box";
            this.chkIncludeCustomBoxDoc.UseVisualStyleBackColor = true;
            // 
            // pnlJobUserAuthSettings
            // 
            this.pnlJobUserAuthSettings.BackColor = System.Drawing.Color.Transparent;
            this.pnlJobUserAuthSettings.Controls.Add(this.chkJobAccUserAuthSettings);
            resources.ApplyResources(this.pnlJobUserAuthSettings, "pnlJobUserAuthSettings");
            this.pnlJobUserAuthSettings.Name = "pnlJobUserAuthSettings";
            this.pnlJobUserAuthSettings.Tag = "Job accounting/User authentication settings";
            // 
            // chkJobAccUserAuthSettings
            // 
            resources.ApplyResources(this.chkJobAccUserAuthSettings, "chkJobAccUserAuthSettings");
            this.chkJobAccUserAuthSettings.Name = "chkJobAccUserAuthSettings";
            this.chkJobAccUserAuthSettings.Tag = "Job accounting/Authentication";
            this.chkJobAccUserAuthSettings.UseVisualStyleBackColor = true;
            // 
            // pnlNetworkSettings
            // 
            this.pnlNetworkSettings.BackColor = System.Drawing.Color.Transparent;
            this.pnlNetworkSettings.Controls.Add(this.chkNetworkSettings);
            resources.ApplyResources(this.pnlNetworkSettings, "pnlNetworkSettings");
            this.pnlNetworkSettings.Name = "pnlNetworkSettings";
            this.pnlNetworkSettings.Tag = "Network settings";
            // 
            // chkNetworkSettings
            // 
            resources.ApplyResources(this.chkNetworkSettings, "chkNetworkSettings");
            this.chkNetworkSettings.Name = "chkNetworkSettings";
            this.chkNetworkSettings.Tag = "Network settings";
            this.chkNetworkSettings.UseVisualStyleBackColor = true;
            // 
            // pnlDeviceSettings
            // 
            this.pnlDeviceSettings.BackColor = System.Drawing.Color.Transparent;
            this.pnlDeviceSettings.Controls.Add(this.chkDeviceSettings);
            resources.ApplyResources(this.pnlDeviceSettings, "pnlDeviceSettings");
            this.pnlDeviceSettings.Name = "pnlDeviceSettings";
            this.pnlDeviceSettings.Tag = "Device settings";
            // 
            // chkDeviceSettings
            // 
            resources.ApplyResources(this.chkDeviceSettings, "chkDeviceSettings");
            this.chkDeviceSettings.Name = "chkDeviceSettings";
            this.chkDeviceSettings.Tag = "Device settings";
            this.chkDeviceSettings.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // SelectRestoreDataStep
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlRestore);
            this.Name = "SelectRestoreDataStep";
            this.pnlRestore.ResumeLayout(false);
            this.panelTargetData.ResumeLayout(false);
            this.panelTargetData.PerformLayout();
            this.pnlOtherDocs.ResumeLayout(false);
            this.pnlOtherDocs.PerformLayout();
            this.pnlMediaCatalog.ResumeLayout(false);
            this.pnlMediaCatalog.PerformLayout();
            this.pnlFAXRXDoc.ResumeLayout(false);
            this.pnlFAXRXDoc.PerformLayout();
            this.pnlAddressBook.ResumeLayout(false);
            this.pnlAddressBook.PerformLayout();
            this.pnlUserInfoBox.ResumeLayout(false);
            this.pnlUserInfoBox.PerformLayout();
            this.pnlIncludeDocFAX.ResumeLayout(false);
            this.pnlIncludeDocFAX.PerformLayout();
            this.pnlIncludeDocCustomBox.ResumeLayout(false);
            this.pnlIncludeDocCustomBox.PerformLayout();
            this.pnlJobUserAuthSettings.ResumeLayout(false);
            this.pnlJobUserAuthSettings.PerformLayout();
            this.pnlNetworkSettings.ResumeLayout(false);
            this.pnlNetworkSettings.PerformLayout();
            this.pnlDeviceSettings.ResumeLayout(false);
            this.pnlDeviceSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlRestore;
        private System.Windows.Forms.Panel panelTargetData;
        private System.Windows.Forms.Panel pnlOtherDocs;
        private System.Windows.Forms.CheckBox chkOtherDocuments;
        private System.Windows.Forms.Panel pnlMediaCatalog;
        private System.Windows.Forms.CheckBox chkMediaCatalog;
        private System.Windows.Forms.Panel pnlFAXRXDoc;
        private System.Windows.Forms.CheckBox chkFAXMemoryRX;
        private System.Windows.Forms.Panel pnlAddressBook;
        private System.Windows.Forms.CheckBox chkAddressBook;
        private System.Windows.Forms.Panel pnlUserInfoBox;
        private System.Windows.Forms.CheckBox chkUserInfoBox;
        private System.Windows.Forms.Panel pnlIncludeDocFAX;
        private System.Windows.Forms.CheckBox chkIncludeFAXBoxDoc;
        private System.Windows.Forms.Panel pnlIncludeDocCustomBox;
        private System.Windows.Forms.CheckBox chkIncludeCustomBoxDoc;
        private System.Windows.Forms.Panel pnlJobUserAuthSettings;
        private System.Windows.Forms.CheckBox chkJobAccUserAuthSettings;
        private System.Windows.Forms.Panel pnlNetworkSettings;
        private System.Windows.Forms.CheckBox chkNetworkSettings;
        private System.Windows.Forms.Panel pnlDeviceSettings;
        private System.Windows.Forms.CheckBox chkDeviceSettings;
        private Label label3;
      
    }
}
