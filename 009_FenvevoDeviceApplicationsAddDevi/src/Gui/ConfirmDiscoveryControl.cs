/*
 * Builds the final read-only summary of the wizard's discovery settings and marks them as
 * confirmed. When the control loads, the handler turns the shared parameters into multi-line text
 * covering the discovery mode and its targets, the SNMP settings for the chosen protocol version,
 * the device settings with passwords masked, and the start time. In express mode it summarizes a
 * default parameter set instead and stores that set back into parameters. Clicking Next sets
 * IsConfirmed on whatever object parameters holds at that point.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
    /// <summary>
    /// Диалог финального подтверждения конфигурации
    /// </summary>
    partial class ConfirmDiscoveryControl : BaseDiscoveryControl
    {
        public ConfirmDiscoveryControl()
        {
            
            InitializeComponent();
            // Marks this page as the wizard's last step, which matches NextStepType returning
            // null.
            this.IsFinishDialog = true;

            // The handler only sets IsConfirmed, and the summary text is never read back into the
            // settings.
            NextClick += new EventHandler<NextClickEventArgs>(ConfirmDiscoveryDlg_NextClick);
        }

        void ConfirmDiscoveryDlg_NextClick(object sender, NextClickEventArgs e)
        {
            parameters.IsConfirmed = true;
        }

        public override Type NextStepType
        {
            get { return null; }
        }

        public override Type PreviousStepType
        {
            // Back returns to the welcome page for express runs, because those skip the custom
            // pages, and otherwise to the scheduling page.
            get { return parameters.IsExpress ? typeof(WelcomeControl) : typeof(ScheduleDiscoveryControl); }
        }

        /// <summary>
        /// собираем от параметров строку, которая и заполняет TextBox.
        /// Пришлось попотеть, ибо так просто красиво выводить все параметры лишено смысла - 
        /// 1) нужно отображать настройки по DiscoveryMode - в каждом режиме свой набор, или полное отсутствие
        /// 2) в SNMPv1 логин и пароль нам не нужны
        /// </summary>
        void ConfirmDiscoveryDlg_Shown(object sender, EventArgs e)
        {
            // With no parameters passed in, the text box keeps what the designer set.
            if (parameters == null)
                return;

            DiscoveryParameters p = parameters;
            if (p.IsExpress)
            {
                // Takes DiscoveryParameters.Default and sets IsExpress on it, so the summary shows
                // the defaults an express run uses rather than values earlier pages may have left.
                p = DiscoveryParameters.Default;
                p.IsExpress = true;
            }

            string result = string.Empty;
            result += Resources.StringResource.DISCOVERY_MODE;
            // Only the three known modes add a section; any other mode leaves just the
            // DISCOVERY_MODE label. Each address or range gets its own tab-indented line.
            if (p.Mode.Equals(DiscoveryMode.LocalNetwork))
            {
                result += Resources.StringResource.LOCAL_NETWORK_DISCOVERY + Environment.NewLine +
                    Resources.StringResource.DISCOVERY_TYPES;
                // A LocalMode outside these three values leaves the line blank after the
                // DISCOVERY_TYPES label.
                if (p.LocalMode.Equals(LocalNetworkMode.Both))
                    result += Resources.StringResource.IPV4_AND_IPV6;
                else if (p.LocalMode.Equals(LocalNetworkMode.LocalSegment))
                    result += Resources.StringResource.IPV4;
                else if (p.LocalMode.Equals(LocalNetworkMode.LinkLocal))
                    result += Resources.StringResource.IPV6;
                result += Environment.NewLine;
            }
            else if (p.Mode.Equals(DiscoveryMode.ByAddress))
            {
                result += Resources.StringResource.SPECIFIED_ADDRESS_DISCOVERY + Environment.NewLine + 
                    Resources.StringResource.TARGETS + Environment.NewLine;
                foreach (string address in p.Addresses)
                    result += "\t" + address + Environment.NewLine;
            }
            else if (p.Mode.Equals(DiscoveryMode.ByRange))
            {
                result += Resources.StringResource.SPECIFIED_RANGE_DISCOVERY + Environment.NewLine + 
                    Resources.StringResource.RANGES + Environment.NewLine;
                foreach (IPRange range in p.Ranges)
                    result += "\t" + range.FirstIP + " - " + range.LastIP + Environment.NewLine;
            }

            // SnmpTimeout is divided by 1000 to show seconds, so 5000 is shown as 5 followed by
            // the seconds suffix.
            result += Environment.NewLine + 
                Resources.StringResource.COMMUNICATION_SETTINGS + Environment.NewLine +
                "\t" + Resources.StringResource.SNMP_VERSION + (p.SnmpVersion.Equals(SnmpProtocolVersion.SnmpV1V2) ? Resources.StringResource.SNMP_V1 : Resources.StringResource.SNMP_V3) + Environment.NewLine +
                "\t" + Resources.StringResource.COMMUNICATION_TIMEOUT + p.SnmpTimeout / 1000 + 
                Resources.StringResource.SECONDS_SUFFIX + Environment.NewLine +
                "\t" + Resources.StringResource.COMMUNICATION_RETRIES + p.SnmpRetries + Environment.NewLine;

            // Community strings appear only for SnmpV1V2. Any other version shows the user name,
            // masked password, and the authentication and encryption methods, each shown as
            // DISABLED when switched off.
            if (p.SnmpVersion.Equals(SnmpProtocolVersion.SnmpV1V2))
            {
                result += "\t" + Resources.StringResource.READ_COMMUNITY + p.ReadCommunity + Environment.NewLine +
                    "\t" + Resources.StringResource.WRITE_COMMUNITY + p.WriteCommunity + Environment.NewLine;
            }
            else
            {
                result += "\t" + Resources.StringResource.SNMP_USERNAME + p.UserName + Environment.NewLine +
                    "\t" + Resources.StringResource.SNMP_PASSWORD;
                // Prints one asterisk per character, so a 6-character password shows as ******.
                for (int i = 0; i < p.Password.Length; i++)
                    result += '*';
                result += Environment.NewLine +
                    "\t" + Resources.StringResource.SNMP_AUTHENTICATION;
                result += p.AuthenticationEnabled ? p.AuthenticationMethod.ToString() : Resources.StringResource.DISABLED;
                result += Environment.NewLine + 
                    "\t" + Resources.StringResource.SNMP_ENCRYPTION;
                result += p.EncryptionEnabled ? p.EncryptionMode.ToString() : Resources.StringResource.DISABLED;
                result += Environment.NewLine;
            }


            result += Environment.NewLine +
                Resources.StringResource.APPLY_SETTINGS + Environment.NewLine +
                "\t" + Resources.StringResource.TCP_IP_PORT + p.TcpPort + Environment.NewLine +
                "\t" + Resources.StringResource.COMMAND_CENTER_PASSWORD;
            for (int i = 0; i < p.CommandCenterPassword.Length; i++)
                result += '*';
            result += Environment.NewLine + 
                "\t" + Resources.StringResource.SSL_ + (p.IsUseSSL ? Resources.StringResource.On : Resources.StringResource.Off) + Environment.NewLine+
                "\t" + Resources.StringResource.USERLIST_LOGIN + p.UserListLogin + Environment.NewLine + 
                "\t" + Resources.StringResource.USERLIST_PASSWORD;

            for (int i = 0; i < p.UserListPassword.Length; i++)
                result += '*';
             result += Environment.NewLine;

             // Any AuthMode other than DeviceSetting is shown as local authentication.
             result += "\t" + Resources.StringResource.Authenticate_mode_ + (p.AuthMode == ConnectionLoginInfo.AuthenticateModeValues.DeviceSetting? Resources.StringResource.DeviceSetting: Resources.StringResource.LocalAuthentication) + Environment.NewLine;

            result += Environment.NewLine +
                Resources.StringResource.DISCOVERY_START_TIME + (p.IsScheduled ? p.Recurrence.ToString() : Resources.StringResource.IMMEDIATELY);

            textBoxSettings.Text = result;

            // Writes p back, so in express mode the shared parameters become the summarized
            // defaults and the Next handler confirms that object.
            parameters = p;
        }
    }
}
