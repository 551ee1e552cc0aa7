using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    partial class ICCProfileSettings
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ICCProfileSettings));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlUsingICCProfile = new System.Windows.Forms.Panel();
            this.rbUsingICCProfileOff = new System.Windows.Forms.RadioButton();
            this.rbUsingICCProfileOn = new System.Windows.Forms.RadioButton();
            this.lblUsingICCProfile = new System.Windows.Forms.Label();
            this.pnlRGBSourceProfile = new System.Windows.Forms.Panel();
            this.rbsRGB = new System.Windows.Forms.RadioButton();
            this.rbAdobeRGB = new System.Windows.Forms.RadioButton();
            this.lblRGBSourceProfile = new System.Windows.Forms.Label();
            this.pnlRGBRenderingIntent = new System.Windows.Forms.Panel();
            this.cmbRGBRenderingIntent = new ComboBoxExt();
            this.lblRGBRenderingIntent = new System.Windows.Forms.Label();
            this.pnlUsingGrayscaleSource = new System.Windows.Forms.Panel();
            this.rbUsingGrayscaleSourceOff = new System.Windows.Forms.RadioButton();
            this.rbUsingGrayscaleSourceOn = new System.Windows.Forms.RadioButton();
            this.lblUsingGrayscaleSource = new System.Windows.Forms.Label();
            this.pnlCMYKSimulationProfile = new System.Windows.Forms.Panel();
            this.cmbCMYKSimulationProfile = new ComboBoxExt();
            this.lblCMYKSimulationProfile = new System.Windows.Forms.Label();
            this.pnlGCRLevelatOutput = new System.Windows.Forms.Panel();
            this.rbGCRLevelatOutputHigh = new System.Windows.Forms.RadioButton();
            this.rbGCRLevelatOutputModerate = new System.Windows.Forms.RadioButton();
            this.lblGCRLevelatOutput = new System.Windows.Forms.Label();
            this.pnlProcessSpotColors = new System.Windows.Forms.Panel();
            this.rbProcessSpotColorsOff = new System.Windows.Forms.RadioButton();
            this.rbProcessSpotColorsOn = new System.Windows.Forms.RadioButton();
            this.lblProcessSpotColors = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlUsingICCProfile.SuspendLayout();
            this.pnlRGBSourceProfile.SuspendLayout();
            this.pnlRGBRenderingIntent.SuspendLayout();
            this.pnlUsingGrayscaleSource.SuspendLayout();
            this.pnlCMYKSimulationProfile.SuspendLayout();
            this.pnlGCRLevelatOutput.SuspendLayout();
            this.pnlProcessSpotColors.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlUsingICCProfile);
            this.flowPanel.Controls.Add(this.pnlRGBSourceProfile);
            this.flowPanel.Controls.Add(this.pnlRGBRenderingIntent);
            this.flowPanel.Controls.Add(this.pnlUsingGrayscaleSource);
            this.flowPanel.Controls.Add(this.pnlCMYKSimulationProfile);
            this.flowPanel.Controls.Add(this.pnlGCRLevelatOutput);
            this.flowPanel.Controls.Add(this.pnlProcessSpotColors);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlUsingICCProfile
            // 
            this.pnlUsingICCProfile.Controls.Add(this.rbUsingICCProfileOff);
            this.pnlUsingICCProfile.Controls.Add(this.rbUsingICCProfileOn);
            this.pnlUsingICCProfile.Controls.Add(this.lblUsingICCProfile);
            resources.ApplyResources(this.pnlUsingICCProfile, "pnlUsingICCProfile");
            this.pnlUsingICCProfile.Name = "pnlUsingICCProfile";
            // 
            // rbUsingICCProfileOff
            // 
            resources.ApplyResources(this.rbUsingICCProfileOff, "rbUsingICCProfileOff");
            this.rbUsingICCProfileOff.Name = "rbUsingICCProfileOff";
            this.rbUsingICCProfileOff.TabStop = true;
            this.rbUsingICCProfileOff.Tag = "Off";
            this.rbUsingICCProfileOff.UseVisualStyleBackColor = true;
            // 
            // rbUsingICCProfileOn
            // 
            resources.ApplyResources(this.rbUsingICCProfileOn, "rbUsingICCProfileOn");
            this.rbUsingICCProfileOn.Name = "rbUsingICCProfileOn";
            this.rbUsingICCProfileOn.TabStop = true;
            this.rbUsingICCProfileOn.Tag = "On";
            this.rbUsingICCProfileOn.UseVisualStyleBackColor = true;
            this.rbUsingICCProfileOn.CheckedChanged += new System.EventHandler(this.rbUsingICCProfileOn_CheckedChanged);
            // 
            // lblUsingICCProfile
            // 
            resources.ApplyResources(this.lblUsingICCProfile, "lblUsingICCProfile");
            this.lblUsingICCProfile.Name = "lblUsingICCProfile";
            // 
            // pnlRGBSourceProfile
            // 
            this.pnlRGBSourceProfile.Controls.Add(this.rbsRGB);
            this.pnlRGBSourceProfile.Controls.Add(this.rbAdobeRGB);
            this.pnlRGBSourceProfile.Controls.Add(this.lblRGBSourceProfile);
            resources.ApplyResources(this.pnlRGBSourceProfile, "pnlRGBSourceProfile");
            this.pnlRGBSourceProfile.Name = "pnlRGBSourceProfile";
            // 
            // rbsRGB
            // 
            resources.ApplyResources(this.rbsRGB, "rbsRGB");
            this.rbsRGB.Name = "rbsRGB";
            this.rbsRGB.TabStop = true;
            this.rbsRGB.Tag = "sRGB";
            this.rbsRGB.UseVisualStyleBackColor = true;
            // 
            // rbAdobeRGB
            // 
            resources.ApplyResources(this.rbAdobeRGB, "rbAdobeRGB");
            this.rbAdobeRGB.Name = "rbAdobeRGB";
            this.rbAdobeRGB.TabStop = true;
            this.rbAdobeRGB.Tag = "Adobe RGB";
            this.rbAdobeRGB.UseVisualStyleBackColor = true;
            // 
            // lblRGBSourceProfile
            // 
            resources.ApplyResources(this.lblRGBSourceProfile, "lblRGBSourceProfile");
            this.lblRGBSourceProfile.Name = "lblRGBSourceProfile";
            // 
            // pnlRGBRenderingIntent
            // 
            this.pnlRGBRenderingIntent.Controls.Add(this.cmbRGBRenderingIntent);
            this.pnlRGBRenderingIntent.Controls.Add(this.lblRGBRenderingIntent);
            resources.ApplyResources(this.pnlRGBRenderingIntent, "pnlRGBRenderingIntent");
            this.pnlRGBRenderingIntent.Name = "pnlRGBRenderingIntent";
            // 
            // cmbRGBRenderingIntent
            // 
            this.cmbRGBRenderingIntent.DataSourceExt = null;
            this.cmbRGBRenderingIntent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRGBRenderingIntent.FormattingEnabled = true;
            this.cmbRGBRenderingIntent.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbRGBRenderingIntent, "cmbRGBRenderingIntent");
            this.cmbRGBRenderingIntent.Name = "cmbRGBRenderingIntent";
            this.cmbRGBRenderingIntent.SelectedIndexExt = -1;
            this.cmbRGBRenderingIntent.SelectedLSItem = null;
            this.cmbRGBRenderingIntent.SelectedLSString = null;
            // 
            // lblRGBRenderingIntent
            // 
            resources.ApplyResources(this.lblRGBRenderingIntent, "lblRGBRenderingIntent");
            this.lblRGBRenderingIntent.Name = "lblRGBRenderingIntent";
            // 
            // pnlUsingGrayscaleSource
            // 
            this.pnlUsingGrayscaleSource.Controls.Add(this.rbUsingGrayscaleSourceOff);
            this.pnlUsingGrayscaleSource.Controls.Add(this.rbUsingGrayscaleSourceOn);
            this.pnlUsingGrayscaleSource.Controls.Add(this.lblUsingGrayscaleSource);
            resources.ApplyResources(this.pnlUsingGrayscaleSource, "pnlUsingGrayscaleSource");
            this.pnlUsingGrayscaleSource.Name = "pnlUsingGrayscaleSource";
            // 
            // rbUsingGrayscaleSourceOff
            // 
            resources.ApplyResources(this.rbUsingGrayscaleSourceOff, "rbUsingGrayscaleSourceOff");
            this.rbUsingGrayscaleSourceOff.Name = "rbUsingGrayscaleSourceOff";
            this.rbUsingGrayscaleSourceOff.TabStop = true;
            this.rbUsingGrayscaleSourceOff.Tag = "Off";
            this.rbUsingGrayscaleSourceOff.UseVisualStyleBackColor = true;
            // 
            // rbUsingGrayscaleSourceOn
            // 
            resources.ApplyResources(this.rbUsingGrayscaleSourceOn, "rbUsingGrayscaleSourceOn");
            this.rbUsingGrayscaleSourceOn.Name = "rbUsingGrayscaleSourceOn";
            this.rbUsingGrayscaleSourceOn.TabStop = true;
            this.rbUsingGrayscaleSourceOn.Tag = "On";
            this.rbUsingGrayscaleSourceOn.UseVisualStyleBackColor = true;
            // 
            // lblUsingGrayscaleSource
            // 
            resources.ApplyResources(this.lblUsingGrayscaleSource, "lblUsingGrayscaleSource");
            this.lblUsingGrayscaleSource.Name = "lblUsingGrayscaleSource";
            // 
            // pnlCMYKSimulationProfile
            // 
            this.pnlCMYKSimulationProfile.Controls.Add(this.cmbCMYKSimulationProfile);
            this.pnlCMYKSimulationProfile.Controls.Add(this.lblCMYKSimulationProfile);
            resources.ApplyResources(this.pnlCMYKSimulationProfile, "pnlCMYKSimulationProfile");
            this.pnlCMYKSimulationProfile.Name = "pnlCMYKSimulationProfile";
            // 
            // cmbCMYKSimulationProfile
            // 
            this.cmbCMYKSimulationProfile.DataSourceExt = null;
            this.cmbCMYKSimulationProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCMYKSimulationProfile.FormattingEnabled = true;
            this.cmbCMYKSimulationProfile.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbCMYKSimulationProfile, "cmbCMYKSimulationProfile");
            this.cmbCMYKSimulationProfile.Name = "cmbCMYKSimulationProfile";
            this.cmbCMYKSimulationProfile.SelectedIndexExt = -1;
            this.cmbCMYKSimulationProfile.SelectedLSItem = null;
            this.cmbCMYKSimulationProfile.SelectedLSString = null;
            // 
            // lblCMYKSimulationProfile
            // 
            resources.ApplyResources(this.lblCMYKSimulationProfile, "lblCMYKSimulationProfile");
            this.lblCMYKSimulationProfile.Name = "lblCMYKSimulationProfile";
            // 
            // pnlGCRLevelatOutput
            // 
            this.pnlGCRLevelatOutput.Controls.Add(this.rbGCRLevelatOutputHigh);
            this.pnlGCRLevelatOutput.Controls.Add(this.rbGCRLevelatOutputModerate);
            this.pnlGCRLevelatOutput.Controls.Add(this.lblGCRLevelatOutput);
            resources.ApplyResources(this.pnlGCRLevelatOutput, "pnlGCRLevelatOutput");
            this.pnlGCRLevelatOutput.Name = "pnlGCRLevelatOutput";
            // 
            // rbGCRLevelatOutputHigh
            // 
            resources.ApplyResources(this.rbGCRLevelatOutputHigh, "rbGCRLevelatOutputHigh");
            this.rbGCRLevelatOutputHigh.Name = "rbGCRLevelatOutputHigh";
            this.rbGCRLevelatOutputHigh.TabStop = true;
            this.rbGCRLevelatOutputHigh.Tag = "High GCR";
            this.rbGCRLevelatOutputHigh.UseVisualStyleBackColor = true;
            // 
            // rbGCRLevelatOutputModerate
            // 
            resources.ApplyResources(this.rbGCRLevelatOutputModerate, "rbGCRLevelatOutputModerate");
            this.rbGCRLevelatOutputModerate.Name = "rbGCRLevelatOutputModerate";
            this.rbGCRLevelatOutputModerate.TabStop = true;
            this.rbGCRLevelatOutputModerate.Tag = "Moderate GCR";
            this.rbGCRLevelatOutputModerate.UseVisualStyleBackColor = true;
            // 
            // lblGCRLevelatOutput
            // 
            resources.ApplyResources(this.lblGCRLevelatOutput, "lblGCRLevelatOutput");
            this.lblGCRLevelatOutput.Name = "lblGCRLevelatOutput";
            // 
            // pnlProcessSpotColors
            // 
            this.pnlProcessSpotColors.Controls.Add(this.rbProcessSpotColorsOff);
            this.pnlProcessSpotColors.Controls.Add(this.rbProcessSpotColorsOn);
            this.pnlProcessSpotColors.Controls.Add(this.lblProcessSpotColors);
            resources.ApplyResources(this.pnlProcessSpotColors, "pnlProcessSpotColors");
            this.pnlProcessSpotColors.Name = "pnlProcessSpotColors";
            // 
            // rbProcessSpotColorsOff
            // 
            resources.ApplyResources(this.rbProcessSpotColorsOff, "rbProcessSpotColorsOff");
            this.rbProcessSpotColorsOff.Name = "rbProcessSpotColorsOff";
            this.rbProcessSpotColorsOff.TabStop = true;
            this.rbProcessSpotColorsOff.Tag = "Off";
            this.rbProcessSpotColorsOff.UseVisualStyleBackColor = true;
            // 
            // rbProcessSpotColorsOn
            // 
            resources.ApplyResources(this.rbProcessSpotColorsOn, "rbProcessSpotColorsOn");
            this.rbProcessSpotColorsOn.Name = "rbProcessSpotColorsOn";
            this.rbProcessSpotColorsOn.TabStop = true;
            this.rbProcessSpotColorsOn.Tag = "On";
            this.rbProcessSpotColorsOn.UseVisualStyleBackColor = true;
            // 
            // lblProcessSpotColors
            // 
            resources.ApplyResources(this.lblProcessSpotColors, "lblProcessSpotColors");
            this.lblProcessSpotColors.Name = "lblProcessSpotColors";
            // 
            // ICCProfileSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "ICCProfileSettings";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlUsingICCProfile.ResumeLayout(false);
            this.pnlUsingICCProfile.PerformLayout();
            this.pnlRGBSourceProfile.ResumeLayout(false);
            this.pnlRGBSourceProfile.PerformLayout();
            this.pnlRGBRenderingIntent.ResumeLayout(false);
            this.pnlRGBRenderingIntent.PerformLayout();
            this.pnlUsingGrayscaleSource.ResumeLayout(false);
            this.pnlUsingGrayscaleSource.PerformLayout();
            this.pnlCMYKSimulationProfile.ResumeLayout(false);
            this.pnlCMYKSimulationProfile.PerformLayout();
            this.pnlGCRLevelatOutput.ResumeLayout(false);
            this.pnlGCRLevelatOutput.PerformLayout();
            this.pnlProcessSpotColors.ResumeLayout(false);
            this.pnlProcessSpotColors.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlUsingICCProfile;
        private System.Windows.Forms.RadioButton rbUsingICCProfileOff;
        private System.Windows.Forms.RadioButton rbUsingICCProfileOn;
        private System.Windows.Forms.Label lblUsingICCProfile;
        private System.Windows.Forms.Panel pnlRGBSourceProfile;
        private System.Windows.Forms.RadioButton rbsRGB;
        private System.Windows.Forms.RadioButton rbAdobeRGB;
        private System.Windows.Forms.Label lblRGBSourceProfile;
        private System.Windows.Forms.Panel pnlRGBRenderingIntent;
        private ComboBoxExt cmbRGBRenderingIntent;
        private System.Windows.Forms.Label lblRGBRenderingIntent;
        private System.Windows.Forms.Panel pnlUsingGrayscaleSource;
        private System.Windows.Forms.RadioButton rbUsingGrayscaleSourceOff;
        private System.Windows.Forms.RadioButton rbUsingGrayscaleSourceOn;
        private System.Windows.Forms.Label lblUsingGrayscaleSource;
        private System.Windows.Forms.Panel pnlCMYKSimulationProfile;
        private ComboBoxExt cmbCMYKSimulationProfile;
        private System.Windows.Forms.Label lblCMYKSimulationProfile;
        private System.Windows.Forms.Panel pnlGCRLevelatOutput;
        private System.Windows.Forms.RadioButton rbGCRLevelatOutputHigh;
        private System.Windows.Forms.RadioButton rbGCRLevelatOutputModerate;
        private System.Windows.Forms.Label lblGCRLevelatOutput;
        private System.Windows.Forms.Panel pnlProcessSpotColors;
        private System.Windows.Forms.RadioButton rbProcessSpotColorsOff;
        private System.Windows.Forms.RadioButton rbProcessSpotColorsOn;
        private System.Windows.Forms.Label lblProcessSpotColors;
    }
}
