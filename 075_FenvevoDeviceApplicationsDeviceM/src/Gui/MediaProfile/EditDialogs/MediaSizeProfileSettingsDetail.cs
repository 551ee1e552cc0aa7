/*
 * Builds a modal dialog that shows a media group's size-profile settings as read-only text, one
 * labelled panel per setting. The constructor taking a MediaGroupObj drives the main path. It
 * makes every text box read-only, picks buttons from the operation type, copies per-setting
 * support flags from the object, hides unsupported panels, builds localized lists for the
 * enumerated settings and writes each supported value into its text box. The support flags are the
 * shared state: they decide which panels stay visible, which lookup lists exist and which values
 * are read. Because of that, GetSupportedProperties must run before HideNotSupportedPanels,
 * FillParameters and LoadValues, and FillParameters must run before LoadValues.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.MediaCatalogController;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.MediaProfile.EditDialogs
{
    public class MediaSizeProfileSettingsDetail : Form
    {
        /// <summary>
        /// Stored only so it can be handed to MediaSizeProfileForm in
        /// buttonSizeProfileSettings_Click.
        /// </summary>
        private UIController uicontroller;
        /// <summary>
        /// Starts as a fresh empty object, so the two constructors that take no profile still have
        /// a non-null object to pass on; the third constructor replaces it with the caller's
        /// object.
        /// </summary>
        private MediaGroupObj _mediaProfileObj = new MediaGroupObj();

        /// <summary>
        /// Read by PrepareUiControls: View shows only Close, and any other value shows OK and
        /// Cancel.
        /// </summary>
        private UIController.ProfileOperationType _operationType;

        /// <summary>
        /// Localized display names, indexed by the underlying value of the matching enum. Each list
        /// stays null unless FillParameters builds it, and it only does so when the setting is
        /// supported.
        /// </summary>
        private List<string> listFeedDirection;
        private List<string> listGrainDirection;
        private List<string> listTonerLimitMode;
        private List<string> listEmbossDepth;

        /// <summary>
        /// All flags default to false, which treats every setting as unsupported until
        /// GetSupportedProperties copies the real values from the profile object. Each flag gates a
        /// panel's visibility, its lookup list where there is one, and whether LoadValues reads
        /// that value.
        /// </summary>
        bool _isFeedDirectionSupported = false;
        bool _isGrainDirectionSupported = false;
        bool _isFrontAdjust1stSideSupported = false;
        bool _isFrontAdjust2ndSideSupported = false;
        bool _iLeftAdjust1stSideSupported = false;
        bool _isLeftAdjust2ndSideSupported = false;
        bool _isZoomX1stSupported = false;
        bool _isZoomY1stSupported = false;
        bool _isZoomX2ndSupported = false;
        bool _isZoomY2ndSupported = false;
        bool _isCurlCorrectFuSupported = false;
        bool _isCurlCorrectFdSupported = false;
        bool _isGlosstAdjustSupported = false;
        bool _isFrontMarginAdjustSupported = false;
        bool _isBackMarginAdjustSupported = false;
        bool _isWrinkleCorrect1Supported = false;
        bool _isWrinkleCorrect2Supported = false;
        bool _isTransVoltAdjust1stSideSupported = false;
        bool _isTransVoltAdjust2ndSideSupported = false;
        bool _isTonerLimitModeSupported = false;
        bool _isEmbossDepthSupported = false;
        bool _isSkewCorrectAmountSupported = false;

        /// <summary>
        /// Designer container released in Dispose; it stays null unless the designer adds
        /// components to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer-created controls. Each setting has its own Panel holding one TextBox and one
        /// Label, and all panels sit inside flowPanelDetails.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowPanelDetails;
        private System.Windows.Forms.Panel panelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Panel panelSize;
        private System.Windows.Forms.Label labelSize;
        private System.Windows.Forms.Panel panelFeedDirection;
        private System.Windows.Forms.Label labelFeedDirection;
        private System.Windows.Forms.Panel panelGlossAdjust;
        private System.Windows.Forms.Label labelGlossAdjust;
        private System.Windows.Forms.Panel panelFrontAdjust2nd;
        private System.Windows.Forms.Label labelFrontAdjust2nd;
        private System.Windows.Forms.TextBox textBoxSize;
        private System.Windows.Forms.Panel panelGrainDirection;
        private System.Windows.Forms.Label labelGrainDirection;
        private System.Windows.Forms.Panel panelZoomY1st;
        private System.Windows.Forms.Label labelZoomY1st;
        private System.Windows.Forms.Panel panelZoomX2nd;
        private System.Windows.Forms.Label labelZoomX2nd;
        private System.Windows.Forms.Panel panelFrontAdjust1st;
        private System.Windows.Forms.Label labelFrontAdjust1st;
        private System.Windows.Forms.Panel panelZoomY2nd;
        private System.Windows.Forms.Label labelZoomY2nd;
        private System.Windows.Forms.Panel panelZoomX1st;
        private System.Windows.Forms.Label labelZoomX1st;
        private System.Windows.Forms.Panel panelCurlCorrectFU;
        private System.Windows.Forms.Label labelCurlCorrectFU;
        private System.Windows.Forms.Panel panelLeftAdjust1st;
        private System.Windows.Forms.Label labelLeftAdjust1st;
        private System.Windows.Forms.Panel panelLeftAdjust2nd;
        private System.Windows.Forms.Label labelLeftAdjust2nd;
        private System.Windows.Forms.Panel panelCurlCorrectFD;
        private System.Windows.Forms.Label labelCurlCorrectFD;
        /// <summary>
        /// Holds the Close, Cancel and OK buttons; PrepareUiControls hides some of them depending
        /// on the mode.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TextBox textBoxGlossAdjust;
        private System.Windows.Forms.TextBox textBoxFrontAdjust2nd;
        private System.Windows.Forms.TextBox textBoxGrainDirection;
        private System.Windows.Forms.TextBox textBoxZoomY1st;
        private System.Windows.Forms.TextBox textBoxZoomX2nd;
        private System.Windows.Forms.TextBox textBoxFrontAdjust1st;
        private System.Windows.Forms.TextBox textBoxFeedDirection;
        private System.Windows.Forms.TextBox textBoxZoomY2nd;
        private System.Windows.Forms.TextBox textBoxZoomX1st;
        private System.Windows.Forms.TextBox textBoxCurlCorrectFU;
        private System.Windows.Forms.TextBox textBoxLeftAdjust1st;
        private System.Windows.Forms.TextBox textBoxLeftAdjust2nd;
        private System.Windows.Forms.Panel panelFrontMarginAdjust;
        private System.Windows.Forms.Label labelFrontMarginAdjust;
        private System.Windows.Forms.TextBox textBoxCurlCorrectFD;
        private System.Windows.Forms.TextBox textBoxFrontMarginAdjust;
        private System.Windows.Forms.Panel panelBackMarginAdjust;
        private System.Windows.Forms.TextBox textBoxBackMarginAdjust;
        private System.Windows.Forms.Label labelBackMarginAdjust;
        private System.Windows.Forms.Panel panelWrinkleCorrect1;
        private System.Windows.Forms.TextBox textBoxWrinkleCorrect1;
        private System.Windows.Forms.Label labelWrinkleCorrect1;
        private System.Windows.Forms.Panel panelWrinkleCorrect2;
        private System.Windows.Forms.TextBox textBoxWrinkleCorrect2;
        private System.Windows.Forms.Label labelWrinkleCorrect2;
        private System.Windows.Forms.Panel panelTransVoltAdjust1stSide;
        private System.Windows.Forms.TextBox textBoxTransVoltAdjust1stSide;
        private System.Windows.Forms.Label labelTransVoltAdjust1stSide;
        private System.Windows.Forms.Panel panelTransVoltAdjust2ndSide;
        private System.Windows.Forms.TextBox textBoxTransVoltAdjust2ndSide;
        private System.Windows.Forms.Label labelTransVoltAdjust2ndSide;
        private System.Windows.Forms.Panel panelTonerLimitMode;
        private System.Windows.Forms.TextBox textBoxTonerLimitMode;
        private System.Windows.Forms.Label labelTonerLimitMode;
        private System.Windows.Forms.Panel panelEmbossDepth;
        private System.Windows.Forms.TextBox textBoxEmbossDepth;
        private System.Windows.Forms.Label labelEmbossDepth;
        private System.Windows.Forms.Panel panelSkewCorrectAmount;
        private System.Windows.Forms.TextBox textBoxSkewCorrectAmount;
        private System.Windows.Forms.Label labelSkewCorrectAmount;

        /// <summary>
        /// Shows the empty layout with the right buttons. No support flags are read and no values
        /// are loaded, so every panel keeps its designer visibility.
        /// </summary>
        public MediaSizeProfileSettingsDetail(UIController uiController, UIController.ProfileOperationType operationType)
        {
            // Must come first, because every later step reads or changes the controls created
            // here.
            InitializeComponent();

            uicontroller = uiController;
            _operationType = operationType;

            PrepareUiControls();
        }

        /// <summary>
        /// Runs EnableDisableControls and FillParameters while every support flag still holds its
        /// false default. As a result, both direction panels are disabled and no lookup list is
        /// built. Neither the model nor any profile values are read.
        /// </summary>
        public MediaSizeProfileSettingsDetail(UIController uiController, MediaCatalogModel model, UIController.ProfileOperationType operationType)
        {
            InitializeComponent();

            uicontroller = uiController;
            _operationType = operationType;
                  
            EnableDisableControls();
            FillParameters();

            PrepareUiControls();

        }

        /// <summary>
        /// The full display path for an existing media group; see the overview for why the order of
        /// calls matters.
        /// </summary>
        public MediaSizeProfileSettingsDetail(UIController uiController, MediaCatalogModel model, MediaGroupObj mediaProfileObj, UIController.ProfileOperationType operationType)
        {
            InitializeComponent();

            uicontroller = uiController;
            _operationType = operationType;

            _mediaProfileObj = mediaProfileObj;

            // Locks every text box before any values are written, so the dialog only displays
            // data.
            ReadOnlyProperties();

            PrepareUiControls();

            // Loads the flags first, because HideNotSupportedPanels, FillParameters and LoadValues
            // all branch on them.
            GetSupportedProperties();
            HideNotSupportedPanels();

            FillParameters();
            // LoadValues indexes the lists that FillParameters just built, so this call has to
            // stay after FillParameters.
            LoadValues();

        }
        /// <summary>
        /// Only hides panels and never shows one. A panel that was hidden earlier stays hidden even
        /// if its flag later becomes true. FlowLayoutPanel leaves out invisible children, so the
        /// remaining panels close up the gaps.
        /// </summary>
        public void HideNotSupportedPanels()
        {
            // The size panel is hidden every time, whatever the flags say; no flag exists for it.
            panelSize.Visible = false;

            if (!_isFeedDirectionSupported)
            {
                panelFeedDirection.Visible = false;
            }
            if (!_isGrainDirectionSupported)
            {
                panelGrainDirection.Visible = false;
            }
            if (!_isFrontAdjust1stSideSupported)
            {
                panelFrontAdjust1st.Visible = false;
            }
            if (!_isFrontAdjust2ndSideSupported)
            {
                panelFrontAdjust2nd.Visible = false;
            }
            if (!_iLeftAdjust1stSideSupported)
            {
                panelLeftAdjust1st.Visible = false;
            }
            if (!_isLeftAdjust2ndSideSupported)
            {
                panelLeftAdjust2nd.Visible = false;
            }
            if (!_isZoomX1stSupported)
            {
                panelZoomX1st.Visible = false;
            }
            if (!_isZoomY1stSupported)
            {
                panelZoomY1st.Visible = false;
            }
            if (!_isZoomX2ndSupported)
            {
                panelZoomX2nd.Visible = false;
            }
            if (!_isZoomY2ndSupported)
            {
                panelZoomY2nd.Visible = false;
            }
            if (!_isCurlCorrectFuSupported)
            {
                panelCurlCorrectFU.Visible = false;
            }
            if (!_isCurlCorrectFdSupported)
            {
                panelCurlCorrectFD.Visible = false;
            }
            if (!_isGlosstAdjustSupported)
            {
                panelGlossAdjust.Visible = false;
            }
            if (!_isFrontMarginAdjustSupported)
            {
                panelFrontMarginAdjust.Visible = false;
            }
            if (!_isBackMarginAdjustSupported)
            {
                panelBackMarginAdjust.Visible = false;
            }
            if (!_isWrinkleCorrect1Supported)
            {
                panelWrinkleCorrect1.Visible = false;
            }
            if (!_isWrinkleCorrect2Supported)
            {
                panelWrinkleCorrect2.Visible = false;
            }
            if (!_isTransVoltAdjust1stSideSupported)
            {
                panelTransVoltAdjust1stSide.Visible = false;
            }
            if (!_isTransVoltAdjust2ndSideSupported)
            {
                panelTransVoltAdjust2ndSide.Visible = false;
            }
            if (!_isTonerLimitModeSupported)
            {
                panelTonerLimitMode.Visible = false;
            }
            if (!_isEmbossDepthSupported)
            {
                panelEmbossDepth.Visible = false;
            }
            if (!_isSkewCorrectAmountSupported)
            {
                panelSkewCorrectAmount.Visible = false;
            }
        } 
      
        /// <summary>
        /// Turns enum names into localized display strings. Each list's positions match the
        /// setting's stored numeric value, which lets LoadValues look up text by casting that value
        /// to int.
        /// </summary>
        public void FillParameters()
        {

            if (_isFeedDirectionSupported)
            {
                listFeedDirection = new List<string>();
                // Enum.GetNames returns names ordered by their underlying values. Position i
                // therefore equals the value only when the enum's values run 0, 1, 2 and so on
                // with no gaps. For example, a stored value of 1 shows the second name.
                foreach (string name in Enum.GetNames(typeof(MEDIA_PROFILE_FEED_DIRECTION_TYPE)))
                {
                    listFeedDirection.Add(LocalizeManager.GetLocalized(name));
                }
            }

            if (_isGrainDirectionSupported)
            {
                listGrainDirection = new List<string>();
                foreach (string name in Enum.GetNames(typeof(MEDIA_PROFILE_GRAIN_DIRECTION_TYPE)))
                {
                    listGrainDirection.Add(LocalizeManager.GetLocalized(name));
                }
            }

            if (_isTonerLimitModeSupported)
            {
                listTonerLimitMode = new List<string>();
                foreach (string name in Enum.GetNames(typeof(MEDIA_PROFILE_TONER_LIMIT_MODE_TYPE)))
                {
                    listTonerLimitMode.Add(LocalizeManager.GetLocalized(name));
                }
            }

            if (_isEmbossDepthSupported)
            {
                // Emboss depth has no enum here, so a fixed list is used instead. A stored
                // Emboss_depth of 0 shows the localized "Auto", 1 shows "Low" and 2 shows "High".
                // Any other value falls outside the list.
                List<string> embossDepthStringList = new List<string>() { "Auto", "Low", "High" };
                listEmbossDepth= new List<string>();
                foreach (string smbossDepth in embossDepthStringList)
                {
                    listEmbossDepth.Add(LocalizeManager.GetLocalized(smbossDepth));
                }
            }
        }  
            
        /// <summary>
        /// Chooses the visible buttons from _operationType and then gives the form focus. It needs
        /// the controls from InitializeComponent but reads no support flags.
        /// </summary>
        public void PrepareUiControls()
        {
            if (_operationType == UIController.ProfileOperationType.View)
            {
                buttonOK.Hide();
                buttonCancel.Hide();
            }
            else 
            {
                buttonClose.Hide();
            }

            // Requests focus for the form itself after the button changes.
            this.Focus();
        }
        /// <summary>
        /// Enables or disables only the feed and grain direction panels from their flags. Each
        /// panel's Enabled value applies to the text box and label inside it.
        /// </summary>
        public void EnableDisableControls()
        {
            if (_isFeedDirectionSupported)
            {
                panelFeedDirection.Enabled = true;
            }
            else
            {
                panelFeedDirection.Enabled = false;
            }

            if (_isGrainDirectionSupported)
            {
                panelGrainDirection.Enabled = true;
            }
            else
            {
                panelGrainDirection.Enabled = false;
            }
        }

        /// <summary>
        /// Applies to every TextBox anywhere inside the form, including the name and size boxes,
        /// however deeply nested.
        /// </summary>
        public void ReadOnlyProperties()
        {
            foreach (Control control in GetAllTextBoxControls(this))
            {
                ((TextBox)control).ReadOnly = true;
            }
        }
        /// <summary>
        /// Walks the control tree depth-first and returns every TextBox below the container, but
        /// never the container itself. A container with no children gives back an empty list.
        /// </summary>
        private IEnumerable<Control> GetAllTextBoxControls(Control container)
        {
            List<Control> controls = new List<Control>();
            foreach (Control ctrl in container.Controls)
            {
                // Recursing before checking ctrl itself puts each control's nested text boxes
                // ahead of it in the result. A TextBox's own children would be searched as well.
                controls.AddRange(GetAllTextBoxControls(ctrl));
                if (ctrl is TextBox)
                {
                    controls.Add(ctrl);
                }
            }
            return controls;
        }
        private void buttonOK_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The button also has DialogResult.Cancel, so when the dialog is shown modally the result
        /// is Cancel after it closes.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shown only in View mode; the button also sets DialogResult.Cancel.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes each supported value into its text box; unsupported boxes keep their designer
        /// text. Numeric settings show ToString() of the stored value. Enumerated settings show the
        /// list entry at the value's integer position, so each list must already exist for every
        /// supported flag.
        /// </summary>
        public void LoadValues()
        {
            // The name is written regardless of any flag, so MediaAttribute must be non-null even
            // when nothing else is supported.
            textBoxName.Text = _mediaProfileObj.MediaAttribute.Name;

            if (_isFeedDirectionSupported)
                textBoxFeedDirection.Text = listFeedDirection[(int)_mediaProfileObj.MediaAttribute.Feed_direction];
            if (_isGrainDirectionSupported)
                textBoxGrainDirection.Text = listGrainDirection[(int)_mediaProfileObj.MediaAttribute.Grain_direction];
            if (_isFrontAdjust1stSideSupported)
                textBoxFrontAdjust1st.Text = _mediaProfileObj.EngineAttribute.Front_adjust_1.ToString();
            if (_isFrontAdjust2ndSideSupported)
                textBoxFrontAdjust2nd.Text = _mediaProfileObj.EngineAttribute.Front_adjust_2.ToString();
            if (_iLeftAdjust1stSideSupported)
                textBoxLeftAdjust1st.Text = _mediaProfileObj.EngineAttribute.Left_adjust_1.ToString();
            if (_isLeftAdjust2ndSideSupported)
                textBoxLeftAdjust2nd.Text = _mediaProfileObj.EngineAttribute.Left_adjust_2.ToString();
            if (_isZoomX1stSupported)
                textBoxZoomX1st.Text = _mediaProfileObj.EngineAttribute.Zoom_1_x.ToString();
            if (_isZoomY1stSupported)
                textBoxZoomY1st.Text = _mediaProfileObj.EngineAttribute.Zoom_1_y.ToString();
            if (_isZoomX2ndSupported)
                textBoxZoomX2nd.Text = _mediaProfileObj.EngineAttribute.Zoom_2_x.ToString();
            if (_isZoomY2ndSupported)
                textBoxZoomY2nd.Text = _mediaProfileObj.EngineAttribute.Zoom_2_y.ToString();
            if (_isCurlCorrectFuSupported)
                textBoxCurlCorrectFU.Text = _mediaProfileObj.EngineAttribute.Curl_correct_fu.ToString();
            if (_isCurlCorrectFdSupported)
                textBoxCurlCorrectFD.Text = _mediaProfileObj.EngineAttribute.Curl_correct_fd.ToString();
            if (_isGlosstAdjustSupported)
                textBoxGlossAdjust.Text = _mediaProfileObj.EngineAttribute.Gloss_adjust.ToString();
            if (_isFrontMarginAdjustSupported)
                textBoxFrontMarginAdjust.Text = _mediaProfileObj.EngineAttribute.Front_margine_adjust.ToString();
            if (_isBackMarginAdjustSupported)
                textBoxBackMarginAdjust.Text = _mediaProfileObj.EngineAttribute.Back_margine_adjust.ToString();
            if (_isWrinkleCorrect1Supported)
                textBoxWrinkleCorrect1.Text = _mediaProfileObj.EngineAttribute.Wrinkle_corrent_1.ToString();
            if (_isWrinkleCorrect2Supported)
                textBoxWrinkleCorrect2.Text = _mediaProfileObj.EngineAttribute.Wrinkle_corrent_2.ToString();
            if (_isTransVoltAdjust1stSideSupported)
                textBoxTransVoltAdjust1stSide.Text = _mediaProfileObj.EngineAttribute.Trans_voltage_1.ToString();
            if (_isTransVoltAdjust2ndSideSupported)
                textBoxTransVoltAdjust2ndSide.Text = _mediaProfileObj.EngineAttribute.Trans_voltage_2.ToString();
            if (_isTonerLimitModeSupported)
                textBoxTonerLimitMode.Text = listTonerLimitMode[(int)_mediaProfileObj.EngineAttribute.Toner_limit_mode];
            if (_isEmbossDepthSupported)
                textBoxEmbossDepth.Text = listEmbossDepth[(int)_mediaProfileObj.EngineAttribute.Emboss_depth];
            // The skew correct amount box shows the engine attribute's Loop_adjust value, paired
            // with the Loop_adjustSupported flag read in GetSupportedProperties.
            if (_isSkewCorrectAmountSupported)
                textBoxSkewCorrectAmount.Text = _mediaProfileObj.EngineAttribute.Loop_adjust.ToString();

        }

        /// <summary>
        /// Copies each Supported flag from the profile's media and engine attributes into this
        /// form's fields. It does nothing when no profile object is set, so the flags keep their
        /// current values, which are false unless set earlier.
        /// </summary>
        public void GetSupportedProperties()
        {
            // Only the object itself is checked; its MediaAttribute and EngineAttribute are read
            // without a null check.
            if (_mediaProfileObj != null)
            {
                _isFeedDirectionSupported = _mediaProfileObj.MediaAttribute.Feed_directionSupported;
                _isGrainDirectionSupported = _mediaProfileObj.MediaAttribute.Grain_directionSupported;
                _isFrontAdjust1stSideSupported = _mediaProfileObj.EngineAttribute.Front_adjust_1Supported;
                _isFrontAdjust2ndSideSupported = _mediaProfileObj.EngineAttribute.Front_adjust_2Supported;
                _iLeftAdjust1stSideSupported = _mediaProfileObj.EngineAttribute.Left_adjust_1Supported;
                _isLeftAdjust2ndSideSupported = _mediaProfileObj.EngineAttribute.Left_adjust_2Supported;
                _isZoomX1stSupported = _mediaProfileObj.EngineAttribute.Zoom_1_xSupported;
                _isZoomY1stSupported = _mediaProfileObj.EngineAttribute.Zoom_1_ySupported;
                _isZoomX2ndSupported = _mediaProfileObj.EngineAttribute.Zoom_2_xSupported;
                _isZoomY2ndSupported = _mediaProfileObj.EngineAttribute.Zoom_2_ySupported;
                _isCurlCorrectFuSupported = _mediaProfileObj.EngineAttribute.Curl_correct_fuSupported;
                _isCurlCorrectFdSupported = _mediaProfileObj.EngineAttribute.Curl_correct_fdSupported;
                _isGlosstAdjustSupported = _mediaProfileObj.EngineAttribute.Gloss_adjustSupported;
                _isFrontMarginAdjustSupported = _mediaProfileObj.EngineAttribute.Front_margine_adjustSupported;
                _isBackMarginAdjustSupported = _mediaProfileObj.EngineAttribute.Back_margine_adjustSupported;
                _isWrinkleCorrect1Supported = _mediaProfileObj.EngineAttribute.Wrinkle_corrent_1Supported;
                _isWrinkleCorrect2Supported = _mediaProfileObj.EngineAttribute.Wrinkle_corrent_2Supported;
                _isTransVoltAdjust1stSideSupported = _mediaProfileObj.EngineAttribute.Trans_voltage_1Supported;
                _isTransVoltAdjust2ndSideSupported = _mediaProfileObj.EngineAttribute.Trans_voltage_2Supported;
                _isTonerLimitModeSupported = _mediaProfileObj.EngineAttribute.Toner_limit_modeSupported;
                _isEmbossDepthSupported = _mediaProfileObj.EngineAttribute.Emboss_depthSupported;
                _isSkewCorrectAmountSupported = _mediaProfileObj.EngineAttribute.Loop_adjustSupported;
            }
        }

        /// <summary>
        /// Opens MediaSizeProfileForm as a modal child dialog with the same controller and profile
        /// object. The using block disposes that form once ShowDialog returns.
        /// </summary>
        private void buttonSizeProfileSettings_Click(object sender, EventArgs e)
        {
            using (MediaSizeProfileForm dlg = new MediaSizeProfileForm(uicontroller, _mediaProfileObj))
            {
                dlg.ShowDialog();
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only during explicit disposal, not during finalization,
            // and then lets the base form dispose its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout code. It creates every control, nests each setting's text box
        /// and label in its panel, adds the panels to flowPanelDetails in display order, and loads
        /// sizes, positions and texts from the form's resources. Layout is suspended while the tree
        /// is built and resumed at the end. Each button is given a DialogResult and wired to its
        /// click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaSizeProfileSettingsDetail));
            this.flowPanelDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.panelName = new System.Windows.Forms.Panel();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.panelSize = new System.Windows.Forms.Panel();
            this.textBoxSize = new System.Windows.Forms.TextBox();
            this.labelSize = new System.Windows.Forms.Label();
            this.panelFeedDirection = new System.Windows.Forms.Panel();
            this.textBoxFeedDirection = new System.Windows.Forms.TextBox();
            this.labelFeedDirection = new System.Windows.Forms.Label();
            this.panelGrainDirection = new System.Windows.Forms.Panel();
            this.textBoxGrainDirection = new System.Windows.Forms.TextBox();
            this.labelGrainDirection = new System.Windows.Forms.Label();
            this.panelFrontAdjust1st = new System.Windows.Forms.Panel();
            this.textBoxFrontAdjust1st = new System.Windows.Forms.TextBox();
            this.labelFrontAdjust1st = new System.Windows.Forms.Label();
            this.panelFrontAdjust2nd = new System.Windows.Forms.Panel();
            this.textBoxFrontAdjust2nd = new System.Windows.Forms.TextBox();
            this.labelFrontAdjust2nd = new System.Windows.Forms.Label();
            this.panelLeftAdjust1st = new System.Windows.Forms.Panel();
            this.textBoxLeftAdjust1st = new System.Windows.Forms.TextBox();
            this.labelLeftAdjust1st = new System.Windows.Forms.Label();
            this.panelLeftAdjust2nd = new System.Windows.Forms.Panel();
            this.textBoxLeftAdjust2nd = new System.Windows.Forms.TextBox();
            this.labelLeftAdjust2nd = new System.Windows.Forms.Label();
            this.panelZoomX1st = new System.Windows.Forms.Panel();
            this.textBoxZoomX1st = new System.Windows.Forms.TextBox();
            this.labelZoomX1st = new System.Windows.Forms.Label();
            this.panelZoomY1st = new System.Windows.Forms.Panel();
            this.textBoxZoomY1st = new System.Windows.Forms.TextBox();
            this.labelZoomY1st = new System.Windows.Forms.Label();
            this.panelZoomX2nd = new System.Windows.Forms.Panel();
            this.textBoxZoomX2nd = new System.Windows.Forms.TextBox();
            this.labelZoomX2nd = new System.Windows.Forms.Label();
            this.panelZoomY2nd = new System.Windows.Forms.Panel();
            this.textBoxZoomY2nd = new System.Windows.Forms.TextBox();
            this.labelZoomY2nd = new System.Windows.Forms.Label();
            this.panelCurlCorrectFU = new System.Windows.Forms.Panel();
            this.textBoxCurlCorrectFU = new System.Windows.Forms.TextBox();
            this.labelCurlCorrectFU = new System.Windows.Forms.Label();
            this.panelCurlCorrectFD = new System.Windows.Forms.Panel();
            this.textBoxCurlCorrectFD = new System.Windows.Forms.TextBox();
            this.labelCurlCorrectFD = new System.Windows.Forms.Label();
            this.panelGlossAdjust = new System.Windows.Forms.Panel();
            this.textBoxGlossAdjust = new System.Windows.Forms.TextBox();
            this.labelGlossAdjust = new System.Windows.Forms.Label();
            this.panelFrontMarginAdjust = new System.Windows.Forms.Panel();
            this.textBoxFrontMarginAdjust = new System.Windows.Forms.TextBox();
            this.labelFrontMarginAdjust = new System.Windows.Forms.Label();
            this.panelBackMarginAdjust = new System.Windows.Forms.Panel();
            this.textBoxBackMarginAdjust = new System.Windows.Forms.TextBox();
            this.labelBackMarginAdjust = new System.Windows.Forms.Label();
            this.panelWrinkleCorrect1 = new System.Windows.Forms.Panel();
            this.textBoxWrinkleCorrect1 = new System.Windows.Forms.TextBox();
            this.labelWrinkleCorrect1 = new System.Windows.Forms.Label();
            this.panelWrinkleCorrect2 = new System.Windows.Forms.Panel();
            this.textBoxWrinkleCorrect2 = new System.Windows.Forms.TextBox();
            this.labelWrinkleCorrect2 = new System.Windows.Forms.Label();
            this.panelTransVoltAdjust1stSide = new System.Windows.Forms.Panel();
            this.textBoxTransVoltAdjust1stSide = new System.Windows.Forms.TextBox();
            this.labelTransVoltAdjust1stSide = new System.Windows.Forms.Label();
            this.panelTransVoltAdjust2ndSide = new System.Windows.Forms.Panel();
            this.textBoxTransVoltAdjust2ndSide = new System.Windows.Forms.TextBox();
            this.labelTransVoltAdjust2ndSide = new System.Windows.Forms.Label();
            this.panelTonerLimitMode = new System.Windows.Forms.Panel();
            this.textBoxTonerLimitMode = new System.Windows.Forms.TextBox();
            this.labelTonerLimitMode = new System.Windows.Forms.Label();
            this.panelEmbossDepth = new System.Windows.Forms.Panel();
            this.textBoxEmbossDepth = new System.Windows.Forms.TextBox();
            this.labelEmbossDepth = new System.Windows.Forms.Label();
            this.panelSkewCorrectAmount = new System.Windows.Forms.Panel();
            this.textBoxSkewCorrectAmount = new System.Windows.Forms.TextBox();
            this.labelSkewCorrectAmount = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.flowPanelDetails.SuspendLayout();
            this.panelName.SuspendLayout();
            this.panelSize.SuspendLayout();
            this.panelFeedDirection.SuspendLayout();
            this.panelGrainDirection.SuspendLayout();
            this.panelFrontAdjust1st.SuspendLayout();
            this.panelFrontAdjust2nd.SuspendLayout();
            this.panelLeftAdjust1st.SuspendLayout();
            this.panelLeftAdjust2nd.SuspendLayout();
            this.panelZoomX1st.SuspendLayout();
            this.panelZoomY1st.SuspendLayout();
            this.panelZoomX2nd.SuspendLayout();
            this.panelZoomY2nd.SuspendLayout();
            this.panelCurlCorrectFU.SuspendLayout();
            this.panelCurlCorrectFD.SuspendLayout();
            this.panelGlossAdjust.SuspendLayout();
            this.panelFrontMarginAdjust.SuspendLayout();
            this.panelBackMarginAdjust.SuspendLayout();
            this.panelWrinkleCorrect1.SuspendLayout();
            this.panelWrinkleCorrect2.SuspendLayout();
            this.panelTransVoltAdjust1stSide.SuspendLayout();
            this.panelTransVoltAdjust2ndSide.SuspendLayout();
            this.panelTonerLimitMode.SuspendLayout();
            this.panelEmbossDepth.SuspendLayout();
            this.panelSkewCorrectAmount.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowPanelDetails
            // 
            resources.ApplyResources(this.flowPanelDetails, "flowPanelDetails");
            this.flowPanelDetails.BackColor = System.Drawing.Color.White;
            this.flowPanelDetails.Controls.Add(this.panelName);
            this.flowPanelDetails.Controls.Add(this.panelSize);
            this.flowPanelDetails.Controls.Add(this.panelFeedDirection);
            this.flowPanelDetails.Controls.Add(this.panelGrainDirection);
            this.flowPanelDetails.Controls.Add(this.panelFrontAdjust1st);
            this.flowPanelDetails.Controls.Add(this.panelFrontAdjust2nd);
            this.flowPanelDetails.Controls.Add(this.panelLeftAdjust1st);
            this.flowPanelDetails.Controls.Add(this.panelLeftAdjust2nd);
            this.flowPanelDetails.Controls.Add(this.panelZoomX1st);
            this.flowPanelDetails.Controls.Add(this.panelZoomY1st);
            this.flowPanelDetails.Controls.Add(this.panelZoomX2nd);
            this.flowPanelDetails.Controls.Add(this.panelZoomY2nd);
            this.flowPanelDetails.Controls.Add(this.panelCurlCorrectFU);
            this.flowPanelDetails.Controls.Add(this.panelCurlCorrectFD);
            this.flowPanelDetails.Controls.Add(this.panelGlossAdjust);
            this.flowPanelDetails.Controls.Add(this.panelFrontMarginAdjust);
            this.flowPanelDetails.Controls.Add(this.panelBackMarginAdjust);
            this.flowPanelDetails.Controls.Add(this.panelWrinkleCorrect1);
            this.flowPanelDetails.Controls.Add(this.panelWrinkleCorrect2);
            this.flowPanelDetails.Controls.Add(this.panelTransVoltAdjust1stSide);
            this.flowPanelDetails.Controls.Add(this.panelTransVoltAdjust2ndSide);
            this.flowPanelDetails.Controls.Add(this.panelTonerLimitMode);
            this.flowPanelDetails.Controls.Add(this.panelEmbossDepth);
            this.flowPanelDetails.Controls.Add(this.panelSkewCorrectAmount);
            this.flowPanelDetails.Name = "flowPanelDetails";
            // 
            // panelName
            // 
            resources.ApplyResources(this.panelName, "panelName");
            this.panelName.Controls.Add(this.textBoxName);
            this.panelName.Controls.Add(this.labelName);
            this.panelName.Name = "panelName";
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // panelSize
            // 
            this.panelSize.Controls.Add(this.textBoxSize);
            this.panelSize.Controls.Add(this.labelSize);
            resources.ApplyResources(this.panelSize, "panelSize");
            this.panelSize.Name = "panelSize";
            // 
            // textBoxSize
            // 
            resources.ApplyResources(this.textBoxSize, "textBoxSize");
            this.textBoxSize.Name = "textBoxSize";
            // 
            // labelSize
            // 
            resources.ApplyResources(this.labelSize, "labelSize");
            this.labelSize.Name = "labelSize";
            // 
            // panelFeedDirection
            // 
            this.panelFeedDirection.Controls.Add(this.textBoxFeedDirection);
            this.panelFeedDirection.Controls.Add(this.labelFeedDirection);
            resources.ApplyResources(this.panelFeedDirection, "panelFeedDirection");
            this.panelFeedDirection.Name = "panelFeedDirection";
            // 
            // textBoxFeedDirection
            // 
            resources.ApplyResources(this.textBoxFeedDirection, "textBoxFeedDirection");
            this.textBoxFeedDirection.Name = "textBoxFeedDirection";
            // 
            // labelFeedDirection
            // 
            resources.ApplyResources(this.labelFeedDirection, "labelFeedDirection");
            this.labelFeedDirection.Name = "labelFeedDirection";
            // 
            // panelGrainDirection
            // 
            this.panelGrainDirection.Controls.Add(this.textBoxGrainDirection);
            this.panelGrainDirection.Controls.Add(this.labelGrainDirection);
            resources.ApplyResources(this.panelGrainDirection, "panelGrainDirection");
            this.panelGrainDirection.Name = "panelGrainDirection";
            // 
            // textBoxGrainDirection
            // 
            resources.ApplyResources(this.textBoxGrainDirection, "textBoxGrainDirection");
            this.textBoxGrainDirection.Name = "textBoxGrainDirection";
            // 
            // labelGrainDirection
            // 
            resources.ApplyResources(this.labelGrainDirection, "labelGrainDirection");
            this.labelGrainDirection.Name = "labelGrainDirection";
            // 
            // panelFrontAdjust1st
            // 
            this.panelFrontAdjust1st.Controls.Add(this.textBoxFrontAdjust1st);
            this.panelFrontAdjust1st.Controls.Add(this.labelFrontAdjust1st);
            resources.ApplyResources(this.panelFrontAdjust1st, "panelFrontAdjust1st");
            this.panelFrontAdjust1st.Name = "panelFrontAdjust1st";
            // 
            // textBoxFrontAdjust1st
            // 
            resources.ApplyResources(this.textBoxFrontAdjust1st, "textBoxFrontAdjust1st");
            this.textBoxFrontAdjust1st.Name = "textBoxFrontAdjust1st";
            // 
            // labelFrontAdjust1st
            // 
            resources.ApplyResources(this.labelFrontAdjust1st, "labelFrontAdjust1st");
            this.labelFrontAdjust1st.Name = "labelFrontAdjust1st";
            // 
            // panelFrontAdjust2nd
            // 
            this.panelFrontAdjust2nd.Controls.Add(this.textBoxFrontAdjust2nd);
            this.panelFrontAdjust2nd.Controls.Add(this.labelFrontAdjust2nd);
            resources.ApplyResources(this.panelFrontAdjust2nd, "panelFrontAdjust2nd");
            this.panelFrontAdjust2nd.Name = "panelFrontAdjust2nd";
            // 
            // textBoxFrontAdjust2nd
            // 
            resources.ApplyResources(this.textBoxFrontAdjust2nd, "textBoxFrontAdjust2nd");
            this.textBoxFrontAdjust2nd.Name = "textBoxFrontAdjust2nd";
            // 
            // labelFrontAdjust2nd
            // 
            resources.ApplyResources(this.labelFrontAdjust2nd, "labelFrontAdjust2nd");
            this.labelFrontAdjust2nd.Name = "labelFrontAdjust2nd";
            // 
            // panelLeftAdjust1st
            // 
            this.panelLeftAdjust1st.Controls.Add(this.textBoxLeftAdjust1st);
            this.panelLeftAdjust1st.Controls.Add(this.labelLeftAdjust1st);
            resources.ApplyResources(this.panelLeftAdjust1st, "panelLeftAdjust1st");
            this.panelLeftAdjust1st.Name = "panelLeftAdjust1st";
            // 
            // textBoxLeftAdjust1st
            // 
            resources.ApplyResources(this.textBoxLeftAdjust1st, "textBoxLeftAdjust1st");
            this.textBoxLeftAdjust1st.Name = "textBoxLeftAdjust1st";
            // 
            // labelLeftAdjust1st
            // 
            resources.ApplyResources(this.labelLeftAdjust1st, "labelLeftAdjust1st");
            this.labelLeftAdjust1st.Name = "labelLeftAdjust1st";
            // 
            // panelLeftAdjust2nd
            // 
            this.panelLeftAdjust2nd.Controls.Add(this.textBoxLeftAdjust2nd);
            this.panelLeftAdjust2nd.Controls.Add(this.labelLeftAdjust2nd);
            resources.ApplyResources(this.panelLeftAdjust2nd, "panelLeftAdjust2nd");
            this.panelLeftAdjust2nd.Name = "panelLeftAdjust2nd";
            // 
            // textBoxLeftAdjust2nd
            // 
            resources.ApplyResources(this.textBoxLeftAdjust2nd, "textBoxLeftAdjust2nd");
            this.textBoxLeftAdjust2nd.Name = "textBoxLeftAdjust2nd";
            // 
            // labelLeftAdjust2nd
            // 
            resources.ApplyResources(this.labelLeftAdjust2nd, "labelLeftAdjust2nd");
            this.labelLeftAdjust2nd.Name = "labelLeftAdjust2nd";
            // 
            // panelZoomX1st
            // 
            this.panelZoomX1st.Controls.Add(this.textBoxZoomX1st);
            this.panelZoomX1st.Controls.Add(this.labelZoomX1st);
            resources.ApplyResources(this.panelZoomX1st, "panelZoomX1st");
            this.panelZoomX1st.Name = "panelZoomX1st";
            // 
            // textBoxZoomX1st
            // 
            resources.ApplyResources(this.textBoxZoomX1st, "textBoxZoomX1st");
            this.textBoxZoomX1st.Name = "textBoxZoomX1st";
            // 
            // labelZoomX1st
            // 
            resources.ApplyResources(this.labelZoomX1st, "labelZoomX1st");
            this.labelZoomX1st.Name = "labelZoomX1st";
            // 
            // panelZoomY1st
            // 
            this.panelZoomY1st.Controls.Add(this.textBoxZoomY1st);
            this.panelZoomY1st.Controls.Add(this.labelZoomY1st);
            resources.ApplyResources(this.panelZoomY1st, "panelZoomY1st");
            this.panelZoomY1st.Name = "panelZoomY1st";
            // 
            // textBoxZoomY1st
            // 
            resources.ApplyResources(this.textBoxZoomY1st, "textBoxZoomY1st");
            this.textBoxZoomY1st.Name = "textBoxZoomY1st";
            // 
            // labelZoomY1st
            // 
            resources.ApplyResources(this.labelZoomY1st, "labelZoomY1st");
            this.labelZoomY1st.Name = "labelZoomY1st";
            // 
            // panelZoomX2nd
            // 
            this.panelZoomX2nd.Controls.Add(this.textBoxZoomX2nd);
            this.panelZoomX2nd.Controls.Add(this.labelZoomX2nd);
            resources.ApplyResources(this.panelZoomX2nd, "panelZoomX2nd");
            this.panelZoomX2nd.Name = "panelZoomX2nd";
            // 
            // textBoxZoomX2nd
            // 
            resources.ApplyResources(this.textBoxZoomX2nd, "textBoxZoomX2nd");
            this.textBoxZoomX2nd.Name = "textBoxZoomX2nd";
            // 
            // labelZoomX2nd
            // 
            resources.ApplyResources(this.labelZoomX2nd, "labelZoomX2nd");
            this.labelZoomX2nd.Name = "labelZoomX2nd";
            // 
            // panelZoomY2nd
            // 
            this.panelZoomY2nd.Controls.Add(this.textBoxZoomY2nd);
            this.panelZoomY2nd.Controls.Add(this.labelZoomY2nd);
            resources.ApplyResources(this.panelZoomY2nd, "panelZoomY2nd");
            this.panelZoomY2nd.Name = "panelZoomY2nd";
            // 
            // textBoxZoomY2nd
            // 
            resources.ApplyResources(this.textBoxZoomY2nd, "textBoxZoomY2nd");
            this.textBoxZoomY2nd.Name = "textBoxZoomY2nd";
            // 
            // labelZoomY2nd
            // 
            resources.ApplyResources(this.labelZoomY2nd, "labelZoomY2nd");
            this.labelZoomY2nd.Name = "labelZoomY2nd";
            // 
            // panelCurlCorrectFU
            // 
            this.panelCurlCorrectFU.Controls.Add(this.textBoxCurlCorrectFU);
            this.panelCurlCorrectFU.Controls.Add(this.labelCurlCorrectFU);
            resources.ApplyResources(this.panelCurlCorrectFU, "panelCurlCorrectFU");
            this.panelCurlCorrectFU.Name = "panelCurlCorrectFU";
            // 
            // textBoxCurlCorrectFU
            // 
            resources.ApplyResources(this.textBoxCurlCorrectFU, "textBoxCurlCorrectFU");
            this.textBoxCurlCorrectFU.Name = "textBoxCurlCorrectFU";
            // 
            // labelCurlCorrectFU
            // 
            resources.ApplyResources(this.labelCurlCorrectFU, "labelCurlCorrectFU");
            this.labelCurlCorrectFU.Name = "labelCurlCorrectFU";
            // 
            // panelCurlCorrectFD
            // 
            this.panelCurlCorrectFD.Controls.Add(this.textBoxCurlCorrectFD);
            this.panelCurlCorrectFD.Controls.Add(this.labelCurlCorrectFD);
            resources.ApplyResources(this.panelCurlCorrectFD, "panelCurlCorrectFD");
            this.panelCurlCorrectFD.Name = "panelCurlCorrectFD";
            // 
            // textBoxCurlCorrectFD
            // 
            resources.ApplyResources(this.textBoxCurlCorrectFD, "textBoxCurlCorrectFD");
            this.textBoxCurlCorrectFD.Name = "textBoxCurlCorrectFD";
            // 
            // labelCurlCorrectFD
            // 
            resources.ApplyResources(this.labelCurlCorrectFD, "labelCurlCorrectFD");
            this.labelCurlCorrectFD.Name = "labelCurlCorrectFD";
            // 
            // panelGlossAdjust
            // 
            this.panelGlossAdjust.Controls.Add(this.textBoxGlossAdjust);
            this.panelGlossAdjust.Controls.Add(this.labelGlossAdjust);
            resources.ApplyResources(this.panelGlossAdjust, "panelGlossAdjust");
            this.panelGlossAdjust.Name = "panelGlossAdjust";
            // 
            // textBoxGlossAdjust
            // 
            resources.ApplyResources(this.textBoxGlossAdjust, "textBoxGlossAdjust");
            this.textBoxGlossAdjust.Name = "textBoxGlossAdjust";
            // 
            // labelGlossAdjust
            // 
            resources.ApplyResources(this.labelGlossAdjust, "labelGlossAdjust");
            this.labelGlossAdjust.Name = "labelGlossAdjust";
            // 
            // panelFrontMarginAdjust
            // 
            this.panelFrontMarginAdjust.Controls.Add(this.textBoxFrontMarginAdjust);
            this.panelFrontMarginAdjust.Controls.Add(this.labelFrontMarginAdjust);
            resources.ApplyResources(this.panelFrontMarginAdjust, "panelFrontMarginAdjust");
            this.panelFrontMarginAdjust.Name = "panelFrontMarginAdjust";
            // 
            // textBoxFrontMarginAdjust
            // 
            resources.ApplyResources(this.textBoxFrontMarginAdjust, "textBoxFrontMarginAdjust");
            this.textBoxFrontMarginAdjust.Name = "textBoxFrontMarginAdjust";
            // 
            // labelFrontMarginAdjust
            // 
            resources.ApplyResources(this.labelFrontMarginAdjust, "labelFrontMarginAdjust");
            this.labelFrontMarginAdjust.Name = "labelFrontMarginAdjust";
            // 
            // panelBackMarginAdjust
            // 
            this.panelBackMarginAdjust.Controls.Add(this.textBoxBackMarginAdjust);
            this.panelBackMarginAdjust.Controls.Add(this.labelBackMarginAdjust);
            resources.ApplyResources(this.panelBackMarginAdjust, "panelBackMarginAdjust");
            this.panelBackMarginAdjust.Name = "panelBackMarginAdjust";
            // 
            // textBoxBackMarginAdjust
            // 
            resources.ApplyResources(this.textBoxBackMarginAdjust, "textBoxBackMarginAdjust");
            this.textBoxBackMarginAdjust.Name = "textBoxBackMarginAdjust";
            // 
            // labelBackMarginAdjust
            // 
            resources.ApplyResources(this.labelBackMarginAdjust, "labelBackMarginAdjust");
            this.labelBackMarginAdjust.Name = "labelBackMarginAdjust";
            // 
            // panelWrinkleCorrect1
            // 
            this.panelWrinkleCorrect1.Controls.Add(this.textBoxWrinkleCorrect1);
            this.panelWrinkleCorrect1.Controls.Add(this.labelWrinkleCorrect1);
            resources.ApplyResources(this.panelWrinkleCorrect1, "panelWrinkleCorrect1");
            this.panelWrinkleCorrect1.Name = "panelWrinkleCorrect1";
            // 
            // textBoxWrinkleCorrect1
            // 
            resources.ApplyResources(this.textBoxWrinkleCorrect1, "textBoxWrinkleCorrect1");
            this.textBoxWrinkleCorrect1.Name = "textBoxWrinkleCorrect1";
            // 
            // labelWrinkleCorrect1
            // 
            resources.ApplyResources(this.labelWrinkleCorrect1, "labelWrinkleCorrect1");
            this.labelWrinkleCorrect1.Name = "labelWrinkleCorrect1";
            // 
            // panelWrinkleCorrect2
            // 
            this.panelWrinkleCorrect2.Controls.Add(this.textBoxWrinkleCorrect2);
            this.panelWrinkleCorrect2.Controls.Add(this.labelWrinkleCorrect2);
            resources.ApplyResources(this.panelWrinkleCorrect2, "panelWrinkleCorrect2");
            this.panelWrinkleCorrect2.Name = "panelWrinkleCorrect2";
            // 
            // textBoxWrinkleCorrect2
            // 
            resources.ApplyResources(this.textBoxWrinkleCorrect2, "textBoxWrinkleCorrect2");
            this.textBoxWrinkleCorrect2.Name = "textBoxWrinkleCorrect2";
            // 
            // labelWrinkleCorrect2
            // 
            resources.ApplyResources(this.labelWrinkleCorrect2, "labelWrinkleCorrect2");
            this.labelWrinkleCorrect2.Name = "labelWrinkleCorrect2";
            // 
            // panelTransVoltAdjust1stSide
            // 
            this.panelTransVoltAdjust1stSide.Controls.Add(this.textBoxTransVoltAdjust1stSide);
            this.panelTransVoltAdjust1stSide.Controls.Add(this.labelTransVoltAdjust1stSide);
            resources.ApplyResources(this.panelTransVoltAdjust1stSide, "panelTransVoltAdjust1stSide");
            this.panelTransVoltAdjust1stSide.Name = "panelTransVoltAdjust1stSide";
            // 
            // textBoxTransVoltAdjust1stSide
            // 
            resources.ApplyResources(this.textBoxTransVoltAdjust1stSide, "textBoxTransVoltAdjust1stSide");
            this.textBoxTransVoltAdjust1stSide.Name = "textBoxTransVoltAdjust1stSide";
            // 
            // labelTransVoltAdjust1stSide
            // 
            resources.ApplyResources(this.labelTransVoltAdjust1stSide, "labelTransVoltAdjust1stSide");
            this.labelTransVoltAdjust1stSide.Name = "labelTransVoltAdjust1stSide";
            // 
            // panelTransVoltAdjust2ndSide
            // 
            this.panelTransVoltAdjust2ndSide.Controls.Add(this.textBoxTransVoltAdjust2ndSide);
            this.panelTransVoltAdjust2ndSide.Controls.Add(this.labelTransVoltAdjust2ndSide);
            resources.ApplyResources(this.panelTransVoltAdjust2ndSide, "panelTransVoltAdjust2ndSide");
            this.panelTransVoltAdjust2ndSide.Name = "panelTransVoltAdjust2ndSide";
            // 
            // textBoxTransVoltAdjust2ndSide
            // 
            resources.ApplyResources(this.textBoxTransVoltAdjust2ndSide, "textBoxTransVoltAdjust2ndSide");
            this.textBoxTransVoltAdjust2ndSide.Name = "textBoxTransVoltAdjust2ndSide";
            // 
            // labelTransVoltAdjust2ndSide
            // 
            resources.ApplyResources(this.labelTransVoltAdjust2ndSide, "labelTransVoltAdjust2ndSide");
            this.labelTransVoltAdjust2ndSide.Name = "labelTransVoltAdjust2ndSide";
            // 
            // panelTonerLimitMode
            // 
            this.panelTonerLimitMode.Controls.Add(this.textBoxTonerLimitMode);
            this.panelTonerLimitMode.Controls.Add(this.labelTonerLimitMode);
            resources.ApplyResources(this.panelTonerLimitMode, "panelTonerLimitMode");
            this.panelTonerLimitMode.Name = "panelTonerLimitMode";
            // 
            // textBoxTonerLimitMode
            // 
            resources.ApplyResources(this.textBoxTonerLimitMode, "textBoxTonerLimitMode");
            this.textBoxTonerLimitMode.Name = "textBoxTonerLimitMode";
            // 
            // labelTonerLimitMode
            // 
            resources.ApplyResources(this.labelTonerLimitMode, "labelTonerLimitMode");
            this.labelTonerLimitMode.Name = "labelTonerLimitMode";
            // 
            // panelEmbossDepth
            // 
            this.panelEmbossDepth.Controls.Add(this.textBoxEmbossDepth);
            this.panelEmbossDepth.Controls.Add(this.labelEmbossDepth);
            resources.ApplyResources(this.panelEmbossDepth, "panelEmbossDepth");
            this.panelEmbossDepth.Name = "panelEmbossDepth";
            // 
            // textBoxEmbossDepth
            // 
            resources.ApplyResources(this.textBoxEmbossDepth, "textBoxEmbossDepth");
            this.textBoxEmbossDepth.Name = "textBoxEmbossDepth";
            // 
            // labelEmbossDepth
            // 
            resources.ApplyResources(this.labelEmbossDepth, "labelEmbossDepth");
            this.labelEmbossDepth.Name = "labelEmbossDepth";
            // 
            // panelSkewCorrectAmount
            // 
            this.panelSkewCorrectAmount.Controls.Add(this.textBoxSkewCorrectAmount);
            this.panelSkewCorrectAmount.Controls.Add(this.labelSkewCorrectAmount);
            resources.ApplyResources(this.panelSkewCorrectAmount, "panelSkewCorrectAmount");
            this.panelSkewCorrectAmount.Name = "panelSkewCorrectAmount";
            // 
            // textBoxSkewCorrectAmount
            // 
            resources.ApplyResources(this.textBoxSkewCorrectAmount, "textBoxSkewCorrectAmount");
            this.textBoxSkewCorrectAmount.Name = "textBoxSkewCorrectAmount";
            // 
            // labelSkewCorrectAmount
            // 
            resources.ApplyResources(this.labelSkewCorrectAmount, "labelSkewCorrectAmount");
            this.labelSkewCorrectAmount.Name = "labelSkewCorrectAmount";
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
            // MediaSizeProfileSettingsDetail
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.flowPanelDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MediaSizeProfileSettingsDetail";
            this.ShowIcon = false;
            this.flowPanelDetails.ResumeLayout(false);
            this.panelName.ResumeLayout(false);
            this.panelName.PerformLayout();
            this.panelSize.ResumeLayout(false);
            this.panelSize.PerformLayout();
            this.panelFeedDirection.ResumeLayout(false);
            this.panelFeedDirection.PerformLayout();
            this.panelGrainDirection.ResumeLayout(false);
            this.panelGrainDirection.PerformLayout();
            this.panelFrontAdjust1st.ResumeLayout(false);
            this.panelFrontAdjust1st.PerformLayout();
            this.panelFrontAdjust2nd.ResumeLayout(false);
            this.panelFrontAdjust2nd.PerformLayout();
            this.panelLeftAdjust1st.ResumeLayout(false);
            this.panelLeftAdjust1st.PerformLayout();
            this.panelLeftAdjust2nd.ResumeLayout(false);
            this.panelLeftAdjust2nd.PerformLayout();
            this.panelZoomX1st.ResumeLayout(false);
            this.panelZoomX1st.PerformLayout();
            this.panelZoomY1st.ResumeLayout(false);
            this.panelZoomY1st.PerformLayout();
            this.panelZoomX2nd.ResumeLayout(false);
            this.panelZoomX2nd.PerformLayout();
            this.panelZoomY2nd.ResumeLayout(false);
            this.panelZoomY2nd.PerformLayout();
            this.panelCurlCorrectFU.ResumeLayout(false);
            this.panelCurlCorrectFU.PerformLayout();
            this.panelCurlCorrectFD.ResumeLayout(false);
            this.panelCurlCorrectFD.PerformLayout();
            this.panelGlossAdjust.ResumeLayout(false);
            this.panelGlossAdjust.PerformLayout();
            this.panelFrontMarginAdjust.ResumeLayout(false);
            this.panelFrontMarginAdjust.PerformLayout();
            this.panelBackMarginAdjust.ResumeLayout(false);
            this.panelBackMarginAdjust.PerformLayout();
            this.panelWrinkleCorrect1.ResumeLayout(false);
            this.panelWrinkleCorrect1.PerformLayout();
            this.panelWrinkleCorrect2.ResumeLayout(false);
            this.panelWrinkleCorrect2.PerformLayout();
            this.panelTransVoltAdjust1stSide.ResumeLayout(false);
            this.panelTransVoltAdjust1stSide.PerformLayout();
            this.panelTransVoltAdjust2ndSide.ResumeLayout(false);
            this.panelTransVoltAdjust2ndSide.PerformLayout();
            this.panelTonerLimitMode.ResumeLayout(false);
            this.panelTonerLimitMode.PerformLayout();
            this.panelEmbossDepth.ResumeLayout(false);
            this.panelEmbossDepth.PerformLayout();
            this.panelSkewCorrectAmount.ResumeLayout(false);
            this.panelSkewCorrectAmount.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
