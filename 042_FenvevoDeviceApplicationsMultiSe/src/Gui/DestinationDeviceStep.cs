/*
 * Wizard page that groups the devices selected in the active manager view by model definition file
 * and lets the user pick one group as the target. Assigning Parameters drives everything.
 * GetSelectedGroups builds two dictionaries with the same keys, one of model names and one of
 * device IDs, unless the parameters already carry them. LoadControls then makes one radio button
 * per group, PlaceControls stacks the buttons, and BindDataToControls checks one. On Next, the
 * checked button's position selects the matching device ID list, and both dictionaries are written
 * back so a later visit reuses them.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


using Fenvevo.Core.AddIns;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.CommonMultiSet.Gui;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.MultiSet.Gui
{
    /// <summary>
    /// Wizard step for selecting destination device
    /// </summary>
    public class DestinationDeviceStep : UserControl, IBaseStep
    {
        /// <summary>
        /// Pixel margin used both for the left edge and for the top of the first radio button.
        /// </summary>
        const int xControlsOffset = 11;
        /// <summary>
        /// These values are compared against the upper-cased DEVICE_STATUS, and devices in any of
        /// these states are left out of the groups.
        /// </summary>
        const string STATUS_NOT_CONNECTED="NOT CONNECTED";
        const string STATUS_UPGRADING="UPGRADING";
        const string STATUS_CONFIGURING="CONFIGURING";

        private Panel pnlDevices;
        private SaveFileDialog saveFileDialog;
        private Panel pnlScreen;
        private Label lblNoDevice;

        /// <summary>
        /// Both dictionaries are keyed by the model's DevFile and filled together. Buttons are
        /// matched to entries by position, so the code depends on the entries being enumerated in
        /// the order the buttons were created.
        /// </summary>
        private Dictionary<string, List<string>> selectedMogelGroups;
        private Dictionary<string, List<string>> selectedMogelDeviceIDs;
        private List<RadioButton> groupButtons;
        private WizardParams parameters;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DestinationDeviceStep));
            this.pnlDevices = new System.Windows.Forms.Panel();
            this.pnlScreen = new System.Windows.Forms.Panel();
            this.lblNoDevice = new System.Windows.Forms.Label();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.pnlDevices.SuspendLayout();
            this.pnlScreen.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDevices
            // 
            resources.ApplyResources(this.pnlDevices, "pnlDevices");
            this.pnlDevices.Controls.Add(this.pnlScreen);
            this.pnlDevices.Name = "pnlDevices";
            // 
            // pnlScreen
            // 
            resources.ApplyResources(this.pnlScreen, "pnlScreen");
            this.pnlScreen.BackColor = System.Drawing.Color.White;
            this.pnlScreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlScreen.Controls.Add(this.lblNoDevice);
            this.pnlScreen.Name = "pnlScreen";
            this.pnlScreen.Click += new System.EventHandler(this.pnlScreen_Click);
            // 
            // lblNoDevice
            // 
            resources.ApplyResources(this.lblNoDevice, "lblNoDevice");
            this.lblNoDevice.Name = "lblNoDevice";
            // 
            // saveFileDialog
            // 
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // DestinationDeviceStep
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlDevices);
            this.Name = "DestinationDeviceStep";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.DestinationDeviceStep_Load);
            this.pnlDevices.ResumeLayout(false);
            this.pnlScreen.ResumeLayout(false);
            this.pnlScreen.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        System.ComponentModel.IContainer components = null;

        public DestinationDeviceStep()
        {
            InitializeComponent();
        }

        #region IBaseStep Members

        public string Title
        {
            get { return LocalizeManager.GetLocalized("wDestinationDeviceStep"); }
        }

        public string SubTitle
        {
            get { return LocalizeManager.GetLocalized("wDestinationDeviceStepSub"); }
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
            // With no groups the page offers no next step, so the wizard cannot go forward.
            get
            {
                //グループが選択されていない場合は次ステップへ進まない
                if (groupButtons == null || groupButtons.Count == 0) return null;

                return typeof(SettingsStep);
            }
        }

        public Type PreviousStep
        {
            get { return null; }
        }

        public WizardParams Parameters
        {
            get { return parameters; }
            // The order matters: GetSelectedGroups fills the dictionaries, LoadControls reads them
            // to build groupButtons, and PlaceControls and BindDataToControls both need those
            // buttons.
            set
            {
                parameters = value;
                selectedMogelDeviceIDs = parameters.SelectedMogelDeviceIDs;
                selectedMogelGroups = parameters.SelectedMogelGroups;

                GetSelectedGroups();
                LoadControls();
                PlaceControls();
                BindDataToControls();
            }
        }


        /// <summary>
        /// Finds the index i of the checked button and makes the i-th entry of
        /// selectedMogelDeviceIDs the TargetDeviceIDs. With three groups and the second one
        /// checked, the second entry's list becomes the target; if no button is checked, the
        /// previous value stays.
        /// </summary>
        public bool ParentFormNextClick()
        {
            // Save the setting groups
            for(int i=0; i<groupButtons.Count; i++)
            {
                if(groupButtons[i].Checked)
                {
                    int j=0;
                    foreach(KeyValuePair<string,List<string>> item in selectedMogelDeviceIDs)
                    {
                        if(j==i)
                        {
                            parameters.TargetDeviceIDs = item.Value;
                            break;
                        }
                        j++;
                    }
                    break;
                }
            }

            // Storing the dictionaries lets a return to this page skip rebuilding them, because
            // GetSelectedGroups returns early when groups are already present.
            parameters.SelectedMogelDeviceIDs = this.selectedMogelDeviceIDs;
            parameters.SelectedMogelGroups = this.selectedMogelGroups;

            return true;
        }

        public void ParentFormBackClick()
        {
        }

        public void ParentFormCustomButtonClick()
        {
        }

        public void ParentFormCustomButton1Click()
        {
        }

        public void ParentFormClose()
        {
            // Only this page's own references are cleared; the dictionaries stored in parameters
            // are not touched here.
            selectedMogelGroups = null;
            selectedMogelDeviceIDs = null;
        }

        #endregion

        private void LoadControls()
        {
            groupButtons = new List<RadioButton>();

            // The button text lists the group's model names one per line.
            foreach (KeyValuePair<string, List<string>> modelGroup in selectedMogelGroups)
            {
                string text = string.Empty;
                int i = 0;
                foreach (string devicename in modelGroup.Value)
                {
                    if (i != 0) text += "\n";
                    text += devicename;
                    i++;
                }

                RadioButton groupButton = new RadioButton();
                groupButton.UseCompatibleTextRendering = false;
                groupButton.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
                groupButton.AutoSize = true;
                groupButton.Text = text;
                pnlScreen.Controls.Add(groupButton);

                // The first button sits at (11, 11), and each later one sits 7 pixels below the
                // bottom of the previous button.
                Point location = new Point();
                if (groupButtons.Count != 0)
                    location = new Point(xControlsOffset, groupButtons[groupButtons.Count - 1].Location.Y + groupButtons[groupButtons.Count - 1].Size.Height + 7);
                else
                    location = new Point(xControlsOffset, xControlsOffset);

                // Adjust for RightToLeft
                if (this.pnlScreen.RightToLeft == RightToLeft.Yes)
                {
                    // In right-to-left layout X is mirrored against the panel width: with a
                    // 300-pixel panel and a 100-pixel button, X becomes 300 - 11 - 100 = 189.
                    location = new Point(this.pnlScreen.Width - location.X - groupButton.Width, location.Y);
                }

                groupButton.Location = location;

                groupButtons.Add(groupButton);
            }
        }

        private void BindDataToControls()
        {
            if (groupButtons.Count == 0)
            {
                lblNoDevice.Visible = true;
            }
            else
            {
                // With no earlier choice the first group is checked by default.
                if (parameters.TargetDeviceIDs == null)
                {
                    int i = 0;
                    groupButtons[i].Checked = true;
                    return;
                }

                int layer = 0;
                foreach (KeyValuePair<string, List<String>> item in selectedMogelDeviceIDs)
                {
                    // Here == compares list references, so this matches only when TargetDeviceIDs
                    // is the very list taken from selectedMogelDeviceIDs on an earlier Next. With
                    // no match, no button is checked.
                    if (item.Value == parameters.TargetDeviceIDs)
                    {
                        groupButtons[layer].Checked = true;
                        break;
                    }
                    layer++;
                }

            }
        }

        private void GetSelectedGroups()
        {
            // Already get groups
            if (selectedMogelGroups != null) return;

            // The dictionaries are rebuilt from the current selection only when the parameters
            // carry none.
            selectedMogelGroups = new Dictionary<string, List<string>>();
            selectedMogelDeviceIDs = new Dictionary<string, List<string>>();

            foreach (string id in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
            {
                // The status is upper-cased before comparison, so the match ignores case.
                String deviceStatus = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(id, "DEVICE_STATUS");
                if (deviceStatus.ToUpper() == STATUS_NOT_CONNECTED || deviceStatus.ToUpper() == STATUS_UPGRADING || deviceStatus.ToUpper() == STATUS_CONFIGURING)
                    continue;
                
                // When BASE_MODEL_NAME is present it replaces MODEL_NAME for the generation check,
                // the controller lookup and the model definition; the group text still uses
                // MODEL_NAME.
                string deviceModel = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(id, "MODEL_NAME");
                string localized_deviceModel = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(id, "BASE_MODEL_NAME");
                if (!string.IsNullOrEmpty(localized_deviceModel))
                    deviceModel = localized_deviceModel;

                // Only devices whose generation flags include at least one of the five listed
                // generations are offered.
                DeviceGeneration dgen = PropertyControllerBase.GetDeviceGeneration(deviceModel);
                if ((dgen & (DeviceGeneration.N95 | DeviceGeneration.N97_V2 | DeviceGeneration.N110_V2
                    | DeviceGeneration.N110 | DeviceGeneration.N111 )) == 0)
                {//Cannot edit this device
                    continue;
                }
                if ((dgen & DeviceGeneration.N95) != 0)//ＮＴＷＣ２(N95) is only supports (upgrade) the machine which options were already installed
                {//Get the options installed into the machine
                    // An N95 device is kept only when OptionSD returns a list whose first value is
                    // "Yes". A null result or an empty list excludes it.
                    IDeviceController controller = DeviceController.GetController(deviceModel, null);
                    RequestResult req_result = (RequestResult)controller.GetProperty((long)StandardPropertyId.OptionSD);
                    bool SDCardOptionExisted = (req_result != null && req_result.VectorValue != null && req_result.VectorValue.Count > 0 && req_result.VectorValue[0].Equals("Yes"));
                    if (!SDCardOptionExisted)
                    {//Cannot edit this device
                        continue;
                    }
                }

                String modelName = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(id, "MODEL_NAME");
                ModelHandler.Model model = ModelHandler.getModelHandler().getModel(deviceModel);

                List<string> nameList;
                List<string> idList;
                try
                {
                    // A missing key means this is the first device for that model definition, so
                    // fresh lists are created.
                    nameList = selectedMogelGroups[model.DevFile];
                    idList = selectedMogelDeviceIDs[model.DevFile];
                }
                catch (KeyNotFoundException)
                {
                    nameList = new List<string>();
                    idList = new List<string>();
                }

                // Names are de-duplicated but IDs are not, so two devices of the same model give
                // one group that shows one name and holds two IDs.
                if (!nameList.Contains(modelName)) nameList.Add(modelName);
                idList.Add(id);

                selectedMogelGroups[model.DevFile] = nameList;
                selectedMogelDeviceIDs[model.DevFile] = idList;
            }
        }

        private bool ValidateFilePath()
        {
            return true;
        }

        private void PlaceControls()
        {
            if (groupButtons.Count == 0) return;
            int ypos = groupButtons[groupButtons.Count - 1].Location.Y + groupButtons[groupButtons.Count - 1].Size.Height;

            ypos = xControlsOffset;

            
            // Buttons are restacked from the top margin with a 7-pixel gap while each keeps its X
            // position, so the right-to-left mirroring done in LoadControls survives.
            foreach (RadioButton button in groupButtons)
            {
                button.Location = new Point(button.Location.X, ypos);
                ypos += button.Height + 7;
            }
            
        }

        private void DestinationDeviceStep_Load(object sender, EventArgs e)
        {
        }

        private void pnlScreen_Click(object sender, System.EventArgs e)
        {
            // Clicking the blank area of the panel moves focus onto it.
            this.pnlScreen.Focus();
        }
    }
}
