/*
 * Designer half of the confirmation step: creates one read-only, white, single-bordered rich text
 * box whose size and position come from the resource file, and releases the designer container on
 * disposal.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Controllers;

namespace Fenvevo.Device.Applications.HyPAS.Gui.WizardSteps
{
    partial class ConfirmationStep
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose call; when disposing is false,
            // the container is left alone and only the base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.textBoxSettings);
            this.Name = "ConfirmationStep";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        #endregion

        private RichTextBox textBoxSettings;
    }
}
