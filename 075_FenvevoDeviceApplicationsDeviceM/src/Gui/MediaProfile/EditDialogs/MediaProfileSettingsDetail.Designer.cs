namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.MediaProfile.EditDialogs
{
  partial class MediaProfileSettingsDetail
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaProfileSettingsDetail));
      this.flowPanelDetails = new System.Windows.Forms.FlowLayoutPanel();
      this.panelMediaProfileName = new System.Windows.Forms.Panel();
      this.textBoxaMediaProfileName = new System.Windows.Forms.TextBox();
      this.labelMediaProfileName = new System.Windows.Forms.Label();
      this.panelDescription = new System.Windows.Forms.Panel();
      this.textBoxDescription = new System.Windows.Forms.TextBox();
      this.labelDescription = new System.Windows.Forms.Label();
      this.panelMediaWeight = new System.Windows.Forms.Panel();
      this.textBoxMediaWeight = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.labelMediaWeight = new System.Windows.Forms.Label();
      this.panelTexture = new System.Windows.Forms.Panel();
      this.textBoxTexture = new System.Windows.Forms.TextBox();
      this.labelTexture = new System.Windows.Forms.Label();
      this.panelType = new System.Windows.Forms.Panel();
      this.textBoxType = new System.Windows.Forms.TextBox();
      this.labelType = new System.Windows.Forms.Label();
      this.panelTypeDetails = new System.Windows.Forms.Panel();
      this.textBoxTypeDetails = new System.Windows.Forms.TextBox();
      this.labelTypeDetails = new System.Windows.Forms.Label();
      this.panelTabsPerBank = new System.Windows.Forms.Panel();
      this.textBoxTabsPerBank = new System.Windows.Forms.TextBox();
      this.labelTabsPerBank = new System.Windows.Forms.Label();
      this.panelFrontCoating = new System.Windows.Forms.Panel();
      this.textBoxFrontCoating = new System.Windows.Forms.TextBox();
      this.labelFrontCoating = new System.Windows.Forms.Label();
      this.panelBackCoating = new System.Windows.Forms.Panel();
      this.textBoxBackCoating = new System.Windows.Forms.TextBox();
      this.labelBackCoating = new System.Windows.Forms.Label();
      this.panelPrePrinted = new System.Windows.Forms.Panel();
      this.textBoxPrePrinted = new System.Windows.Forms.TextBox();
      this.labelPrePrinted = new System.Windows.Forms.Label();
      this.panelHoleType = new System.Windows.Forms.Panel();
      this.textBoxHoleType = new System.Windows.Forms.TextBox();
      this.labelHoleType = new System.Windows.Forms.Label();
      this.panelRecycledContent = new System.Windows.Forms.Panel();
      this.textBoxRecycledContent = new System.Windows.Forms.TextBox();
      this.labelRecycledContent = new System.Windows.Forms.Label();
      this.panelDimensionUnit = new System.Windows.Forms.Panel();
      this.textBoxDimensionUnit = new System.Windows.Forms.TextBox();
      this.labelDimensionUnit = new System.Windows.Forms.Label();
      this.panelColorName = new System.Windows.Forms.Panel();
      this.textBoxColorName = new System.Windows.Forms.TextBox();
      this.labelColorName = new System.Windows.Forms.Label();
      this.panelSizeProfileSettings = new System.Windows.Forms.Panel();
      this.buttonSizeProfileSettings = new System.Windows.Forms.Button();
      this.labelSizeProfile = new System.Windows.Forms.Label();
      this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      this.buttonClose = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.labelTabs = new System.Windows.Forms.Label();
      this.flowPanelDetails.SuspendLayout();
      this.panelMediaProfileName.SuspendLayout();
      this.panelDescription.SuspendLayout();
      this.panelMediaWeight.SuspendLayout();
      this.panelTexture.SuspendLayout();
      this.panelType.SuspendLayout();
      this.panelTypeDetails.SuspendLayout();
      this.panelTabsPerBank.SuspendLayout();
      this.panelFrontCoating.SuspendLayout();
      this.panelBackCoating.SuspendLayout();
      this.panelPrePrinted.SuspendLayout();
      this.panelHoleType.SuspendLayout();
      this.panelRecycledContent.SuspendLayout();
      this.panelDimensionUnit.SuspendLayout();
      this.panelColorName.SuspendLayout();
      this.panelSizeProfileSettings.SuspendLayout();
      this.flowLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // flowPanelDetails
      // 
      resources.ApplyResources(this.flowPanelDetails, "flowPanelDetails");
      this.flowPanelDetails.BackColor = System.Drawing.Color.White;
      this.flowPanelDetails.Controls.Add(this.panelMediaProfileName);
      this.flowPanelDetails.Controls.Add(this.panelDescription);
      this.flowPanelDetails.Controls.Add(this.panelMediaWeight);
      this.flowPanelDetails.Controls.Add(this.panelTexture);
      this.flowPanelDetails.Controls.Add(this.panelType);
      this.flowPanelDetails.Controls.Add(this.panelTypeDetails);
      this.flowPanelDetails.Controls.Add(this.panelTabsPerBank);
      this.flowPanelDetails.Controls.Add(this.panelFrontCoating);
      this.flowPanelDetails.Controls.Add(this.panelBackCoating);
      this.flowPanelDetails.Controls.Add(this.panelPrePrinted);
      this.flowPanelDetails.Controls.Add(this.panelHoleType);
      this.flowPanelDetails.Controls.Add(this.panelRecycledContent);
      this.flowPanelDetails.Controls.Add(this.panelDimensionUnit);
      this.flowPanelDetails.Controls.Add(this.panelColorName);
      this.flowPanelDetails.Controls.Add(this.panelSizeProfileSettings);
      this.flowPanelDetails.Name = "flowPanelDetails";
      // 
      // panelMediaProfileName
      // 
      resources.ApplyResources(this.panelMediaProfileName, "panelMediaProfileName");
      this.panelMediaProfileName.Controls.Add(this.textBoxaMediaProfileName);
      this.panelMediaProfileName.Controls.Add(this.labelMediaProfileName);
      this.panelMediaProfileName.Name = "panelMediaProfileName";
      // 
      // textBoxaMediaProfileName
      // 
      resources.ApplyResources(this.textBoxaMediaProfileName, "textBoxaMediaProfileName");
      this.textBoxaMediaProfileName.Name = "textBoxaMediaProfileName";
      // 
      // labelMediaProfileName
      // 
      resources.ApplyResources(this.labelMediaProfileName, "labelMediaProfileName");
      this.labelMediaProfileName.Name = "labelMediaProfileName";
      // 
      // panelDescription
      // 
      this.panelDescription.Controls.Add(this.textBoxDescription);
      this.panelDescription.Controls.Add(this.labelDescription);
      resources.ApplyResources(this.panelDescription, "panelDescription");
      this.panelDescription.Name = "panelDescription";
      // 
      // textBoxDescription
      // 
      resources.ApplyResources(this.textBoxDescription, "textBoxDescription");
      this.textBoxDescription.Name = "textBoxDescription";
      // 
      // labelDescription
      // 
      resources.ApplyResources(this.labelDescription, "labelDescription");
      this.labelDescription.Name = "labelDescription";
      // 
      // panelMediaWeight
      // 
      this.panelMediaWeight.Controls.Add(this.textBoxMediaWeight);
      this.panelMediaWeight.Controls.Add(this.label2);
      this.panelMediaWeight.Controls.Add(this.labelMediaWeight);
      resources.ApplyResources(this.panelMediaWeight, "panelMediaWeight");
      this.panelMediaWeight.Name = "panelMediaWeight";
      // 
      // textBoxMediaWeight
      // 
      resources.ApplyResources(this.textBoxMediaWeight, "textBoxMediaWeight");
      this.textBoxMediaWeight.Name = "textBoxMediaWeight";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // labelMediaWeight
      // 
      resources.ApplyResources(this.labelMediaWeight, "labelMediaWeight");
      this.labelMediaWeight.Name = "labelMediaWeight";
      // 
      // panelTexture
      // 
      this.panelTexture.Controls.Add(this.textBoxTexture);
      this.panelTexture.Controls.Add(this.labelTexture);
      resources.ApplyResources(this.panelTexture, "panelTexture");
      this.panelTexture.Name = "panelTexture";
      // 
      // textBoxTexture
      // 
      resources.ApplyResources(this.textBoxTexture, "textBoxTexture");
      this.textBoxTexture.Name = "textBoxTexture";
      // 
      // labelTexture
      // 
      resources.ApplyResources(this.labelTexture, "labelTexture");
      this.labelTexture.Name = "labelTexture";
      // 
      // panelType
      // 
      this.panelType.Controls.Add(this.textBoxType);
      this.panelType.Controls.Add(this.labelType);
      resources.ApplyResources(this.panelType, "panelType");
      this.panelType.Name = "panelType";
      // 
      // textBoxType
      // 
      resources.ApplyResources(this.textBoxType, "textBoxType");
      this.textBoxType.Name = "textBoxType";
      // 
      // labelType
      // 
      resources.ApplyResources(this.labelType, "labelType");
      this.labelType.Name = "labelType";
      // 
      // panelTypeDetails
      // 
      this.panelTypeDetails.Controls.Add(this.textBoxTypeDetails);
      this.panelTypeDetails.Controls.Add(this.labelTypeDetails);
      resources.ApplyResources(this.panelTypeDetails, "panelTypeDetails");
      this.panelTypeDetails.Name = "panelTypeDetails";
      // 
      // textBoxTypeDetails
      // 
      resources.ApplyResources(this.textBoxTypeDetails, "textBoxTypeDetails");
      this.textBoxTypeDetails.Name = "textBoxTypeDetails";
      // 
      // labelTypeDetails
      // 
      resources.ApplyResources(this.labelTypeDetails, "labelTypeDetails");
      this.labelTypeDetails.Name = "labelTypeDetails";
      // 
      // panelTabsPerBank
      // 
      this.panelTabsPerBank.Controls.Add(this.labelTabs);
      this.panelTabsPerBank.Controls.Add(this.textBoxTabsPerBank);
      this.panelTabsPerBank.Controls.Add(this.labelTabsPerBank);
      resources.ApplyResources(this.panelTabsPerBank, "panelTabsPerBank");
      this.panelTabsPerBank.Name = "panelTabsPerBank";
      // 
      // textBoxTabsPerBank
      // 
      resources.ApplyResources(this.textBoxTabsPerBank, "textBoxTabsPerBank");
      this.textBoxTabsPerBank.Name = "textBoxTabsPerBank";
      // 
      // labelTabsPerBank
      // 
      resources.ApplyResources(this.labelTabsPerBank, "labelTabsPerBank");
      this.labelTabsPerBank.Name = "labelTabsPerBank";
      // 
      // panelFrontCoating
      // 
      this.panelFrontCoating.Controls.Add(this.textBoxFrontCoating);
      this.panelFrontCoating.Controls.Add(this.labelFrontCoating);
      resources.ApplyResources(this.panelFrontCoating, "panelFrontCoating");
      this.panelFrontCoating.Name = "panelFrontCoating";
      // 
      // textBoxFrontCoating
      // 
      resources.ApplyResources(this.textBoxFrontCoating, "textBoxFrontCoating");
      this.textBoxFrontCoating.Name = "textBoxFrontCoating";
      // 
      // labelFrontCoating
      // 
      resources.ApplyResources(this.labelFrontCoating, "labelFrontCoating");
      this.labelFrontCoating.Name = "labelFrontCoating";
      // 
      // panelBackCoating
      // 
      this.panelBackCoating.Controls.Add(this.textBoxBackCoating);
      this.panelBackCoating.Controls.Add(this.labelBackCoating);
      resources.ApplyResources(this.panelBackCoating, "panelBackCoating");
      this.panelBackCoating.Name = "panelBackCoating";
      // 
      // textBoxBackCoating
      // 
      resources.ApplyResources(this.textBoxBackCoating, "textBoxBackCoating");
      this.textBoxBackCoating.Name = "textBoxBackCoating";
      // 
      // labelBackCoating
      // 
      resources.ApplyResources(this.labelBackCoating, "labelBackCoating");
      this.labelBackCoating.Name = "labelBackCoating";
      // 
      // panelPrePrinted
      // 
      this.panelPrePrinted.Controls.Add(this.textBoxPrePrinted);
      this.panelPrePrinted.Controls.Add(this.labelPrePrinted);
      resources.ApplyResources(this.panelPrePrinted, "panelPrePrinted");
      this.panelPrePrinted.Name = "panelPrePrinted";
      // 
      // textBoxPrePrinted
      // 
      resources.ApplyResources(this.textBoxPrePrinted, "textBoxPrePrinted");
      this.textBoxPrePrinted.Name = "textBoxPrePrinted";
      // 
      // labelPrePrinted
      // 
      resources.ApplyResources(this.labelPrePrinted, "labelPrePrinted");
      this.labelPrePrinted.Name = "labelPrePrinted";
      // 
      // panelHoleType
      // 
      this.panelHoleType.Controls.Add(this.textBoxHoleType);
      this.panelHoleType.Controls.Add(this.labelHoleType);
      resources.ApplyResources(this.panelHoleType, "panelHoleType");
      this.panelHoleType.Name = "panelHoleType";
      // 
      // textBoxHoleType
      // 
      resources.ApplyResources(this.textBoxHoleType, "textBoxHoleType");
      this.textBoxHoleType.Name = "textBoxHoleType";
      // 
      // labelHoleType
      // 
      resources.ApplyResources(this.labelHoleType, "labelHoleType");
      this.labelHoleType.Name = "labelHoleType";
      // 
      // panelRecycledContent
      // 
      this.panelRecycledContent.Controls.Add(this.textBoxRecycledContent);
      this.panelRecycledContent.Controls.Add(this.labelRecycledContent);
      resources.ApplyResources(this.panelRecycledContent, "panelRecycledContent");
      this.panelRecycledContent.Name = "panelRecycledContent";
      // 
      // textBoxRecycledContent
      // 
      resources.ApplyResources(this.textBoxRecycledContent, "textBoxRecycledContent");
      this.textBoxRecycledContent.Name = "textBoxRecycledContent";
      // 
      // labelRecycledContent
      // 
      resources.ApplyResources(this.labelRecycledContent, "labelRecycledContent");
      this.labelRecycledContent.Name = "labelRecycledContent";
      // 
      // panelDimensionUnit
      // 
      this.panelDimensionUnit.Controls.Add(this.textBoxDimensionUnit);
      this.panelDimensionUnit.Controls.Add(this.labelDimensionUnit);
      resources.ApplyResources(this.panelDimensionUnit, "panelDimensionUnit");
      this.panelDimensionUnit.Name = "panelDimensionUnit";
      // 
      // textBoxDimensionUnit
      // 
      resources.ApplyResources(this.textBoxDimensionUnit, "textBoxDimensionUnit");
      this.textBoxDimensionUnit.Name = "textBoxDimensionUnit";
      this.textBoxDimensionUnit.ReadOnly = true;
      // 
      // labelDimensionUnit
      // 
      resources.ApplyResources(this.labelDimensionUnit, "labelDimensionUnit");
      this.labelDimensionUnit.Name = "labelDimensionUnit";
      // 
      // panelColorName
      // 
      this.panelColorName.Controls.Add(this.textBoxColorName);
      this.panelColorName.Controls.Add(this.labelColorName);
      resources.ApplyResources(this.panelColorName, "panelColorName");
      this.panelColorName.Name = "panelColorName";
      // 
      // textBoxColorName
      // 
      resources.ApplyResources(this.textBoxColorName, "textBoxColorName");
      this.textBoxColorName.Name = "textBoxColorName";
      // 
      // labelColorName
      // 
      resources.ApplyResources(this.labelColorName, "labelColorName");
      this.labelColorName.Name = "labelColorName";
      // 
      // panelSizeProfileSettings
      // 
      this.panelSizeProfileSettings.Controls.Add(this.buttonSizeProfileSettings);
      this.panelSizeProfileSettings.Controls.Add(this.labelSizeProfile);
      resources.ApplyResources(this.panelSizeProfileSettings, "panelSizeProfileSettings");
      this.panelSizeProfileSettings.Name = "panelSizeProfileSettings";
      // 
      // buttonSizeProfileSettings
      // 
      resources.ApplyResources(this.buttonSizeProfileSettings, "buttonSizeProfileSettings");
      this.buttonSizeProfileSettings.Name = "buttonSizeProfileSettings";
      this.buttonSizeProfileSettings.UseVisualStyleBackColor = true;
      this.buttonSizeProfileSettings.Click += new System.EventHandler(this.buttonSizeProfileSettings_Click);
      // 
      // labelSizeProfile
      // 
      resources.ApplyResources(this.labelSizeProfile, "labelSizeProfile");
      this.labelSizeProfile.Name = "labelSizeProfile";
      // 
      // flowLayoutPanel1
      // 
      resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
      this.flowLayoutPanel1.Controls.Add(this.buttonClose);
      this.flowLayoutPanel1.Controls.Add(this.buttonCancel);
      this.flowLayoutPanel1.Controls.Add(this.buttonOK);
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      // 
      // buttonClose
      // 
      resources.ApplyResources(this.buttonClose, "buttonClose");
      this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.UseVisualStyleBackColor = true;
      this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
      // 
      // buttonCancel
      // 
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // labelTabs
      // 
      resources.ApplyResources(this.labelTabs, "labelTabs");
      this.labelTabs.Name = "labelTabs";
      // 
      // MediaProfileSettingsDetail
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.flowLayoutPanel1);
      this.Controls.Add(this.flowPanelDetails);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MediaProfileSettingsDetail";
      this.ShowIcon = false;
      this.flowPanelDetails.ResumeLayout(false);
      this.panelMediaProfileName.ResumeLayout(false);
      this.panelMediaProfileName.PerformLayout();
      this.panelDescription.ResumeLayout(false);
      this.panelDescription.PerformLayout();
      this.panelMediaWeight.ResumeLayout(false);
      this.panelMediaWeight.PerformLayout();
      this.panelTexture.ResumeLayout(false);
      this.panelTexture.PerformLayout();
      this.panelType.ResumeLayout(false);
      this.panelType.PerformLayout();
      this.panelTypeDetails.ResumeLayout(false);
      this.panelTypeDetails.PerformLayout();
      this.panelTabsPerBank.ResumeLayout(false);
      this.panelTabsPerBank.PerformLayout();
      this.panelFrontCoating.ResumeLayout(false);
      this.panelFrontCoating.PerformLayout();
      this.panelBackCoating.ResumeLayout(false);
      this.panelBackCoating.PerformLayout();
      this.panelPrePrinted.ResumeLayout(false);
      this.panelPrePrinted.PerformLayout();
      this.panelHoleType.ResumeLayout(false);
      this.panelHoleType.PerformLayout();
      this.panelRecycledContent.ResumeLayout(false);
      this.panelRecycledContent.PerformLayout();
      this.panelDimensionUnit.ResumeLayout(false);
      this.panelDimensionUnit.PerformLayout();
      this.panelColorName.ResumeLayout(false);
      this.panelColorName.PerformLayout();
      this.panelSizeProfileSettings.ResumeLayout(false);
      this.panelSizeProfileSettings.PerformLayout();
      this.flowLayoutPanel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.FlowLayoutPanel flowPanelDetails;
    private System.Windows.Forms.Panel panelMediaProfileName;
    private System.Windows.Forms.TextBox textBoxaMediaProfileName;
    private System.Windows.Forms.Label labelMediaProfileName;
    private System.Windows.Forms.Panel panelDescription;
    private System.Windows.Forms.Label labelDescription;
    private System.Windows.Forms.Panel panelMediaWeight;
    private System.Windows.Forms.Label labelMediaWeight;
    private System.Windows.Forms.Panel panelColorName;
    private System.Windows.Forms.Label labelColorName;




    private System.Windows.Forms.Panel panelTypeDetails;
    private System.Windows.Forms.Label labelTypeDetails;
    private System.Windows.Forms.TextBox textBoxDescription;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Panel panelTexture;
    private System.Windows.Forms.Label labelTexture;
    private System.Windows.Forms.Panel panelHoleType;
    private System.Windows.Forms.Label labelHoleType;
    private System.Windows.Forms.Panel panelType;
    private System.Windows.Forms.Label labelType;
    private System.Windows.Forms.Panel panelPrePrinted;
    private System.Windows.Forms.Label labelPrePrinted;
    private System.Windows.Forms.Panel panelRecycledContent;
    private System.Windows.Forms.Label labelRecycledContent;
    private System.Windows.Forms.Panel panelFrontCoating;
    private System.Windows.Forms.Label labelFrontCoating;
    private System.Windows.Forms.Panel panelBackCoating;
    private System.Windows.Forms.Label labelBackCoating;
    private System.Windows.Forms.Panel panelDimensionUnit;
    private System.Windows.Forms.Label labelDimensionUnit;
    private System.Windows.Forms.TextBox textBoxDimensionUnit;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.Button buttonClose;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonOK;

    private System.Windows.Forms.TextBox textBoxColorName;
    private System.Windows.Forms.TextBox textBoxTypeDetails;
    private System.Windows.Forms.TextBox textBoxTexture;
    private System.Windows.Forms.TextBox textBoxHoleType;
    private System.Windows.Forms.TextBox textBoxType;
    private System.Windows.Forms.TextBox textBoxMediaWeight;
    private System.Windows.Forms.TextBox textBoxPrePrinted;
    private System.Windows.Forms.TextBox textBoxRecycledContent;
    private System.Windows.Forms.TextBox textBoxFrontCoating;
    private System.Windows.Forms.TextBox textBoxBackCoating;
    private Controllers.MediaCatalogController.MediaGroupObj _mediaProfileObj = new Controllers.MediaCatalogController.MediaGroupObj();
    private System.Windows.Forms.Panel panelSizeProfileSettings;
    private System.Windows.Forms.Label labelSizeProfile;
    private System.Windows.Forms.Button buttonSizeProfileSettings;
    private System.Windows.Forms.Panel panelTabsPerBank;
    private System.Windows.Forms.TextBox textBoxTabsPerBank;
    private System.Windows.Forms.Label labelTabsPerBank;
    private System.Windows.Forms.Label labelTabs;
  }
}
