using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceSettings;
using log4net;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Base of the property sections of the device dialogs. A section names its properties in
    /// InitSectionEntity and marks the control (or panel) of each one with the property ID in its
    /// Tag. The flow controller first checks which of them the device supports (an unsupported
    /// one stays disabled), then loads the properties on a worker thread; each one is shown in its
    /// control as it arrives (RenderPropertyValue). Save writes the properties the user changed
    /// back through the flow controller (GetPropertyValue). In multi-set style each property panel
    /// gets a check box, and only the checked properties are written.
    /// </summary>
    public class PropSectionControl : UserControl, ISection, IPropertyLoadingListener
    {
        private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        public delegate void MethodInvokerMaxMin(decimal min, decimal max, string caption, Control closingDialog);

        /// <summary>
        /// Tells the user that a number box takes values from min to max. The dialog that set
        /// IsMessageBoxShowed to refuse closing meanwhile may close again once the message is read.
        /// </summary>
        public static void ShowMessageNudInvalidValue(decimal min, decimal max, string caption, object closingDialog)
        {
            string text = String.Format(LocalizeManager.GetLocalized("nudInvalidValue_params"), min, max);
            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else
                MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            IClosingDialog dialog = closingDialog as IClosingDialog;
            if (dialog != null)
                dialog.IsMessageBoxShowed = false;
        }

        /// <summary>
        /// A number box's focus-loss check (sections hook it to their boxes): typed text that is no
        /// number from Minimum to Maximum is put back to the box's Value and the range is shown. An
        /// empty box in multi-set style means "not set" and stays empty.
        /// </summary>
        protected void NumericUpDownLostFocus(object sender, EventArgs e)
        {
            NumericUpDown nud = sender as NumericUpDown;
            if (nud == null || (MultiSetStyle && String.IsNullOrEmpty(nud.Text)))
                return;
            decimal value;
            if (decimal.TryParse(nud.Text, out value) && nud.Minimum <= value && value <= nud.Maximum)
                return;
            nud.Text = nud.Value.ToString();
            Form form = Owner as Form;
            ShowMessageNudInvalidValue(nud.Minimum, nud.Maximum, form != null ? form.Text : Text, Owner);
        }

        private object owner;
        private string sectionId = String.Empty;
        private bool multiSetStyle;
        private SectionEntity sectionEntity;
        private bool isLoading;
        private ISectionRefreshedListener refreshedListener;
        private string errorMessage;
        private bool refreshed;
        private readonly List<TextBoxValueChecker> valueCheckers = new List<TextBoxValueChecker>();
        private readonly Dictionary<int, PropertyPanelDescription> panelDescriptions = new Dictionary<int, PropertyPanelDescription>();
        private readonly List<Control> watchedControls = new List<Control>();
        private readonly Dictionary<Control, CheckBox> multiSetCheckBoxes = new Dictionary<Control, CheckBox>();
        /// <summary>The panel of settings a section shows only in multi-set style, kept last in its flow panel (null where a section has none).</summary>
        protected Panel additionalMultiSetPanel;

        public virtual object Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        /// <summary>
        /// What the section holds, in words.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The Tag of a text box whose value is shown localized.
        /// </summary>
        public const string TextBoxLocalizeTag = "LocalizeText";

        public virtual string SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }

        public virtual Panel SectionPanel
        {
            get { return null; }
        }

        /// <summary>
        /// The panel holding the property controls.
        /// </summary>
        protected virtual Panel FlowPanel
        {
            get { return SectionPanel; }
        }

        public virtual bool MultiSetStyle
        {
            get { return multiSetStyle; }
            set { multiSetStyle = value; }
        }

        /// <summary>
        /// In multi-set style a property left empty is not written to the devices.
        /// </summary>
        protected bool SkipEmptyValueInMultiSet { get; set; } = true;

        #region Section entity

        /// <summary>
        /// Names the properties of the section.
        /// </summary>
        protected virtual SectionEntity InitSectionEntity()
        {
            return new SectionEntity();
        }

        /// <summary>
        /// Builds the entity once. A section that asks for a property while its own entity is being
        /// built (044's SOAP section) gets null, not the build again.
        /// </summary>
        public SectionEntity GetSectionEntity()
        {
            if (sectionEntity == null && !buildingSectionEntity)
            {
                buildingSectionEntity = true;
                try
                {
                    sectionEntity = InitSectionEntity();
                }
                finally
                {
                    buildingSectionEntity = false;
                }
            }
            return sectionEntity;
        }

        private bool buildingSectionEntity;

        public PropertyEntity GetPropertyById(int propertyId)
        {
            SectionEntity entity = GetSectionEntity();
            return entity == null ? null : entity.GetProperty(propertyId);
        }

        /// <summary>
        /// The flow controller of the owning dialog.
        /// </summary>
        protected virtual IPropertyController GetFlowController()
        {
            SectionsDialog dialog = Owner as SectionsDialog;
            return dialog != null ? dialog.FlowController : null;
        }

        /// <summary>
        /// Whether the device has a wireless LAN card: the device answers the card's property
        /// (10401, as 034's wireless section asks it) with a value.
        /// </summary>
        protected bool IsWifiCardInstalled()
        {
            IPropertyController controller = GetFlowController();
            if (controller == null)
                return false;
            try
            {
                PropertyEntity card = new PropertyEntity(10401);
                controller.LoadSinglePropertyBaseOnly(card);
                return card.Value != null;
            }
            catch (Exception ex)
            {
                log.Debug("PropSectionControl.IsWifiCardInstalled", ex);
                return false;
            }
        }

        #endregion

        #region Panels

        /// <summary>
        /// The control in the flow panel whose Tag is the property ID, searched depth first.
        /// </summary>
        protected Control FindPanel(int propertyId)
        {
            return FindPanel(FlowPanel, propertyId);
        }

        private static Control FindPanel(Control parent, int propertyId)
        {
            if (parent == null)
                return null;
            foreach (Control ctrl in parent.Controls)
            {
                if (IsTaggedWith(ctrl, propertyId))
                    return ctrl;
                Control found = FindPanel(ctrl, propertyId);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static bool IsTaggedWith(Control ctrl, int propertyId)
        {
            if (ctrl.Tag == null || ctrl.Tag is string)
                return false;
            try
            {
                return Convert.ToInt32(ctrl.Tag) == propertyId;
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }

        public PropertyPanelDescription GetPropertyPanelDescription(int propertyId)
        {
            PropertyPanelDescription description;
            if (!panelDescriptions.TryGetValue(propertyId, out description))
            {
                Control panel = FindPanel(propertyId);
                if (panel == null)
                    return null;
                description = new PropertyPanelDescription(panel);
                panelDescriptions[propertyId] = description;
            }
            return description;
        }

        /// <summary>
        /// Gives each property panel its multi-set check box.
        /// </summary>
        protected void SetStandartAdditinalMultiSetPanel()
        {
            foreach (PropertyEntity property in GetSectionEntity().Properties)
            {
                PropertyPanelDescription description = GetPropertyPanelDescription(property.PropertyID);
                if (description != null && !description.EnableCheckBoxRegistered)
                {
                    Control panel = description.PropPanel;
                    description.CreateEnableCheckBox();
                    multiSetCheckBoxes[panel] = (CheckBox)panel.Controls[panel.Controls.Count - 1];
                }
            }
        }

        protected virtual void SetAdditinalMultiSetPanel()
        {
        }

        /// <summary>
        /// A property can be edited when the device supports it and lets it be written.
        /// </summary>
        public void SetPropertyEnabled(PropertyEntity property)
        {
            if (property == null)
                return;
            bool enabled = property.Available && property.Access != PropertyEntity.PropertyAccess.ReadOnly
                && property.Access != PropertyEntity.PropertyAccess.NotSupported;
            SetPropertyEnabled(property.PropertyID, enabled || MultiSetStyle);
        }

        public void SetPropertyEnabled(int propertyId, bool enabled)
        {
            PropertyPanelDescription description = GetPropertyPanelDescription(propertyId);
            if (description != null)
                description.Enabled = enabled;
        }

        /// <summary>
        /// Whether the property is to be saved: its panel is enabled and, in multi-set style,
        /// checked.
        /// </summary>
        public bool IsPropertyEnabled(PropertyEntity property)
        {
            return property != null && IsPropertyEnabled(FindPanel(property.PropertyID));
        }

        public bool IsPropertyEnabled(Control panel)
        {
            if (panel == null || !panel.Enabled)
                return false;
            CheckBox check;
            return !multiSetCheckBoxes.TryGetValue(panel, out check) || check.Checked;
        }

        #endregion

        #region Value checkers

        public void AddValueChecker(TextBoxValueChecker checker)
        {
            if (checker != null && !valueCheckers.Contains(checker))
                valueCheckers.Add(checker);
        }

        public void AddBeyondXByteValueChecker(BeyondXByteStringEditBoxChecker checker)
        {
            AddValueChecker(checker);
        }

        public void RemoveValueChecker(TextBoxValueChecker checker)
        {
            valueCheckers.Remove(checker);
        }

        #endregion

        #region Rendering

        protected virtual void RenderPropertyValue(PropertyEntity property)
        {
            DefaultRenderPropertyValue(property);
        }

        /// <summary>
        /// Shows the value in the control tagged with the property: a list in a combo box, a flag
        /// in a check box, a number in a NumericUpDown, a choice in the panel's radio button whose
        /// Tag is the value ("On", "Off", ...), anything else as text.
        /// </summary>
        protected void DefaultRenderPropertyValue(PropertyEntity property)
        {
            InterSectionalDependence.Record(property.PropertyID, property.Value);
            Control ctrl = ValueControl(FindPanel(property.PropertyID));
            if (ctrl != null)
            {
                object value = property.Value;
                ComboBox combo = ctrl as ComboBox;
                CheckBox check = ctrl as CheckBox;
                NumericUpDown numeric = ctrl as NumericUpDown;
                ListPropertyEntity list = property as ListPropertyEntity;
                if (combo != null && list != null && list.Values != null)
                    LocalizeManager.Instance.setComboBoxValues(combo, list.Values, value);
                else if (combo != null)
                    combo.SelectedIndex = value == null ? -1 : combo.FindStringExact(value.ToString());
                else if (check != null)
                    check.Checked = value != null && Convert.ToBoolean(value);
                else if (numeric != null)
                {
                    // a track bar's range, where its limit property gave one
                    TrackBarPropertyEntity range = property as TrackBarPropertyEntity;
                    if (range != null && range.MinValue != Int32.MinValue && range.MaxValue != Int32.MaxValue)
                    {
                        numeric.Minimum = range.MinValue;
                        numeric.Maximum = range.MaxValue;
                    }
                    // a list (the custom sizes' four entries) is shown by the section's own boxes
                    if (value is IConvertible)
                        numeric.Value = Math.Max(numeric.Minimum, Math.Min(numeric.Maximum, Convert.ToDecimal(value)));
                }
                else if (ctrl is Panel)
                {
                    foreach (RadioButton radio in ctrl.Controls.OfType<RadioButton>())
                        radio.Checked = value != null && String.Equals(radio.Tag as string, value is bool ? ((bool)value ? "On" : "Off") : value.ToString(), StringComparison.OrdinalIgnoreCase);
                }
                else if (TextBoxLocalizeTag.Equals(ctrl.Tag))
                    ctrl.Text = LocalizeManager.GetLocalized(Convert.ToString(value));
                else
                    ctrl.Text = Convert.ToString(value);
                if (ValueChangeAutoEvent)
                    Watch(ctrl, property.PropertyID);
            }
            property.IsPropertyRendered = true;
            property.IsChanged = false;
            SetPropertyEnabled(property);
        }

        /// <summary>
        /// Shows a hash setting (a Types.Hash of "On"/"Off" per algorithm) in its two check boxes.
        /// The last two arguments are the caller's use-default-setting switch (where the section
        /// has one) and whether it was just changed; the boxes show the device's value either way.
        /// </summary>
        protected void RenderHashValue(ListPropertyEntity property, Panel panel, CheckBox sha1, CheckBox sha2,
            bool hasUseDefaultSetting, bool useDefaultSettingChanged)
        {
            if (property == null)
                return;
            Fenvevo.Device.Controllers.DeviceController.Types.Hash hash =
                property.Value as Fenvevo.Device.Controllers.DeviceController.Types.Hash;
            sha1.Checked = hash != null && hash.Sha1 == "On";
            sha2.Checked = hash != null && hash.Sha2 == "On";
            property.IsPropertyRendered = true;
            property.IsChanged = false;
            SetPropertyEnabled(property);
        }

        protected virtual object GetPropertyValue(PropertyEntity property)
        {
            return DefaultReturnPropertyValue(property);
        }

        protected object DefaultReturnPropertyValue(PropertyEntity property)
        {
            Control ctrl = ValueControl(FindPanel(property.PropertyID));
            if (ctrl == null)
                return property.Value;
            ComboBox combo = ctrl as ComboBox;
            if (combo != null)
            {
                LocalizedString item = combo.SelectedItem as LocalizedString;
                return item != null ? item.Original : (combo.SelectedItem == null ? null : combo.SelectedItem.ToString());
            }
            if (ctrl is CheckBox)
                return ((CheckBox)ctrl).Checked;
            if (ctrl is NumericUpDown)
                return (int)((NumericUpDown)ctrl).Value;
            if (ctrl is Panel)
            {
                RadioButton radio = ctrl.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked && r.Tag is string);
                return radio != null ? radio.Tag : property.Value;
            }
            return TrimEditBoxValues && ctrl is TextBox ? ctrl.Text.Trim() : ctrl.Text;
        }

        /// <summary>A section that sets it returns its text boxes' values without the spaces around them.</summary>
        protected bool TrimEditBoxValues { get; set; }

        /// <summary>Set by 033's group dialog sections, whose values their dialog fills itself.</summary>
        protected bool LoadDataOnInit { get; set; }

        /// <summary>
        /// A property's panel shows the value in the first box inside it (combo, check, number or
        /// text box; not its multi-set check box).
        /// </summary>
        private Control ValueControl(Control ctrl)
        {
            if (!(ctrl is Panel))
                return ctrl;
            foreach (Control c in ctrl.Controls)
            {
                if ((c is ComboBox || c is CheckBox || c is NumericUpDown || c is TextBoxBase) && !(c is CheckBox && multiSetCheckBoxes.ContainsValue((CheckBox)c)))
                    return c;
            }
            return ctrl;
        }

        /// <summary>
        /// Whether a shown value's box reports the user's changes by itself; a section that turns
        /// this off names the boxes that do (AddChangeEventHandler).
        /// </summary>
        protected bool ValueChangeAutoEvent { get; set; } = true;

        /// <summary>
        /// A change the user makes in the box marks the property changed.
        /// </summary>
        protected void AddChangeEventHandler(Control ctrl, int propertyId)
        {
            Watch(ctrl, propertyId);
        }

        /// <summary>
        /// Fits the section's height to its rows after rows were added or removed.
        /// </summary>
        protected void NormalizeSize()
        {
            AutoSizeCollapsible section = SectionPanel as AutoSizeCollapsible;
            if (section != null)
                section.SetAutoSize();
        }

        /// <summary>
        /// Marks the property changed and tells the dialog.
        /// </summary>
        protected void SetPropertyChanged(int propertyId)
        {
            PropertyEntity property = GetPropertyById(propertyId);
            if (property == null)
                return;
            property.IsChanged = true;
            SectionsDialog dialog = Owner as SectionsDialog;
            if (dialog != null)
                dialog.NotifyAboutPropertyChanged(property);
        }

        /// <summary>
        /// A change the user makes marks the property changed and tells the dialog.
        /// </summary>
        private void Watch(Control ctrl, int propertyId)
        {
            if (watchedControls.Contains(ctrl))
                return;
            watchedControls.Add(ctrl);
            EventHandler changed = delegate
            {
                PropertyEntity property = GetPropertyById(propertyId);
                if (isLoading || property == null || !property.IsPropertyRendered)
                    return;
                SetPropertyChanged(propertyId);
            };
            if (ctrl is ComboBox)
                ((ComboBox)ctrl).SelectedIndexChanged += changed;
            else if (ctrl is CheckBox)
                ((CheckBox)ctrl).CheckedChanged += changed;
            else if (ctrl is RadioButton)
                ((RadioButton)ctrl).CheckedChanged += changed;
            else if (ctrl is NumericUpDown)
                ((NumericUpDown)ctrl).ValueChanged += changed;
            else if (ctrl is Panel)
            {
                foreach (RadioButton radio in ctrl.Controls.OfType<RadioButton>())
                    radio.CheckedChanged += changed;
            }
            else
                ctrl.TextChanged += changed;
        }

        #endregion

        #region IPropertyLoadingListener

        public virtual void StartLoading()
        {
            isLoading = true;
        }

        public virtual void StartLoading(PropertyEntity property)
        {
        }

        public virtual void FinishLoading(PropertyEntity property)
        {
            RunOnGuiThread(delegate
            {
                isLoading = true;
                try
                {
                    RenderPropertyValue(property);
                }
                catch (Exception ex)
                {
                    log.Error("PropSectionControl.FinishLoading: property " + property.PropertyID, ex);
                }
                finally
                {
                    isLoading = false;
                }
            });
        }

        /// <summary>
        /// Whether the section's values have been read from the device (its loading finished).
        /// </summary>
        protected bool IsDataLoaded { get; private set; }

        public virtual void FinishLoading()
        {
            RunOnGuiThread(delegate
            {
                isLoading = false;
                IsDataLoaded = true;
                if (MultiSetStyle)
                    SetAdditinalMultiSetPanel();
                if (refreshedListener != null)
                    refreshedListener.SectionHaveBeenRefreshed(this);
            });
        }

        private void RunOnGuiThread(MethodInvoker method)
        {
            // a section whose panel the dialog's properties panel holds has no window of its own: the panel's thread is asked
            Control gui = IsHandleCreated || SectionPanel == null ? this : SectionPanel;
            if (gui.InvokeRequired && !gui.IsDisposed)
                gui.Invoke(method);
            else
                method();
        }

        #endregion

        #region ISection

        public virtual void Init()
        {
            GetSectionEntity();
        }

        public virtual bool TrueRefreshPane(ISectionRefreshedListener listener)
        {
            IPropertyController controller = GetFlowController();
            if (controller == null)
                return false;
            refreshed = true;
            refreshedListener = listener;
            controller.CheckSection(GetSectionEntity());
            controller.LoadDeviceData(GetSectionEntity(), this);
            return true;
        }

        public bool RefreshPane()
        {
            return TrueRefreshPane(null);
        }

        /// <summary>
        /// A section's collapsible panel: the first expand loads the section if nothing has yet.
        /// </summary>
        protected void cpnlSection_OnPanelExpanding(object sender, EventArgs e)
        {
            if (!refreshed)
                TrueRefreshPane(refreshedListener);
        }

        public virtual void Collapse(bool isCollapsed)
        {
        }

        /// <summary>
        /// The properties to write: shown, changed by the user and enabled, with the values of
        /// their controls. A property without a panel of its own, which its section shows and
        /// gathers itself (053's weekly timer days, 30000), is written when changed and writable.
        /// </summary>
        public virtual SectionEntity GetSaveSection()
        {
            SectionEntity save = new SectionEntity();
            foreach (PropertyEntity property in GetSectionEntity().Properties)
            {
                if (!property.IsPropertyRendered || !(property.IsChanged || MultiSetStyle))
                    continue;
                Control panel = FindPanel(property.PropertyID);
                if (panel == null ? property.IsChanged && (property.Access == PropertyEntity.PropertyAccess.ReadWrite || MultiSetStyle) : IsPropertyEnabled(panel))
                {
                    property.Value = GetPropertyValue(property);
                    if (MultiSetStyle && SkipEmptyValueInMultiSet && (property.Value == null || property.Value as string == String.Empty))
                        continue;
                    save.AddProperty(property);
                }
            }
            return save;
        }

        public virtual bool CheckChangedValues()
        {
            foreach (TextBoxValueChecker checker in valueCheckers)
            {
                if (!checker.CheckAllAndAlarm(false))
                    return false;
            }
            return true;
        }

        public virtual bool GetRestartSupport(string modelname)
        {
            return false;
        }

        #endregion

        #region IPropertiesSection

        /// <summary>
        /// A refused value or a failed write leaves the key of its message for GetErrorMessage.
        /// </summary>
        public virtual bool Save()
        {
            errorMessage = null;
            if (!CheckChangedValues())
            {
                errorMessage = "SomeFieldsIncorrect";
                return false;
            }
            IPropertyController controller = GetFlowController();
            SectionEntity save = GetSaveSection();
            if (controller == null || save.Properties.Count == 0)
                return true;
            if (!controller.SaveSection(save))
            {
                errorMessage = "msg_save_error";
                return false;
            }
            foreach (PropertyEntity property in save.Properties)
                property.IsChanged = false;
            return true;
        }

        /// <summary>
        /// The key of the message of the last failed save, or null.
        /// </summary>
        public virtual string GetErrorMessage()
        {
            return errorMessage;
        }

        public virtual void Enable()
        {
            Enabled = true;
        }

        public virtual void Disable()
        {
            Enabled = false;
            DisableControls();
        }

        protected virtual void DisableControls()
        {
        }

        public virtual void ResetSection()
        {
            sectionEntity = null;
            panelDescriptions.Clear();
        }

        /// <summary>
        /// The shown values by property ID; none for a section without an entity (033's group dialog sections).
        /// </summary>
        public virtual IDictionary GetProperties()
        {
            Hashtable values = new Hashtable();
            if (GetSectionEntity() == null)
                return values;
            foreach (PropertyEntity property in GetSectionEntity().Properties)
            {
                if (property.IsPropertyRendered)
                    values[property.PropertyID] = GetPropertyValue(property);
            }
            return values;
        }

        public virtual void SetProperties(IDictionary properties)
        {
            foreach (DictionaryEntry entry in properties)
            {
                PropertyEntity property = GetPropertyById(Convert.ToInt32(entry.Key));
                if (property != null)
                {
                    property.Value = entry.Value;
                    RenderPropertyValue(property);
                }
            }
        }

        #endregion
    }
}
