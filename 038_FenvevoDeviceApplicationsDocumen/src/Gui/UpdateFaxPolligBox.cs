/*
 * Edits two settings of the fax polling box: whether transmitted documents are deleted and whether
 * overwrite is on. The constructor reads the current PollingBoxValue of polling box 1 through
 * UIController.GetBoxInformaiton and sets both check boxes from it. The overwrite box is editable
 * only when getOverwriteSettingEnable returns true and is otherwise forced unchecked. OK builds a
 * new PollingBoxValue from the two check boxes and passes it to ModifyFaxPollingBox; a box-in-use
 * or communication error shows a message and sets DialogResult to None before the form closes.
 * Cancel closes without contacting the controller.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.DocumentBoxController;
using Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects;

namespace Fenvevo.Device.Applications.DocumentBox.Gui
{
    /// <summary>
    /// Update fax polling box
    /// </summary>
    public partial class UpdateFaxPolligBox : Form
    {
        /// <summary>
        /// Kept so btnOk_Click can send the new settings.
        /// </summary>
        private UIController uiController;

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="uiController"></param>
        public UpdateFaxPolligBox(UIController uiController)
        {
            InitializeComponent();

            // Captions are localized at run time, replacing the designer resource texts.
            this.Text = ResourceService.GetString("title_properties");
            chckDeleteDocument.Text = ResourceService.GetString("check_delete_transmitted_file");
            btnCancel.Text = ResourceService.GetString("button_cancel");
            btnOk.Text = ResourceService.GetString("button_ok");
            chckOverwriteSetting.Text = ResourceService.GetString("check_overwrite_settting");
            
            this.uiController = uiController;

            // isCheck starts false, so a DeleteSetting that is neither ON nor OFF leaves the box
            // unchecked.
            PollingBoxValue boxProperties = new PollingBoxValue();
            bool isCheck = false;
            // Fills boxProperties by ref from polling box number 1; the constructor reads only
            // DeleteSetting and OverWrite from it.
            uiController.GetBoxInformaiton(BoxKind.POLLING_BOX, 1, ref boxProperties);
            // Delete transmitted file after communication
            switch (boxProperties.DeleteSetting)
            {
                case ON_OFF_TYPE.ON_OFF_TYPE_ON:
                    isCheck = true;
                    break;
                case ON_OFF_TYPE.ON_OFF_TYPE_OFF:
                    isCheck = false;
                    break;
            }
            chckDeleteDocument.Checked = isCheck;

            // When enabled, an OverWrite value matching neither case leaves the check box at its
            // designer state.
            if (uiController.getOverwriteSettingEnable())
            {
                chckOverwriteSetting.Enabled = true;
                switch (boxProperties.OverWrite)
                {
                    case ON_OFF_TYPE.ON_OFF_TYPE_ON:
                        chckOverwriteSetting.Checked = true;
                        break;
                    case ON_OFF_TYPE.ON_OFF_TYPE_OFF:
                        chckOverwriteSetting.Checked = false;
                        break;
                }
            }
            else
            {
                // With the feature disabled, the box cannot be checked, so OK always sends
                // OverWrite OFF.
                chckOverwriteSetting.Enabled = false;
                chckOverwriteSetting.Checked = false;
            }
        }

        /// <summary>
        /// OK button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only DeleteSetting and OverWrite are set on this new value; every other field keeps
            // its default.
            PollingBoxValue setPollingBoxValue = new PollingBoxValue();

            // Delete transmitted file after communication
            if (chckDeleteDocument.Checked)
                setPollingBoxValue.DeleteSetting = ON_OFF_TYPE.ON_OFF_TYPE_ON;
            else
                setPollingBoxValue.DeleteSetting = ON_OFF_TYPE.ON_OFF_TYPE_OFF;

            // A disabled, unchecked overwrite box maps to OFF here.
            if (chckOverwriteSetting.Checked)
                setPollingBoxValue.OverWrite = ON_OFF_TYPE.ON_OFF_TYPE_ON;
            else
                setPollingBoxValue.OverWrite = ON_OFF_TYPE.ON_OFF_TYPE_OFF;

            // Only two result codes are handled; any other code reaches Close without a message.
            RESULT_CODE_TYPE resultCode = uiController.ModifyFaxPollingBox(setPollingBoxValue);
            switch (resultCode) {
                    // Failed because the box is in use
                case RESULT_CODE_TYPE.RESULT_BOX_IN_USE:
                    // Right-to-left UI cultures get right-aligned, RTL-reading message boxes.
                    if(CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft){
                        MessageBox.Show(ResourceService.GetString("mes_error_box_in_use"),
                                        this.Text, System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Exclamation,
                                        System.Windows.Forms.MessageBoxDefaultButton.Button1,
                                        (System.Windows.Forms.MessageBoxOptions.RightAlign |
                                         System.Windows.Forms.MessageBoxOptions.RtlReading));
                    }else{
					   MessageBox.Show(ResourceService.GetString("mes_error_box_in_use"),
					                this.Text, System.Windows.Forms.MessageBoxButtons.OK,
					                System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    // Clears the OK result that btnOk's designer DialogResult assigned, so the
                    // error is not reported as OK.
                    this.DialogResult = DialogResult.None;
                    break;
                    // Connection error
                case RESULT_CODE_TYPE.RESULT_COMMUNICATION_ERROR:
                    if(CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft){
                        MessageBox.Show(ResourceService.GetString("mes_error_connection"),
                                        this.Text, System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Exclamation,
                                        System.Windows.Forms.MessageBoxDefaultButton.Button1,
                                        (System.Windows.Forms.MessageBoxOptions.RightAlign |
                                         System.Windows.Forms.MessageBoxOptions.RtlReading));
                    }else{
                        MessageBox.Show(ResourceService.GetString("mes_error_connection"),
                                        this.Text, System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                    // Same clearing of the OK result after a communication error.
                    this.DialogResult = DialogResult.None;
                    break;
            }

            Close();
        }

        /// <summary>
        /// Cancel button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without sending anything to the controller.
            Close();
        }
    }
}
