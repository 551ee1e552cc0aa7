/*
 * Edits a printer's media-input settings in a collapsible section: default input, auto switching,
 * multi-purpose tray mode, paper selection, automatic cassette change, per-input media type and
 * paper size, and tray grouping. RenderPropertyValue receives one property at a time from the base
 * section, builds one MediaInputPanel per input, fills them from parallel list properties, and
 * keeps the media matrix and media-type name tables for later rendering of the media-type list.
 * User edits go through the change handlers, which set IsChanged on the matching property and
 * notify a SectionsDialog owner. GetPropertyValue turns panel and checkbox state back into
 * property values. StartLoading and FinishLoading frame each load and set the static loading flag
 * and group property shared with MediaGroupPanel.
 */
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Input;
using Fenvevo.Device.Services.DeviceSettings;
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    /// <summary>
    /// Users control for editing properties from MEDIA_INPUT section
    /// </summary>
    public partial class MediaInput : PropSectionControl
    {
        /// <summary>
        /// One logger, fetched by name, shared by all instances; every message here is written at
        /// debug level.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Bit flags packed into one integer: the group-mode and paper-selection-mode properties
        /// each expose one bit of it as a check box, and GetPropertyValue rebuilds the combined
        /// number.
        /// </summary>
        [Flags]
        enum GroupMode
        {
            // The group property bits
            None = 0,
            Group = 1,
            Size = 2,
            /// <summary>
            /// Both bits set, value 3.
            /// </summary>
            All = Group | Size,
        }

        /// <summary>
        /// Localization key prefix; SetGroupPanels appends the group number, giving keys such as
        /// group_1 or group_3.
        /// </summary>
        private const string lczdGroup = "group_";                  // Group:
        private const int MediaMatrixPropertyId = 5423;             // supported media types per input
        private const int MediaTypeNamesPropertyId = 5500;          // media type values and their names
        /// <summary>
        /// Identifier of this section, held in sectionId and set to "MediaInput" by the
        /// constructor.
        /// </summary>
        public override string SectionId
        {
            get
            {
                return this.sectionId;
            }
            set
            {
                this.sectionId = value;
            }
        }

        /// <summary>
        /// The collapsible panel is what the base class shows as this section, while flowPanel
        /// holds the stacked property rows.
        /// </summary>
        public override Panel SectionPanel { get{return this.cpnlSection;} }
        protected override Panel FlowPanel { get { return this.flowPanel; } }

        /// <summary>
        /// Builds the designer controls, then registers change tracking for the group, size,
        /// paper-selection and cassette-change controls and adds the group-mode value checker.
        /// </summary>
        public MediaInput()
        {
            // InitializeComponent replaces this with a new container, so the value set here does
            // not survive.
            this.components = null;
            this.sectionId = "MediaInput";          // set sectionId

            this.InitializeComponent();

            // Panel expansion is routed to cpnlSection_OnPanelExpanding.
            this.cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_OnPanelExpanding);

            // Automatic value-change events are turned off; the handlers below and the
            // designer-wired handlers mark properties changed themselves.
            this.ValueChangeAutoEvent = false;
            this.AddChangeEventHandler(this.cbxGroup, PropertyEntity.In.INPUT_GROUP_MODE);
            this.AddChangeEventHandler(this.cbxSize, PropertyEntity.In.TORLELIN_PAPER_SELECTION_MODE);
            this.AddChangeEventHandler(this.cbPaperSelection, SettingsStorage.TORLELIN_MEDIA_INPUT_PAPER_SELECTION);
            // Both cassette-change radio buttons feed the same property, so checking either one
            // records a change.
            this.AddChangeEventHandler(this.rbCassetteChangeOn, SettingsStorage.TORLELIN_AUTO_CASSETTE_CHANGE);
            this.AddChangeEventHandler(this.rbCassetteChangeOff, SettingsStorage.TORLELIN_AUTO_CASSETTE_CHANGE);
            // The checker gets the MediaInputPanels list itself, so panels added or removed later
            // are seen by it; the field initializer has already created the list before this runs.
            this.groupModeChecker = new GroupModeChecker(this.cbxGroup, this.MediaInputPanels);
            this.AddValueChecker(this.groupModeChecker);
        }

        #region PropSectionControl Definitions
            /// <summary>
            /// Only the per-input media-type selectors are switched off; the other controls in the
            /// section are left as they are.
            /// </summary>
            protected override void DisableControls()
            {
                foreach (MediaInputPanel input in MediaInputPanels)
                    input.MediaTypeEnabled = false;
            }

            /// <summary>
            /// Each row panel's Tag gets the id of the property it edits before the builder creates
            /// the section entity in single- or multi-set style.
            /// </summary>
            protected override SectionEntity InitSectionEntity()
            {
                this.pnlDefaultInput.Tag = PropertyEntity.In.INPUT_DEFAULT_INDEX;
                this.panelAutoSwitch.Tag = SettingsStorage.TORLELIN_AUTO_SWITCHING;
                this.pnlGroup.Tag = PropertyEntity.In.INPUT_GROUP_MODE;
                this.pnlGroupSize.Tag = PropertyEntity.In.TORLELIN_PAPER_SELECTION_MODE;
                this.pnlMpTrayMode.Tag = SettingsStorage.TORLELIN_MP_TRAY_MODE;
                this.pnlPaperSelection.Tag = SettingsStorage.TORLELIN_MEDIA_INPUT_PAPER_SELECTION;
                this.pnlAutoCassetteChange.Tag = SettingsStorage.TORLELIN_AUTO_CASSETTE_CHANGE;
                return this.sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
            }

            /// <summary>
            /// Dispatches one property. Paper selection and automatic cassette change use the
            /// default rendering only. Every other id runs with all properties' IsPropertyRendered
            /// flags cleared, so checks such as SelectMin2's rendered test see the size property as
            /// unrendered while controls are being filled; the flags are then restored by position
            /// and this property is marked rendered. Any exception is logged and ends rendering of
            /// that property without being rethrown.
            /// </summary>
            protected override void RenderPropertyValue(PropertyEntity property)
            {
                try
                {
                    log.DebugFormat("MediaInputSection.RenderPropertyValue: property.id: {0}", property.PropertyID);
                    switch (property.PropertyID)
                    {
                        case SettingsStorage.TORLELIN_MEDIA_INPUT_PAPER_SELECTION:
                        case SettingsStorage.TORLELIN_AUTO_CASSETTE_CHANGE:
                            this.DefaultRenderPropertyValue(property);
                            return;

                        case SettingsStorage.TORLELIN_TRAY_GROUP_MODE_V2:
                        default:
                            SectionEntity sectionEntity = GetSectionEntity();
                            // Saved flags are restored by index, so the Properties list must keep
                            // the same order and count during rendering.
                            List<bool> rendered = new List<bool>();
                            foreach (PropertyEntity propertyEntity in sectionEntity.Properties)
                            {
                                rendered.Add(propertyEntity.IsPropertyRendered);
                                propertyEntity.IsPropertyRendered = false;
                            }
                            ListPropertyEntity listProperty = property as ListPropertyEntity;
                            switch (property.PropertyID)
                            {

                                // actualInputCount starts at -1. A known count trims the list,
                                // e.g. count 3 with 5 values removes two values from index 3; an
                                // unknown count is taken from this list instead.
                                case PropertyEntity.In.INPUT_DEFAULT_INDEX:
                                    if (actualInputCount >= 0)
                                    {
                                        if (listProperty != null && listProperty.Values.Count > actualInputCount)
                                            listProperty.Values.RemoveRange(actualInputCount, listProperty.Values.Count - actualInputCount);
                                    }
                                    else
                                    {
                                        actualInputCount = listProperty.Values.Count;
                                        SetMediaInputPanelsCount(actualInputCount, false);
                                        SetGroupPanels(true, new ArrayList(listProperty.Values));
                                    }
                                    // Panels are only added, never removed here, and the three
                                    // group panels are rebuilt from the input names before each
                                    // panel gets the name at its position.
                                    if (listProperty != null && listProperty.Values != null)
                                    {
                                        SetMediaInputPanelsCount(actualInputCount, false);
                                        SetGroupPanels(true, new ArrayList(listProperty.Values));
                                        for (int i = 0; i < MediaInputPanels.Count && i < listProperty.Values.Count; i++)
                                            MediaInputPanels[i].InputName = listProperty.Values[i];
                                    }

                                    this.DefaultRenderPropertyValue(property);
                                    // The default renderer's rendered flag is cleared again so the
                                    // restore step below decides the final state.
                                    property.IsPropertyRendered = false;
                                    // In multi-set style, with a device generation value of 128,
                                    // the default-input row is hidden.
                                    if (MultiSetStyle && (int)GetFlowController().GetDeviceGeneration() == 128)
                                    {
                                        this.pnlDefaultInput.Visible = false;
                                    }
                                    break;

                                case PropertyEntity.In.INPUT_LIST:
                                case PropertyEntity.In.MEDIA_INPUT_PAPER_SIZE_LIST:
                                case PropertyEntity.In.MEDIA_INPUT_MEDIA_TYPE_LIST:
                                case PropertyEntity.In.MEDIA_INPUT_LEVEL_LIST:
                                case PropertyEntity.In.MEDIA_INPUT_CAPACITY_LIST:

                                    // The input list sets the number of inputs: the name list
                                    // count in multi-set style, otherwise the count of the raw
                                    // array value.
                                    if (property.PropertyID == PropertyEntity.In.INPUT_LIST)
                                    {
                                        if (MultiSetStyle) actualInputCount = listProperty.Values.Count;
                                        else
                                        {
                                            ArrayList value = property.Value as ArrayList;
                                            if (value != null) actualInputCount = value.Count;
                                        }
                                        if (actualInputCount >= 0)
                                        {
                                            SetMediaInputPanelsCount(actualInputCount, false);
                                            SetGroupPanels(true, new ArrayList(listProperty.Values));
                                        }
                                    }
                                    // Selectable media types are chosen per input before values
                                    // are applied. A non-empty row of the media matrix at the same
                                    // index wins; otherwise the input-specific list from
                                    // GetSpecialList is used, and failing that the property's own
                                    // value list.
                                    if (property.PropertyID == PropertyEntity.In.MEDIA_INPUT_MEDIA_TYPE_LIST)
                                    {
                                        for (int i = 0; i < MediaInputPanels.Count; i++)
                                        {
                                            IEnumerable<string> sourceMediaTypes = this.GetSpecialList(MediaInputPanels[i].InputName);
                                            // This depends on the media matrix property having
                                            // been rendered earlier; with an empty matrix every
                                            // input falls back to the lists in the else branch.
                                            if (this.mediaMatrix.Count > i && this.mediaMatrix[i].Count > 0)
                                            {
                                                var ltrMedias = new List<string>(this.mediaMatrix[i]);
                                                this.MediaInputPanels[i].MediaTypes = ltrMedias;
                                                Dictionary<string, string> mTVmedia = new Dictionary<string, string>();
                                                // With more than 11 known media-type values, the
                                                // last 8 values are paired with names at the same
                                                // index. For example, with 14 values n starts at 6
                                                // and maps indices 6 to 13, as far as the names list
                                                // reaches.
                                                if (mediaTypeValues.Count > 11)
                                                {
                                                    int n = mediaTypeValues.Count - 8;
                                                    for (; n < mediaTypeValues.Count && n < mediaTypeNames.Count; n++)
                                                        mTVmedia.Add(mediaTypeValues[n], mediaTypeNames[n]);
                                                }
                                                ltrMedias = new List<string>(ltrMedias);
                                                var localizedMedias = new List<string>(ltrMedias);
                                                // Display names are assigned only when that name map
                                                // exists; matrix values found in it take the mapped
                                                // name, the rest are localized.
                                                if (mTVmedia.Count > 0)
                                                {
                                                    for(int n = 0; n < localizedMedias.Count; n++)
                                                    {
                                                        if (mTVmedia.ContainsKey(localizedMedias[n]))
                                                            localizedMedias[n] = mTVmedia[localizedMedias[n]];
                                                        else
                                                            localizedMedias[n] = LocalizeManager.GetLocalized(localizedMedias[n]);
                                                    }
                                                    this.MediaInputPanels[i].DisplayMediaTypes = localizedMedias;
                                                }
                                                else
                                                {
                                                    // Without a name map the localized copy is built but
                                                    // not assigned, so the panel keeps only the raw
                                                    // MediaTypes list.
                                                    for(int n = 0; n < localizedMedias.Count; n++)
                                                    {
                                                        localizedMedias[n] = LocalizeManager.GetLocalized(localizedMedias[n]);
                                                    }
                                                }
                                            }
                                            else
                                                this.MediaInputPanels[i].MediaTypes = sourceMediaTypes == null ? listProperty.Values : sourceMediaTypes;
                                        }
                                    }
                                    
                                    // Strings are also IEnumerable, so they are excluded to avoid
                                    // walking a single value character by character.
                                    System.Collections.IEnumerable enProperty = property.Value as System.Collections.IEnumerable;
                                    if (enProperty != null && !(enProperty is string))
                                    {
                                        // Entries are matched to panels by position; any entries
                                        // beyond the number of panels are skipped.
                                        int actualInputCount = 0;
                                        this.SetMediaInputPanelsCount(actualInputCount, false);
                                        int index = 0;
                                        foreach (object arrVal in enProperty)
                                        {
                                            if (arrVal != null && index < MediaInputPanels.Count)
                                            {
                                                MediaInputPanel input = MediaInputPanels[index];
                                                // Level and capacity entries are only used as
                                                // numbers when boxed as int; anything else counts as
                                                // 0.
                                                int level = (arrVal is int) ? (int)arrVal : 0;
                                                string value = arrVal.ToString();
                                                switch (property.PropertyID)
                                                {
                                                    case PropertyEntity.In.INPUT_LIST:
                                                        if (listProperty != null && index < listProperty.Values.Count)
                                                            input.InputName = listProperty.Values[index];
                                                        input.InputModelName = value;
                                                        break;
                                                    // Each input's paper size is added to the shared
                                                    // list of choices if missing, so every panel can
                                                    // show every size found so far.
                                                    case PropertyEntity.In.MEDIA_INPUT_PAPER_SIZE_LIST:
                                                        if (listProperty != null && listProperty.Values == null)
                                                            listProperty.Values = new List<string>();
                                                        if (listProperty != null && !listProperty.Values.Contains(value))
                                                            listProperty.Values.Add(value);
                                                        input.PaperSizes = listProperty.Values;
                                                        input.PaperSize = value;
                                                        break;
                                                    // A key/value entry names its input by key and is
                                                    // routed to the panel with that name; an empty value
                                                    // leaves that panel's media type unchanged. Without
                                                    // a matching panel the entry goes to the panel at
                                                    // the current position.
                                                    case PropertyEntity.In.MEDIA_INPUT_MEDIA_TYPE_LIST:
                                                        if (arrVal is KeyValuePair<string, string>)
                                                        {
                                                            KeyValuePair<string, string> pair = (KeyValuePair<string, string>)arrVal;
                                                            MediaInputPanel panel = GetPanelByMediaName(pair.Key);
                                                            if (panel != null)
                                                            {
                                                                if (!String.IsNullOrEmpty(pair.Value))
                                                                    panel.MediaType = pair.Value;
                                                            }
                                                            else
                                                                input.MediaType = value;
                                                        }
                                                        else
                                                        {
                                                            input.MediaType = value;
                                                        }
                                                        input.MediaTypeEnabled = this.IsPropertyEnabled(property);
                                                        // When the owner dialog's title contains one of
                                                        // three model names, the media type of the input
                                                        // named "Cassette 1" is made read-only. This cast
                                                        // expects the owner to be a DefaultPropDlg.
                                                        string s = ((DefaultPropDlg)this.Owner).Text;
                                                        if (s.Contains("FS-1060DN") || s.Contains("FS-1025MFP") || s.Contains("FS-1125MFP"))
                                                        {
                                                            // блокируем настройки кассеты 1 для моделей на Marvin 1
                                                            if (input.InputName.Equals("Cassette 1"))
                                                            {
                                                                input.MediaTypeEnabled = false;
                                                            }
                                                        }
                                                        break;
                                                    case PropertyEntity.In.MEDIA_INPUT_LEVEL_LIST:
                                                        input.Level = level;
                                                        break;
                                                    case PropertyEntity.In.MEDIA_INPUT_CAPACITY_LIST:
                                                        input.Capacity = level;
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            // In multi-set style a null entry means the devices
                                            // disagree, so the media type is cleared to show no
                                            // common value.
                                            if (arrVal == null
                                                && index < MediaInputPanels.Count
                                                && MultiSetStyle
                                                && property.PropertyID == PropertyEntity.In.MEDIA_INPUT_MEDIA_TYPE_LIST
                                                )
                                            {
                                                MediaInputPanel input = MediaInputPanels[index];
                                                input.MediaType = null;
                                                input.MediaTypeEnabled = this.IsPropertyEnabled(property);
                                            }
                                            index++;
                                        }
                                    }
                                    // A wholly null media-type list in multi-set style clears
                                    // every panel.
                                    if (MultiSetStyle && property.PropertyID  == PropertyEntity.In.MEDIA_INPUT_MEDIA_TYPE_LIST && property.Value == null)
                                    {
                                        foreach (MediaInputPanel input in MediaInputPanels)
                                        {
                                            input.MediaType = null;
                                        }
                                    }
                                    // Multi-set style re-applies the property's enabled state to
                                    // all panels, including those that received no entry.
                                    if (MultiSetStyle && property.PropertyID == PropertyEntity.In.MEDIA_INPUT_MEDIA_TYPE_LIST)
                                    {
                                        foreach (MediaInputPanel input in MediaInputPanels)
                                        {
                                            input.MediaTypeEnabled = this.IsPropertyEnabled(property);
                                        }
                                    }

                                    // Filling the panels raises their change events; the flag is
                                    // reset so a plain load is not reported as a user edit.
                                    property.IsChanged = false;
                                    break;

                                // Rows of the media matrix hold the media types supported by each
                                // input, in input order; multi-set style ignores it. Each row's
                                // items are stored as strings, replacing earlier data.
                                case MediaMatrixPropertyId:
                                    if (MultiSetStyle) break;
                                    ArrayList matrix = property.Value as ArrayList;
                                    if (matrix != null)
                                    {
                                        mediaMatrix.Clear();
                                        foreach (object row in matrix)
                                        {
                                            ArrayList rowList = row as ArrayList;
                                            if (rowList != null)
                                            {
                                                List<string> medias = new List<string>();
                                                foreach (object media in rowList)
                                                    medias.Add(media.ToString());
                                                mediaMatrix.Add(medias);
                                            }
                                        }
                                    }
                                    break;

                                // Column 0 of the table holds media-type values and column 1 their
                                // names. Null items are skipped, so both lists line up by index
                                // only when neither column has nulls at different positions.
                                case MediaTypeNamesPropertyId:
                                    if (MultiSetStyle) break;
                                    ArrayList mediaTypeTable = property.Value as ArrayList;
                                    if (mediaTypeTable != null)
                                    {
                                        mediaTypeNames.Clear();
                                        mediaTypeValues.Clear();
                                        ArrayList column = mediaTypeTable[0] as ArrayList;
                                        if (column != null)
                                        {
                                            foreach (object item in column)
                                                if (item != null) mediaTypeValues.Add(item.ToString());
                                        }
                                        column = mediaTypeTable[1] as ArrayList;
                                        if (column != null)
                                        {
                                            foreach (object item in column)
                                                if (item != null) mediaTypeNames.Add(item.ToString());
                                        }
                                    }
                                    break;

                                case PropertyEntity.In.INPUT_GROUP_MODE:
                                    RenderInputTrayGroupPropertyValue(property);
                                    break;

                                case PropertyEntity.In.TORLELIN_PAPER_SELECTION_MODE:
                                    RenderInputPaperSizeModePropertyValue(property);
                                    break;

                                case PropertyEntity.In.INPUT_GROUP_MEMBERS:
                                    RenderInputGroupMemberPropertyValue(property);
                                    break;

                                // Default rendering only; its rendered flag is cleared so the
                                // restore step decides it.
                                case SettingsStorage.TORLELIN_MP_TRAY_MODE:
                                    this.DefaultRenderPropertyValue(property);
                                    property.IsPropertyRendered = false;
                                    break;

                                case SettingsStorage.TORLELIN_AUTO_SWITCHING:
                                    RenderAutoSwitchPropertyValue(property);
                                    break;

                                // Media group panels are shown only when more than one input other
                                // than a multi-purpose or bypass tray exists; in single-set style
                                // those inputs must also have a media type and the value must be a
                                // non-empty list. Otherwise single-set style falls back to the
                                // plain group and size check boxes.
                                case SettingsStorage.TORLELIN_TRAY_GROUP_MODE_V2:
                                    if(this.MediaInputPanels != null && !MultiSetStyle)
                                    {
                                        var avalMedia = this.MediaInputPanels
                                        .Where(c => c.MediaType != null && c.InputName != "MP Tray" && c.InputName != "Multi Purpose Tray" && c.InputName != "Bypass Tray")
                                        .ToList();

                                        if (avalMedia != null &&
                                            avalMedia.Count > 1 && property != null && 
                                            property.Value is IList && ((property.Value as IList).Count > 0))
                                        {
                                            this.BindMediaGroupPanels(property.Value);
                                            property.IsChanged = false;
                                            this.pnlGroups.Visible = true;
                                        }
                                        else
                                        {
                                            this.pnlGroup.Visible = this.pnlGroupSize.Visible = true;
                                            log.Debug("MediaInput->RenderPropertyValue TORLELIN_TRAY_GROUP_MODE is inavaliable");
                                        }
                                    }
                                    else if(this.MultiSetStyle)
                                    {
                                        var avalMedia = this.MediaInputPanels
                                        .Where(c => c.InputName != "MP Tray" && c.InputName != "Multi Purpose Tray" && c.InputName != "Bypass Tray")
                                        .ToList();

                                        if (avalMedia != null && avalMedia.Count > 1 )
                                        {
                                            this.BindMediaGroupPanels(property.Value);
                                            property.IsChanged = false;
                                            this.pnlGroups.Visible = true;
                                        }
                                        else
                                        {
                                            log.Debug("MediaInput->RenderPropertyValue TORLELIN_TRAY_GROUP_MODE is inavaliable");
                                        }
                                    }
                                    
                                    
                                    break;

                                default:
                                    break;
                            }
                            for (int i = 0; i < rendered.Count; i++)
                                sectionEntity.Properties[i].IsPropertyRendered = rendered[i];
                            property.IsPropertyRendered = true;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    log.Debug("MediaInput->RenderPropertyValue Catch exception : ",ex);
                }
            }

            /// <summary>
            /// The integer mode is reduced to its Group bit and stored back as a bool before
            /// default rendering, e.g. 3 becomes true and 2 becomes false. Member check boxes are
            /// then refreshed and the size check box is enabled or cleared to match.
            /// </summary>
            private void RenderInputTrayGroupPropertyValue(PropertyEntity property)
            {
                if (property.Value != null && property.Value is int)
                {
                    property.Value = ((((int)property.Value) & (int)GroupMode.Group) != 0);
                    this.DefaultRenderPropertyValue(property);
                    property.IsPropertyRendered = false;
                    ShowInputGroupMembers();
                    CbxGroupCheckedChanged(null, null);
                }
                else if (MultiSetStyle)
                    this.DefaultRenderPropertyValue(property);
            }


            /// <summary>
            /// Same as the group case but for the Size bit, e.g. 2 or 3 becomes true and 1 becomes
            /// false.
            /// </summary>
            private void RenderInputPaperSizeModePropertyValue(PropertyEntity property)
            {
                if (property.Value != null && property.Value is int)
                {
                    property.Value = ((((int)property.Value) & (int)GroupMode.Size) != 0);
                    this.DefaultRenderPropertyValue(property);
                    property.IsPropertyRendered = false;
                    ShowInputGroupMembers();
                }
                else if (MultiSetStyle)
                    this.DefaultRenderPropertyValue(property);
            }

            /// <summary>
            /// Copies any enumerable value into a fresh ArrayList stored back into the property and
            /// keeps the property in inputGroupMembers, which ShowInputGroupMembers and the member
            /// check-box handler later read and modify by index.
            /// </summary>
            private void RenderInputGroupMemberPropertyValue(PropertyEntity property)
            {
                inputGroupMembers = property;
                System.Collections.IEnumerable enProperty = property.Value as System.Collections.IEnumerable;
                property.Value = null;
                ArrayList value = new ArrayList();
                if (enProperty != null)
                {
                    foreach (object arrVal in enProperty)
                        value.Add(arrVal);
                }
                property.Value = value;
                ShowInputGroupMembers();
                property.IsChanged = false;
            }

            /// <summary>
            /// Auto switching starts enabled only in multi-set style; FinishLoading and
            /// default-input changes recompute it from EnableAutoSwitching.
            /// </summary>
            private void RenderAutoSwitchPropertyValue(PropertyEntity property)
            {
                this.DefaultRenderPropertyValue(property);
                this.SetPropertyEnabled(property.PropertyID, MultiSetStyle);
            }

            /// <summary>
            /// Reads controls back into property values; ids not handled here go to the base class.
            /// </summary>
            protected override Object GetPropertyValue(PropertyEntity property)
            {
                switch (property.PropertyID)
                {
                    case PropertyEntity.In.MEDIA_INPUT_MEDIA_TYPE_LIST:
                        ArrayList value = new ArrayList();
                        // In single-set style the list is always returned; in multi-set style it
                        // is returned only if at least one panel has a media type, and null
                        // otherwise.
                        bool isDirty = !MultiSetStyle;
                        for(int i = 0; i < MediaInputPanels.Count; i++)
                        {
                            // Each entry pairs an input name with its media type, the same shape
                            // that rendering routes by name.
                            KeyValuePair<string, string> pair = new KeyValuePair<string, string>(MediaInputPanels[i].InputName, MediaInputPanels[i].MediaType);
                            isDirty = isDirty || MediaInputPanels[i].MediaType != null;
                            value.Add(pair);
                        }
                        return isDirty ? value : null;

                    case PropertyEntity.In.MEDIA_INPUT_PAPER_SIZE_LIST:
                        string[] newval = new string[MediaInputPanels.Count];
                        isDirty = !MultiSetStyle;
                        for (int i = 0; i < MediaInputPanels.Count; i++)
                        {
                            newval[i] = MediaInputPanels[i].PaperSize;
                            isDirty = isDirty || newval[i] != null;
                        }
                        return isDirty ? newval : null;

                    // Both ids return the same combined value, e.g. both boxes checked gives 3,
                    // group only gives 1.
                    case PropertyEntity.In.INPUT_GROUP_MODE:
                    case PropertyEntity.In.TORLELIN_PAPER_SELECTION_MODE:
                        GroupMode val = GroupMode.None;
                        if (cbxGroup.Checked)
                            val |= GroupMode.Group;
                        if (cbxSize.Checked)
                            val |= GroupMode.Size;
                        return (int)val;
                    case PropertyEntity.In.INPUT_GROUP_MEMBERS:
                        // Members are sent only while grouping is fully checked, not when
                        // unchecked or indeterminate.
                        return cbxGroup.CheckState == CheckState.Checked ? inputGroupMembers.Value : null;
                    // Builds three lists of input names from the per-group bit masks.
                    // Multi-purpose and bypass trays are removed first, so bit k refers to the
                    // k-th remaining input. For example, a mask of 5, binary 101, adds inputs 0
                    // and 2 to that group's list.
                    case SettingsStorage.TORLELIN_TRAY_GROUP_MODE_V2:
                        var list = new ArrayList();
                        
                        list.Add(new ArrayList());
                        list.Add(new ArrayList());
                        list.Add(new ArrayList());

                        // Multi-set style takes input names from the default-input property,
                        // single-set style from the input list.
                        var inputpty = MultiSetStyle ? GetPropertyById(PropertyEntity.In.INPUT_DEFAULT_INDEX) as ListPropertyEntity : GetPropertyById(PropertyEntity.In.INPUT_LIST) as ListPropertyEntity;
                        if (inputpty != null && inputpty.Values != null)
                        {
                            var inputs = inputpty.Values.Where(c => c != "MP Tray" && c != "Multi Purpose Tray" && c != "Bypass Tray").ToList();

                            int index = 0;
                            foreach (int group in MediaGroupPanel.AllGroupsCheckedCassettes)
                            {
                                // BitArray returns the int's 32 bits starting with the lowest, so
                                // array position matches input index.
                                var bitArray = new System.Collections.BitArray(new int[] { group });
                                bool[] boolArray = new bool[bitArray.Count];
                                bitArray.CopyTo(boolArray, 0);
                                
                                var bits = boolArray.Select(bit => (byte)(bit ? 1 : 0)).ToArray();

                                var cindex = 0; 
                                foreach (var bit in bits)
                                {
                                    if (bit == 1 && inputs.Count > cindex)
                                        (list[index] as ArrayList).Add(inputs[cindex]);
                                    cindex++;
                                }
                                index++;
                            }
                        }

                        return list;
                    default:
                        return base.GetPropertyValue(property);

                }
            }

            /// <summary>
            /// Uses the base class's standard extra multi-set panel.
            /// </summary>
            protected override void SetAdditinalMultiSetPanel()
            {
                base.SetStandartAdditinalMultiSetPanel();
            }
        #endregion

        #region Collection of PropControls for MediaInput editing
            /// <summary>
            /// One panel per input, kept in screen order; positions match the positions in the list
            /// properties.
            /// </summary>
            readonly List<MediaInputPanel> MediaInputPanels = new List<MediaInputPanel>();

            /// <summary>
            /// Three group panels created by SetGroupPanels, numbered 1 to 3.
            /// </summary>
            List<MediaGroupPanel> MediaGroupPanels = new List<MediaGroupPanel>();
            /// <summary>
            /// Media-type values and their names from the names table, parallel by index.
            /// </summary>
            readonly List<string> mediaTypeValues = new List<string>();
            readonly List<string> mediaTypeNames = new List<string>();
            /// <summary>
            /// Supported media types per input, one row per input in input order.
            /// </summary>
            readonly List<List<string>> mediaMatrix = new List<List<string>>();
        #endregion

        #region MediaInput Data
            readonly GroupModeChecker groupModeChecker;
            readonly MediaInputSectEntBuilder sectionEntityBuilder = new MediaInputSectEntBuilder();
            private string sectionId;
            /// <summary>
            /// The group-members property last rendered; its Value is an ArrayList of "On", "Off"
            /// or null per input.
            /// </summary>
            private PropertyEntity inputGroupMembers = null;
            private GroupChecker groupChecker;
            /// <summary>
            /// Set while ShowInputGroupMembers writes check boxes, so
            /// GroupCheckBoxCheckStateChanged does not copy those writes back into the members
            /// list.
            /// </summary>
            private bool internalChange = false; // Indicate that internal control code changed something
            /// <summary>
            /// Number of inputs reported by the device; -1 until a list property has set it.
            /// </summary>
            private int actualInputCount = -1;
        #endregion

        /// <summary>
        /// Before each load the group controls are hidden and the static flag shared with
        /// MediaGroupPanel is cleared; rendering decides later which of them to show.
        /// </summary>
        public override void StartLoading()
        {
            base.StartLoading();
            this.SetPropertyEnabled(SettingsStorage.TORLELIN_AUTO_SWITCHING, MultiSetStyle);
            this.pnlGroup.Visible = this.pnlGroupSize.Visible = false;
            this.pnlGroups.Visible = false;
            MediaGroupPanel.gropPropsAreLoaded = false;
        }

        /// <summary>
        /// In multi-set style, the input panels are removed unless the group-members or
        /// media-type-list property is read-only. Then auto switching is re-evaluated, and after
        /// the base has finished the shared group property and loaded flag are handed to
        /// MediaGroupPanel.
        /// </summary>
        public override void FinishLoading()
        {
            if (MultiSetStyle)
            {
                bool isRemoveMediaInputPanels = true;
                var MediaInputSectionEntity = GetSectionEntity();

                foreach (var property in MediaInputSectionEntity.Properties)
                {
                    if(property.PropertyID == PropertyEntity.In.INPUT_GROUP_MEMBERS || 
                        property.PropertyID == PropertyEntity.In.MEDIA_INPUT_MEDIA_TYPE_LIST)
                    {
                        if (property.Access == PropertyEntity.PropertyAccess.ReadOnly)
                        {
                            isRemoveMediaInputPanels = false;
                            break;
                        }
                    }
                }

                log.DebugFormat("MediaInputSection.FinishLoading: isRemoveMediaInputPanels: {0}", isRemoveMediaInputPanels);

                // Controls may only be detached on the thread that owns them, so the removal is
                // marshalled with Invoke when needed.
                if (isRemoveMediaInputPanels)
                {
                    // удалять panels можно только из основного потока из-за работы с контролами
                    if (this.InvokeRequired)
                        this.Invoke(new Action(ClearMediaInputPanels));
                    else
                        ClearMediaInputPanels();
                }


            }
            this.SetPropertyEnabled(SettingsStorage.TORLELIN_AUTO_SWITCHING, EnableAutoSwitching());
            base.FinishLoading();
            // Gained access to the TORLELIN_TRAY_GROUP_MODE_V2 properties
            MediaGroupPanel.groupProp = this.GetPropertyById(SettingsStorage.TORLELIN_TRAY_GROUP_MODE_V2);
            MediaGroupPanel.gropPropsAreLoaded = true;
        }

        /// <summary>
        /// Auto switching is allowed only when a default input is selected. Multi-set style always
        /// allows it. Otherwise the selected input name is looked up among the default-input values
        /// and the capacity at the same position must parse as at least 1500. For example, names MP
        /// Tray and Cassette 1 with capacities 100 and 2000, selecting Cassette 1, gives index 1
        /// and 2000, so the result is true.
        /// </summary>
        private bool EnableAutoSwitching()
        {
            bool bResult = false;

            log.Debug("MediaInputSection.EnableAutoSwitching started");

            string defaultInput = "<empty>";
            bool isDefaultInputTray = false;
            if (cbMediaType.SelectedItem != null)
            {
                // The untranslated name is used so it can be compared with the property's raw
                // values.
                defaultInput = ((LocalizedString)cbMediaType.SelectedItem).Original;
                isDefaultInputTray = true;
            }
            log.DebugFormat("MediaInputSection.EnableAutoSwitching Selected Default input: {0}, is default input tray: {1}, is multi-set style: {2}", 
                defaultInput, isDefaultInputTray, MultiSetStyle);

            if (isDefaultInputTray)
            {
                if (!MultiSetStyle)
                {
                    var mediaInputProperty = GetPropertyById(PropertyEntity.In.INPUT_DEFAULT_INDEX) as ListPropertyEntity;
                    var trayMediaInputCapacityProperty = GetPropertyById(PropertyEntity.In.MEDIA_INPUT_CAPACITY_LIST);

                    log.DebugFormat("MediaInputSection.EnableAutoSwitching mediaInputProperty (INPUT_DEFAULT_INDEX) not null: {0}, values not null {1}", 
                        mediaInputProperty != null, mediaInputProperty != null && mediaInputProperty.Values != null);
                    if (mediaInputProperty != null && mediaInputProperty.Values != null && trayMediaInputCapacityProperty.Value != null)
                    {
                        var capacityList = trayMediaInputCapacityProperty.Value as IList;
                        var inputValues = mediaInputProperty.Values;

                        log.DebugFormat("MediaInputSection.EnableAutoSwitching Is capacity not null: {0}, are array dimansions equals {1}",
                            capacityList != null, capacityList != null && inputValues.Count == capacityList.Count);
                        // Names and capacities are matched by index, so the lists must have equal
                        // length; otherwise the result stays false.
                        if (capacityList != null && inputValues.Count == capacityList.Count)
                        {
                            for (int i = 0; i < inputValues.Count; i++)
                            {
                                var inputValue = inputValues[i];
                                if (inputValue != null && string.Compare(inputValue, defaultInput) == 0)
                                {
                                    int capacity = 0;
                                    if (capacityList[i] != null && int.TryParse(capacityList[i].ToString(), out capacity))
                                    {
                                        log.DebugFormat("MediaInputSection.EnableAutoSwitching Tray capacity: {0}", capacity);
                                        bResult = capacity >= 1500;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else // В multiset Autoswitch для Default input tray всегда включен
                {
                    bResult = true;
                }
            }

            log.DebugFormat("MediaInputSection.EnableAutoSwitching finished with result {0}", bResult);

            return bResult;
        }

        #region Methods for manage MediaInputPanels
        /// <summary>
        /// A non-null value is pushed into every group panel and bound to its controls. A null
        /// value instead resets the static per-group masks to three zeros, once per panel.
        /// </summary>
        private void BindMediaGroupPanels(object data)
        {
            foreach (MediaGroupPanel panel in this.MediaGroupPanels)
            {
                if (data != null)
                {
                    panel.SetDataToGroupPanels(data);
                    panel.BindDataToControls();
                }
                else
                {
                    MediaGroupPanel.AllGroupsCheckedCassettes = new List<int>() { 0, 0, 0 };
                }
            }
        }

        /// <summary>
        /// Refreshes every group panel from its changed data and then marks the tray-group property
        /// changed.
        /// </summary>
        public void BindMediaGroupPanels()
        {
            foreach (MediaGroupPanel panel in this.MediaGroupPanels)
            {
                panel.BindChangedDataToControls();
            }

            this.newPanel_TORLELINTrayGroupMediaTypeChanged(null, new EventArgs());
        }
        /// <summary>
        /// Marks the tray-group property changed and notifies a SectionsDialog owner, passing the
        /// property even when it is null.
        /// </summary>
        void newPanel_TORLELINTrayGroupMediaTypeChanged(object sender, EventArgs e)
        {
            var property = GetPropertyById(SettingsStorage.TORLELIN_TRAY_GROUP_MODE_V2);
            if (property != null)
            {
                property.IsChanged = true;
            }
            if (this.Owner is SectionsDialog) ((SectionsDialog)this.Owner).NotifyAboutPropertyChanged(property);
        }
        #endregion

        #region Methods for Managing Input Group
        /// <summary>
        /// Rebuilds each input's member check box from the members list and the group and size
        /// check boxes, then makes sure at least two members are checked. Multi-purpose and bypass
        /// trays are never editable: they follow the group check box and their list entry is set to
        /// null. A checked size box forces every member to checked. Missing entries show
        /// indeterminate in multi-set style and unchecked otherwise.
        /// </summary>
        private void ShowInputGroupMembers()
        {
            this.internalChange = true;
            ArrayList listval = this.inputGroupMembers != null ? this.inputGroupMembers.Value as ArrayList : null;
            for (int i = 0; i < MediaInputPanels.Count; i++)
            {
                var input = MediaInputPanels[i];

                bool isMPTray = input.InputName == "MP Tray" ||
                                input.InputName == "Multi Purpose Tray" ||
                                input.InputName == "Bypass Tray";

                bool isgroupModeChecked = cbxGroup.Checked;
                bool isEnabled = this.inputGroupMembers != null && this.IsPropertyEnabled(this.inputGroupMembers) &&
                               (listval != null || MultiSetStyle) && cbxGroup.Checked;
                CheckState membercheck = CheckState.Unchecked;
                if (listval != null && listval.Count > i && listval[i] != null)
                {
                    membercheck = listval[i].ToString() == "On" ? CheckState.Checked : CheckState.Unchecked;
                }
                else
                {
                    membercheck = MultiSetStyle ? CheckState.Indeterminate : CheckState.Unchecked;
                }
                if (isMPTray)
                {
                    isEnabled = false;
                    membercheck = isgroupModeChecked ? CheckState.Checked : CheckState.Unchecked;
                    if (listval != null && listval.Count > i)
                        listval[i] = null;
                }
                if (cbxSize.Checked && cbxSize.CheckState != CheckState.Indeterminate)
                    membercheck = CheckState.Checked;

                // Check boxes are updated only while pnlGroups is disabled.
                if (!this.pnlGroups.Enabled)
                {
                    input.groupCheckBox.Enabled = isEnabled;
                    input.groupCheckBox.Visible = isgroupModeChecked;
                    input.groupCheckBox.CheckState = membercheck;
                }
            }
            // The flag is cleared before SelectMin2, so boxes it checks do go through
            // GroupCheckBoxCheckStateChanged and are recorded as "On".
            this.internalChange = false;
            this.SelectMin2(true);
        }

        public void SelectMin2()
        {
            this.SelectMin2(false);
        }

        /// <summary>
        /// If fewer than two member boxes are checked, visible and enabled unchecked boxes are
        /// checked in order. Without selectAllIfNone it stops at two; with it, it continues through
        /// every eligible box. For example, four eligible boxes with none checked gives two checked
        /// with false and four with true. If not every input ends up checked and the size property
        /// has been rendered, the size check box is cleared.
        /// </summary>
        public void SelectMin2(bool selectAllIfNone)
        {
            var propSizemode = GetPropertyById(PropertyEntity.In.TORLELIN_PAPER_SELECTION_MODE);
            int checks = 0;
            for (int i = 0; i < MediaInputPanels.Count; i++)
            {
                if (MediaInputPanels[i].groupCheckBox.Checked) checks++;
            }
            if (checks < 2)
            {
                for (int i = 0; i < MediaInputPanels.Count; i++)
                {
                    CheckBox cb = MediaInputPanels[i].groupCheckBox;
                    if (cb.Visible && cb.Enabled && !cb.Checked)
                    {
                        // Setting Checked raises the member check-box handler, which records the
                        // change and calls SelectMin2 again.
                        cb.Checked = true;
                        checks++;
                        if (checks >= 2 && !selectAllIfNone)
                        {
                            break;
                        }
                    }

                }
            }
            if (checks < MediaInputPanels.Count && cbxSize.Checked)
                if (propSizemode.IsPropertyRendered)
                    cbxSize.Checked = false;
        }

        private void ClearMediaInputPanels()
        {
            this.ClearMediaInputPanels(0);
        }

        /// <summary>
        /// Detaches and removes panels from index count onward; panels before it are kept. Clearing
        /// all of them in multi-set style also collapses the inputs area to zero height.
        /// </summary>
        private void ClearMediaInputPanels(int count)
        {
            for (int i = count; i < this.MediaInputPanels.Count; i++)
            {
                this.MediaInputPanels[i].Parent = null;
            }
            if (this.MediaInputPanels.Count > count)
                this.MediaInputPanels.RemoveRange(count, this.MediaInputPanels.Count - count);
            if (count == 0 && MultiSetStyle)
                this.pnlInputs.Size = new System.Drawing.Size(this.pnlInputs.Width, 0);
            NormalizeSize();
        }

        /// <summary>
        /// With decrease set, panels beyond count are removed first; new panels are then added
        /// until count is reached. Without it, existing panels are kept even when count is smaller.
        /// </summary>
        private void SetMediaInputPanelsCount(int count, bool decrease)
        {
            if (decrease)
                ClearMediaInputPanels(count);
            MediaInputPanel panel = null;
            while (this.MediaInputPanels.Count < count)
            {
                panel = new MediaInputPanel();
                panel.Parent = this.pnlInputs;
                panel.MediaTypeChanged += new EventHandler(NewPanelMediaTypeChanged);
                panel.PaperSizeChanged += new EventHandler(NewPanelPaperSizeChanged);
                panel.groupCheckBox.CheckStateChanged += new EventHandler(GroupCheckBoxCheckStateChanged);
                // Three-state boxes let multi-set style show values that differ between devices.
                panel.groupCheckBox.ThreeState = MultiSetStyle;
                MediaInputPanels.Add(panel);
                panel.Dock = DockStyle.Top;
                // With top docking, bringing the newest panel to the front places it below the
                // earlier ones, so panels appear in input order.
                panel.BringToFront();
                if (MultiSetStyle) panel.MediaTypeEnabled = true;
                panel.SetMultisetStyle = MultiSetStyle;
            }

            if (panel != null)
            {
                // The inputs area is sized to end at the bottom of the last added panel.
                pnlInputs.Height = panel.Bottom;
                NormalizeSize();
            }
        }

        /// <summary>
        /// Rebuilds the three group panels for the given input names, or hides the group area when
        /// the tray-group property is unavailable or fewer than two names are given. Each group
        /// panel gets a localized title, its number, a copy of the names, and an error provider
        /// with a warning icon kept in its label's Tag. The group checker is created and registered
        /// once.
        /// </summary>
        private void SetGroupPanels(bool bClearPanels, ArrayList cassettes)
        {
            if(!GetPropertyById(SettingsStorage.TORLELIN_TRAY_GROUP_MODE_V2).Available || cassettes.Count < 2)
            {
                this.pnlGroups.Visible = false;
                return;
            }

            if (bClearPanels)
            {
                for (int i = 0; i < this.MediaGroupPanels.Count; i++)
                {
                    this.MediaGroupPanels[i].Parent = null;
                }
                if (this.MediaGroupPanels.Count > 0)
                    this.MediaGroupPanels.RemoveRange(0, this.MediaGroupPanels.Count);
                if (MultiSetStyle)
                    this.pnlGroups.Size = new System.Drawing.Size(this.pnlGroups.Width, 0);
            }

            MediaGroupPanel gpanel = null;
            this.NormalizeSize();

            foreach (int i in groupCount())
            {
                gpanel = new MediaGroupPanel(this);
                gpanel.Parent = this.pnlGroups;
                gpanel.Dock = DockStyle.Top;
                gpanel.BringToFront();
                gpanel.GroupTitle = LocalizeManager.GetLocalized(lczdGroup + Convert.ToString(i));    //  Group:  
                gpanel.GroupId = i;

                // Set cassetes and bind to media group
                if (cassettes != null && cassettes.Count > 0)
                    gpanel.Cassettes = new System.Collections.ArrayList(cassettes);

                this.MediaGroupPanels.Add(gpanel);
                gpanel.CassettesToMediaGroup();

                System.Windows.Forms.ErrorProvider ep = new System.Windows.Forms.ErrorProvider();
                ep.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
                ep.Icon = DeviceDefaultProperties.Resources.Resources.warning;
                gpanel.lblGroup.Tag = ep;
            }

            if (this.groupChecker == null && this.MediaGroupPanels != null)
            {
                this.groupChecker = new GroupChecker(MediaGroupPanels);
                this.AddValueChecker(this.groupChecker);
            }

            if (gpanel != null)
            {
                pnlGroups.Height = gpanel.Bottom;
                NormalizeSize();
            }
        }

        /// <summary>
        /// Yields the fixed group numbers 1, 2 and 3.
        /// </summary>
        private IEnumerable groupCount()
        {
            yield return 1;
            yield return 2;
            yield return 3;
        }

        /// <summary>
        /// Returns the media-type choices for one input: inputs whose name starts with "Cassette"
        /// (case-sensitive), or that equal the envelope or bulk feeder names (case-insensitive),
        /// use their own property. Any other name uses id -1. An ArrayList value is converted once
        /// to a List of strings without nulls and stored back, so later calls return it directly.
        /// </summary>
        private IEnumerable<string> GetSpecialList(string inputName)
        {
            int propId = -1;
            if (inputName.IndexOf("Cassette") == 0)
            {
                propId = UIProperty.INPUT_MEDIATYPE_CASETTE_VALUES;
            }
            else if (string.Compare(inputName, "Envelope Feeder", true) == 0)
            {
                propId = UIProperty.INPUT_MEDIATYPE_ENVFEEDER_VALUES;
            }
            else if (string.Compare(inputName, "Bulk Feeder", true) == 0)
            {
                propId = UIProperty.INPUT_MEDIATYPE_BULKFEEDER_VALUES;
            }

            PropertyEntity property = GetSectionEntity().GetProperty(propId);
            if (property != null && property.Value != null)
            {
                List<string>entlist = property.Value as List<string>;
                if(entlist == null)
                {
                    var arrlist = property.Value as ArrayList;
                    if(arrlist != null)
                    {
                        entlist = new List<string>();
                        foreach (object o in arrlist)
                            if (o != null) entlist.Add(o.ToString());
                        property.Value = entlist;
                    }
                }
                return entlist;
            }
            else return null;
        }
        #endregion


        #region User changes handlers
        /// <summary>
        /// Records a user change to one member check box: checked becomes "On", unchecked "Off",
        /// and a disabled or indeterminate box gives null. The list is padded with nulls up to the
        /// box's position, e.g. a count of 2 and a box at index 3 adds two nulls. Ignored while
        /// internalChange is set or when there is no members list.
        /// </summary>
        private void GroupCheckBoxCheckStateChanged(object sender, EventArgs e)
        {
            var listval = this.inputGroupMembers != null ? this.inputGroupMembers.Value as ArrayList : null;
            if (!internalChange && listval != null)
            {
                for (int i = 0; i < MediaInputPanels.Count; i++)
                {
                    CheckBox cb = MediaInputPanels[i].groupCheckBox;
                    if (cb == sender)
                    {
                        while (listval.Count <= i) listval.Add(null);
                        object value = null;
                        if (cb.Enabled)
                        {
                            if (cb.CheckState == CheckState.Checked) value = "On";
                            if (cb.CheckState == CheckState.Unchecked) value = "Off";
                        }
                        listval[i] = value;
                        this.inputGroupMembers.IsChanged = true;
                        if (this.Owner is SectionsDialog) ((SectionsDialog)this.Owner).NotifyAboutPropertyChanged(this.inputGroupMembers);

                        // Обрабатываем изменения порядка лотков
                        TrayGroupChanged();

                        break;
                    }
                }
                SelectMin2();
            }
        }

        /// <summary>
        /// Marks the paper-size list changed; the owner is notified even when the property is null.
        /// </summary>
        private void NewPanelPaperSizeChanged(object sender, EventArgs e)
        {
            var property = GetPropertyById(PropertyEntity.In.MEDIA_INPUT_PAPER_SIZE_LIST);
            if (property != null) property.IsChanged = true;
            if (this.Owner is SectionsDialog) ((SectionsDialog)this.Owner).NotifyAboutPropertyChanged(property);
        }

        /// <summary>
        /// Marks the media-type list changed. When the owner dialog's title contains one of three
        /// model names and the changed panel is "MP Tray", the second panel's media type is set to
        /// the first panel's, with its handler detached so the copy does not re-enter this method.
        /// This assumes the sender is a combo box two levels inside a MediaInputPanel and that at
        /// least two panels exist.
        /// </summary>
        private void NewPanelMediaTypeChanged(object sender, EventArgs e)
        {
            var property = GetPropertyById(PropertyEntity.In.MEDIA_INPUT_MEDIA_TYPE_LIST);
            if (property != null)
            {
                property.IsChanged = true;
                string s = ((DefaultPropDlg)this.Owner).Text;
                if (s.Contains("FS-1060DN") || s.Contains("FS-1025MFP") || s.Contains("FS-1125MFP"))
                {
                    // блокируем настройки кассеты 1 для моделей на Marvin 1
                    String inputname = ((MediaInputPanel)(((ComboBox)sender).Parent.Parent)).InputName;
                    MediaInputPanel panel1 = this.MediaInputPanels[0];
                    MediaInputPanel panel2 = this.MediaInputPanels[1];
                    if (inputname.Equals("MP Tray"))
                    {
                        if (panel2.MediaType != null)
                        {
                            panel2.MediaTypeChanged -= this.NewPanelMediaTypeChanged;
                            panel2.MediaType = panel1.MediaType;
                            panel2.MediaTypeChanged += this.NewPanelMediaTypeChanged;
                        }
                    }
                }
            }
            if (this.Owner is SectionsDialog) ((SectionsDialog)this.Owner).NotifyAboutPropertyChanged(property);
        }

        /// <summary>
        /// After the default input changes, auto switching is enabled or disabled again because it
        /// depends on that input's capacity.
        /// </summary>
        private void CbMediaTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            var property = GetPropertyById(PropertyEntity.In.INPUT_DEFAULT_INDEX);
            if (property != null)
                property.IsChanged = true;

            if (this.Owner is SectionsDialog) 
                ((SectionsDialog)this.Owner).NotifyAboutPropertyChanged(property);

            SetPropertyEnabled(SettingsStorage.TORLELIN_AUTO_SWITCHING, EnableAutoSwitching());
        }

        /// <summary>
        /// The size check box is enabled only while grouping is checked, and is cleared when
        /// grouping is cleared.
        /// </summary>
        private void CbxGroupCheckedChanged(object sender, EventArgs e)
        {
            var sizeProperty = GetPropertyPanelDescription(PropertyEntity.In.TORLELIN_PAPER_SELECTION_MODE);
            if (sizeProperty != null)
                sizeProperty.SetControlEnabled(cbxSize, cbxGroup.Checked);
            cbxSize.Checked &= cbxGroup.Checked;
        }

        /// <summary>
        /// Marks the group-mode property changed whenever a member box changes, so the combined
        /// mode value is sent with the members.
        /// </summary>
        private void TrayGroupChanged()
        {
            var property = GetPropertyById(PropertyEntity.In.INPUT_GROUP_MODE);

            if (property != null)
                property.IsChanged = true;

            if (this.Owner is SectionsDialog)
                ((SectionsDialog)this.Owner).NotifyAboutPropertyChanged(property);
        }

        /// <summary>
        /// Wired to the check-state changes of both the group and size boxes: members are redrawn
        /// and the members property is marked changed and reported.
        /// </summary>
        private void CbxGroupCheckStateChanged(object sender, EventArgs e)
        {
            ShowInputGroupMembers();
            if (inputGroupMembers != null) inputGroupMembers.IsChanged = true;
            if (this.Owner is SectionsDialog) ((SectionsDialog)this.Owner).NotifyAboutPropertyChanged(inputGroupMembers);
        }

        private void CmbMpTrayModeSelectedIndexChanged(object sender, EventArgs e)
        {
            var property = GetPropertyById(SettingsStorage.TORLELIN_MP_TRAY_MODE);
            if (property != null)
                property.IsChanged = true;

            if (this.Owner is SectionsDialog)
                ((SectionsDialog)this.Owner).NotifyAboutPropertyChanged(property);
        }
        #endregion

        #region 

        /// <summary>
        /// Linear search by exact input name; null is returned and logged when no panel matches.
        /// </summary>
        private MediaInputPanel GetPanelByMediaName(string mediaName)
        {
            foreach (MediaInputPanel panel in MediaInputPanels)
                if (panel.InputName == mediaName)
                    return panel;
            log.DebugFormat("MediaInput.GetPanelByMediaName Not founded: {0}", mediaName??"<null>");
            return null;
        }

        #endregion

        #region radioButtonAutoSwitchOn_CheckedChanged

        /// <summary>
        /// Raised when the On button is checked or cleared, which also covers checking Off, so one
        /// handler tracks both.
        /// </summary>
        private void radioButtonAutoSwitchOn_CheckedChanged(object sender, EventArgs e)
        {
            var property = GetPropertyById(SettingsStorage.TORLELIN_AUTO_SWITCHING);
            if (property != null)
                property.IsChanged = true;

            if (this.Owner is SectionsDialog)
                ((SectionsDialog)this.Owner).NotifyAboutPropertyChanged(property);
        }

        #endregion radioButtonAutoSwitchOn_CheckedChanged
    }
}
