/*
 * Shows a read-only summary of the pending backup or restore and records the user's confirmation.
 * Setting WizardParams fills the rich text box, so the params must be assigned before the step is
 * used. Next then marks the params as confirmed.
 */
using System;
using System.Windows.Forms;
using System.Text;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Drawing;

namespace Fenvevo.Device.Applications.BackupRestore.Gui.WizardSteps
{
    public partial class ConfirmationStep : UserControl, IWizardStep
    {
        private WizardParams wizardParams;

        public ConfirmationStep()
        {
            InitializeComponent();
        }

        #region IWizardStep
        public string Title { get { return LocalizeManager.GetLocalized("cert_title_confirmation"); } }

        public string Subtitle { get { return string.Empty; } }

        public Type NextStep { get { return null; } }
        /// <summary>
        /// Back goes to PasswordStep for a restore and to SelectActionStep for a backup or any
        /// other action value. It reads wizardParams, so the params must already be set.
        /// </summary>
        public Type PrevStep
        {
            get
            {
                switch (wizardParams.Action)
                {
                    case ActionType.Backup:
                        return typeof(SelectActionStep);

                    case ActionType.Restore:
                        return typeof(PasswordStep);
                    default:
                        return typeof(SelectActionStep);

                }
            }
        }
       

        /// <summary>
        /// Marks the params as confirmed and always lets the wizard continue.
        /// </summary>
        public bool NextButtonClick()
        {
            wizardParams.IsConfirmed = true;
            return true;
        }

        public void PrevButtonClick()
        {
        }

        public void CancelButtonClick()
        {
        }
        #endregion

        public WizardParams WizardParams
        {
            get
            {
                return wizardParams;
            }
            set
            {
                wizardParams = value;
                PopulateStep();
            }
        }

        /// <summary>
        /// Builds the summary text: a heading, one line per destination device showing model and IP
        /// address indented by eight spaces, then the localized action.
        /// </summary>
        private void PopulateStep()
        {
            StringBuilder sb = new StringBuilder(4096);

            //如果所有设备数据有效
            bool isValidData = wizardParams.IsValidData;

            // Next stays disabled when the device data is not valid, so the user cannot confirm
            // from here.
            wizardParams.Wizard.NextButtonEnable = isValidData;

            sb.AppendLine(LocalizeManager.GetLocalized("cert_confirm_info_target_devices"));
            foreach (var dev in wizardParams.DestDevices)
            {
                sb.AppendFormat("        {0} ({1})\n", dev.Model, dev.IpAddress);
            }

            sb.AppendLine();

            String actionDescription = this.WizardParams.GetActionLocalized();


            sb.AppendLine(LocalizeManager.GetLocalized("br_confirm_action"));
            sb.AppendFormat("        {0}\n", actionDescription);


            sb.AppendLine();
            // Setting SelectionColor before SelectedText makes the inserted text take that color,
            // so the summary goes in black and the warnings below go in red.
            textBoxSettings.SelectionColor = Color.Black;
            textBoxSettings.SelectedText = sb.ToString();

            //如果是备份，显示警告信息
            if (wizardParams.Action.Equals(ActionType.Backup))
            {
                // The builder is reused, so it is cleared first to keep the summary from being
                // inserted a second time.
                sb.Clear();
                sb.AppendLine();
                sb.AppendLine(LocalizeManager.GetLocalized("backup_warning"));
                textBoxSettings.SelectionColor = Color.Red;
                textBoxSettings.SelectedText = sb.ToString();
            }

            //如果是还原，显示警告信息
            if (wizardParams.Action.Equals(ActionType.Restore))
            {
                sb.Clear();
                sb.AppendLine();
                sb.AppendLine(LocalizeManager.GetLocalized("restore_warning"));
                textBoxSettings.SelectionColor = Color.Red;
                textBoxSettings.SelectedText = sb.ToString();
            }
        }
    }
}
