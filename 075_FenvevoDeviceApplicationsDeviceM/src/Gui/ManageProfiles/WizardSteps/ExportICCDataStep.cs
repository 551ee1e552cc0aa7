/*
 * Asks whether ICC profile data should be exported and, if so, collects a password typed twice.
 * The constructor wires three checkers to both password boxes: allowed character set, not empty,
 * and the confirm box matching the first. NextButtonClick runs those checks only when the checkbox
 * is ticked, and only then copies the password into the shared WizardParams. The WizardParams
 * setter must run before any handler, since every handler writes into that object. Going back
 * clears both the password and the export flag.
 */
#region Using

using System;
using System.Globalization;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

#endregion

namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.ManageProfiles.WizardSteps
{
  public class ExportICCDataStep : UserControl, IWizardStep
  {
    #region Private Fields

    /// <summary>
    /// Shared wizard state, assigned only through the WizardParams property; every button and
    /// checkbox handler writes into it.
    /// </summary>
    WizardParams wizardParams;

    private readonly PasswordMatchValueChecker _passwordChecker;
    
    private readonly EmptyStringEditBoxChecker _emptyChecker;

    /// <summary>
    /// Flags password text with characters outside the CharSets.CharPatterns.A1 set.
    /// </summary>
    private readonly TextBoxValueCharSetChecker _a1Checker;

    #endregion
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panel1;
    private PasswordTextBox txtPassword;
    private System.Windows.Forms.Label lblPassword;
    private System.Windows.Forms.Label lblConfirmPassword;
    private PasswordTextBox txtConfirmPassword;
    private System.Windows.Forms.CheckBox cbxICCExport;
    private System.Windows.Forms.Panel pnlPassword;

    #region Ctors

    public ExportICCDataStep()
    {
      InitializeComponent();

      _a1Checker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.A1);
      _a1Checker.RegisterTextBox(txtPassword);
      _a1Checker.RegisterTextBox(txtConfirmPassword);
      
      _emptyChecker = new EmptyStringEditBoxChecker(false);
      _emptyChecker.RegisterTextBox(txtPassword);
      _emptyChecker.RegisterTextBox(txtConfirmPassword);

      // The first box is the reference value; only the confirm box is registered, so its text is
      // compared against txtPassword.
      _passwordChecker = new PasswordMatchValueChecker(txtPassword);
      _passwordChecker.RegisterTextBox(txtConfirmPassword);

      txtPassword.Text = string.Empty;
      txtConfirmPassword.Text = string.Empty;
    }

    #endregion
    #region IWizardStep Members

    public string Title
    {
      get { return LocalizeManager.GetLocalized("Export_ICC_profile_data"); }
    }

    public string Subtitle
    {
      get { return LocalizeManager.GetLocalized("Set_export_properties"); }
    }

    public Type NextStep
    {
      get
      {
        // After this step the wizard moves to choosing the source device, whose PrevStep leads
        // back here only for ActionType.BothProfile.
        return typeof (SelectSourceDeviceStep);
      }
    }

    public Type PrevStep
    {
      get
      {
        return typeof (SourceDeviceStep);
      }
    }

    /// <summary>
    /// Leaving backwards discards the choice, so on the next visit BindDataToControls shows the
    /// checkbox cleared and the password panel disabled.
    /// </summary>
    public void PrevButtonClick()
    {
      wizardParams.ZipPassword = string.Empty;
      wizardParams.ExportICCData = false;
    }

    /// <summary>
    /// Returns false only when export is ticked and at least one check fails; otherwise the step
    /// always lets the wizard continue.
    /// </summary>
    public bool NextButtonClick()
    {
      bool ok = false;
      bool passwordIsOk = true;

      // Copies the checkbox state even though cbxExport_CheckedChanged already keeps ExportICCData
      // in step, so the decision below follows what is on screen.
      if (cbxICCExport.Checked)
      {
        wizardParams.ExportICCData = true;
      }
      else
      {
        wizardParams.ExportICCData = false;
      }
      if (wizardParams.ExportICCData)
      {

        // All checks run before they are combined, so each checker raises its own alarm even when
        // another one fails.
        bool passwordNotEmpty = _emptyChecker.CheckAllAndAlarm();
        bool passwordCharSetIsOk = _a1Checker.CheckAllAndAlarm();
        passwordIsOk = _passwordChecker.CheckAllAndAlarm();

        if (passwordNotEmpty & passwordCharSetIsOk & passwordIsOk)
        {
          ok = true;
          // The password is stored only after the empty check, the character-set check and the
          // match check pass.
          wizardParams.ZipPassword = txtPassword.Text;
        }
        else
        {
          // Right-to-left UI cultures get a right-aligned, RTL-reading message box; otherwise the
          // plain overload is used.
          if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
          {
            MessageBox.Show(LocalizeManager.GetLocalized("SomeFieldsIncorrect"), 
              LocalizeManager.GetLocalized("tool_multiset_prop"), MessageBoxButtons.OK,
              MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
          }
          else
          {
            MessageBox.Show(LocalizeManager.GetLocalized("SomeFieldsIncorrect"),
              LocalizeManager.GetLocalized("tool_multiset_prop"), MessageBoxButtons.OK,
              MessageBoxIcon.Exclamation);
          }
        }
        return ok;
      }
      
      // Export not wanted: any previously stored password is cleared and the step is always
      // accepted.
      wizardParams.ZipPassword = string.Empty;
      return true;
    }

    public void CancelButtonClick()
    {
    }

    public void ParentFormCustomButtonClick()
    {
    }

    public bool CustomButtonVisible
    {
      get { return false; }
    }

    public string CustomButtonTitle
    {
      get { return null; }
    }

    public WizardParams WizardParams
    {
      get { return wizardParams; }
      set
			{
        // Must be assigned first: BindDataToControls may set cbxICCExport.Checked, which fires
        // cbxExport_CheckedChanged, and that writes into wizardParams.
        wizardParams = value;
        wizardParams.Wizard.NextButtonEnable = IsNextAvailable();
        BindDataToControls();
      }
    }

    #endregion

    #region Private Methods

    private bool IsNextAvailable()
    {
      return true;
    }

    /// <summary>
    /// Restores the checkbox from ExportICCData and enables the password panel only when export is
    /// on.
    /// </summary>
    private void BindDataToControls()
    {
      cbxICCExport.Checked = wizardParams.ExportICCData;

      if (cbxICCExport.Checked)
      {
        pnlPassword.Enabled = true;
      }
      else
      {
        pnlPassword.Enabled = false;
      }
    }

    #endregion

    /// <summary>
    /// Keeps the password panel and ExportICCData in step with the checkbox whenever the user
    /// toggles it.
    /// </summary>
    private void cbxExport_CheckedChanged(object sender, System.EventArgs e)
    {
      if (cbxICCExport.Checked)
      {
        pnlPassword.Enabled = true;
				wizardParams.ExportICCData = true;
				return;
      }
      pnlPassword.Enabled = false;
      wizardParams.ExportICCData = false;
    }

    #region Component Designer generated code

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportICCDataStep));
      this.panel1 = new System.Windows.Forms.Panel();
      this.pnlPassword = new System.Windows.Forms.Panel();
      this.lblPassword = new System.Windows.Forms.Label();
      this.txtPassword = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
      this.txtConfirmPassword = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
      this.lblConfirmPassword = new System.Windows.Forms.Label();
      this.cbxICCExport = new System.Windows.Forms.CheckBox();
      this.panel1.SuspendLayout();
      this.pnlPassword.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.pnlPassword);
      this.panel1.Controls.Add(this.cbxICCExport);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // pnlPassword
      // 
      this.pnlPassword.Controls.Add(this.lblPassword);
      this.pnlPassword.Controls.Add(this.txtPassword);
      this.pnlPassword.Controls.Add(this.txtConfirmPassword);
      this.pnlPassword.Controls.Add(this.lblConfirmPassword);
      resources.ApplyResources(this.pnlPassword, "pnlPassword");
      this.pnlPassword.Name = "pnlPassword";
      // 
      // lblPassword
      // 
      resources.ApplyResources(this.lblPassword, "lblPassword");
      this.lblPassword.Name = "lblPassword";
      // 
      // txtPassword
      // 
      this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.txtPassword, "txtPassword");
      this.txtPassword.IsChanged = false;
      this.txtPassword.Name = "txtPassword";
      this.txtPassword.UseSystemPasswordChar = true;
      // 
      // txtConfirmPassword
      // 
      this.txtConfirmPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.txtConfirmPassword, "txtConfirmPassword");
      this.txtConfirmPassword.IsChanged = false;
      this.txtConfirmPassword.Name = "txtConfirmPassword";
      this.txtConfirmPassword.UseSystemPasswordChar = true;
      // 
      // lblConfirmPassword
      // 
      resources.ApplyResources(this.lblConfirmPassword, "lblConfirmPassword");
      this.lblConfirmPassword.Name = "lblConfirmPassword";
      // 
      // cbxICCExport
      // 
      resources.ApplyResources(this.cbxICCExport, "cbxICCExport");
      this.cbxICCExport.Name = "cbxICCExport";
      this.cbxICCExport.UseVisualStyleBackColor = true;
      this.cbxICCExport.CheckedChanged += new System.EventHandler(this.cbxExport_CheckedChanged);
      // 
      // ExportICCDataStep
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Controls.Add(this.panel1);
      this.Name = "ExportICCDataStep";
      resources.ApplyResources(this, "$this");
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.pnlPassword.ResumeLayout(false);
      this.pnlPassword.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
