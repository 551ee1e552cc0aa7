/*
 * A dialog for editing one value, typed as either a Number (up to 20 characters, checked by the N1
 * character set) or an Id (up to 4 alphanumeric characters, zero-padded on the left). Before
 * showing it, the caller sets EditText, Caption, Allowed and ValueType, and may call
 * SetEmptyCheker. When the dialog is shown, the caption and text are copied into the controls.
 * Pressing button1 or Enter runs the checkers in order, normalizes the text, and then checks it
 * against Allowed through the duplicate checker. DialogResult becomes OK only when every check
 * passes, and EditText then returns the normalized value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Fax
{
    public class PermitListEdit : Form
    {
        private System.ComponentModel.IContainer components = null;

        private Button button1;
        private Button button2;
        private Label label;
        private TextBox textBox;

        private string text = string.Empty;
        private string caption = string.Empty;
        private PermitEditValueType valType;

        /// <summary>
        /// Alphanumeric checker used for Id values. N1Checker below is used for Number values, and
        /// valueChecker points at whichever one the ValueType setter last chose.
        /// </summary>
        private TextBoxValueCharSetChecker A2Checker = new TextBoxValueCharSetChecker(
            CharSets.CharPatterns.Alphanumeric);
        private TextBoxValueCharSetChecker N1Checker = new TextBoxValueCharSetChecker(
            CharSets.CharPatterns.N1);
        private EmptyStringEditBoxChecker emptyValueChecker = new EmptyStringEditBoxChecker(true);
        private TextBoxValueCharSetChecker valueChecker;
        /// <summary>
        /// Its list is not set here; Button1Click assigns Allowed to it just before each duplicate
        /// check, so changes to Allowed after construction are still seen.
        /// </summary>
        private EncryptionKeyDublicateChecker keyDublicateChecker = new EncryptionKeyDublicateChecker();
        private StartWithHyphenChecker hyphenValueChecker = new StartWithHyphenChecker();

        private List<string> allowed;

		public PermitListEdit()
		{
			InitializeComponent();
            // Going through the ValueType setter registers N1Checker and sets MaxLength to 20, so
            // valueChecker is never null when button1 is clicked.
            ValueType = PermitEditValueType.Number;
            keyDublicateChecker.UnregisterTextBox(textBox);
            keyDublicateChecker.RegisterTextBox(textBox);
            // Runs the text-changed handler once so button1 starts disabled while the text box is
            // still empty.
            TextBoxTextChanged(this, null);
		}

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PermitListEdit));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label = new System.Windows.Forms.Label();
            this.textBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button1Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // label
            // 
            resources.ApplyResources(this.label, "label");
            this.label.Name = "label";
            // 
            // textBox
            // 
            resources.ApplyResources(this.textBox, "textBox");
            this.textBox.Name = "textBox";
            this.textBox.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            this.textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            // 
            // PermitListEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.label);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PermitListEdit";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.PermitListEditLoad);
            this.Shown += new System.EventHandler(this.EncryptionKeyEditShown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.PermitListEditHelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public string EditText
        {
            get { return text; }
            set { text = value; }
        }

        public List<string> Allowed
        {
            get { return allowed; }
            set { allowed = value; }
        }

        public string Caption
        {
            set { caption = value; }
        }

        /// <summary>
        /// The setter unregisters both character-set checkers and then registers only the chosen
        /// one, so switching from Number to Id leaves a single character set active. For a value
        /// matching neither case, MaxLength and valueChecker keep their previous settings.
        /// </summary>
        public PermitEditValueType ValueType
        {
            get { return valType; }
            set
            {
                valType = value;
                A2Checker.UnregisterTextBox(textBox);
                N1Checker.UnregisterTextBox(textBox);
                switch (valType)
                {
                    case PermitEditValueType.Number:
                        textBox.MaxLength = 20;
                        valueChecker = N1Checker;
                        break;
                    case PermitEditValueType.Id:
                        textBox.MaxLength = 4;
                        valueChecker = A2Checker;
                        break;
                }
                valueChecker.RegisterTextBox(textBox);
            }
        }

        /// <summary>
        /// Optional step: only after this call do the empty-string and hyphen checkers watch the
        /// text box, and Button1Click queries both of them on every click.
        /// </summary>
        public void SetEmptyCheker()
        {
            emptyValueChecker.UnregisterTextBox(textBox);
            emptyValueChecker.RegisterTextBox(textBox);
            hyphenValueChecker.UnregisterTextBox(textBox);
            hyphenValueChecker.RegisterTextBox(textBox);
        }

        /// <summary>
        /// Caption and EditText are copied into the controls only here, so setting them after the
        /// dialog is shown does not change what is displayed.
        /// </summary>
        private void EncryptionKeyEditShown(object sender, EventArgs e)
        {
            label.Text = caption;
            textBox.Text = text;
            textBox.Focus();
        }

        /// <summary>
        /// The checks run in order: character set, empty, hyphen, then duplicate. The first three
        /// fall through to the generic error box, while a duplicate shows the localized duplicate
        /// message, with right-aligned reading order when the UI culture is right-to-left. The text
        /// box is rewritten with the normalized text before the duplicate check, so it keeps that
        /// form even when the check fails.
        /// </summary>
        private void Button1Click(object sender, EventArgs e)
        {
            if (valueChecker.CheckAllAndAlarm(false))
            {
                if (emptyValueChecker.CheckAllAndAlarm(false))
                {
                    if (hyphenValueChecker.CheckAllAndAlarm(false))
                    {
                        text = textBox.Text.ToUpper();
                        // Pads Id values to four characters, e.g. "ab" becomes "AB" after ToUpper
                        // and then "00AB". Number values are only upper-cased.
                        while (ValueType == PermitEditValueType.Id
                            && text.Length < 4) text = '0' + text;
                        textBox.Text = text;
                        keyDublicateChecker.list = allowed;
                        if (keyDublicateChecker.CheckAllAndAlarm(false))
                        {
                            DialogResult = DialogResult.OK;
                        }
                        else if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft) MessageBox.Show(
                            LocalizeManager.GetLocalized("dublicate_value"),
                            this.Text,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        else MessageBox.Show(
                            LocalizeManager.GetLocalized("dublicate_value"),
                            this.Text,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                    }
                    else TextBoxValueChecker.ShowErrorMessageBox(this.Text);
                }
                else TextBoxValueChecker.ShowErrorMessageBox(this.Text);
            }
            else TextBoxValueChecker.ShowErrorMessageBox(this.Text);
            // Focus returns to the text box in every outcome, so after an error the user can
            // correct the value at once.
            textBox.Focus();
        }

        private void PermitListEditLoad(object sender, EventArgs e)
        {
        }

        private void PermitListEditHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            CommonOperations.ShowHelp(this,
                                      CommonOperations.FenvevoWindow.kw_Dialog_NumberEdit);
        }

        private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) takes the same path as button1, even while button1 is disabled
            // because the box is empty; the checkers then decide.
            if (e.KeyChar == (char)13)
            {
                Button1Click(sender, new EventArgs());
            }
        }

        private void TextBoxTextChanged(object sender, EventArgs e)
        {
            // button1 is enabled only while the text box holds at least one character.
            button1.Enabled = textBox.Text.Length > 0;
        }

    }
}
