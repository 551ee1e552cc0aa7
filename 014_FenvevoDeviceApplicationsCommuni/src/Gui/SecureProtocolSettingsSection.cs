/*
 * A settings page section with a single SSL check box inside a collapsible panel, bound by the
 * base reflection helpers to a ConnectionKMWSDLInfo. Assigning Wsdl first saves the check box into
 * the previous object and then shows the new one, while Save writes the check box into the current
 * object. Most IPropertiesSection members are stubs that do nothing or return fixed values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.CommunicationSettings.Gui
{
  public class SecureProtocolSettingsSection : RichUserControl, IPropertiesSection
  {
    private DeviceCommunicationSettingsDlg frmProp;
    private String sId = "SecureProtocolSettingsSection";
    private string sectionId;

    private ConnectionKMWSDLInfo wsdl = null;

    #region Components and Designer
    private CollapsiblePanel cpnlWsdl;
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel pnlContent;
    private System.Windows.Forms.CheckBox cbxUseSSL;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecureProtocolSettingsSection));
      this.cpnlWsdl = new Fenvevo.Core.Common.Gui.CollapsiblePanel();
      this.pnlContent = new System.Windows.Forms.Panel();
      this.cbxUseSSL = new System.Windows.Forms.CheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.cpnlWsdl.SuspendLayout();
      this.pnlContent.SuspendLayout();
      this.SuspendLayout();
      // 
      // cpnlWsdl
      // 
      this.cpnlWsdl.BackColor = System.Drawing.Color.White;
      this.cpnlWsdl.Collapsed = false;
      this.cpnlWsdl.Controls.Add(this.pnlContent);
      this.cpnlWsdl.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
      resources.ApplyResources(this.cpnlWsdl, "cpnlWsdl");
      this.cpnlWsdl.Name = "cpnlWsdl";
      this.cpnlWsdl.TitleBackColor = System.Drawing.Color.AliceBlue;
      this.cpnlWsdl.TitleForeColor = System.Drawing.SystemColors.ControlText;
      // 
      // pnlContent
      // 
      resources.ApplyResources(this.pnlContent, "pnlContent");
      this.pnlContent.Controls.Add(this.cbxUseSSL);
      this.pnlContent.Name = "pnlContent";
      // 
      // cbxUseSSL
      // 
      resources.ApplyResources(this.cbxUseSSL, "cbxUseSSL");
      this.cbxUseSSL.Checked = true;
      this.cbxUseSSL.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbxUseSSL.Name = "cbxUseSSL";
      this.cbxUseSSL.UseVisualStyleBackColor = true;
      // 
      // SecureProtocolSettingsSection
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Controls.Add(this.cpnlWsdl);
      this.Name = "SecureProtocolSettingsSection";
      this.VisibleChanged += new System.EventHandler(this.LoginSection_VisibleChanged);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.cpnlWsdl.ResumeLayout(false);
      this.cpnlWsdl.PerformLayout();
      this.pnlContent.ResumeLayout(false);
      this.pnlContent.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion

    #region Constructors
    public SecureProtocolSettingsSection()
    {
      this.InitializeComponent();

      // Reading Handle forces the window handle to be created during construction rather than when
      // the control is first shown.
      IntPtr h = this.Handle;
    }
    #endregion

    #region Properties
    public Object Owner
    {
      get { return frmProp; }
      // The value must be a DeviceCommunicationSettingsDlg; any other non-null object throws
      // InvalidCastException.
      set { frmProp = (DeviceCommunicationSettingsDlg)value; }
    }
    public String SectionId
    {
      get { return sectionId; }
      set { sectionId = value; }
    }
    public String SectioID
    {
      get { return sId; }
      set { }
    }
    /// <summary>
    /// Hands the collapsible panel, not this control, to the host.
    /// </summary>
    public Panel SectionPanel
    {
      get { return cpnlWsdl; }
    }


    #endregion

    #region Methods
    public void Enable()
    {
      return;
    }

    public void Disable()
    {
      return;
    }

    public Boolean RefreshPane()
    {
      return true;
    }

    public Boolean Save()
    {
      if (!this.ValidateControl())
        return false;

      this.BindDataFromControls();

      return true;
    }

    public String GetErrorMessage()
    {
      return null;
    }

    public void SetProperties(System.Collections.IDictionary prop)
    {
    }

    public System.Collections.IDictionary GetProperties()
    {
      return null;
    }
    
    private void LoginSection_VisibleChanged(object sender, EventArgs e)
    {
      // Keeps the hosted panel's visibility in step with this control.
      this.cpnlWsdl.Visible = this.Visible;
    }

    private new void BindDataToControls()
    {
      if (null == wsdl)
        return;

      base.BindDataToControls(pnlContent, wsdl);
    }

    private void BindDataFromControls()
    {
      // The base method returns at once when wsdl is null, so a Save before any Wsdl assignment
      // stores nothing.
      base.BindDataFromControls(pnlContent, wsdl);
    }

    private Boolean ValidateControl()
    {
      return true;
    }
    #endregion

    #region Accessors
    public ConnectionKMWSDLInfo Wsdl
    {
      set
      {
        // Saves the current check box state into the outgoing object before it is replaced.
        if (null != wsdl)
          BindDataFromControls(pnlContent, wsdl);

        wsdl = value;

        this.BindDataToControls();
      }
    }
    #endregion

  }
}
