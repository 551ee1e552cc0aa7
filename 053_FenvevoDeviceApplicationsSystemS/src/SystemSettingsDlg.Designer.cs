namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    partial class SystemSettingsDlg
    {
        #region Member Variables

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemSettingsDlg));

            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(SystemSettingsDlg_FormClosed);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(SystemSettingsDlg_HelpRequested);
        }

        #endregion
    }
}
