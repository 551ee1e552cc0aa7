/*
 * Shows one media profile's properties in a fixed dialog with no minimize or maximize box. The
 * fullest constructor runs a fixed chain: it makes every text box read-only, copies the
 * per-property support flags from the profile's GroupInformation, and hides unsupported panels. It
 * then builds localized lookup lists, writes the profile's values into the text boxes and picks
 * the buttons for the operation type. The support flags are the shared state: they decide which
 * panels stay visible, which lists get built and which values get looked up. LoadValues indexes
 * the lists built by FillParameters, so FillParameters has to run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Applications.DeviceMediaCatalog.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.MediaCatalogController;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.MediaProfile.EditDialogs
{
  public partial class MediaProfileSettingsDetail : Form
  {
    #region variables

    /// <summary>
    /// Handed on to MediaSizeProfileForm when the size profile button is clicked.
    /// </summary>
    private UIController uicontroller;
    /// <summary>
    /// Read only by PrepareUiControls to choose between the Close button and the OK and Cancel
    /// pair.
    /// </summary>
    private UIController.ProfileOperationType _operationType;
    /// <summary>
    /// Each list is filled by FillParameters, only for a supported property, and holds display text
    /// in Enum.GetNames order (sorted by underlying value). LoadValues uses the stored value as a
    /// list position, so it relies on those enum values running 0, 1, 2 without gaps.
    /// </summary>
    private List<string> listColorName;
    private List<string> listTypeDetails;
    private List<string> listTexture;
    private List<string> listGrainDirection;
    private List<string> listHoleType;
    private List<string> listType;
    private List<string> listFeedDirection;
    private List<string> listPreprinted;
    private List<string> listRecycledContent;
    private List<string> listFrontCoating;
    private List<string> listBackCoating;

    /// <summary>
    /// All false until GetSupportedProperties runs; the constructor that takes only a controller
    /// and an operation type never sets them.
    /// </summary>
    private bool _isMediaProfileNameSupported;
    private bool _isDescriptionSupported;
    private bool _isMediaWeightSupported;
    private bool _isColorNameSupported;
    private bool _isTypeDetailsSupported;
    private bool _isTabsPerBankSupported;
    private bool _isTextureSupported;
    private bool _isHoleTypeSupported;
    private bool _isTypeSupported;
    private bool _isPrePrintedSupported;
    private bool _isRecycledContentSupported;
    private bool _isFrontCoatingSupported;
    private bool _isBackCoatingSupported;
    private bool _isMediaProfileDimensionalUnitSupported;

    #endregion variables

    #region constractor
    /// <summary>
    /// Sets up only the buttons. Panels keep their designer visibility and every text box stays
    /// empty.
    /// </summary>
    public MediaProfileSettingsDetail(UIController uiController, UIController.ProfileOperationType operationType)
    {
      InitializeComponent();
      this.uicontroller = uiController;
      this._operationType = operationType;
      this.PrepareUiControls();
    }

    /// <summary>
    /// Reads support flags from the MediaGroupObj created by the field initializer, hides panels
    /// and builds lists, but loads no values into the text boxes.
    /// </summary>
    public MediaProfileSettingsDetail(UIController uiController, MediaCatalogModel model, UIController.ProfileOperationType operationType)
    {
      InitializeComponent();
      this.uicontroller = uiController;
      this._operationType = operationType;
      this.GetSupportedProperties();
      this.HideNotSupportedPanels();
      this.FillParameters();
      this.PrepareUiControls();
    }

    /// <summary>
    /// HideNotSupportedPanels runs before LoadValues, because LoadValues may show the tabs-per-bank
    /// panel again after it was hidden.
    /// </summary>
    public MediaProfileSettingsDetail(UIController uiController, MediaCatalogModel model, MediaGroupObj mediaProfileObj, UIController.ProfileOperationType operationType)
    {
      InitializeComponent();
      this.uicontroller = uiController;
      this._operationType = operationType;
      this._mediaProfileObj = mediaProfileObj;
      // Runs after InitializeComponent, so every text box in the control tree already exists and
      // is found.
      this.ReadOnlyProperties();
      this.GetSupportedProperties();
      this.HideNotSupportedPanels();
      this.FillParameters();
      this.LoadValues();
      this.PrepareUiControls();
    }
    #endregion constractor


    #region GetSupportedProperties

    /// <summary>
    /// If _mediaProfileObj is null, every flag keeps its previous value. Name and description are
    /// always treated as supported once a profile is present.
    /// </summary>
    public void GetSupportedProperties()
    {
      if(this._mediaProfileObj != null)
      {
        this._isMediaProfileNameSupported = true;
        this._isDescriptionSupported = true;
        this._isMediaWeightSupported = _mediaProfileObj.GroupInformation.WeightSupported;
        this._isColorNameSupported = _mediaProfileObj.GroupInformation.Color_nameSupported;
        this._isTypeDetailsSupported = _mediaProfileObj.GroupInformation.Paper_type_detailSupported;
        this._isTabsPerBankSupported = _mediaProfileObj.GroupInformation.Tab_per_bankSupported;
        this._isTextureSupported = _mediaProfileObj.GroupInformation.TextureSupported;
        this._isHoleTypeSupported = _mediaProfileObj.GroupInformation.Hole_typeSupported;
        this._isTypeSupported = _mediaProfileObj.GroupInformation.Paper_typeSupported;
        this._isPrePrintedSupported = _mediaProfileObj.GroupInformation.Pre_printedSupported;
        this._isRecycledContentSupported = _mediaProfileObj.GroupInformation.Recycled_contentSupported;
        this._isFrontCoatingSupported = _mediaProfileObj.GroupInformation.Front_coatingSupported;
        this._isBackCoatingSupported = _mediaProfileObj.GroupInformation.Back_coatingSupported;
        this._isMediaProfileDimensionalUnitSupported = _mediaProfileObj.GroupInformation.Media_unitSupported;
      }
    }
    #endregion GetSupportedProperties

    #region HideNotSupportedPanels

    /// <summary>
    /// Only ever sets Visible to false, so a panel already hidden stays hidden. A FlowLayoutPanel
    /// leaves no gap for invisible children, so the remaining panels move up.
    /// </summary>
    public void HideNotSupportedPanels()
    {
      if (!this._isMediaWeightSupported)
      {
        this.panelMediaWeight.Visible = false;
      }
      if (!this._isColorNameSupported)
      {
        this.panelColorName.Visible = false;
      }
      if (!this._isTypeDetailsSupported)
      {
        // Tabs per bank is hidden together with type details, because LoadValues only shows it
        // again when type details are supported.
        this.panelTypeDetails.Visible = this.panelTabsPerBank.Visible = false;
      }
      if (!this._isTabsPerBankSupported)
      {
        this.panelTabsPerBank.Visible = false;
      }
      if (!this._isTextureSupported)
      {
        this.panelTexture.Visible = false;
      }
      if (!this._isHoleTypeSupported)
      {
        this.panelHoleType.Visible = false;
      }
      if (!this._isTypeSupported)
      {
        this.panelType.Visible = false;
      }
      if (!this._isPrePrintedSupported)
      {
        this.panelPrePrinted.Visible = false;
      }
      if (!this._isRecycledContentSupported)
      {
        this.panelRecycledContent.Visible = false;
      }
      if (!this._isFrontCoatingSupported)
      {
        this.panelFrontCoating.Visible = false;
      }
      if (!this._isBackCoatingSupported)
      {
        this.panelBackCoating.Visible = false;
      }
      if (!this._isMediaProfileDimensionalUnitSupported)
      {
        this.panelDimensionUnit.Visible = false;
      }
    }
    #endregion HideNotSupportedPanels

    #region FillParameters

    /// <summary>
    /// A list stays null when its property is unsupported. LoadValues checks the same flag before
    /// every lookup.
    /// </summary>
    public void FillParameters()
    {
      if (this._isColorNameSupported)
      {
        this.listColorName = new List<string>();
        string[] val = System.Enum.GetNames(typeof(MEDIA_PROFILE_COLOR_NAME_TYPE));
        foreach (string strName in val)
        {
          this.listColorName.Add(LocalizeManager.GetLocalized(strName));
        }
      }
      if (this._isTypeDetailsSupported)
      {
        this.listTypeDetails = new List<string>();
        string[] val = System.Enum.GetNames(typeof(MEDIA_PROFILE_PAPER_DETAIL_TYPE));
        foreach (string strName in val)
        {
          this.listTypeDetails.Add(LocalizeManager.GetLocalized(strName));
        }

      }
      if (this._isTextureSupported)
      {
        this.listTexture = new List<string>();
        string[] val = System.Enum.GetNames(typeof(MEDIA_PROFILE_TEXTURE_TYPE));
        foreach (string strName in val)
        {
          this.listTexture.Add(LocalizeManager.GetLocalized(strName));
        }
      }
      if (this._isHoleTypeSupported)
      {
        this.listHoleType = new List<string>();
        string[] val = System.Enum.GetNames(typeof(MEDIA_PROFILE_HOLE_TYPE));
        foreach (string strName in val)
        {
          this.listHoleType.Add(LocalizeManager.GetLocalized(strName));
        }
      }
      if (this._isTypeSupported)
      {
        this.listType = new List<string>();
        string[] val = System.Enum.GetNames(typeof(MEDIA_PROFILE_PAPER_TYPE));
        foreach (string strName in val)
        {
          this.listType.Add(LocalizeManager.GetLocalized(strName));
        }
      }
      if (this._isPrePrintedSupported)
      {
        // The stored value indexes this list, so 0 shows the localized "No" and 1 shows the
        // localized "Yes".
        List<string> val = new List<string>();
        val.Add("No");
        val.Add("Yes");
        this.listPreprinted = new List<string>();
        foreach (string strName in val)
        {
          this.listPreprinted.Add(LocalizeManager.GetLocalized(strName));
        }
      }
      if (this._isRecycledContentSupported)
      {
        this.listRecycledContent = new List<string>();
        // Holds 101 entries, "0" through "100", so a stored value of 42 shows "42". A value
        // outside 0..100 makes the lookup in LoadValues throw ArgumentOutOfRangeException.
        for (int index = 0; index <= 100; ++index)
        {
          this.listRecycledContent.Add(index.ToString());
        }
      }
      if (this._isFrontCoatingSupported)
      {
        this.listFrontCoating = new List<string>();        
        string[] val = System.Enum.GetNames(typeof(MEDIA_PROFILE_COATING_TYPE));
        foreach (string strName in val)
        {
          this.listFrontCoating.Add(LocalizeManager.GetLocalized(strName));
        }
      }
      if (this._isBackCoatingSupported)
      {
        this.listBackCoating = new List<string>();
        // Front and back coating use the same enum, but each gets its own list.
        string[] val = System.Enum.GetNames(typeof(MEDIA_PROFILE_COATING_TYPE));
        foreach (string strName in val)
        {
          this.listBackCoating.Add(LocalizeManager.GetLocalized(strName));
        }
      }
    }
    #endregion FillParameters

    #region PrepareUiControls

    /// <summary>
    /// View mode shows only Close; any other operation type shows only OK and Cancel.
    /// </summary>
    public void PrepareUiControls()
    {
      if(_operationType == UIController.ProfileOperationType.View)
      {
        buttonOK.Hide();
        buttonCancel.Hide();
      }
      else
      {
        buttonClose.Hide();
      }
      this.Focus();
    }
    #endregion PrepareUiControls


    /// <summary>
    /// Covers text boxes at any depth, including those nested in the panels inside
    /// flowPanelDetails.
    /// </summary>
    public void ReadOnlyProperties()
    {
      foreach(Control control in GetAllTextBoxControls(this))
      {
        TextBox tb = (TextBox)control;
        tb.ReadOnly = true;
      }
    }

    /// <summary>
    /// Depth-first: for each child, its descendants are added before the child itself. Only TextBox
    /// instances are ever added, which is why the cast in ReadOnlyProperties holds.
    /// </summary>
    private IEnumerable<Control> GetAllTextBoxControls(Control container)
    {
      List<Control> controlList = new List<Control>();

      foreach (Control c in container.Controls)
      {
        controlList.AddRange(GetAllTextBoxControls(c));

        if (c is TextBox)
          controlList.Add(c);
      }

      return controlList;
    }

    #region events

    /// <summary>
    /// The form closes with DialogResult.OK through the button's DialogResult property when it is
    /// shown with ShowDialog.
    /// </summary>
    private void buttonOK_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// The button also carries DialogResult.Cancel, so a modal caller sees Cancel.
    /// </summary>
    private void buttonCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Same result as Cancel, for the view-only layout.
    /// </summary>
    private void buttonClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }
    #endregion events

    #region LoadValues
    /// <summary>
    /// Name and description are written only when non-empty, and weight only when above zero, so a
    /// weight of 0 leaves the box blank. An enum value picks its display text by position, so
    /// Pre_printed 1 yields "Yes".
    /// </summary>
    public void LoadValues()
    {
      if (this._isMediaProfileNameSupported)
      {
        if(!string.IsNullOrEmpty(_mediaProfileObj.GroupInformation.Name))
        textBoxaMediaProfileName.Text = _mediaProfileObj.GroupInformation.Name;
      }
      if (this._isDescriptionSupported)
      {
        if (!string.IsNullOrEmpty(_mediaProfileObj.GroupInformation.Description))
        textBoxDescription.Text = _mediaProfileObj.GroupInformation.Description;
      }
      if (this._isMediaWeightSupported)
      {
        if(_mediaProfileObj.GroupInformation.Weight > 0)
        textBoxMediaWeight.Text = _mediaProfileObj.GroupInformation.Weight.ToString();
      }
      if (this._isColorNameSupported)
      {
        this.textBoxColorName.Text = listColorName[(int)_mediaProfileObj.GroupInformation.Color_name];
      }
      if (this._isTypeDetailsSupported)
      {
        this.textBoxTypeDetails.Text = listTypeDetails[(int)_mediaProfileObj.GroupInformation.Paper_type_detail];
      }
      if (this._isTabsPerBankSupported)
      {
        // The count is always written, but whether its panel shows depends on the type detail
        // below.
        this.textBoxTabsPerBank.Text = this._mediaProfileObj.GroupInformation.Tab_per_bank.ToString();
        if (_isTypeDetailsSupported)
        {
          // Compares the displayed text with the localized text of the three tab-related details.
          // Tabs per bank shows only when one of them matches, and this overrides what
          // HideNotSupportedPanels set.
          if (!string.IsNullOrEmpty(this.textBoxTypeDetails.Text) &&
              (this.textBoxTypeDetails.Text.Equals(LocalizeManager.GetLocalized("DETAILS_TAB_STOCK")) ||
               this.textBoxTypeDetails.Text.Equals(LocalizeManager.GetLocalized("DETAILS_PRECUT_TABS")) ||
               this.textBoxTypeDetails.Text.Equals(LocalizeManager.GetLocalized("DETAILS_FULL_CUT_TABS"))))
            this.panelTabsPerBank.Visible = true;
          else
            this.panelTabsPerBank.Visible = false;

        }
      }
      if (this._isTextureSupported)
      {
        this.textBoxTexture.Text = listTexture[(int)_mediaProfileObj.GroupInformation.Texture];
      }
      if (this._isHoleTypeSupported)
      {
        this.textBoxHoleType.Text = listHoleType[(int)_mediaProfileObj.GroupInformation.Hole_type];
      }
      if (this._isTypeSupported)
      {
        this.textBoxType.Text = listType[(int)_mediaProfileObj.GroupInformation.Paper_type];
      }
      if (this._isPrePrintedSupported)
      {
        // Pre_printed and Recycled_content are used directly as integer positions, with no enum
        // cast.
        this.textBoxPrePrinted.Text = listPreprinted[_mediaProfileObj.GroupInformation.Pre_printed];
      }
      if (this._isRecycledContentSupported)
      {
        this.textBoxRecycledContent.Text = listRecycledContent[_mediaProfileObj.GroupInformation.Recycled_content];
      }
      if (this._isFrontCoatingSupported)
      {
        this.textBoxFrontCoating.Text = listFrontCoating[(int)_mediaProfileObj.GroupInformation.Front_coating];
      }
      if (this._isBackCoatingSupported)
      {
        this.textBoxBackCoating.Text = listBackCoating[(int)_mediaProfileObj.GroupInformation.Back_coating];
      }
    }
    #endregion

    /// <summary>
    /// Opens the size profile form modally with the same controller and profile object. The using
    /// block disposes it once the dialog closes.
    /// </summary>
    private void buttonSizeProfileSettings_Click(object sender, EventArgs e)
    {
      using (MediaSizeProfileForm form = new MediaSizeProfileForm(uicontroller, _mediaProfileObj))
      {
        form.ShowDialog();
      }
    }
  }
}
