/*
 * Provides an options page where the user turns KDService notifications on or off, enters a
 * service endpoint address and tests it. On construction, InitData reads the stored settings into
 * the checkbox and address box. The checkbox decides whether the address panel can be edited. Save
 * writes the choices back under one properties key, and the test button makes a single WCF call to
 * the typed address and shows the outcome in lblResult.
 */
using System;
using System.Data;
using System.ServiceModel;
using System.Windows.Forms;

using KDServiceInterface;
using KDServiceInterface.Data;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Workbench;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceKDService;

using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DeviceInfoPollingSettings
{
    public partial class KDServiceOptionNode : UserControl, IOptionNode
    {
        /// <summary>
        /// PropertyService key shared by Save and InitData; the stored Properties object holds the
        /// "Enabled" and "EndPoint" entries.
        /// </summary>
        private const string PROPERTY_NAME = "KDS_SETTINGS_PROPERTY";
        /// <summary>
        /// A test counts as successful only when the response's Result equals this text exactly.
        /// </summary>
        private const string SUCCESS = "SUCCESS";
        private const string INTERNAL_ERROR = "INTERNAL_ERROR";
        private const string NOT_READY = "NOT_READY";

        private log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log");

        public KDServiceOptionNode()
        {
            // Must run before InitData, because InitData writes into the controls created here.
            InitializeComponent();
            InitData();
        }

        public TreeNode GetTreeNode()
        {
            return new TreeNode { Text = ResourceService.GetString("kd_service_option"), Tag = this.settingsPanel };
        }

        public string HelpTopic
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Returns true if notifications are unchecked, or if the trimmed address is non-empty. An
        /// address of only spaces trims to empty, so the user sees an error box and Save returns
        /// false.
        /// </summary>
        public bool Save()
        {
            bool result = false;

            Properties properties = PropertyService.Get<Properties>(PROPERTY_NAME, new Properties());
            if (this.checkBox1.CheckState == CheckState.Unchecked)
            {
                properties["Enabled"] = false.ToString();
                result = true;
            }
            else if (!string.IsNullOrEmpty(this.tbAddress.Text.Trim()))
            {
                // Checked is true for both the Checked and Indeterminate states, so this stores
                // "True".
                properties["Enabled"] = this.checkBox1.Checked.ToString();
                properties["EndPoint"] = this.tbAddress.Text.Trim();
                PropertyService.Set(PROPERTY_NAME, properties);
                result = true;
            }
            else
            {
                // Right-to-left cultures get the same message with right alignment and RTL reading
                // order.
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft) //If the language is RightToLeft language
                    MessageBox.Show(this, "Invalid endpoint address.", ResourceService.GetString("warning_msg_title"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show(this, "Invalid endpoint address.", ResourceService.GetString("warning_msg_title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }

        private void InitData()
        {
            Properties properties = PropertyService.Get<Properties>(PROPERTY_NAME, new Properties());
            // The stored values are applied only when both keys exist; otherwise the designer
            // defaults stay: unchecked, panel disabled, empty address.
            if (properties != null && properties.Contains("Enabled") && properties.Contains("EndPoint"))
            {
                // Convert.ToBoolean accepts the "True"/"False" text that Save writes with
                // bool.ToString.
                bool enabled = Convert.ToBoolean(properties["Enabled"]);
                string endPoint = properties["EndPoint"].ToString();
                // Setting the panel directly keeps it in step even when Checked does not change
                // and no CheckStateChanged event fires.
                this.pnlKDSSettings.Enabled = this.checkBox1.Checked = enabled;
                this.tbAddress.Text = endPoint;
            }
        }

        private void checkBox1_CheckStateChanged(object sender, EventArgs e)
        {
            // Only a fully checked state enables the panel; Indeterminate leaves it disabled.
            this.pnlKDSSettings.Enabled = this.checkBox1.CheckState == CheckState.Checked;
        }

        /// <summary>
        /// Tests the address currently typed in the box, not the saved one; any exception is logged
        /// and shown as a connection failure.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                KDServiceInterface.Data.GetKDServiceInformationResponse response = null;
                string endpointAddress = tbAddress.Text.Trim();

                logger.Debug("KDServiceOptionNode -==Test==- started");
                if (!string.IsNullOrEmpty(endpointAddress))
                {
                    logger.DebugFormat("KDServiceOptionNode endpoint address is {0}", endpointAddress);
                    // The factory is opened, one channel is created, one call is made and the
                    // factory is closed; the using block still disposes it if the call throws.
                    using (ChannelFactory<IKDService> channelFactory = KDServiceProxyFactory.CreateProxy(endpointAddress))
                    {
                        channelFactory.Open();
                        IKDService proxy = channelFactory.CreateChannel();
                        response = proxy.GetKDServiceInformation();
                        channelFactory.Close();
                    }

                    if (response != null && response.Result == SUCCESS)
                    {
                        logger.DebugFormat("KDServiceOptionNode.KDServiceInformation result is {0}", SUCCESS);
                        logger.DebugFormat("Service name is {0}", response.ServiceName);
                        logger.DebugFormat("Service version is {0}", response.Version);
                        // The service name and version are passed as format arguments to the
                        // localized success text.
                        lblResult.Text = string.Format(LocalizeManager.GetLocalized("kd_service_success"), response.ServiceName, response.Version);
                    }
                    else
                    {
                        logger.DebugFormat("KDServiceOptionNode.KDServiceInformation result is {0}", response.Result);
                        lblResult.Text = LocalizeManager.GetLocalized("kd_service_cant_connect");
                    }
                }
                else
                {
                    if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft) //If the language is RightToLeft language
                        MessageBox.Show(this, "Invalid endpoint address.", ResourceService.GetString("warning_msg_title"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    else
                        MessageBox.Show(this, "Invalid endpoint address.", ResourceService.GetString("warning_msg_title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                logger.ErrorFormat("KDServiceOptionNode.KDServiceInformation exception is caught {0}", ex);
                lblResult.Text = LocalizeManager.GetLocalized("kd_service_cant_connect");
            }
        }
    }
}
