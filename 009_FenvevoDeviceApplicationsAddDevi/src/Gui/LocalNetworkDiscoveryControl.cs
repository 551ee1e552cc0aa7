/*
 * A wizard step that lets the user pick IPv4, IPv6 or both for local network discovery and stores
 * the choice in the shared parameters as a LocalNetworkMode. On Load it enables each check box
 * only when that IP version is available and restores the ticks from parameters.LocalMode.
 * Navigation stays enabled only while at least one box is ticked. Next with no box ticked is
 * blocked with a warning; Back and an accepted Next both write the choice back through FillParams.
 */
using Fenvevo.Device.Applications.AddDeviceWizard.Resources;
using Fenvevo.Device.Data.DeviceInfoData;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
    /// <summary>
    /// Local network discovery dialog.
    /// </summary>
    internal class LocalNetworkDiscoveryControl : BaseDiscoveryControl
    {
        private System.ComponentModel.IContainer components = null;
        private CheckBox checkBoxIPv6;
        private CheckBox checkBoxIPv4;
        private Label labelPrompt;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalNetworkDiscoveryControl));
            this.checkBoxIPv4 = new CheckBox();
            this.checkBoxIPv6 = new CheckBox();
            this.labelPrompt = new Label();
            this.panelCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTopCaption
            // 
            resources.ApplyResources(this.labelTopCaption, "labelTopCaption");
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.Add(this.labelPrompt);
            this.panelCenter.Controls.Add(this.checkBoxIPv6);
            this.panelCenter.Controls.Add(this.checkBoxIPv4);
            resources.ApplyResources(this.panelCenter, "panelCenter");
            // 
            // labelTopDescription
            // 
            resources.ApplyResources(this.labelTopDescription, "labelTopDescription");
            // 
            // checkBoxIPv4
            // 
            resources.ApplyResources(this.checkBoxIPv4, "checkBoxIPv4");
            this.checkBoxIPv4.Name = "checkBoxIPv4";
            this.checkBoxIPv4.UseVisualStyleBackColor = true;
            this.checkBoxIPv4.CheckedChanged += new EventHandler(this.checkBoxAnyIP_CheckedChanged);
            // 
            // checkBoxIPv6
            // 
            resources.ApplyResources(this.checkBoxIPv6, "checkBoxIPv6");
            this.checkBoxIPv6.Name = "checkBoxIPv6";
            this.checkBoxIPv6.UseVisualStyleBackColor = true;
            this.checkBoxIPv6.CheckedChanged += new EventHandler(this.checkBoxAnyIP_CheckedChanged);
            // 
            // labelPrompt
            // 
            resources.ApplyResources(this.labelPrompt, "labelPrompt");
            this.labelPrompt.Name = "labelPrompt";
            // 
            // LocalNetworkDiscoveryControl
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Name = "LocalNetworkDiscoveryControl";
            resources.ApplyResources(this, "$this");
            this.Load += new EventHandler(this.LocalNetworkDiscoveryDlg_Shown);
            this.panelCenter.ResumeLayout(false);
            this.panelCenter.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public LocalNetworkDiscoveryControl()
        {
            InitializeComponent();

            NextClick += new EventHandler<NextClickEventArgs>(LocalNetworkDiscoveryDlg_NextClick);
            BackClick += new EventHandler<EventArgs>(LocalNetworkDiscoveryDlg_BackClick);
        }

        #region Event Handling

        void LocalNetworkDiscoveryDlg_BackClick(object sender, EventArgs e)
        {
            FillParams();
        }

        void LocalNetworkDiscoveryDlg_NextClick(object sender, NextClickEventArgs e)
        {
            // Blocks Next when neither box is ticked. Right-to-left UI cultures get RightAlign and
            // RtlReading so the warning reads correctly.
            if (!checkBoxIPv4.Checked && !checkBoxIPv6.Checked)
            {
                e.AllowProceed = false;
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    MessageBox.Show(this, StringResource.NO_DISCOVERY_TYPES_SELECTED, Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show(this, StringResource.NO_DISCOVERY_TYPES_SELECTED, Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else FillParams();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Update parameters from UI.
        /// </summary>
        void FillParams()
        {
            // Both ticked gives Both, only IPv6 gives LinkLocal, and anything else gives
            // LocalSegment. That includes only IPv4, and also no box ticked, which can happen when
            // leaving through Back.
            if (checkBoxIPv4.Checked && checkBoxIPv6.Checked)
                parameters.LocalMode = LocalNetworkMode.Both;
            else if (checkBoxIPv6.Checked)
                parameters.LocalMode = LocalNetworkMode.LinkLocal;
            else
                parameters.LocalMode = LocalNetworkMode.LocalSegment;
        }

        #endregion

        #region BaseDiscoveryControl overrides

        /// <summary>
        /// Which step control goes after this dialog.
        /// </summary>
        public override Type NextStepType
        {
            get { return typeof(CommunicationSettingsControl); }
        }

        /// <summary>
        /// Which step control goes before this dialog.
        /// </summary>
        public override Type PreviousStepType
        {
            get 
            {
                // In scheduler mode, Back returns to the schedule step instead of the mode
                // selection step.
                if (parameters.IsSchedulerMode)
                    return typeof(ScheduleDiscoveryControl);
                else
                    return typeof(SelectDiscoveryModeControl); 
            }
        }
        #endregion

        private void LocalNetworkDiscoveryDlg_Shown(object sender, EventArgs e)
        {
            // Boxes for IP versions that are not available are disabled, so the user cannot tick
            // them.
            checkBoxIPv4.Enabled = isIPv4Available;
            checkBoxIPv6.Enabled = isIPv6Available;

            if (parameters != null)
            {
                // A box is ticked only if its IP version is available. For example, with LocalMode
                // Both and only IPv4 available, just IPv4 is ticked. This code never unticks a
                // box.
                if (parameters.LocalMode.Equals(LocalNetworkMode.Both))
                {
                    checkBoxIPv4.Checked = isIPv4Available;
                    checkBoxIPv6.Checked = isIPv6Available;
                }
                else
                    if (parameters.LocalMode.Equals(LocalNetworkMode.LocalSegment))
                        checkBoxIPv4.Checked = isIPv4Available;
                    else
                        checkBoxIPv6.Checked = isIPv6Available;

            }

            // Ticking a box above already raised CheckedChanged; this call also covers the case
            // where nothing was ticked.
            EnableNextBackButton(checkBoxIPv4.Checked || checkBoxIPv6.Checked);
        }

        private void checkBoxAnyIP_CheckedChanged(object sender, EventArgs e)
        {
            EnableNextBackButton(checkBoxIPv4.Checked || checkBoxIPv6.Checked);
        }
    }
}
