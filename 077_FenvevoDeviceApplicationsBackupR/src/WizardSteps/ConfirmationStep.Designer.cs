namespace Fenvevo.Device.Applications.BackupRestore.Gui.WizardSteps
{
    partial class ConfirmationStep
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmationStep));
            this.textBoxSettings = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // textBoxSettings
            // 
            resources.ApplyResources(this.textBoxSettings, "textBoxSettings");
            this.textBoxSettings.BackColor = System.Drawing.Color.White;
            this.textBoxSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSettings.Name = "textBoxSettings";
            this.textBoxSettings.ReadOnly = true;
            // 
            // ConfirmationStep
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxSettings);
            this.Name = "ConfirmationStep";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox textBoxSettings;
    }
}
