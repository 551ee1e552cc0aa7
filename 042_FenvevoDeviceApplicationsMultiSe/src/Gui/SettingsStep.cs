/*
 * A wizard step that lets the user pick one copier from those registered in the add-in tree under
 * sectionPath. On Load it builds the copier list and creates one radio button per copier in the
 * same order. It then lays the buttons out, gives every copier its destination from WizardParams,
 * disables the unsupported ones and checks a button. Next and Back both write the checked copier
 * into parameters.Copier, which SelectSourceFileStep later reads. The copiers and rbnsSetting
 * lists stay index-aligned, and every method here relies on that.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Applications.CommonMultiSet.Gui;

namespace Fenvevo.Device.Applications.MultiSet.Gui
{
    public partial class SettingsStep : UserControl, IBaseStep
    {
        private const string sectionPath = "/Fenvevo/DeviceMultiSet/Copiers";
        /// <summary>
        /// Serves as the left margin and as the top margin of each button column.
        /// </summary>
        private const int xButtonsOffset = 11;

        private WizardParams        parameters;
        private List<IMultiSetCopier>   copiers;
        private List<RadioButton> rbnsSetting;

        public SettingsStep()
        {
            InitializeComponent();
        }
        #region IBaseStep Members

        public string Title
        {
            get { return LocalizeManager.GetLocalized("wSettingsStep"); }
        }

        public string SubTitle
        {
            get { return LocalizeManager.GetLocalized("wSettingsStepSub"); }
        }

        public bool CustomButtonVisible
        {
            get { return false; }
        }

        public string CustumButtonTitle
        {
            get { return null; }
        }

        public bool CustomButton1Visible
        {
            get { return false; }
        }

        public string CustumButton1Title
        {
            get { return null; }
        }

        public Type NextStep
        {
            get { return typeof(SourceDeviceStep); }
        }

        public Type PreviousStep
        {
            get { return typeof(DestinationDeviceStep); }
        }

        public WizardParams Parameters
        {
            get
            {
                return parameters;
            }
            set
            {
                parameters = value;
            }
        }

        public bool ParentFormNextClick()
        {
            BindDataFromControls();

            return true;
        }

        public void ParentFormBackClick()
        {
            BindDataFromControls();
        }

        public void ParentFormCustomButtonClick()
        {
            //nothing
        }

        public void ParentFormCustomButton1Click()
        {
            //nothing
        }

        public void ParentFormClose()
        {
            //nothing
        }
        #endregion

        #region Event handlers

        private void SettingsStep_Load(object sender, EventArgs e)
        {
            LoadControls();
        }
        #endregion

        #region Helper methods

        /// <summary>
        /// The order matters. Buttons must exist before they are placed, IsSupportedByDestination
        /// is read only after each copier has been given its destination, and buttons are enabled
        /// or disabled before binding because binding looks only at enabled buttons.
        /// </summary>
        private void LoadControls()
        {
            GetCopiersList();
            CreateButtons();
            PlaceRadioButtons();
            SetSourceAndTargetToCopiers();
            EnabledButtons();
            BindDataToControls();
        }

        private void GetCopiersList()
        {
            ArrayList objects = AddInTree.BuildItems(sectionPath, this, false);
            copiers = new List<IMultiSetCopier>();
            // The cast in this loop throws InvalidCastException if any built item does not
            // implement IMultiSetCopier.
            foreach (IMultiSetCopier copier in objects)
            {
                copiers.Add(copier);
            }
        }

        private void CreateButtons()
        {
            rbnsSetting = new List<RadioButton>();
            RadioButton rbn;

            // Buttons are added in list order, so button i always belongs to copiers[i]. They
            // share pnlSection, so WinForms keeps at most one of them checked.
            foreach (IMultiSetCopier copier in copiers)
            {
                rbn = new RadioButton();
                rbn.AutoSize = true;
                rbn.Text = LocalizeManager.GetLocalized(copier.Name);
                pnlSection.Controls.Add(rbn);
                rbnsSetting.Add(rbn);
            }
        }

        private void PlaceRadioButtons()
        {
            // Buttons are stacked down from the same offset used for x, with a 7-pixel gap.
            // Example: heights of 17 give y = 11, 35, 59. A button that would pass the panel's
            // bottom starts a second column at the panel's middle.
            int yPoint = xButtonsOffset, xPoint = xButtonsOffset;

            foreach (RadioButton rbn in rbnsSetting)
            {
                if (yPoint + rbn.Height > pnlSection.ClientSize.Height)
                {
                    xPoint += pnlSection.ClientSize.Width / 2;
                    yPoint = xButtonsOffset;
                }
                rbn.Location = new System.Drawing.Point(xPoint, yPoint);
                yPoint += (rbn.Height + 7);
            }
        }

        private void SetSourceAndTargetToCopiers()
        {
            string modelName, baseModel;
            foreach (IMultiSetCopier copier in copiers)
            {
                // The destination file is set only when saving to a file. Device destinations are
                // set separately below, so one copier can receive both.
                if (parameters.IsSaveToFile)
                {
                    copier.SetDestinationFile(parameters.TargetFilePath);
                }
                modelName = null;
                if (parameters.TargetDeviceIDs != null)
                {
                    // Only the first target device decides the model, and an empty but non-null
                    // TargetDeviceIDs makes this indexing throw. Example: if that device's
                    // BASE_MODEL_NAME is non-empty it replaces MODEL_NAME; if it is null or empty,
                    // MODEL_NAME is used as read.
                    modelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(parameters.TargetDeviceIDs[0], "MODEL_NAME");
                    baseModel = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(parameters.TargetDeviceIDs[0], "BASE_MODEL_NAME");
                    //if the model has a base model  - get it instead of the model name
                    if (!string.IsNullOrEmpty(baseModel))
                    {
                        modelName = baseModel;
                    }
                    copier.SetDestinationDevices(parameters.TargetDeviceIDs);
                }
                else
                {
                    // Without target device IDs the model name comes from parameters.Model, and
                    // SetDestinationDevices is not called.
                    modelName = parameters.Model.Name;
                }
                copier.SetDestinationType(modelName);
            }
        }

        /// <summary>
        /// Buttons are only disabled here and never re-enabled.
        /// </summary>
        private void EnabledButtons()
        {
            for (int i = 0; i < copiers.Count; i++)
            {
                if (!copiers[i].IsSupportedByDestination)
                {
                    rbnsSetting[i].Enabled = false;
                }
            }
        }

        /// <summary>
        /// If no copier has been chosen yet, the first enabled button is checked.
        /// </summary>
        private void BindDataToControls()
        {
            if (parameters.Copier == null)
            {
                CheckFirstButton();
                return;
            }

            bool atLeastOneButtonChecked = false;

            for (int i = 0; i < copiers.Count; i++)
            {
                // The stored copier is matched by type name, not by reference. A match whose
                // button is disabled is skipped, and the fallback below then checks the first
                // enabled button. parameters.Copier itself is not replaced until Next or Back.
                if (copiers[i].GetType().Name == parameters.Copier.GetType().Name && rbnsSetting[i].Enabled)
                {
                    atLeastOneButtonChecked = true;
                    rbnsSetting[i].Checked = true;
                }
            }

            if (!atLeastOneButtonChecked)
            {
                CheckFirstButton();
            }
        }

        /// <summary>
        /// If every button is disabled, none is checked.
        /// </summary>
        private void CheckFirstButton()
        {
            foreach (RadioButton rbn in rbnsSetting)
            {
                if (rbn.Enabled)
                {
                    rbn.Checked = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Stores the copier of the first checked button. If nothing is checked, parameters.Copier
        /// keeps its earlier value, which may be null.
        /// </summary>
        private void BindDataFromControls()
        {
            for (int i = 0; i < rbnsSetting.Count; i++)
            {
                if (rbnsSetting[i].Checked)
                {
                    parameters.Copier = copiers[i];
                    return;
                }
            }
        }
        #endregion
    }
}
