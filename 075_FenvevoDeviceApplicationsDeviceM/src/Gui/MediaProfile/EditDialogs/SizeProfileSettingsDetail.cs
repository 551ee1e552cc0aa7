/*
 * Dialog that either shows one size profile read-only or lets the user type a name for a new one,
 * depending on the operation type. The constructor taking a UIController keeps the controller for
 * the OK handler and leaves the fields empty. The constructor taking a profile fills the name,
 * unit and X/Y values from it. Both constructors call PrepareUiControls after InitializeComponent,
 * because it changes controls that the designer code creates.
 */
using Fenvevo.Core.Services;
using Fenvevo.Device.Applications.DeviceInfo;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;
using Fenvevo.Device.Controllers.MediaCatalogController;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceMediaCatalog.Gui.MediaProfile.EditDialogs
{
    /// <summary>
    /// This class defines the dialog for viewing or adding a size profile
    /// of a device
    /// </summary>
    public partial class SizeProfileSettingsDetail : Form
    {
        private UIController uicontroller = null;
        private UIController.ProfileOperationType _operationType;
        /// <summary>
        /// Starts as a fresh object; the profile-taking constructor replaces it.
        /// </summary>
        private SizeProfileObj sizeProfile = new SizeProfileObj();
        private List<string> listDimensionUnit;

        /// <summary>
        /// Size profile dialog constructor
        /// </summary>
        public SizeProfileSettingsDetail(UIController uiController, UIController.ProfileOperationType operationType)
        {
            InitializeComponent();
            uicontroller = uiController;
            _operationType = operationType;

            PrepareUiControls();
        }

        public SizeProfileSettingsDetail(SizeProfileObj sizeProfile, UIController.ProfileOperationType operationType)
        {
            InitializeComponent();
            this.sizeProfile = sizeProfile;
            _operationType = operationType;
            PrepareUiControls();
            PopulateUiControl();
            this.Select();
        }

        public void PrepareUiControls()
        {
            // View mode shows only Close. Every other operation type shows OK and Cancel and makes
            // the name editable.
            if (_operationType == UIController.ProfileOperationType.View)
            {
                textBoxProfileName.ReadOnly = true;
                buttonOK.Hide();
                buttonCancel.Hide();
            }
            else
            {
                textBoxProfileName.ReadOnly = false;
                buttonClose.Hide();
            }
        }

        public void PopulateUiControl()
        {
            // 获取经过Localize数据源
            listDimensionUnit = new List<string>();
            // Builds one localized label per enum member, in the order Enum.GetNames returns them,
            // which is sorted by underlying value.
            foreach (string dim in Enum.GetNames(typeof(MEDIA_PROFILE_DIMENSION_UNIT_TYPE)))
            {
                listDimensionUnit.Add(LocalizeManager.GetLocalized(dim));
            }

            if (sizeProfile != null)
            {
                textBoxProfileName.Text = sizeProfile.SizeProfileAttribute.Size_list;
                // The unit's numeric value is used as the index into the localized list. When the
                // enum values run 0, 1, 2 in declaration order, this picks the label of the
                // matching member.
                textBoxDimensionUnit.Text = listDimensionUnit[(int)sizeProfile.SizeProfileAttribute.Dimension_unit];
                textBoxDimensionX.Text = sizeProfile.SizeProfileAttribute.Dimension_x.ToString();
                textBoxDimensionY.Text = sizeProfile.SizeProfileAttribute.Dimension_y.ToString();
            }
        }
        private void btCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
                // Only the name is copied into the new profile; the read-only dimension fields are
                // not. Because buttonOK has DialogResult.OK, the form closes after this handler
                // returns.
                SizeProfileObj profile = new SizeProfileObj();
                profile.SizeProfileAttribute = new SizeProfileAttribute();
                profile.SizeProfileAttribute.Size_list = textBoxProfileName.Text;

                uicontroller.AddSizeProfile(profile);
        }

    }
}
