namespace Fenvevo.Device.Applications.DevicePAC.Gui.AuthenticationSecurity
{
    partial class PasswordPolicySection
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::Fenvevo.Device.Applications.DevicePAC.Gui.AuthenticationSecurity.PasswordPolicySection));
			this.cpnlSection = new global::Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.panelPasswordPolicy = new System.Windows.Forms.Panel();
			this.radioButtonPasswordPolicyOff = new System.Windows.Forms.RadioButton();
			this.radioButtonPasswordPolicyOn = new System.Windows.Forms.RadioButton();
			this.labelPasswordPolicy = new System.Windows.Forms.Label();
			this.panelValidityPeriodState = new System.Windows.Forms.Panel();
			this.radioButtonValidityPeriodStateOff = new System.Windows.Forms.RadioButton();
			this.radioButtonValidityPeriodStateOn = new System.Windows.Forms.RadioButton();
			this.labelValidityPeriodState = new System.Windows.Forms.Label();
			this.panelValidityPeriod = new System.Windows.Forms.Panel();
			this.labelValidityPeriodUnit = new System.Windows.Forms.Label();
			this.numericUpDownValidityPeriod = new System.Windows.Forms.NumericUpDown();
			this.panelPasswordLengthState = new System.Windows.Forms.Panel();
			this.radioButtonPasswordLengthOff = new System.Windows.Forms.RadioButton();
			this.labelPasswordLengthState = new System.Windows.Forms.Label();
			this.radioButtonPasswordLengthLengthLimit = new System.Windows.Forms.RadioButton();
			this.panelPasswordLength = new System.Windows.Forms.Panel();
			this.labelPasswordLengthUnit = new System.Windows.Forms.Label();
			this.numericUpDownPasswordLengthValue = new System.Windows.Forms.NumericUpDown();
			this.panelComplexity = new System.Windows.Forms.Panel();
			this.labelComplexity = new System.Windows.Forms.Label();
			this.panelRejectContinuousStringOf3CharactersOrMore = new System.Windows.Forms.Panel();
			this.checkBoxRejectContinuousStringOf3CharactersOrMore = new System.Windows.Forms.CheckBox();
			this.panelUseUpperCaseCharacters = new System.Windows.Forms.Panel();
			this.checkBoxUseUpperCaseCharacters = new System.Windows.Forms.CheckBox();
			this.panelUseLowerCaseCharacters = new System.Windows.Forms.Panel();
			this.checkBoxUseLowerCaseCharacters = new System.Windows.Forms.CheckBox();
			this.panelUseNumericCharacters = new System.Windows.Forms.Panel();
			this.checkBoxUseNumericCharacters = new System.Windows.Forms.CheckBox();
			this.panelUseSymbolicCharacters = new System.Windows.Forms.Panel();
			this.checkBoxUseSymboricCharacters = new System.Windows.Forms.CheckBox();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.panelPasswordPolicy.SuspendLayout();
			this.panelValidityPeriodState.SuspendLayout();
			this.panelValidityPeriod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownValidityPeriod)).BeginInit();
			this.panelPasswordLengthState.SuspendLayout();
			this.panelPasswordLength.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPasswordLengthValue)).BeginInit();
			this.panelComplexity.SuspendLayout();
			this.panelRejectContinuousStringOf3CharactersOrMore.SuspendLayout();
			this.panelUseUpperCaseCharacters.SuspendLayout();
			this.panelUseLowerCaseCharacters.SuspendLayout();
			this.panelUseNumericCharacters.SuspendLayout();
			this.panelUseSymbolicCharacters.SuspendLayout();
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
			this.flowPanel.Controls.Add(this.panelPasswordPolicy);
			this.flowPanel.Controls.Add(this.panelValidityPeriodState);
			this.flowPanel.Controls.Add(this.panelValidityPeriod);
			this.flowPanel.Controls.Add(this.panelPasswordLengthState);
			this.flowPanel.Controls.Add(this.panelPasswordLength);
			this.flowPanel.Controls.Add(this.panelComplexity);
			this.flowPanel.Controls.Add(this.panelRejectContinuousStringOf3CharactersOrMore);
			this.flowPanel.Controls.Add(this.panelUseUpperCaseCharacters);
			this.flowPanel.Controls.Add(this.panelUseLowerCaseCharacters);
			this.flowPanel.Controls.Add(this.panelUseNumericCharacters);
			this.flowPanel.Controls.Add(this.panelUseSymbolicCharacters);
			this.flowPanel.Name = "flowPanel";
			// 
			// panelPasswordPolicy
			// 
			this.panelPasswordPolicy.BackColor = System.Drawing.Color.Transparent;
			this.panelPasswordPolicy.Controls.Add(this.radioButtonPasswordPolicyOff);
			this.panelPasswordPolicy.Controls.Add(this.radioButtonPasswordPolicyOn);
			this.panelPasswordPolicy.Controls.Add(this.labelPasswordPolicy);
			resources.ApplyResources(this.panelPasswordPolicy, "panelPasswordPolicy");
			this.panelPasswordPolicy.Name = "panelPasswordPolicy";
			// 
			// radioButtonPasswordPolicyOff
			// 
			resources.ApplyResources(this.radioButtonPasswordPolicyOff, "radioButtonPasswordPolicyOff");
			this.radioButtonPasswordPolicyOff.Name = "radioButtonPasswordPolicyOff";
			this.radioButtonPasswordPolicyOff.TabStop = true;
			this.radioButtonPasswordPolicyOff.Tag = "Off";
			this.radioButtonPasswordPolicyOff.UseVisualStyleBackColor = true;
			// 
			// radioButtonPasswordPolicyOn
			// 
			resources.ApplyResources(this.radioButtonPasswordPolicyOn, "radioButtonPasswordPolicyOn");
			this.radioButtonPasswordPolicyOn.Name = "radioButtonPasswordPolicyOn";
			this.radioButtonPasswordPolicyOn.TabStop = true;
			this.radioButtonPasswordPolicyOn.Tag = "On";
			this.radioButtonPasswordPolicyOn.UseVisualStyleBackColor = true;
			// 
			// labelPasswordPolicy
			// 
			resources.ApplyResources(this.labelPasswordPolicy, "labelPasswordPolicy");
			this.labelPasswordPolicy.Name = "labelPasswordPolicy";
			// 
			// panelValidityPeriodState
			// 
			this.panelValidityPeriodState.BackColor = System.Drawing.Color.Transparent;
			this.panelValidityPeriodState.Controls.Add(this.radioButtonValidityPeriodStateOff);
			this.panelValidityPeriodState.Controls.Add(this.radioButtonValidityPeriodStateOn);
			this.panelValidityPeriodState.Controls.Add(this.labelValidityPeriodState);
			resources.ApplyResources(this.panelValidityPeriodState, "panelValidityPeriodState");
			this.panelValidityPeriodState.Name = "panelValidityPeriodState";
			// 
			// radioButtonValidityPeriodStateOff
			// 
			resources.ApplyResources(this.radioButtonValidityPeriodStateOff, "radioButtonValidityPeriodStateOff");
			this.radioButtonValidityPeriodStateOff.Name = "radioButtonValidityPeriodStateOff";
			this.radioButtonValidityPeriodStateOff.TabStop = true;
			this.radioButtonValidityPeriodStateOff.Tag = "Off";
			this.radioButtonValidityPeriodStateOff.UseVisualStyleBackColor = true;
			// 
			// radioButtonValidityPeriodStateOn
			// 
			resources.ApplyResources(this.radioButtonValidityPeriodStateOn, "radioButtonValidityPeriodStateOn");
			this.radioButtonValidityPeriodStateOn.Name = "radioButtonValidityPeriodStateOn";
			this.radioButtonValidityPeriodStateOn.TabStop = true;
			this.radioButtonValidityPeriodStateOn.Tag = "On";
			this.radioButtonValidityPeriodStateOn.UseVisualStyleBackColor = true;
			// 
			// labelValidityPeriodState
			// 
			resources.ApplyResources(this.labelValidityPeriodState, "labelValidityPeriodState");
			this.labelValidityPeriodState.Name = "labelValidityPeriodState";
			// 
			// panelValidityPeriod
			// 
			this.panelValidityPeriod.BackColor = System.Drawing.Color.Transparent;
			this.panelValidityPeriod.Controls.Add(this.labelValidityPeriodUnit);
			this.panelValidityPeriod.Controls.Add(this.numericUpDownValidityPeriod);
			resources.ApplyResources(this.panelValidityPeriod, "panelValidityPeriod");
			this.panelValidityPeriod.Name = "panelValidityPeriod";
			// 
			// labelValidityPeriodUnit
			// 
			resources.ApplyResources(this.labelValidityPeriodUnit, "labelValidityPeriodUnit");
			this.labelValidityPeriodUnit.Name = "labelValidityPeriodUnit";
			// 
			// numericUpDownValidityPeriod
			// 
			resources.ApplyResources(this.numericUpDownValidityPeriod, "numericUpDownValidityPeriod");
			this.numericUpDownValidityPeriod.Name = "numericUpDownValidityPeriod";
			// 
			// panelPasswordLengthState
			// 
			this.panelPasswordLengthState.BackColor = System.Drawing.Color.Transparent;
			this.panelPasswordLengthState.Controls.Add(this.radioButtonPasswordLengthOff);
			this.panelPasswordLengthState.Controls.Add(this.labelPasswordLengthState);
			this.panelPasswordLengthState.Controls.Add(this.radioButtonPasswordLengthLengthLimit);
			resources.ApplyResources(this.panelPasswordLengthState, "panelPasswordLengthState");
			this.panelPasswordLengthState.Name = "panelPasswordLengthState";
			// 
			// radioButtonPasswordLengthOff
			// 
			resources.ApplyResources(this.radioButtonPasswordLengthOff, "radioButtonPasswordLengthOff");
			this.radioButtonPasswordLengthOff.Name = "radioButtonPasswordLengthOff";
			this.radioButtonPasswordLengthOff.TabStop = true;
			this.radioButtonPasswordLengthOff.Tag = "Off";
			this.radioButtonPasswordLengthOff.UseVisualStyleBackColor = true;
			// 
			// labelPasswordLengthState
			// 
			resources.ApplyResources(this.labelPasswordLengthState, "labelPasswordLengthState");
			this.labelPasswordLengthState.Name = "labelPasswordLengthState";
			// 
			// radioButtonPasswordLengthLengthLimit
			// 
			resources.ApplyResources(this.radioButtonPasswordLengthLengthLimit, "radioButtonPasswordLengthLengthLimit");
			this.radioButtonPasswordLengthLengthLimit.Name = "radioButtonPasswordLengthLengthLimit";
			this.radioButtonPasswordLengthLengthLimit.TabStop = true;
			this.radioButtonPasswordLengthLengthLimit.Tag = "On";
			this.radioButtonPasswordLengthLengthLimit.UseVisualStyleBackColor = true;
			// 
			// panelPasswordLength
			// 
			this.panelPasswordLength.BackColor = System.Drawing.Color.Transparent;
			this.panelPasswordLength.Controls.Add(this.labelPasswordLengthUnit);
			this.panelPasswordLength.Controls.Add(this.numericUpDownPasswordLengthValue);
			resources.ApplyResources(this.panelPasswordLength, "panelPasswordLength");
			this.panelPasswordLength.Name = "panelPasswordLength";
			// 
			// labelPasswordLengthUnit
			// 
			resources.ApplyResources(this.labelPasswordLengthUnit, "labelPasswordLengthUnit");
			this.labelPasswordLengthUnit.Name = "labelPasswordLengthUnit";
			// 
			// numericUpDownPasswordLengthValue
			// 
			resources.ApplyResources(this.numericUpDownPasswordLengthValue, "numericUpDownPasswordLengthValue");
			this.numericUpDownPasswordLengthValue.Name = "numericUpDownPasswordLengthValue";
			// 
			// panelComplexity
			// 
			this.panelComplexity.BackColor = System.Drawing.Color.Transparent;
			this.panelComplexity.Controls.Add(this.labelComplexity);
			resources.ApplyResources(this.panelComplexity, "panelComplexity");
			this.panelComplexity.Name = "panelComplexity";
			// 
			// labelComplexity
			// 
			resources.ApplyResources(this.labelComplexity, "labelComplexity");
			this.labelComplexity.Name = "labelComplexity";
			// 
			// panelRejectContinuousStringOf3CharactersOrMore
			// 
			this.panelRejectContinuousStringOf3CharactersOrMore.BackColor = System.Drawing.Color.Transparent;
			this.panelRejectContinuousStringOf3CharactersOrMore.Controls.Add(this.checkBoxRejectContinuousStringOf3CharactersOrMore);
			resources.ApplyResources(this.panelRejectContinuousStringOf3CharactersOrMore, "panelRejectContinuousStringOf3CharactersOrMore");
			this.panelRejectContinuousStringOf3CharactersOrMore.Name = "panelRejectContinuousStringOf3CharactersOrMore";
			// 
			// checkBoxRejectContinuousStringOf3CharactersOrMore
			// 
			resources.ApplyResources(this.checkBoxRejectContinuousStringOf3CharactersOrMore, "checkBoxRejectContinuousStringOf3CharactersOrMore");
			this.checkBoxRejectContinuousStringOf3CharactersOrMore.Name = "checkBoxRejectContinuousStringOf3CharactersOrMore";
			// 
			// panelUseUpperCaseCharacters
			// 
			this.panelUseUpperCaseCharacters.BackColor = System.Drawing.Color.Transparent;
			this.panelUseUpperCaseCharacters.Controls.Add(this.checkBoxUseUpperCaseCharacters);
			resources.ApplyResources(this.panelUseUpperCaseCharacters, "panelUseUpperCaseCharacters");
			this.panelUseUpperCaseCharacters.Name = "panelUseUpperCaseCharacters";
			// 
			// checkBoxUseUpperCaseCharacters
			// 
			resources.ApplyResources(this.checkBoxUseUpperCaseCharacters, "checkBoxUseUpperCaseCharacters");
			this.checkBoxUseUpperCaseCharacters.Name = "checkBoxUseUpperCaseCharacters";
			// 
			// panelUseLowerCaseCharacters
			// 
			this.panelUseLowerCaseCharacters.BackColor = System.Drawing.Color.Transparent;
			this.panelUseLowerCaseCharacters.Controls.Add(this.checkBoxUseLowerCaseCharacters);
			resources.ApplyResources(this.panelUseLowerCaseCharacters, "panelUseLowerCaseCharacters");
			this.panelUseLowerCaseCharacters.Name = "panelUseLowerCaseCharacters";
			// 
			// checkBoxUseLowerCaseCharacters
			// 
			resources.ApplyResources(this.checkBoxUseLowerCaseCharacters, "checkBoxUseLowerCaseCharacters");
			this.checkBoxUseLowerCaseCharacters.Name = "checkBoxUseLowerCaseCharacters";
			// 
			// panelUseNumericCharacters
			// 
			this.panelUseNumericCharacters.BackColor = System.Drawing.Color.Transparent;
			this.panelUseNumericCharacters.Controls.Add(this.checkBoxUseNumericCharacters);
			resources.ApplyResources(this.panelUseNumericCharacters, "panelUseNumericCharacters");
			this.panelUseNumericCharacters.Name = "panelUseNumericCharacters";
			// 
			// checkBoxUseNumericCharacters
			// 
			resources.ApplyResources(this.checkBoxUseNumericCharacters, "checkBoxUseNumericCharacters");
			this.checkBoxUseNumericCharacters.Name = "checkBoxUseNumericCharacters";
			// 
			// panelUseSymbolicCharacters
			// 
			this.panelUseSymbolicCharacters.BackColor = System.Drawing.Color.Transparent;
			this.panelUseSymbolicCharacters.Controls.Add(this.checkBoxUseSymboricCharacters);
			resources.ApplyResources(this.panelUseSymbolicCharacters, "panelUseSymbolicCharacters");
			this.panelUseSymbolicCharacters.Name = "panelUseSymbolicCharacters";
			// 
			// checkBoxUseSymboricCharacters
			// 
			resources.ApplyResources(this.checkBoxUseSymboricCharacters, "checkBoxUseSymboricCharacters");
			this.checkBoxUseSymboricCharacters.Name = "checkBoxUseSymboricCharacters";
			// 
			// PasswordPolicySection
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlSection);
			this.Name = "PasswordPolicySection";
			resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.panelPasswordPolicy.ResumeLayout(false);
			this.panelPasswordPolicy.PerformLayout();
			this.panelValidityPeriodState.ResumeLayout(false);
			this.panelValidityPeriodState.PerformLayout();
			this.panelValidityPeriod.ResumeLayout(false);
			this.panelValidityPeriod.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownValidityPeriod)).EndInit();
			this.panelPasswordLengthState.ResumeLayout(false);
			this.panelPasswordLengthState.PerformLayout();
			this.panelPasswordLength.ResumeLayout(false);
			this.panelPasswordLength.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPasswordLengthValue)).EndInit();
			this.panelComplexity.ResumeLayout(false);
			this.panelComplexity.PerformLayout();
			this.panelRejectContinuousStringOf3CharactersOrMore.ResumeLayout(false);
			this.panelRejectContinuousStringOf3CharactersOrMore.PerformLayout();
			this.panelUseUpperCaseCharacters.ResumeLayout(false);
			this.panelUseUpperCaseCharacters.PerformLayout();
			this.panelUseLowerCaseCharacters.ResumeLayout(false);
			this.panelUseLowerCaseCharacters.PerformLayout();
			this.panelUseNumericCharacters.ResumeLayout(false);
			this.panelUseNumericCharacters.PerformLayout();
			this.panelUseSymbolicCharacters.ResumeLayout(false);
			this.panelUseSymbolicCharacters.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

		private global::Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
		private System.Windows.Forms.FlowLayoutPanel flowPanel;
		private System.Windows.Forms.Panel panelPasswordPolicy;
		private System.Windows.Forms.Label labelPasswordPolicy;
		private System.Windows.Forms.Panel panelValidityPeriodState;
		private System.Windows.Forms.Label labelValidityPeriodState;
		private System.Windows.Forms.Panel panelValidityPeriod;
		private System.Windows.Forms.Panel panelPasswordLengthState;
		private System.Windows.Forms.Label labelPasswordLengthState;
		private System.Windows.Forms.RadioButton radioButtonPasswordPolicyOff;
		private System.Windows.Forms.RadioButton radioButtonPasswordPolicyOn;
		private System.Windows.Forms.RadioButton radioButtonValidityPeriodStateOff;
		private System.Windows.Forms.RadioButton radioButtonValidityPeriodStateOn;
		private System.Windows.Forms.NumericUpDown numericUpDownValidityPeriod;
		private System.Windows.Forms.RadioButton radioButtonPasswordLengthOff;
		private System.Windows.Forms.RadioButton radioButtonPasswordLengthLengthLimit;
		private System.Windows.Forms.Panel panelPasswordLength;
		private System.Windows.Forms.NumericUpDown numericUpDownPasswordLengthValue;
		private System.Windows.Forms.Panel panelComplexity;
		private System.Windows.Forms.Label labelComplexity;
		private System.Windows.Forms.Panel panelRejectContinuousStringOf3CharactersOrMore;
		private System.Windows.Forms.CheckBox checkBoxRejectContinuousStringOf3CharactersOrMore;
		private System.Windows.Forms.Panel panelUseUpperCaseCharacters;
		private System.Windows.Forms.CheckBox checkBoxUseUpperCaseCharacters;
		private System.Windows.Forms.Panel panelUseLowerCaseCharacters;
		private System.Windows.Forms.CheckBox checkBoxUseLowerCaseCharacters;
		private System.Windows.Forms.Panel panelUseNumericCharacters;
		private System.Windows.Forms.CheckBox checkBoxUseNumericCharacters;
		private System.Windows.Forms.Panel panelUseSymbolicCharacters;
		private System.Windows.Forms.CheckBox checkBoxUseSymboricCharacters;
		private System.Windows.Forms.Label labelValidityPeriodUnit;
		private System.Windows.Forms.Label labelPasswordLengthUnit;
    }
}
