using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Services.DeviceSettings;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// A device dialog made of the property sections registered at an add-in tree path. The
    /// sections load and save through one flow controller: the one given, or, for one device,
    /// the device's FlowController. OK and Apply save every section; OK then closes.
    /// </summary>
    public class SectionsDialog : Form, ISectionRefreshedListener
    {
        private readonly string sectionsPath;
        private readonly List<string> deviceIds;
        private IPropertyController flowController;
        private IProgressSender progressSender;

        protected PropertiesPanel pnlProperties;
        protected bool isAnyProprtyChanged;
        protected bool multiSetStyle;

        private Button btnOk;
        private Button btnApply;
        private Button btnCancel;
        private Button btnRefresh;
        private bool sectionsBuilt;

        /// <summary>
        /// For the devices selected in the active view.
        /// </summary>
        public SectionsDialog(string sectionsPath)
            : this(sectionsPath, SelectedDeviceIds(), null, false)
        {
        }

        public SectionsDialog(string sectionsPath, IEnumerable<string> ids, IPropertyController controller, bool multiSet)
        {
            this.sectionsPath = sectionsPath;
            this.deviceIds = ids == null ? null : new List<string>(ids);
            this.multiSetStyle = multiSet;
            this.flowController = controller;
            if (flowController == null && deviceIds != null && deviceIds.Count == 1)
                flowController = new FlowController(deviceIds[0]);
            InitializeComponent();
        }

        public SectionsDialog(string sectionsPath, IEnumerable<string> ids, IPropertyController controller, bool multiSet, bool progress)
            : this(sectionsPath, ids, controller, multiSet)
        {
        }

        public SectionsDialog(string sectionsPath, IEnumerable<string> ids, IPropertyController controller, bool multiSet, IProgressSender sender)
            : this(sectionsPath, ids, controller, multiSet)
        {
            this.progressSender = sender;
        }

        private static IEnumerable<string> SelectedDeviceIds()
        {
            IManagerView view = WorkbenchForm.Instance == null ? null : WorkbenchForm.Instance.ActiveManagerView;
            return view == null ? null : view.SelectedItemIds;
        }

        private void InitializeComponent()
        {
            pnlProperties = new PropertiesPanel();
            pnlProperties.Dock = DockStyle.Fill;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 35;
            btnCancel = new Button { Text = LocalizeManager.GetLocalized("cancel"), DialogResult = DialogResult.Cancel };
            btnApply = new Button { Text = LocalizeManager.GetLocalized("apply"), Enabled = false };
            btnOk = new Button { Text = LocalizeManager.GetLocalized("OK") };
            btnRefresh = new Button { Text = LocalizeManager.GetLocalized("refresh") };
            btnOk.Click += delegate { if (SaveSections()) { DialogResult = DialogResult.OK; Close(); } };
            // Shown modeless (Show) as well: a button's DialogResult closes only a modal dialog.
            btnCancel.Click += delegate { Close(); };
            btnApply.Click += delegate { SaveSections(); };
            btnRefresh.Click += delegate { RefreshSections(); };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnApply, btnOk, btnRefresh });
            Controls.Add(pnlProperties);
            Controls.Add(buttons);
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
            Width = 640;
            Height = 600;
            WindowManager.WindowManager.SetFormIcon(this);
            Load += SectionsDialog_Load;
        }

        private void SectionsDialog_Load(object sender, EventArgs e)
        {
            BuildSections();
            UpdateWindowText();
            RefreshSections();
        }

        /// <summary>
        /// Builds the sections without showing the dialog and checks each with the flow controller,
        /// which so learns the properties to copy (a multi-set copy).
        /// </summary>
        public void Initialize(IProgressSender sender)
        {
            progressSender = sender;
            BuildSections();
            if (flowController == null)
                return;
            foreach (IPropertiesSection section in pnlProperties.Sections)
            {
                PropSectionControl control = section as PropSectionControl;
                if (control != null)
                    flowController.CheckSection(control.GetSectionEntity());
            }
        }

        private void BuildSections()
        {
            if (sectionsBuilt)
                return;
            sectionsBuilt = true;
            ArrayList sections = AddInTree.BuildItems(sectionsPath, this, false);
            foreach (object item in sections)
            {
                ISection section = item as ISection;
                if (section != null)
                {
                    section.Owner = this;
                    section.MultiSetStyle = multiSetStyle;
                    section.Init();
                }
            }
            pnlProperties.AddPropertiesSections(this, sections);
        }

        #region Properties

        public IPropertyController FlowController
        {
            get { return flowController; }
        }

        /// <summary>
        /// False when the dialog has no flow controller to load and save its sections with.
        /// </summary>
        public bool IsOk
        {
            get { return flowController != null; }
        }

        public List<string> DeviceIds
        {
            get { return deviceIds; }
        }

        /// <summary>
        /// The first device, or null.
        /// </summary>
        public string DeviceId
        {
            get { return deviceIds != null && deviceIds.Count > 0 ? deviceIds[0] : null; }
        }

        public bool IsAnyProprtyChanged
        {
            get { return isAnyProprtyChanged; }
            set
            {
                isAnyProprtyChanged = value;
                btnApply.Enabled = value;
            }
        }

        public bool EnableEnableApplyButton
        {
            set { btnApply.Enabled = value; }
        }

        public virtual bool IsRebootWarningNeeded
        {
            get { return false; }
        }

        #endregion

        #region Overridables

        protected virtual string GetWindowText()
        {
            return Text;
        }

        protected virtual string GetRebootWarningMessage()
        {
            return LocalizeManager.GetLocalized("mes_restart_to_apply");
        }

        public virtual DialogResult ShowRestartNWWarningMessage()
        {
            return DialogResult.No;
        }

        public virtual RebootEnum GetNecessaryRebootType()
        {
            return RebootEnum.None;
        }

        protected virtual bool IsRebooteAfterSet()
        {
            return false;
        }

        public virtual bool SupportNetworkRestart()
        {
            return false;
        }

        public virtual void NotifyAboutPropertyChanged(PropertyEntity property)
        {
            IsAnyProprtyChanged = true;
        }

        #endregion

        public void UpdateWindowText()
        {
            Text = GetWindowText();
        }

        protected void HideRefreshButton()
        {
            btnRefresh.Visible = false;
        }

        protected void HideApplyButton()
        {
            btnApply.Visible = false;
        }

        protected void RefreshSections()
        {
            foreach (IPropertiesSection section in pnlProperties.Sections)
            {
                ISection deviceSection = section as ISection;
                if (deviceSection != null)
                    deviceSection.TrueRefreshPane(this);
                else
                    section.RefreshPane();
            }
        }

        /// <summary>
        /// A section that fills its boxes while it renders may report them as changed (053's report
        /// e-mail controls do); once a section has loaded, Apply stays on only while a property of a
        /// section is still marked changed.
        /// </summary>
        public void SectionHaveBeenRefreshed(ISection section)
        {
            bool changed = false;
            foreach (IPropertiesSection each in pnlProperties.Sections)
            {
                SectionEntity entity = each is PropSectionControl ? ((PropSectionControl)each).GetSectionEntity() : null;
                if (entity != null)
                    foreach (PropertyEntity property in entity.Properties)
                        changed |= property.IsChanged;
            }
            IsAnyProprtyChanged = changed;
        }

        /// <summary>
        /// Saves every section; the first that fails shows its message and stops the save. After
        /// a save that needs it, the user is told the device must restart.
        /// </summary>
        protected bool SaveSections()
        {
            foreach (IPropertiesSection section in pnlProperties.Sections)
            {
                if (!section.Save())
                {
                    TextBoxValueChecker.ShowErrorMessageBox(Text, section.GetErrorMessage() ?? "SomeFieldsIncorrect");
                    return false;
                }
            }
            bool restart = IsRebootWarningNeeded && IsRebooteAfterSet();
            if (restart)
                MessageBox.Show(this, GetRebootWarningMessage(), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            IsAnyProprtyChanged = false;
            return true;
        }
    }
}
