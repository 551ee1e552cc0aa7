/*
 * Shows up to three numbered report-email slots as ReportEmailControl instances in a flow panel,
 * and maps them to and from the single scheduled-report-email property of a settings section. The
 * constructor creates all slots empty. When the property is rendered, the existing controls are
 * refilled. When the value is saved, one setting is read back from each control. `_dictionary` is
 * the shared state: it maps each slot number to its control, so later renders reuse the controls
 * instead of adding new ones. Edits in any slot mark the property changed and tell the owning
 * dialog.
 */
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.SystemSettings.Properties;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;
using log4net;
using System.Collections.Generic;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    public partial class ReportEmailSection : PropSectionControl
    {
        /// <summary>
        /// Slots are numbered from 1 up to and including this count, in every loop below.
        /// </summary>
        public const uint REPORT_EMAIL_SETTING_MAXIMUM_COUNT = 3;

        private string _sectionId = "ReportEmailSection";
        public override string SectionId { get { return _sectionId; } set { _sectionId = value; } }

        private readonly ReportEmailSettingsEntityBuilder _entityBuilder = new ReportEmailSettingsEntityBuilder();
        private readonly ILog _logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Holds slot number to control. Entries are added only when a number is first seen, so
        /// each slot keeps one control, one ValueChanged subscription and one pair of value
        /// checkers.
        /// </summary>
        private readonly Dictionary<uint, ReportEmailControl> _dictionary = new Dictionary<uint, ReportEmailControl>();

        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }

        public ReportEmailSection()
        {
            // Must run first: it creates flowPanel, which InitializeReportEmailControls tags and
            // fills. NormalizeSize then runs once the slot controls exist.
            InitializeComponent();
            InitializeReportEmailControls();
            NormalizeSize();
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }

        protected override SectionEntity InitSectionEntity()
        {
            return _entityBuilder.InitSectionEntity(MultiSetStyle);
        }

        private void InitializeReportEmailControls()
        {
            // The tag ties the panel to the scheduled-report-email property.
            flowPanel.Tag = Property.eScheduledReportEmailSetting;

            for (uint i = 1; i <= REPORT_EMAIL_SETTING_MAXIMUM_COUNT; i++)
            {
                // Passing null for both arguments creates empty slots with no supported values
                // yet. Real data arrives later through RenderReportEmailSettings.
                DisplayReportEmailSettingControl(i, null, null);
            }
        }

        public override void StartLoading()
        {
            // After the base loading step, each slot is disabled until rendering enables it again.
            base.StartLoading();

            for (uint i = 1; i <= REPORT_EMAIL_SETTING_MAXIMUM_COUNT; i++)
            {
                _dictionary[i].InvokeIfRequired(delegate
                {
                    _dictionary[i].EnableControl(false);
                });
            }
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }

        protected override void RenderPropertyValue(PropertyEntity property)
        {
            // This one property holds a list of settings, not a single value, so it bypasses the
            // base rendering.
            if (property.PropertyID == (int)Property.eScheduledReportEmailSetting)
            {
                RenderReportEmailSettings((MultiListPropertyEntity)property);
                return;
            }

            base.RenderPropertyValue(property);
        }

        private void RenderReportEmailSettings(MultiListPropertyEntity property)
        {
            // A value that is not enumerable is handled the same as no value: every slot is reset
            // to empty but still gets the supported values.
            var settings = property.Value as System.Collections.IEnumerable;
            if (settings == null)
            {
                for (uint i = 1; i <= REPORT_EMAIL_SETTING_MAXIMUM_COUNT; i++)
                {
                    DisplayReportEmailSettingControl(i, null, property.Values);
                }
            }
            else
            {
                uint number = 1;
                // Settings fill slots in list order starting at 1. Slots beyond the list are reset
                // to empty, and more than three items would create extra controls.
                foreach (ReportEmailSetting reportEmailSetting in settings)
                {
                    DisplayReportEmailSettingControl(number++, reportEmailSetting, property.Values);
                }
                for (; number <= REPORT_EMAIL_SETTING_MAXIMUM_COUNT; number++)
                {
                    DisplayReportEmailSettingControl(number, null, property.Values);
                }
            }

            // Flags are set after all slots are filled, so the newly loaded values count as
            // rendered and unchanged.
            property.IsPropertyRendered = true;
            property.IsChanged = false;
        }

        protected override object GetPropertyValue(PropertyEntity property)
        {
            if (property.PropertyID == (int)Property.eScheduledReportEmailSetting)
            {
                return GetReportEmailSettings();
            }

            return base.GetPropertyValue(property);
        }

        private IEnumerable<ReportEmailSetting> GetReportEmailSettings()
        {
            // Builds one setting per control in `_dictionary`, including empty slots. ToList
            // materialises the result at once.
            return _dictionary.Keys.Select(key => _dictionary[key].GetReportEmailSetting()).ToList();
        }

        private void DisplayReportEmailSettingControl(uint settingNumber, ReportEmailSetting reportEmailSetting, Dictionary<int, List<string>> values)
        {
            if (_dictionary.ContainsKey(settingNumber))
            {
                var control = _dictionary[settingNumber];
                control.IsMultiSet = MultiSetStyle;
                // When not in multi-set style, a slot is enabled only if it received a setting.
                // For example, with two settings, slot 3 stays disabled.
                control.EnableControl(MultiSetStyle || reportEmailSetting != null);
                // Supported values are applied before the setting is shown, so the control's
                // choices are in place when the setting is displayed.
                control.SetSupportedValues(values);
                control.ShowReportEmailSetting(reportEmailSetting);
            }
            else
            {
                // The creation path does not set IsMultiSet or call EnableControl. Those are
                // applied only when an existing slot is redisplayed.
                var reportEmailControl = new ReportEmailControl(reportEmailSetting, settingNumber);
                reportEmailControl.SetSupportedValues(values);
                reportEmailControl.ValueChanged += EmailControlValueChanged;
                AddValueChecker(reportEmailControl.A1Checker);
                AddValueChecker(reportEmailControl.MailChecker);
                flowPanel.Controls.Add(reportEmailControl);
                _dictionary[settingNumber] = reportEmailControl;
            }
        }

        private void EmailControlValueChanged(object sender, System.EventArgs e)
        {
            // The change flag sits on the single list property, not on a particular slot. If that
            // property is not found, the edit is ignored here.
            var property = GetPropertyById((int)Property.eScheduledReportEmailSetting);
            if (property != null)
            {
                property.IsChanged = true;

                // If the owner is not a SectionsDialog, the property is only flagged, and no
                // notification is sent.
                var dialog = Owner as SectionsDialog;
                if (dialog != null)
                {
                    dialog.NotifyAboutPropertyChanged(property);
                }
            }
        }
    }
}
