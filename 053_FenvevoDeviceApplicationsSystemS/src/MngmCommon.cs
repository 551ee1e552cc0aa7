/*
 * Implements the common management settings section of a device settings dialog as a collapsible
 * WinForms panel built on PropSectionControl. InitSectionEntity builds the section entity through
 * MngmCommonSectEntBuilder and tags each panel with the property id it shows. The base class then
 * renders each property through RenderPropertyValue, where this class filters or adjusts a few of
 * them before handing them to the base renderer. The Default Operation, Default Screen and Default
 * Application combo boxes are coupled: choosing "Application" or "Application Extend" in one
 * enables the application combo, and picking an application switches the controlling combo between
 * those two entries. Shared fields origList and applicationFavoritesList hold the full option
 * lists that every re-render starts from, and the file-name checkers are picked from the format
 * carried in the rendered property value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Applications.CommonDeviceProperties.Helpers;
using Fenvevo.Device.Applications.CommonDeviceProperties.PropertyEntities;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Controllers.DocumentBoxController;


namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    /// <summary>
    /// Behaviour differs by MultiSetStyle: most device-capability filtering and the single-device
    /// lookups run only in single-set style, while multi-set style relies on the model name.
    /// </summary>
    public sealed class MngmCommon : PropSectionControl
    {
        #region Constant

        /// <summary>
        /// Option strings compared with combo SelectedValue. After each SetDefOperValueProperty or
        /// SetDefScreenValueProperty call, at most one of appl and applExt remains in that
        /// property's option list.
        /// </summary>
        private const string appl = "Application";
        private const string applExt = "Application Extend";
        /// <summary>
        /// Entry that means "no application", both in the enabled-application list and in the
        /// application combo.
        /// </summary>
        private const string NONE = "None";
        /// <summary>
        /// Fallback current value when the removable-memory operation has to be dropped in
        /// RenderDefaultOperation.
        /// </summary>
        private const string Home = "Home";
        /// <summary>
        /// Compared with the current Default Operation value to decide whether that value must be
        /// remapped before the entry is removed.
        /// </summary>
        private const string RemovableMemory = "Removable memory";
        #endregion Constant

        #region Variables

        /// <summary>
        /// Starts as "Management Common" in the constructor and can be replaced through SectionId.
        /// </summary>
        private String sectionId;
        /// <summary>
        /// Becomes true once the empty-string checker is attached to textBoxFileName, so that
        /// InitSectionEntity and TextBoxFileNameTextChanged together add it at most once.
        /// </summary>
        private Boolean isFileNameChekerIsAdded;
        /// <summary>
        /// File-name character-set checkers. The constructor registers both on the textbox, but
        /// only RenderFileName adds them to the value checkers, and it keeps one of them.
        /// </summary>
        private readonly TextBoxValueCharSetChecker A9CheckerFileNameOnly;
        private readonly TextBoxValueCharSetChecker U5CheckerFileNameOnly;
        /// <summary>
        /// Supplies the section entity in InitSectionEntity, given the MultiSetStyle flag.
        /// </summary>
        private readonly MngmCommonSectEntBuilder sectionEntityBuilder;
        
        /// <summary>
        /// Snapshot of the Default Operation options after RenderDefaultOperation's filtering.
        /// SetDefOperValueProperty rebuilds the list from it on every change, because each change
        /// removes appl or applExt.
        /// </summary>
        private List<string> origList;
        /// <summary>
        /// Default Screen options plus applExt, captured in RenderDefaultScreeForFavorites.
        /// SetDefScreenValueProperty needs it set before it runs with a non-null value.
        /// </summary>
        private List<string> applicationFavoritesList;
        /// <summary>
        /// Set once the Default Screen property is rendered. From then on the application combo
        /// drives Default Screen instead of Default Operation, and
        /// ComboBoxDefOperSelectedIndexChanged skips its main branch.
        /// </summary>
        private bool isApplicationFavoritesListEnabled;

        #endregion

        // Logger.
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        #region Constructors

        public MngmCommon()
        {
            // Checkers are created after InitializeComponent because they register on textboxes
            // that it creates.
            sectionId = "Management Common";

            // Create section entity builder.
            sectionEntityBuilder = new MngmCommonSectEntBuilder();

            // Initialize GUI control components.
            InitializeComponent();

            // Expanding the collapsible panel is handled by the base class handler.
            cpnlSection.PanelExpanding += base.cpnlSection_OnPanelExpanding;

            // Create string checker.
            TextBoxValueCharSetChecker AssetNumberChecker
                = new TextBoxValueCharSetChecker(CharPatterns.A9UA10Font);
            // Unlike the file-name checkers, the asset-number checker is added to the base checker
            // collection at once and stays for the life of the control.
            AssetNumberChecker.RegisterTextBox(textBoxAssetNumber);
            // Add the character checker for AssetNumber()
            base.AddValueChecker(AssetNumberChecker);

            // Both checkers are registered on the same textbox here without AddValueChecker.
            // RenderFileName later unregisters both and registers and adds only the one that
            // matches the property's format.
            A9CheckerFileNameOnly
                = new TextBoxValueCharSetChecker(CharPatterns.A9Font);
            A9CheckerFileNameOnly.RegisterTextBox(textBoxFileName);

            U5CheckerFileNameOnly
                = new TextBoxValueCharSetChecker(CharPatterns.U5CharsetFullsize);
            U5CheckerFileNameOnly.RegisterTextBox(textBoxFileName);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Identifier of this section, backed by sectionId.
        /// </summary>
        public override string SectionId
        {
            get { return this.sectionId; }
            set { this.sectionId = value; }
        }

        /// <summary>
        /// The collapsible panel that hosts flowPanel; Collapse toggles its Collapsed state.
        /// </summary>
        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }

        public override void Collapse(bool isCollapsed)
        {
            cpnlSection.Collapsed = isCollapsed;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// In single-set style the empty-string file-name checker is added here. In multi-set style
        /// it is added on the first text change instead, and the flag prevents a second copy.
        /// </summary>
        protected override SectionEntity InitSectionEntity()
        {
            if (!this.MultiSetStyle)
            {
                TextBoxValueChecker NonEmptyOptionalFileNameChecker
                    = new EmptyStringEditBoxChecker(true);
                NonEmptyOptionalFileNameChecker.RegisterTextBox(textBoxFileName);
                AddValueChecker(NonEmptyOptionalFileNameChecker);
                isFileNameChekerIsAdded = true;
            }

            // Create panel map.
            SectionEntity section = sectionEntityBuilder.InitSectionEntity(MultiSetStyle);

            // Each panel's Tag is set to the UIProperty id of the setting it shows, linking the
            // designer panels to the properties of the entity built above.
            pnlOperLang.Tag = UIProperty.SYS_OPERATION_PANEL_LANG;
            pnlDefScreen.Tag = UIProperty.SYS_DEFAULTSCREENFORFAVORITESAPPLICATION;
            pnlDefScreenBox.Tag = UIProperty.SYS_DEFAULTSCREENFORBOX;
            pnlDefOper.Tag = UIProperty.SYS_DEFAULT_AGENT;
            pnlDefAppl.Tag = UIProperty.SYS_DEFAULT_APPLICATION;
            panelOverrideA4Letter.Tag = UIProperty.SYS_OVERRIDE_A4LETTER;
            panelAssetNumber.Tag = UIProperty.SYS_ASSET_NUMBER;
            pnlFileName.Tag = UIProperty.SCN_FILENAME;
            pnlAditionalInfo.Tag = UIProperty.SCN_ADDITIONALINFO;
            pnlMPTrayEmpty.Tag = UIProperty.SYS_MPTRAYEMPTY;
            pnlColorTonerEmptyAction.Tag = UIProperty.SYS_COLORTONEREMPTYACTION;
            pnlUSBKeyboardType.Tag = UIProperty.SYS_USBKEYBOARDTYPE;
            pnlLowTonerAlert.Tag = UIProperty.SYS_LOWTONERALERTLEVEL;
            pnlTonerLevel.Tag = UIProperty.SYS_TONERLEVEL;
            pnlPaperSizeForSmallOriginal.Tag = UIProperty.SYS_PAPERSIZEFORSMALLORIGINAL;
            pnlMessageBannerPrint.Tag = UIProperty.SYS_MESSAGEBANNERPRINT;
            //Auto Priority; Reserve Next Job Priority; Skewed Originals; Remote Printing;
            panelCommonAutoPriority.Tag = UIProperty.KMWS_COMMON_AUTO_SCALE_PRIORITY;
            panelCommonReserveNextPriority.Tag = UIProperty.KMWS_COMMON_RESERVE_NEXT_PRIORITY;
            panelCommonSkewedOriginals.Tag = UIProperty.KMWS_COMMON_DP_ERROR_MODE;
            panelRemotePrinting.Tag = UIProperty.KMWS_COMMON_REMOTE_PRINTING;
            // FIVEXM-28319
            pnlPresetLimit.Tag = 31004;
            return section;
        }

        /// <summary>
        /// Called once per property. The Box default screen, Default Operation, Default Screen,
        /// file name and toner level are prepared before the base renderer fills the controls, and
        /// Default Operation gets extra wiring after it.
        /// </summary>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            // The Box default screen is hidden (Available false, Value null) unless the device
            // qualifies under the checks below.
            if (property.PropertyID == UIProperty.SYS_DEFAULTSCREENFORBOX)
            {
                bool available = true;

                if (!this.MultiSetStyle)
                {
                    // SingleSet inner style
                    IPropertyController flowController = GetFlowController();
                    DeviceGeneration generation = flowController.GetDeviceGeneration();
                    // Flag test: if the generation shares no bit with Generation_4, 4o or 4s, the
                    // result is 0 and the setting is unavailable.
                    if ((generation & (DeviceGeneration.Device_Generation_4 | 
                                              DeviceGeneration.Device_Generation_4o |
                                              DeviceGeneration.Device_Generation_4s)) == 0)
                    {
                        available = false;
                    }
                    #region 如果没有 FAX 扩展板和 HD,不显示该属性

                    string deviceId = (this.Owner as SectionsDialog).DeviceId;
                    // Capabilities come from DeviceInfoMemoryDB as strings. A missing, empty or
                    // "No" hard-disk value falls through to the fax check, so the setting stays
                    // available if either a hard disk or fax is reported. The Owner must be a
                    // SectionsDialog to supply the device id.
                    string hardDiskValue = (DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_HARD_DISK")) as string;
                    if (string.IsNullOrEmpty(hardDiskValue) || hardDiskValue.Equals("No"))
                    {
                        string faxValue = (DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_FAX")) as string;
                        if (string.IsNullOrEmpty(faxValue) || faxValue.Equals("No"))
                        {
                            available = false;
                        }
                    }
                    //ref ticket(OTD-2248)
                    string documentBox = (DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_DOCUMENT_BOX")) as string;
                    if (!string.IsNullOrEmpty(documentBox) && (documentBox.Contains("Yes") ||
                            documentBox.Contains("5.1")))
                    {
                        available = available;
                    }
                    #endregion
                }
                else
                {
                    // Multi-set inner style
                    IPropertyController flowController = GetFlowController();
                    // Multi-set style has no single device, so availability depends only on
                    // DocumentBoxController accepting the model name. The flow controller must be
                    // a MultiSetFlowController here.
                    string modelName = (flowController as MultiSetFlowController).GetModelName();
                    bool isSupport = DocumentBoxController.CheckSupportedModel(modelName);
                    if (isSupport)
                    {
                        available = true;
                    }
                    else
                    {
                        available = false;
                    }
                }
                // Clearing Value means an unavailable setting carries no value.
                if (available)
                    property.Available = true;
                else
                {
                    property.Available = false;
                    property.Value = null;
                }
            }

            //Handle Default Operation Type
            if (property.PropertyID == UIProperty.SYS_DEFAULT_AGENT)
            {
               // Filters the option list before the base renderer binds it to cmbDefOper.
               RenderDefaultOperation(property);
            }
            // for favorites custom URL function
            if (property.PropertyID == UIProperty.SYS_DEFAULTSCREENFORFAVORITESAPPLICATION)
            {
                RenderDefaultScreeForFavorites(property);
            }

            if (property.PropertyID == UIProperty.SCN_FILENAME)
            {
                // Unwraps the [name, format] value and selects the checker before the base
                // renderer writes the text.
                RenderFileName(property);
            }

            if (property.PropertyID == UIProperty.SYS_TONERLEVEL)
            {
                // Re-applies toner-level enabling whenever that property is rendered.
                UpdateControlState();
            }

            // Render the other controls.
            base.RenderPropertyValue(property);

            // After the base renderer has filled cmbDefOper, both change handlers are re-attached
            // and the property is marked unchanged. Trace for cmbDefOper: the designer attaches 1,
            // SetDefOperValueProperty removes and re-adds it (1), RenderDefaultOperation's final
            // removal takes it to 0, and this line brings it back to 1.
            if (property.PropertyID == UIProperty.SYS_DEFAULT_AGENT)
            {
                cmbDefOper.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDefOperSelectedIndexChanged);
                cmbDefScreen.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDefScreenSelectedIndexChanged);
                property.IsChanged = false;
                property.IsPropertyRendered = true;
                // Brings the application combo into line with the two rendered selections.
                RenderDefaultApplication();
            }
        }

        /// <summary>
        /// Filters the Default Operation options to what the device and this section's other
        /// properties allow, remembers the result in origList, and reselects the current value. It
        /// reads the browser, default-application, application-name, 5020 and USB interface
        /// properties from the same section entity, so those properties must exist in it.
        /// </summary>
        private void RenderDefaultOperation(PropertyEntity property)
        {
            DeviceGeneration generation = GetFlowController().GetDeviceGeneration();
            ListPropertyEntity dof = property as ListPropertyEntity;
            if (dof != null)
            {
                //Init 
                string currValue = dof.Value as string;
                object propertyHomeUse = GetSectionEntity().GetProperty(UIProperty.SYS_INTERNET_BROWSER).Value;
                ListPropertyEntity dap = GetSectionEntity().GetProperty(UIProperty.SYS_DEFAULT_APPLICATION) as ListPropertyEntity;
                ArrayList appEnable = GetSectionEntity().GetProperty(UIProperty.SYS_DEFAULT_APPLICATION_NAME_XML).Value as ArrayList;

                #region rewrite Default Operation Type and Default Operation  Application
                //When user have none application enable,none other app enable,and appication is removed,change as None.
                if ((appEnable == null || (appEnable != null && !appEnable.Contains(NONE))) &&
                    (dap.Values == null || (dap.Values != null && dap.Values.Count == 0)))
                {
                    dof.Values.Remove(applExt);
                    SetPropertyEnabled(UIProperty.SYS_DEFAULT_APPLICATION, false);
                    cmbDefAppl.SelectedIndex = -1;
                }
                #endregion

                //Check if Document box is none
                object documentBox = GetSectionEntity().GetProperty(5020).Value;
                object removableMemory = GetSectionEntity().GetProperty(UIProperty.SYS_IFBLOCK_USBHOST).Value;
                object removableMemory4 = GetSectionEntity().GetProperty(UIProperty.SYS_IFBLOCK_USBSTORAGE).Value;
                // On EU2 devices, a null value of property 5020 drops the Document Box operation.
                if (generation == DeviceGeneration.EU2 && documentBox == null)
                {
                    dof.Values.Remove(OriginalStringConstant.DocumentBox);
                }
                // In single-set style, when USB host (or USB storage) is "On", the
                // removable-memory operation is dropped. If it was the current value, the value
                // falls back to Home, or to the first remaining entry when Home is not offered.
                if (removableMemory != null && (removableMemory.ToString().Equals("On") || (removableMemory4 != null && removableMemory4.ToString().Equals("On"))) && !MultiSetStyle)
                {   
                    log.Debug("RenderDefaultOperation Removable Memory is not supported");
                    if (currValue == RemovableMemory)
                    {
                        if (dof.Values.Contains(Home))
                        {
                            currValue = Home;
                        }
                        else
                        {
                            currValue = dof.Values[0];
                        }
                        log.DebugFormat("RenderDefaultOperation  Settings DefaultOperation to {0}",currValue??"<null>");
                    }
                    dof.Values.Remove(OriginalStringConstant.RemovableMemory);
                }
                // In single-set style, a null, empty or non-string value of property 5020 removes
                // all three fax entries.
                if (string.IsNullOrEmpty(documentBox as string) && !MultiSetStyle)
                {
                    dof.Values.Remove(OriginalStringConstant.Fax);
                    dof.Values.Remove(OriginalStringConstant.AccessibilityFax);
                    dof.Values.Remove(OriginalStringConstant.FaxBox);
                }
                //Internet browser
                if ((propertyHomeUse == null || propertyHomeUse.ToString().Equals("Off")) && !MultiSetStyle)
                {
                    dof.Values.Remove(OriginalStringConstant.InternetBrowser);
                }

                if (propertyHomeUse != null && propertyHomeUse.ToString().Equals("On"))
                {
                    if (dof.Values.IndexOf(OriginalStringConstant.InternetBrowser) == -1)
                    {
                        dof.Values.Add(OriginalStringConstant.InternetBrowser);
                    }
                }
                //need store the list value.  the list will be change for each click in the combox "default operation".
                origList = new List<string>(dof.Values);
                #region set value for combox.

                // Passing isChanged as false means selecting the stored value while rendering does
                // not count as a user edit.
                SetDefOperValueProperty(currValue, false);

                #endregion
                // Resets the rendered flag that SetDefOperValueProperty set to true, before
                // RenderPropertyValue passes the property to the base renderer.
                dof.IsPropertyRendered = false;
            }
            // Leaves the handler detached, so filling the combo in the base render cannot fire it.
            // RenderPropertyValue re-attaches it afterwards.
            cmbDefOper.SelectedIndexChanged -= new System.EventHandler(this.ComboBoxDefOperSelectedIndexChanged);
        }

        private void RenderDefaultScreeForFavorites(PropertyEntity property)
        {
            // The property must be a ListPropertyEntity with non-null Values. The captured list
            // plus applExt is what SetDefScreenValueProperty rebuilds from.
            ListPropertyEntity dof = property as ListPropertyEntity;
            //store app list , app app_ext, none
            applicationFavoritesList = new List<string>(dof.Values);
            //Add "application_ext"
            applicationFavoritesList.Add(applExt);
            #region set value for combox.
            // Selecting the stored value is not a user edit. The flag set below then makes the
            // application combo drive this property.
            SetDefScreenValueProperty(dof.Value as string, false);
            #endregion
            dof.IsPropertyRendered = false;
            isApplicationFavoritesListEnabled = true;
            // Stays detached until the Default Operation branch of RenderPropertyValue re-attaches
            // it.
            cmbDefScreen.SelectedIndexChanged -= new System.EventHandler(this.ComboBoxDefScreenSelectedIndexChanged);

        }

        /// <summary>
        /// The value may arrive as an ArrayList [name, format]. The format picks the checker, and
        /// the name replaces the list as the value. For example, ["SCAN01", "A9"] gives "SCAN01"
        /// with the A9 checker, ["SCAN01"] keeps the U5 default, and an empty list gives null with
        /// U5.
        /// </summary>
        private void RenderFileName(PropertyEntity property)
        {
            // Both checkers are removed first, so exactly one is active after each call, however
            // many times the property is rendered.
            A9CheckerFileNameOnly.UnregisterTextBox(textBoxFileName);
            U5CheckerFileNameOnly.UnregisterTextBox(textBoxFileName);
            RemoveValueChecker(A9CheckerFileNameOnly);
            RemoveValueChecker(U5CheckerFileNameOnly);
            TextBoxValueChecker checker = U5CheckerFileNameOnly;
            if (property.Value is ArrayList)
            {
                ArrayList arrColor = property.Value as ArrayList;
                if (arrColor.Count > 1)
                {
                    string formateType = (string)arrColor[1];
                    checker = ("U5" == formateType) ? U5CheckerFileNameOnly : A9CheckerFileNameOnly;
                }

                if (arrColor.Count > 0)
                    property.Value = arrColor[0];
                else
                    property.Value = null;
            }

            // Multi-set style always uses the U5 checker, whatever format the value carries.
            if (this.MultiSetStyle)
            {
                //Allow U5 charactor input.
                AddValueChecker(U5CheckerFileNameOnly);
                U5CheckerFileNameOnly.RegisterTextBox(textBoxFileName);
            }
            else
            {
                AddValueChecker(checker);
                checker.RegisterTextBox(textBoxFileName);
            }

        }

        /// <summary>
        /// Runs both change handlers once with null arguments to sync the application combo's state
        /// and selection. It then clears IsChanged on the three related properties, because those
        /// handlers store values with isChanged true. All three properties must exist, or the cast
        /// results are null.
        /// </summary>
        private void RenderDefaultApplication()
        {

            ComboBoxDefOperSelectedIndexChanged(null, null);
            ComboBoxDefScreenSelectedIndexChanged(null, null);
            ListPropertyEntity ops1 = GetPropertyById(UIProperty.SYS_DEFAULT_AGENT) as ListPropertyEntity;
            ops1.IsChanged = false;
            ops1 = GetPropertyById(UIProperty.SYS_DEFAULTSCREENFORFAVORITESAPPLICATION) as ListPropertyEntity;
            ops1.IsChanged = false;
            ops1 = GetPropertyById(UIProperty.SYS_DEFAULT_APPLICATION) as ListPropertyEntity;
            ops1.IsChanged = false;
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            // Multi-set style uses the base class's standard extra panel.
            base.SetStandartAdditinalMultiSetPanel();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Lets UpdateControlState re-invoke itself on the UI thread.
        /// </summary>
        private delegate void UpdateControlStateDelegate();

        /// <summary>
        /// Enables the toner-level input and its label only while the low-toner alert "On" button
        /// is checked. From a non-UI thread it re-runs through Invoke and returns. If the check or
        /// Invoke throws, the exception is logged at Debug level and the update runs on the calling
        /// thread.
        /// </summary>
        private void UpdateControlState()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateControlStateDelegate(this.UpdateControlState));
                    return;
                }
            }
            catch (Exception ex)
            {
                log.Debug("MngmCommon.UpdateControlState() Ex:", ex);
            }

            // Enabling goes through the toner-level panel description rather than setting Enabled
            // on the controls directly.
            PropertyPanelDescription propertyPanelDescription
               = GetPropertyPanelDescription(UIProperty.SYS_TONERLEVEL);

            propertyPanelDescription.SetControlEnabled(numTonerLevel, rdbLowTonerAlertOn.Checked);
            propertyPanelDescription.SetControlEnabled(lblTonerLevel, rdbLowTonerAlertOn.Checked);
        }

        /// <summary>
        /// Pins the Default Operation panel to 25 pixels high. Setting Height raises Resize again,
        /// but that second call finds 25 and does nothing.
        /// </summary>
        private void PanelDefOperResize(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control!= null && control.Height != 25)
            {
                control.Height = 25;
            }
            return;
        }

        private void TextBoxFileNameLeave(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                // Strips leading and trailing whitespace when focus leaves, so the stored file
                // name has none.
                textBox.Text = textBox.Text.Trim();
            }
        }

        //The event that combobox default operation changed.
        private void ComboBoxDefOperSelectedIndexChanged(object sender, EventArgs e)
        {
            // The main branch runs only while Default Screen has not been rendered. After that,
            // the application combo follows Default Screen instead.
            if (this.cmbDefOper.DataSource != null && this.cmbDefOper.SelectedValue != null && !this.isApplicationFavoritesListEnabled)
            {
                ArrayList appEnable = GetSectionEntity().GetProperty(UIProperty.SYS_DEFAULT_APPLICATION_NAME_XML).Value as ArrayList;

                // An application operation enables the combo. If nothing is selected and the
                // property has a stored value, that value is restored. With no stored value, the
                // first item is chosen when the combo has items and no selection.
                if ((cmbDefOper.SelectedValue.Equals(appl) || cmbDefOper.SelectedValue.Equals(applExt)) && this.cmbDefAppl.DataSource != null)
                {
                    cmbDefAppl.Enabled = true;
                    pnlDefAppl.Enabled = true;
                    lblDefAppl.Enabled = true;
                    if (cmbDefAppl.SelectedIndex == -1 && (GetPropertyById(UIProperty.SYS_DEFAULT_APPLICATION) as ListPropertyEntity).Value != null)
                    {
                        if ((GetPropertyById(UIProperty.SYS_DEFAULT_APPLICATION) as ListPropertyEntity).Value != null)
                            this.cmbDefAppl.SelectedValue = (GetPropertyById(UIProperty.SYS_DEFAULT_APPLICATION) as ListPropertyEntity).Value as string;
                    }
                    else
                    {
                        if ((GetPropertyById(UIProperty.SYS_DEFAULT_APPLICATION) as ListPropertyEntity).Value == null)
                            if (this.cmbDefAppl.Items.Count > 0 && this.cmbDefAppl.SelectedIndex == -1)
                                this.cmbDefAppl.SelectedIndex = 0;
                    }
                }
                else
                {
                    // Any other operation disables the panel. It selects NONE when "None" is among
                    // the enabled applications and clears the selection otherwise.
                    if (appEnable != null && appEnable.Contains(NONE))
                    {
                        this.cmbDefAppl.SelectedValue = NONE;
                        this.pnlDefAppl.Enabled = false;
                    }
                    else
                    {
                        this.cmbDefAppl.SelectedIndex = -1;
                        this.pnlDefAppl.Enabled = false;
                    }
                }
                // Stores the choice, which also rebuilds the option list so that only the chosen
                // one of appl and applExt remains.
                SetDefOperValueProperty(this.cmbDefOper.SelectedValue as string, true);
            }
            else if (this.MultiSetStyle && this.cmbDefOper.DataSource != null && this.cmbDefOper.SelectedIndex == -1)
            {
                // In multi-set style with no operation selected (index -1), the application
                // controls are disabled.
                this.cmbDefAppl.Enabled = false;
                this.pnlDefAppl.Enabled = false;
            }
        }

        //The event that combobox default screen changed.
        private void ComboBoxDefScreenSelectedIndexChanged(object sender, EventArgs e)
        {
            // An "Application" or "Application Extend" screen enables the application combo. Any
            // other screen selects NONE and disables it, and the choice is stored as a user
            // change.
            if (this.cmbDefScreen.DataSource != null && this.cmbDefScreen.SelectedValue != null)
            {
                if ((cmbDefScreen.SelectedValue.Equals(appl) || cmbDefScreen.SelectedValue.Equals(applExt)) && this.cmbDefAppl.DataSource != null)
                {
                    cmbDefAppl.Enabled = true;
                    pnlDefAppl.Enabled = true;
                    lblDefAppl.Enabled = true;
                }
                else
                {
                    this.cmbDefAppl.SelectedValue = NONE;
                    cmbDefAppl.Enabled = false;
                    pnlDefAppl.Enabled = false;
                }
                SetDefScreenValueProperty(this.cmbDefScreen.SelectedValue as string, true);
            }
        }

        //for favorites custom URL fuction
        private void SetDefScreenValueProperty(string selValue, bool isChanged)
        {
            // Rebuilds the Default Screen options and re-renders the property with its handler
            // detached, so the base render does not re-enter. For example, captured [Home,
            // Application, Application Extend] becomes [Home, Application Extend] when
            // "Application Extend" is selected, and [Home, Application] when anything else is
            // selected.
            ListPropertyEntity propRequest = GetPropertyById(UIProperty.SYS_DEFAULTSCREENFORFAVORITESAPPLICATION) as ListPropertyEntity;
            if (propRequest != null && propRequest.Values != null)
            {
                propRequest.IsPropertyRendered = false;
                this.cmbDefScreen.SelectedIndexChanged -= new System.EventHandler(this.ComboBoxDefScreenSelectedIndexChanged);
                propRequest.Value = selValue;
                if (selValue != null)
                {
                    propRequest.Values.Clear();
                    propRequest.Values.AddRange(applicationFavoritesList);
                    if (selValue.Equals(appl))
                    {
                        propRequest.Values.Remove(applExt);
                    }
                    else if (selValue.Equals(applExt))
                    {
                        propRequest.Values.Remove(appl);
                    }
                    else
                    {
                        propRequest.Values.Remove(applExt);
                    }
                }
                else
                {
                    // A null selection does not rebuild the list; it only drops applExt when appl
                    // is present.
                    if (propRequest.Values.Contains(appl))
                        propRequest.Values.Remove(applExt);
                }
                base.RenderPropertyValue(propRequest);
                this.cmbDefScreen.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDefScreenSelectedIndexChanged);
                // Render-time calls pass false, and handler-driven calls pass true.
                propRequest.IsChanged = isChanged;
                propRequest.IsPropertyRendered = true;
            }
        }

        //for combox changed
        private void SetDefOperValueProperty(string selValue, bool isChanged)
        {
            // Rebuilds the options from origList and re-renders the property with the handler
            // detached. For example, origList [Home, Application, Application Extend, Copy] with
            // "Application Extend" selected gives [Home, Application Extend, Copy]. With "Copy"
            // selected it gives [Home, Application, Copy].
            ListPropertyEntity propRequest = GetPropertyById(UIProperty.SYS_DEFAULT_AGENT) as ListPropertyEntity;
            if (propRequest != null)
            {
                propRequest.IsPropertyRendered = false;
                this.cmbDefOper.SelectedIndexChanged -= new System.EventHandler(this.ComboBoxDefOperSelectedIndexChanged);
                propRequest.Value = selValue;
                if (selValue != null)
                {
                    propRequest.Values.Clear();
                    propRequest.Values.AddRange(origList);
                    if (selValue.Equals(appl))
                    {
                        propRequest.Values.Remove(applExt);
                    }
                    else if (selValue.Equals(applExt))
                    {
                        propRequest.Values.Remove(appl);
                    }
                    else
                    {
                        // For any other value, applExt is dropped only when appl is present, so a
                        // list that offers only applExt keeps it.
                        if (propRequest.Values.Contains(appl))
                            propRequest.Values.Remove(applExt);
                    }
                }
                else
                {
                    // A null selection keeps the current list and applies the same
                    // appl-over-applExt rule.
                    if (propRequest.Values.Contains(appl))
                        propRequest.Values.Remove(applExt);
                }
                // The base renderer binds the rebuilt list to cmbDefOper while the handler is
                // detached.
                base.RenderPropertyValue(propRequest);
                this.cmbDefOper.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDefOperSelectedIndexChanged);
                propRequest.IsChanged = isChanged;
                propRequest.IsPropertyRendered = true;
            }
        }

        // The event that combobox default application changed.
        private void ComboBoxDefApplSelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires for user picks, not for SelectedValue set in code, so
            // the assignments in the other handlers do not loop back here. Choosing NONE moves the
            // controlling combo to appl, and choosing a named application moves it to applExt.
            if (this.cmbDefOper.DataSource != null)
            {
                ListPropertyEntity propRequest = GetPropertyById(UIProperty.SYS_DEFAULT_AGENT) as ListPropertyEntity;
                if (cmbDefAppl.SelectedValue == null)
                {
                    return;
                }
                else if (cmbDefAppl.SelectedValue.Equals(NONE))
                {
                    if (isApplicationFavoritesListEnabled)
                    {
                        SetDefScreenValueProperty(appl, true);
                    }
                    else
                    {
                        // Uses appl if the current, already filtered list offers it, and applExt
                        // otherwise. So with Application Extend selected (appl removed), NONE
                        // keeps Application Extend.
                        if (propRequest.Values.Contains(appl))
                            SetDefOperValueProperty(appl, true);
                        else if (propRequest.Values.Contains(applExt))
                            SetDefOperValueProperty(applExt, true);
                    }
                }
                else
                {
                    if (isApplicationFavoritesListEnabled)
                    {
                        SetDefScreenValueProperty(applExt, true);
                    }
                    else
                    {
                        SetDefOperValueProperty(applExt, true);
                    }
                }
            }
        }

        private void TextBoxFileNameTextChanged(object sender, EventArgs e)
        {
            // Adds the empty-string checker on the first text change when InitSectionEntity has
            // not already added it.
            if (!this.isFileNameChekerIsAdded)
            {
                TextBoxValueChecker NonEmptyOptionalFileNameChecker
                    = new EmptyStringEditBoxChecker(true);
                NonEmptyOptionalFileNameChecker.RegisterTextBox(textBoxFileName);
                AddValueChecker(NonEmptyOptionalFileNameChecker);
                isFileNameChekerIsAdded = true;
            }
        }

        /// <summary>
        /// Wired to both the low-toner alert and the MP-tray-empty radio buttons, so a change to
        /// either recomputes toner-level enabling.
        /// </summary>
        private void RadioButtonTonerLevelCheckedChanged(object sender, EventArgs e)
        {
            UpdateControlState();
        }

        private void FlowPanelPaint(object sender, PaintEventArgs e)
        {

        }
        #endregion

        #region Component Designer Generated Code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container before the base class disposes the
            // control.
            if (disposing && (components != null))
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MngmCommon));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlDefOper = new System.Windows.Forms.Panel();
            this.cmbDefOper = new ComboBoxExt();
            this.lblDefaultOper = new System.Windows.Forms.Label();
            this.pnlDefAppl = new System.Windows.Forms.Panel();
            this.cmbDefAppl = new ComboBoxExt();
            this.lblDefAppl = new System.Windows.Forms.Label();
            this.pnlDefScreen = new System.Windows.Forms.Panel();
            this.lblDevScreen = new System.Windows.Forms.Label();
            this.cmbDefScreen = new ComboBoxExt();
            this.pnlDefScreenBox = new System.Windows.Forms.Panel();
            this.lblDevScreenBox = new System.Windows.Forms.Label();
            this.cmbDefScreenBox = new System.Windows.Forms.ComboBox();
            this.pnlOperLang = new System.Windows.Forms.Panel();
            this.lblOperPanelLang = new System.Windows.Forms.Label();
            this.cmbOperPanelLang = new ComboBoxExt();
            this.panelOverrideA4Letter = new System.Windows.Forms.Panel();
            this.labelOverrideA4Letter = new System.Windows.Forms.Label();
            this.comboBoxOverrideA4Letter = new ComboBoxExt();
            this.panelAssetNumber = new System.Windows.Forms.Panel();
            this.textBoxAssetNumber = new System.Windows.Forms.TextBox();
            this.labelAssetnumber = new System.Windows.Forms.Label();
            this.pnlFileName = new System.Windows.Forms.Panel();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlAditionalInfo = new System.Windows.Forms.Panel();
            this.cbAdditional = new ComboBoxExt();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlMPTrayEmpty = new System.Windows.Forms.Panel();
            this.rdBtnMPTrayEmptyOff = new System.Windows.Forms.RadioButton();
            this.rdBtnMPTrayEmptyOn = new System.Windows.Forms.RadioButton();
            this.lblMPTrayEmpty = new System.Windows.Forms.Label();
            this.pnlColorTonerEmptyAction = new System.Windows.Forms.Panel();
            this.cbColorTonerEmptyAction = new ComboBoxExt();
            this.lblColorTonerEmptyAction = new System.Windows.Forms.Label();
            this.pnlUSBKeyboardType = new System.Windows.Forms.Panel();
            this.cmbUSBKeyboardType = new ComboBoxExt();
            this.lblUSBKeyboardType = new System.Windows.Forms.Label();
            this.pnlLowTonerAlert = new System.Windows.Forms.Panel();
            this.rdbLowTonerAlertOff = new System.Windows.Forms.RadioButton();
            this.rdbLowTonerAlertOn = new System.Windows.Forms.RadioButton();
            this.lblLowTonerAlert = new System.Windows.Forms.Label();
            this.pnlTonerLevel = new System.Windows.Forms.Panel();
            this.numTonerLevel = new NumericUpDownExt();
            this.lblTonerLevel = new System.Windows.Forms.Label();
            this.pnlMessageBannerPrint = new System.Windows.Forms.Panel();
            this.rbnMessageBannerPrintOff = new System.Windows.Forms.RadioButton();
            this.rbnMessageBannerPrintOn = new System.Windows.Forms.RadioButton();
            this.lblMessageBannerPrn = new System.Windows.Forms.Label();
            this.pnlPaperSizeForSmallOriginal = new System.Windows.Forms.Panel();
            this.lblPaperSizeForSmallOriginal = new System.Windows.Forms.Label();
            this.cmbPaperSizeForSmallOriginal = new ComboBoxExt();
            this.panelCommonAutoPriority = new System.Windows.Forms.Panel();
            this.radioButtonCommonAutoPriorityOff = new System.Windows.Forms.RadioButton();
            this.radioButtonCommonAutoPriorityOn = new System.Windows.Forms.RadioButton();
            this.labelCommonAutoPriority = new System.Windows.Forms.Label();
            this.panelCommonReserveNextPriority = new System.Windows.Forms.Panel();
            this.radioButtonCommonReserveNextPriorityOff = new System.Windows.Forms.RadioButton();
            this.radioButtonCommonReserverNextPriorityOn = new System.Windows.Forms.RadioButton();
            this.labelCommonReserverNextPriority = new System.Windows.Forms.Label();
            this.panelCommonSkewedOriginals = new System.Windows.Forms.Panel();
            this.radioButtonSkewedOriginalIgnore = new System.Windows.Forms.RadioButton();
            this.radioButtonSkewedOriginalsDisplayErrors = new System.Windows.Forms.RadioButton();
            this.labelCommonSkewedOriginals = new System.Windows.Forms.Label();
            this.panelRemotePrinting = new System.Windows.Forms.Panel();
            this.labelRemotePrinting = new System.Windows.Forms.Label();
            this.comboBoxExtRemotePrinting = new ComboBoxExt();
            this.pnlPresetLimit = new System.Windows.Forms.Panel();
            this.labelPersetLimit = new System.Windows.Forms.Label();
            this.numPresetLimit = new NumericUpDownExt();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlDefOper.SuspendLayout();
            this.pnlDefAppl.SuspendLayout();
            this.pnlDefScreen.SuspendLayout();
            this.pnlDefScreenBox.SuspendLayout();
            this.pnlOperLang.SuspendLayout();
            this.panelOverrideA4Letter.SuspendLayout();
            this.panelAssetNumber.SuspendLayout();
            this.pnlFileName.SuspendLayout();
            this.pnlAditionalInfo.SuspendLayout();
            this.pnlMPTrayEmpty.SuspendLayout();
            this.pnlColorTonerEmptyAction.SuspendLayout();
            this.pnlUSBKeyboardType.SuspendLayout();
            this.pnlLowTonerAlert.SuspendLayout();
            this.pnlTonerLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTonerLevel)).BeginInit();
            this.pnlMessageBannerPrint.SuspendLayout();
            this.pnlPaperSizeForSmallOriginal.SuspendLayout();
            this.panelCommonAutoPriority.SuspendLayout();
            this.panelCommonReserveNextPriority.SuspendLayout();
            this.panelCommonSkewedOriginals.SuspendLayout();
            this.panelRemotePrinting.SuspendLayout();
            this.pnlPresetLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPresetLimit)).BeginInit();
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
            this.flowPanel.Controls.Add(this.pnlDefOper);
            this.flowPanel.Controls.Add(this.pnlDefAppl);
            this.flowPanel.Controls.Add(this.pnlDefScreen);
            this.flowPanel.Controls.Add(this.pnlDefScreenBox);
            this.flowPanel.Controls.Add(this.pnlOperLang);
            this.flowPanel.Controls.Add(this.panelOverrideA4Letter);
            this.flowPanel.Controls.Add(this.panelAssetNumber);
            this.flowPanel.Controls.Add(this.pnlFileName);
            this.flowPanel.Controls.Add(this.pnlAditionalInfo);
            this.flowPanel.Controls.Add(this.pnlMPTrayEmpty);
            this.flowPanel.Controls.Add(this.pnlColorTonerEmptyAction);
            this.flowPanel.Controls.Add(this.pnlUSBKeyboardType);
            this.flowPanel.Controls.Add(this.pnlLowTonerAlert);
            this.flowPanel.Controls.Add(this.pnlTonerLevel);
            this.flowPanel.Controls.Add(this.pnlMessageBannerPrint);
            this.flowPanel.Controls.Add(this.pnlPaperSizeForSmallOriginal);
            this.flowPanel.Controls.Add(this.panelCommonAutoPriority);
            this.flowPanel.Controls.Add(this.panelCommonReserveNextPriority);
            this.flowPanel.Controls.Add(this.panelCommonSkewedOriginals);
            this.flowPanel.Controls.Add(this.panelRemotePrinting);
            this.flowPanel.Controls.Add(this.pnlPresetLimit);
            this.flowPanel.Name = "flowPanel";
            this.flowPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.FlowPanelPaint);
            // 
            // pnlDefOper
            // 
            this.pnlDefOper.Controls.Add(this.cmbDefOper);
            this.pnlDefOper.Controls.Add(this.lblDefaultOper);
            resources.ApplyResources(this.pnlDefOper, "pnlDefOper");
            this.pnlDefOper.Name = "pnlDefOper";
            this.pnlDefOper.Resize += new System.EventHandler(this.PanelDefOperResize);
            // 
            // cmbDefOper
            // 
            this.cmbDefOper.DataSourceExt = null;
            this.cmbDefOper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefOper.FormattingEnabled = true;
            this.cmbDefOper.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbDefOper, "cmbDefOper");
            this.cmbDefOper.Name = "cmbDefOper";
            this.cmbDefOper.SelectedIndexExt = -1;
            this.cmbDefOper.SelectedLSItem = null;
            this.cmbDefOper.SelectedLSString = null;
            this.cmbDefOper.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDefOperSelectedIndexChanged);
            // 
            // lblDefaultOper
            // 
            resources.ApplyResources(this.lblDefaultOper, "lblDefaultOper");
            this.lblDefaultOper.Name = "lblDefaultOper";
            // 
            // pnlDefAppl
            // 
            this.pnlDefAppl.Controls.Add(this.cmbDefAppl);
            this.pnlDefAppl.Controls.Add(this.lblDefAppl);
            resources.ApplyResources(this.pnlDefAppl, "pnlDefAppl");
            this.pnlDefAppl.Name = "pnlDefAppl";
            // 
            // cmbDefAppl
            // 
            this.cmbDefAppl.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbDefAppl.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbDefAppl.DataSourceExt = null;
            this.cmbDefAppl.FormattingEnabled = true;
            this.cmbDefAppl.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbDefAppl, "cmbDefAppl");
            this.cmbDefAppl.Name = "cmbDefAppl";
            this.cmbDefAppl.SelectedIndexExt = -1;
            this.cmbDefAppl.SelectedLSItem = null;
            this.cmbDefAppl.SelectedLSString = null;
            this.cmbDefAppl.SelectionChangeCommitted += new System.EventHandler(this.ComboBoxDefApplSelectionChangeCommitted);
            // 
            // lblDefAppl
            // 
            resources.ApplyResources(this.lblDefAppl, "lblDefAppl");
            this.lblDefAppl.Name = "lblDefAppl";
            // 
            // pnlDefScreen
            // 
            this.pnlDefScreen.Controls.Add(this.lblDevScreen);
            this.pnlDefScreen.Controls.Add(this.cmbDefScreen);
            resources.ApplyResources(this.pnlDefScreen, "pnlDefScreen");
            this.pnlDefScreen.Name = "pnlDefScreen";
            // 
            // lblDevScreen
            // 
            resources.ApplyResources(this.lblDevScreen, "lblDevScreen");
            this.lblDevScreen.Name = "lblDevScreen";
            // 
            // cmbDefScreen
            // 
            this.cmbDefScreen.DataSourceExt = null;
            this.cmbDefScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefScreen.FormattingEnabled = true;
            this.cmbDefScreen.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbDefScreen, "cmbDefScreen");
            this.cmbDefScreen.Name = "cmbDefScreen";
            this.cmbDefScreen.SelectedIndexExt = -1;
            this.cmbDefScreen.SelectedLSItem = null;
            this.cmbDefScreen.SelectedLSString = null;
            this.cmbDefScreen.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDefScreenSelectedIndexChanged);
            // 
            // pnlDefScreenBox
            // 
            this.pnlDefScreenBox.Controls.Add(this.lblDevScreenBox);
            this.pnlDefScreenBox.Controls.Add(this.cmbDefScreenBox);
            resources.ApplyResources(this.pnlDefScreenBox, "pnlDefScreenBox");
            this.pnlDefScreenBox.Name = "pnlDefScreenBox";
            // 
            // lblDevScreenBox
            // 
            resources.ApplyResources(this.lblDevScreenBox, "lblDevScreenBox");
            this.lblDevScreenBox.Name = "lblDevScreenBox";
            // 
            // cmbDefScreenBox
            // 
            this.cmbDefScreenBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefScreenBox.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDefScreenBox, "cmbDefScreenBox");
            this.cmbDefScreenBox.Name = "cmbDefScreenBox";
            // 
            // pnlOperLang
            // 
            this.pnlOperLang.Controls.Add(this.lblOperPanelLang);
            this.pnlOperLang.Controls.Add(this.cmbOperPanelLang);
            resources.ApplyResources(this.pnlOperLang, "pnlOperLang");
            this.pnlOperLang.Name = "pnlOperLang";
            // 
            // lblOperPanelLang
            // 
            resources.ApplyResources(this.lblOperPanelLang, "lblOperPanelLang");
            this.lblOperPanelLang.Name = "lblOperPanelLang";
            // 
            // cmbOperPanelLang
            // 
            this.cmbOperPanelLang.DataSourceExt = null;
            this.cmbOperPanelLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperPanelLang.FormattingEnabled = true;
            this.cmbOperPanelLang.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbOperPanelLang, "cmbOperPanelLang");
            this.cmbOperPanelLang.Name = "cmbOperPanelLang";
            this.cmbOperPanelLang.SelectedIndexExt = -1;
            this.cmbOperPanelLang.SelectedLSItem = null;
            this.cmbOperPanelLang.SelectedLSString = null;
            // 
            // panelOverrideA4Letter
            // 
            this.panelOverrideA4Letter.BackColor = System.Drawing.Color.Transparent;
            this.panelOverrideA4Letter.Controls.Add(this.labelOverrideA4Letter);
            this.panelOverrideA4Letter.Controls.Add(this.comboBoxOverrideA4Letter);
            resources.ApplyResources(this.panelOverrideA4Letter, "panelOverrideA4Letter");
            this.panelOverrideA4Letter.Name = "panelOverrideA4Letter";
            // 
            // labelOverrideA4Letter
            // 
            resources.ApplyResources(this.labelOverrideA4Letter, "labelOverrideA4Letter");
            this.labelOverrideA4Letter.Name = "labelOverrideA4Letter";
            // 
            // comboBoxOverrideA4Letter
            // 
            this.comboBoxOverrideA4Letter.DataSourceExt = null;
            this.comboBoxOverrideA4Letter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOverrideA4Letter.FormattingEnabled = true;
            this.comboBoxOverrideA4Letter.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxOverrideA4Letter, "comboBoxOverrideA4Letter");
            this.comboBoxOverrideA4Letter.Name = "comboBoxOverrideA4Letter";
            this.comboBoxOverrideA4Letter.SelectedIndexExt = -1;
            this.comboBoxOverrideA4Letter.SelectedLSItem = null;
            this.comboBoxOverrideA4Letter.SelectedLSString = null;
            // 
            // panelAssetNumber
            // 
            this.panelAssetNumber.BackColor = System.Drawing.Color.Transparent;
            this.panelAssetNumber.Controls.Add(this.textBoxAssetNumber);
            this.panelAssetNumber.Controls.Add(this.labelAssetnumber);
            resources.ApplyResources(this.panelAssetNumber, "panelAssetNumber");
            this.panelAssetNumber.Name = "panelAssetNumber";
            // 
            // textBoxAssetNumber
            // 
            resources.ApplyResources(this.textBoxAssetNumber, "textBoxAssetNumber");
            this.textBoxAssetNumber.Name = "textBoxAssetNumber";
            // 
            // labelAssetnumber
            // 
            resources.ApplyResources(this.labelAssetnumber, "labelAssetnumber");
            this.labelAssetnumber.Name = "labelAssetnumber";
            // 
            // pnlFileName
            // 
            this.pnlFileName.Controls.Add(this.textBoxFileName);
            this.pnlFileName.Controls.Add(this.label7);
            resources.ApplyResources(this.pnlFileName, "pnlFileName");
            this.pnlFileName.Name = "pnlFileName";
            // 
            // textBoxFileName
            // 
            resources.ApplyResources(this.textBoxFileName, "textBoxFileName");
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.TextChanged += new EventHandler(this.TextBoxFileNameTextChanged);
            this.textBoxFileName.Leave += new EventHandler(this.TextBoxFileNameLeave);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // pnlAditionalInfo
            // 
            this.pnlAditionalInfo.Controls.Add(this.cbAdditional);
            this.pnlAditionalInfo.Controls.Add(this.label8);
            resources.ApplyResources(this.pnlAditionalInfo, "pnlAditionalInfo");
            this.pnlAditionalInfo.Name = "pnlAditionalInfo";
            // 
            // cbAdditional
            // 
            this.cbAdditional.DataSourceExt = null;
            this.cbAdditional.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAdditional.FormattingEnabled = true;
            this.cbAdditional.IsMultiSetStyle = false;
            resources.ApplyResources(this.cbAdditional, "cbAdditional");
            this.cbAdditional.Name = "cbAdditional";
            this.cbAdditional.SelectedIndexExt = -1;
            this.cbAdditional.SelectedLSItem = null;
            this.cbAdditional.SelectedLSString = null;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // pnlMPTrayEmpty
            // 
            this.pnlMPTrayEmpty.Controls.Add(this.rdBtnMPTrayEmptyOff);
            this.pnlMPTrayEmpty.Controls.Add(this.rdBtnMPTrayEmptyOn);
            this.pnlMPTrayEmpty.Controls.Add(this.lblMPTrayEmpty);
            resources.ApplyResources(this.pnlMPTrayEmpty, "pnlMPTrayEmpty");
            this.pnlMPTrayEmpty.Name = "pnlMPTrayEmpty";
            // 
            // rdBtnMPTrayEmptyOff
            // 
            resources.ApplyResources(this.rdBtnMPTrayEmptyOff, "rdBtnMPTrayEmptyOff");
            this.rdBtnMPTrayEmptyOff.Name = "rdBtnMPTrayEmptyOff";
            this.rdBtnMPTrayEmptyOff.TabStop = true;
            this.rdBtnMPTrayEmptyOff.Tag = "Off";
            this.rdBtnMPTrayEmptyOff.UseVisualStyleBackColor = true;
            this.rdBtnMPTrayEmptyOff.CheckedChanged += new System.EventHandler(this.RadioButtonTonerLevelCheckedChanged);
            // 
            // rdBtnMPTrayEmptyOn
            // 
            resources.ApplyResources(this.rdBtnMPTrayEmptyOn, "rdBtnMPTrayEmptyOn");
            this.rdBtnMPTrayEmptyOn.Name = "rdBtnMPTrayEmptyOn";
            this.rdBtnMPTrayEmptyOn.TabStop = true;
            this.rdBtnMPTrayEmptyOn.Tag = "On";
            this.rdBtnMPTrayEmptyOn.UseVisualStyleBackColor = true;
            this.rdBtnMPTrayEmptyOn.CheckedChanged += new System.EventHandler(this.RadioButtonTonerLevelCheckedChanged);
            // 
            // lblMPTrayEmpty
            // 
            resources.ApplyResources(this.lblMPTrayEmpty, "lblMPTrayEmpty");
            this.lblMPTrayEmpty.Name = "lblMPTrayEmpty";
            // 
            // pnlColorTonerEmptyAction
            // 
            this.pnlColorTonerEmptyAction.Controls.Add(this.cbColorTonerEmptyAction);
            this.pnlColorTonerEmptyAction.Controls.Add(this.lblColorTonerEmptyAction);
            resources.ApplyResources(this.pnlColorTonerEmptyAction, "pnlColorTonerEmptyAction");
            this.pnlColorTonerEmptyAction.Name = "pnlColorTonerEmptyAction";
            // 
            // cbColorTonerEmptyAction
            // 
            this.cbColorTonerEmptyAction.DataSourceExt = null;
            this.cbColorTonerEmptyAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbColorTonerEmptyAction.FormattingEnabled = true;
            this.cbColorTonerEmptyAction.IsMultiSetStyle = false;
            resources.ApplyResources(this.cbColorTonerEmptyAction, "cbColorTonerEmptyAction");
            this.cbColorTonerEmptyAction.Name = "cbColorTonerEmptyAction";
            this.cbColorTonerEmptyAction.SelectedIndexExt = -1;
            this.cbColorTonerEmptyAction.SelectedLSItem = null;
            this.cbColorTonerEmptyAction.SelectedLSString = null;
            // 
            // lblColorTonerEmptyAction
            // 
            resources.ApplyResources(this.lblColorTonerEmptyAction, "lblColorTonerEmptyAction");
            this.lblColorTonerEmptyAction.Name = "lblColorTonerEmptyAction";
            // 
            // pnlUSBKeyboardType
            // 
            this.pnlUSBKeyboardType.Controls.Add(this.cmbUSBKeyboardType);
            this.pnlUSBKeyboardType.Controls.Add(this.lblUSBKeyboardType);
            resources.ApplyResources(this.pnlUSBKeyboardType, "pnlUSBKeyboardType");
            this.pnlUSBKeyboardType.Name = "pnlUSBKeyboardType";
            // 
            // cmbUSBKeyboardType
            // 
            this.cmbUSBKeyboardType.DataSourceExt = null;
            this.cmbUSBKeyboardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUSBKeyboardType.FormattingEnabled = true;
            this.cmbUSBKeyboardType.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbUSBKeyboardType, "cmbUSBKeyboardType");
            this.cmbUSBKeyboardType.Name = "cmbUSBKeyboardType";
            this.cmbUSBKeyboardType.SelectedIndexExt = -1;
            this.cmbUSBKeyboardType.SelectedLSItem = null;
            this.cmbUSBKeyboardType.SelectedLSString = null;
            // 
            // lblUSBKeyboardType
            // 
            resources.ApplyResources(this.lblUSBKeyboardType, "lblUSBKeyboardType");
            this.lblUSBKeyboardType.Name = "lblUSBKeyboardType";
            // 
            // pnlLowTonerAlert
            // 
            this.pnlLowTonerAlert.Controls.Add(this.rdbLowTonerAlertOff);
            this.pnlLowTonerAlert.Controls.Add(this.rdbLowTonerAlertOn);
            this.pnlLowTonerAlert.Controls.Add(this.lblLowTonerAlert);
            resources.ApplyResources(this.pnlLowTonerAlert, "pnlLowTonerAlert");
            this.pnlLowTonerAlert.Name = "pnlLowTonerAlert";
            // 
            // rdbLowTonerAlertOff
            // 
            resources.ApplyResources(this.rdbLowTonerAlertOff, "rdbLowTonerAlertOff");
            this.rdbLowTonerAlertOff.Name = "rdbLowTonerAlertOff";
            this.rdbLowTonerAlertOff.TabStop = true;
            this.rdbLowTonerAlertOff.Tag = "Off";
            this.rdbLowTonerAlertOff.UseVisualStyleBackColor = true;
            this.rdbLowTonerAlertOff.CheckedChanged += new System.EventHandler(this.RadioButtonTonerLevelCheckedChanged);
            // 
            // rdbLowTonerAlertOn
            // 
            resources.ApplyResources(this.rdbLowTonerAlertOn, "rdbLowTonerAlertOn");
            this.rdbLowTonerAlertOn.Name = "rdbLowTonerAlertOn";
            this.rdbLowTonerAlertOn.TabStop = true;
            this.rdbLowTonerAlertOn.Tag = "On";
            this.rdbLowTonerAlertOn.UseVisualStyleBackColor = true;
            this.rdbLowTonerAlertOn.CheckedChanged += new System.EventHandler(this.RadioButtonTonerLevelCheckedChanged);
            // 
            // lblLowTonerAlert
            // 
            resources.ApplyResources(this.lblLowTonerAlert, "lblLowTonerAlert");
            this.lblLowTonerAlert.Name = "lblLowTonerAlert";
            // 
            // pnlTonerLevel
            // 
            this.pnlTonerLevel.Controls.Add(this.numTonerLevel);
            this.pnlTonerLevel.Controls.Add(this.lblTonerLevel);
            resources.ApplyResources(this.pnlTonerLevel, "pnlTonerLevel");
            this.pnlTonerLevel.Name = "pnlTonerLevel";
            // 
            // numTonerLevel
            // 
            this.numTonerLevel.Format = null;
            resources.ApplyResources(this.numTonerLevel, "numTonerLevel");
            this.numTonerLevel.Name = "numTonerLevel";
            // 
            // lblTonerLevel
            // 
            resources.ApplyResources(this.lblTonerLevel, "lblTonerLevel");
            this.lblTonerLevel.Name = "lblTonerLevel";
            // 
            // pnlMessageBannerPrint
            // 
            this.pnlMessageBannerPrint.Controls.Add(this.rbnMessageBannerPrintOff);
            this.pnlMessageBannerPrint.Controls.Add(this.rbnMessageBannerPrintOn);
            this.pnlMessageBannerPrint.Controls.Add(this.lblMessageBannerPrn);
            resources.ApplyResources(this.pnlMessageBannerPrint, "pnlMessageBannerPrint");
            this.pnlMessageBannerPrint.Name = "pnlMessageBannerPrint";
            // 
            // rbnMessageBannerPrintOff
            // 
            resources.ApplyResources(this.rbnMessageBannerPrintOff, "rbnMessageBannerPrintOff");
            this.rbnMessageBannerPrintOff.Name = "rbnMessageBannerPrintOff";
            this.rbnMessageBannerPrintOff.TabStop = true;
            this.rbnMessageBannerPrintOff.Tag = "Off";
            this.rbnMessageBannerPrintOff.UseVisualStyleBackColor = true;
            // 
            // rbnMessageBannerPrintOn
            // 
            resources.ApplyResources(this.rbnMessageBannerPrintOn, "rbnMessageBannerPrintOn");
            this.rbnMessageBannerPrintOn.Name = "rbnMessageBannerPrintOn";
            this.rbnMessageBannerPrintOn.TabStop = true;
            this.rbnMessageBannerPrintOn.Tag = "On";
            this.rbnMessageBannerPrintOn.UseVisualStyleBackColor = true;
            // 
            // lblMessageBannerPrn
            // 
            resources.ApplyResources(this.lblMessageBannerPrn, "lblMessageBannerPrn");
            this.lblMessageBannerPrn.Name = "lblMessageBannerPrn";
            // 
            // pnlPaperSizeForSmallOriginal
            // 
            this.pnlPaperSizeForSmallOriginal.BackColor = System.Drawing.Color.Transparent;
            this.pnlPaperSizeForSmallOriginal.Controls.Add(this.lblPaperSizeForSmallOriginal);
            this.pnlPaperSizeForSmallOriginal.Controls.Add(this.cmbPaperSizeForSmallOriginal);
            resources.ApplyResources(this.pnlPaperSizeForSmallOriginal, "pnlPaperSizeForSmallOriginal");
            this.pnlPaperSizeForSmallOriginal.Name = "pnlPaperSizeForSmallOriginal";
            // 
            // lblPaperSizeForSmallOriginal
            // 
            resources.ApplyResources(this.lblPaperSizeForSmallOriginal, "lblPaperSizeForSmallOriginal");
            this.lblPaperSizeForSmallOriginal.Name = "lblPaperSizeForSmallOriginal";
            // 
            // cmbPaperSizeForSmallOriginal
            // 
            this.cmbPaperSizeForSmallOriginal.DataSourceExt = null;
            this.cmbPaperSizeForSmallOriginal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaperSizeForSmallOriginal.FormattingEnabled = true;
            this.cmbPaperSizeForSmallOriginal.IsMultiSetStyle = false;
            resources.ApplyResources(this.cmbPaperSizeForSmallOriginal, "cmbPaperSizeForSmallOriginal");
            this.cmbPaperSizeForSmallOriginal.Name = "cmbPaperSizeForSmallOriginal";
            this.cmbPaperSizeForSmallOriginal.SelectedIndexExt = -1;
            this.cmbPaperSizeForSmallOriginal.SelectedLSItem = null;
            this.cmbPaperSizeForSmallOriginal.SelectedLSString = null;
            // 
            // panelCommonAutoPriority
            // 
            this.panelCommonAutoPriority.Controls.Add(this.radioButtonCommonAutoPriorityOff);
            this.panelCommonAutoPriority.Controls.Add(this.radioButtonCommonAutoPriorityOn);
            this.panelCommonAutoPriority.Controls.Add(this.labelCommonAutoPriority);
            resources.ApplyResources(this.panelCommonAutoPriority, "panelCommonAutoPriority");
            this.panelCommonAutoPriority.Name = "panelCommonAutoPriority";
            // 
            // radioButtonCommonAutoPriorityOff
            // 
            resources.ApplyResources(this.radioButtonCommonAutoPriorityOff, "radioButtonCommonAutoPriorityOff");
            this.radioButtonCommonAutoPriorityOff.Name = "radioButtonCommonAutoPriorityOff";
            this.radioButtonCommonAutoPriorityOff.TabStop = true;
            this.radioButtonCommonAutoPriorityOff.Tag = "Off";
            this.radioButtonCommonAutoPriorityOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonCommonAutoPriorityOn
            // 
            resources.ApplyResources(this.radioButtonCommonAutoPriorityOn, "radioButtonCommonAutoPriorityOn");
            this.radioButtonCommonAutoPriorityOn.Name = "radioButtonCommonAutoPriorityOn";
            this.radioButtonCommonAutoPriorityOn.TabStop = true;
            this.radioButtonCommonAutoPriorityOn.Tag = "On";
            this.radioButtonCommonAutoPriorityOn.UseVisualStyleBackColor = true;
            // 
            // labelCommonAutoPriority
            // 
            resources.ApplyResources(this.labelCommonAutoPriority, "labelCommonAutoPriority");
            this.labelCommonAutoPriority.Name = "labelCommonAutoPriority";
            // 
            // panelCommonReserveNextPriority
            // 
            this.panelCommonReserveNextPriority.Controls.Add(this.radioButtonCommonReserveNextPriorityOff);
            this.panelCommonReserveNextPriority.Controls.Add(this.radioButtonCommonReserverNextPriorityOn);
            this.panelCommonReserveNextPriority.Controls.Add(this.labelCommonReserverNextPriority);
            resources.ApplyResources(this.panelCommonReserveNextPriority, "panelCommonReserveNextPriority");
            this.panelCommonReserveNextPriority.Name = "panelCommonReserveNextPriority";
            // 
            // radioButtonCommonReserveNextPriorityOff
            // 
            resources.ApplyResources(this.radioButtonCommonReserveNextPriorityOff, "radioButtonCommonReserveNextPriorityOff");
            this.radioButtonCommonReserveNextPriorityOff.Name = "radioButtonCommonReserveNextPriorityOff";
            this.radioButtonCommonReserveNextPriorityOff.TabStop = true;
            this.radioButtonCommonReserveNextPriorityOff.Tag = "Off";
            this.radioButtonCommonReserveNextPriorityOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonCommonReserverNextPriorityOn
            // 
            resources.ApplyResources(this.radioButtonCommonReserverNextPriorityOn, "radioButtonCommonReserverNextPriorityOn");
            this.radioButtonCommonReserverNextPriorityOn.Name = "radioButtonCommonReserverNextPriorityOn";
            this.radioButtonCommonReserverNextPriorityOn.TabStop = true;
            this.radioButtonCommonReserverNextPriorityOn.Tag = "On";
            this.radioButtonCommonReserverNextPriorityOn.UseVisualStyleBackColor = true;
            // 
            // labelCommonReserverNextPriority
            // 
            resources.ApplyResources(this.labelCommonReserverNextPriority, "labelCommonReserverNextPriority");
            this.labelCommonReserverNextPriority.Name = "labelCommonReserverNextPriority";
            // 
            // panelCommonSkewedOriginals
            // 
            this.panelCommonSkewedOriginals.Controls.Add(this.radioButtonSkewedOriginalIgnore);
            this.panelCommonSkewedOriginals.Controls.Add(this.radioButtonSkewedOriginalsDisplayErrors);
            this.panelCommonSkewedOriginals.Controls.Add(this.labelCommonSkewedOriginals);
            resources.ApplyResources(this.panelCommonSkewedOriginals, "panelCommonSkewedOriginals");
            this.panelCommonSkewedOriginals.Name = "panelCommonSkewedOriginals";
            // 
            // radioButtonSkewedOriginalIgnore
            // 
            resources.ApplyResources(this.radioButtonSkewedOriginalIgnore, "radioButtonSkewedOriginalIgnore");
            this.radioButtonSkewedOriginalIgnore.Name = "radioButtonSkewedOriginalIgnore";
            this.radioButtonSkewedOriginalIgnore.TabStop = true;
            this.radioButtonSkewedOriginalIgnore.Tag = "Ignore";
            this.radioButtonSkewedOriginalIgnore.UseVisualStyleBackColor = true;
            // 
            // radioButtonSkewedOriginalsDisplayErrors
            // 
            resources.ApplyResources(this.radioButtonSkewedOriginalsDisplayErrors, "radioButtonSkewedOriginalsDisplayErrors");
            this.radioButtonSkewedOriginalsDisplayErrors.Name = "radioButtonSkewedOriginalsDisplayErrors";
            this.radioButtonSkewedOriginalsDisplayErrors.TabStop = true;
            this.radioButtonSkewedOriginalsDisplayErrors.Tag = "Display error";
            this.radioButtonSkewedOriginalsDisplayErrors.UseVisualStyleBackColor = true;
            // 
            // labelCommonSkewedOriginals
            // 
            resources.ApplyResources(this.labelCommonSkewedOriginals, "labelCommonSkewedOriginals");
            this.labelCommonSkewedOriginals.Name = "labelCommonSkewedOriginals";
            // 
            // panelRemotePrinting
            // 
            this.panelRemotePrinting.Controls.Add(this.labelRemotePrinting);
            this.panelRemotePrinting.Controls.Add(this.comboBoxExtRemotePrinting);
            resources.ApplyResources(this.panelRemotePrinting, "panelRemotePrinting");
            this.panelRemotePrinting.Name = "panelRemotePrinting";
            // 
            // labelRemotePrinting
            // 
            resources.ApplyResources(this.labelRemotePrinting, "labelRemotePrinting");
            this.labelRemotePrinting.Name = "labelRemotePrinting";
            // 
            // comboBoxExtRemotePrinting
            // 
            this.comboBoxExtRemotePrinting.DataSourceExt = null;
            this.comboBoxExtRemotePrinting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExtRemotePrinting.FormattingEnabled = true;
            this.comboBoxExtRemotePrinting.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxExtRemotePrinting, "comboBoxExtRemotePrinting");
            this.comboBoxExtRemotePrinting.Name = "comboBoxExtRemotePrinting";
            this.comboBoxExtRemotePrinting.SelectedIndexExt = -1;
            this.comboBoxExtRemotePrinting.SelectedLSItem = null;
            this.comboBoxExtRemotePrinting.SelectedLSString = null;
            // 
            // pnlPresetLimit
            // 
            this.pnlPresetLimit.Controls.Add(this.numPresetLimit);
            this.pnlPresetLimit.Controls.Add(this.labelPersetLimit);
            resources.ApplyResources(this.pnlPresetLimit, "pnlPresetLimit");
            this.pnlPresetLimit.Name = "pnlPresetLimit";
            // 
            // labelPersetLimit
            // 
            resources.ApplyResources(this.labelPersetLimit, "labelPersetLimit");
            this.labelPersetLimit.Name = "labelPersetLimit";
            // 
            // numPresetLimit
            // 
            this.numPresetLimit.Format = null;
            resources.ApplyResources(this.numPresetLimit, "numPresetLimit");
            this.numPresetLimit.Name = "numPresetLimit";
            // 
            // MngmCommon
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "MngmCommon";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlDefOper.ResumeLayout(false);
            this.pnlDefOper.PerformLayout();
            this.pnlDefAppl.ResumeLayout(false);
            this.pnlDefAppl.PerformLayout();
            this.pnlDefScreen.ResumeLayout(false);
            this.pnlDefScreen.PerformLayout();
            this.pnlDefScreenBox.ResumeLayout(false);
            this.pnlDefScreenBox.PerformLayout();
            this.pnlOperLang.ResumeLayout(false);
            this.pnlOperLang.PerformLayout();
            this.panelOverrideA4Letter.ResumeLayout(false);
            this.panelOverrideA4Letter.PerformLayout();
            this.panelAssetNumber.ResumeLayout(false);
            this.panelAssetNumber.PerformLayout();
            this.pnlFileName.ResumeLayout(false);
            this.pnlFileName.PerformLayout();
            this.pnlAditionalInfo.ResumeLayout(false);
            this.pnlAditionalInfo.PerformLayout();
            this.pnlMPTrayEmpty.ResumeLayout(false);
            this.pnlMPTrayEmpty.PerformLayout();
            this.pnlColorTonerEmptyAction.ResumeLayout(false);
            this.pnlColorTonerEmptyAction.PerformLayout();
            this.pnlUSBKeyboardType.ResumeLayout(false);
            this.pnlUSBKeyboardType.PerformLayout();
            this.pnlLowTonerAlert.ResumeLayout(false);
            this.pnlLowTonerAlert.PerformLayout();
            this.pnlTonerLevel.ResumeLayout(false);
            this.pnlTonerLevel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTonerLevel)).EndInit();
            this.pnlMessageBannerPrint.ResumeLayout(false);
            this.pnlMessageBannerPrint.PerformLayout();
            this.pnlPaperSizeForSmallOriginal.ResumeLayout(false);
            this.pnlPaperSizeForSmallOriginal.PerformLayout();
            this.panelCommonAutoPriority.ResumeLayout(false);
            this.panelCommonAutoPriority.PerformLayout();
            this.panelCommonReserveNextPriority.ResumeLayout(false);
            this.panelCommonReserveNextPriority.PerformLayout();
            this.panelCommonSkewedOriginals.ResumeLayout(false);
            this.panelCommonSkewedOriginals.PerformLayout();
            this.panelRemotePrinting.ResumeLayout(false);
            this.panelRemotePrinting.PerformLayout();
            this.pnlPresetLimit.ResumeLayout(false);
            this.pnlPresetLimit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPresetLimit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private System.Windows.Forms.Label lblOperPanelLang;
        private ComboBoxExt cmbOperPanelLang;
        private System.Windows.Forms.Label lblDefaultOper;
        private ComboBoxExt cmbDefOper;
        /// <summary>
        /// Returned by SectionPanel and hosting flowPanel, which holds every setting panel.
        /// </summary>
        private AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.Panel pnlDefOper;
        private System.Windows.Forms.Panel pnlOperLang;
        
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel panelOverrideA4Letter;
        private System.Windows.Forms.Label labelOverrideA4Letter;
        private ComboBoxExt comboBoxOverrideA4Letter;
        private System.Windows.Forms.Panel panelAssetNumber;
        private System.Windows.Forms.TextBox textBoxAssetNumber;
        private System.Windows.Forms.Label labelAssetnumber;
        private System.Windows.Forms.Panel pnlFileName;
        /// <summary>
        /// Shared by the A9, U5 and empty-string checkers; which of them are active depends on
        /// RenderFileName and the checker flag.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel pnlAditionalInfo;
        private ComboBoxExt cbAdditional;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel pnlDefAppl;
        private ComboBoxExt cmbDefAppl;
        private System.Windows.Forms.Label lblDefAppl;
        private System.Windows.Forms.Panel pnlMPTrayEmpty;
        private System.Windows.Forms.RadioButton rdBtnMPTrayEmptyOff;
        private System.Windows.Forms.RadioButton rdBtnMPTrayEmptyOn;
        private System.Windows.Forms.Label lblMPTrayEmpty;
        private System.Windows.Forms.Panel pnlColorTonerEmptyAction;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cbColorTonerEmptyAction;
        private System.Windows.Forms.Label lblColorTonerEmptyAction;
        private System.Windows.Forms.Panel pnlUSBKeyboardType;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbUSBKeyboardType;
        private System.Windows.Forms.Label lblUSBKeyboardType;
        private System.Windows.Forms.Panel pnlLowTonerAlert;
        private System.Windows.Forms.RadioButton rdbLowTonerAlertOff;
        /// <summary>
        /// Its Checked state alone decides whether numTonerLevel and lblTonerLevel are enabled.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbLowTonerAlertOn;
        private System.Windows.Forms.Label lblLowTonerAlert;
        private System.Windows.Forms.Panel pnlTonerLevel;
        private Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numTonerLevel;
        private System.Windows.Forms.Label lblTonerLevel;
        private System.Windows.Forms.Panel pnlDefScreen;
        private System.Windows.Forms.Label lblDevScreen;
        private System.Windows.Forms.Panel pnlDefScreenBox;
        private System.Windows.Forms.Label lblDevScreenBox;
        /// <summary>
        /// A plain ComboBox rather than ComboBoxExt. Its panel is tagged with the Box
        /// default-screen property, whose availability RenderPropertyValue decides.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbDefScreenBox;
        private System.Windows.Forms.Panel pnlPaperSizeForSmallOriginal;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbPaperSizeForSmallOriginal;
        private System.Windows.Forms.Panel pnlMessageBannerPrint;
        private System.Windows.Forms.RadioButton rbnMessageBannerPrintOff;
        private System.Windows.Forms.RadioButton rbnMessageBannerPrintOn;
        private System.Windows.Forms.Label lblMessageBannerPrn;
        private System.Windows.Forms.Label lblPaperSizeForSmallOriginal;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt cmbDefScreen;
        private System.Windows.Forms.Panel panelCommonAutoPriority;
        private System.Windows.Forms.RadioButton radioButtonCommonAutoPriorityOff;
        private System.Windows.Forms.RadioButton radioButtonCommonAutoPriorityOn;
        private System.Windows.Forms.Label labelCommonAutoPriority;
        private System.Windows.Forms.Panel panelCommonReserveNextPriority;
        private System.Windows.Forms.RadioButton radioButtonCommonReserveNextPriorityOff;
        private System.Windows.Forms.RadioButton radioButtonCommonReserverNextPriorityOn;
        private System.Windows.Forms.Label labelCommonReserverNextPriority;
        private System.Windows.Forms.Panel panelCommonSkewedOriginals;
        private System.Windows.Forms.RadioButton radioButtonSkewedOriginalIgnore;
        private System.Windows.Forms.RadioButton radioButtonSkewedOriginalsDisplayErrors;
        private System.Windows.Forms.Label labelCommonSkewedOriginals;
        private System.Windows.Forms.Panel panelRemotePrinting;
        private System.Windows.Forms.Label labelRemotePrinting;
        private ComboBoxExt comboBoxExtRemotePrinting;
        private System.Windows.Forms.Panel pnlPresetLimit;
        private System.Windows.Forms.Label labelPersetLimit;
        /// <summary>
        /// Lives in pnlPresetLimit, the panel tagged with a literal id in InitSectionEntity.
        /// </summary>
        private NumericUpDownExt numPresetLimit;
    }
}
