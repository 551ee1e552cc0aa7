namespace FunctionManagement.Presentation.UI.Wizard.View
{
    partial class ChooseActivateModeStep
    {
        /// <summary>
        /// Radio button official.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonOfficial;

        /// <summary>
        /// Radio button trial.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonTrial;

        /// <summary>
        /// Table layout panel.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;

        /// <summary>
        /// Label trial mode description.
        /// </summary>
        private System.Windows.Forms.Label labelTrialModeDescription;

        /// <summary>
        /// Label official mode description.
        /// </summary>
        private System.Windows.Forms.Label labelOfficialModeDescription;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseActivateModeStep));
            this.radioButtonOfficial = new System.Windows.Forms.RadioButton();
            this.radioButtonTrial = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelTrialModeDescription = new System.Windows.Forms.Label();
            this.labelOfficialModeDescription = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonOfficial
            // 
            resources.ApplyResources(this.radioButtonOfficial, "radioButtonOfficial");
            this.radioButtonOfficial.Name = "radioButtonOfficial";
            this.radioButtonOfficial.TabStop = true;
            this.radioButtonOfficial.UseVisualStyleBackColor = true;
            this.radioButtonOfficial.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // radioButtonTrial
            // 
            resources.ApplyResources(this.radioButtonTrial, "radioButtonTrial");
            this.radioButtonTrial.Name = "radioButtonTrial";
            this.radioButtonTrial.TabStop = true;
            this.radioButtonTrial.UseVisualStyleBackColor = true;
            this.radioButtonTrial.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.labelTrialModeDescription, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.labelOfficialModeDescription, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.radioButtonTrial, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.radioButtonOfficial, 0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // labelTrialModeDescription
            // 
            resources.ApplyResources(this.labelTrialModeDescription, "labelTrialModeDescription");
            this.labelTrialModeDescription.Name = "labelTrialModeDescription";
            // 
            // labelOfficialModeDescription
            // 
            resources.ApplyResources(this.labelOfficialModeDescription, "labelOfficialModeDescription");
            this.labelOfficialModeDescription.Name = "labelOfficialModeDescription";
            // 
            // ChooseActivateModeStep
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ChooseActivateModeStep";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
