/*
 * Edits the SMB destination of a personal address book entry: host, port, share path, login and
 * password. InitSectionEntity reads field limits from the controller's model, attaches
 * character-set checkers to the text boxes, and returns one PropertyEntity per field; each
 * entity's id is also stored in the Tag of the matching panel. The Browse button opens a folder
 * dialog seeded from the host and path boxes. A chosen local folder is turned into a UNC path
 * through the machine's WMI share list, and the result is split back into the host and path boxes.
 * The login box trims its text by UTF-8 byte count when the model's login character set matches
 * the code tested in its handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Text;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using System.Management;
using System.Windows.Forms;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditItem
{
    public class SmbSection : PropSectionControl
    {
        /// <summary>
        /// Identifier reported through SectionId; the constructor sets it to the section's fixed
        /// name and the setter can replace it.
        /// </summary>
        private string sectionId;

        /// <summary>
        /// Set while tbSmbLogin_TextChanged writes the trimmed text back into the login box, so
        /// that the TextChanged event this raises does not trim again.
        /// </summary>
        private bool skipTextChanged;


        /// <summary>
        /// Prefix that marks a UNC path, used both to build and to recognise the paths passed to
        /// and from the folder dialog.
        /// </summary>
        private const string NetworkPathBegin = @"\\";
        private const char NetworkPathSeparator = '\\';

        /// <summary>
        /// Character set and length of the login field, copied from the model in InitSectionEntity
        /// for use by tbSmbLogin_TextChanged. The length stays 0 if the model has no login
        /// description.
        /// </summary>
        private string Model_smbloginCharset;
        private int Model_smbloginLength;


        public SmbSection()
        {
            sectionId = "SMB";
            // Set before InitializeComponent so the field is already non-null when
            // tbSmbLogin_TextChanged can first run; that handler calls Equals on it.
            Model_smbloginCharset = "";
            InitializeComponent();
            cpnlSection.PanelExpanding += new System.EventHandler(cpnlSection_OnPanelExpanding);
        }

        public override string SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }

        public override Panel SectionPanel
        {
            get { return cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }

        /// <summary>
        /// Static so that the static TryGetLocalFromUncDirectory can log through it as well.
        /// </summary>
        private static log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");


        protected override SectionEntity InitSectionEntity()
        {

            // Any of the controller, the model or the personal model may be missing. In that case
            // no limits or checkers are applied, but the section entity below is still built.
            IndvAddressBookPropertyController fc = this.GetFlowController() as IndvAddressBookPropertyController;

            if (fc != null)
            {
                AddressBookModel abModel = fc.Model;
                if (abModel != null)
                {
                    PersonalModel personalModel = abModel.PersonalModel;
                    if (personalModel != null)
                    {
                        FieldDescription smbHostName;

                        if ((smbHostName = personalModel.SmbHostname) != null)
                        {
                            // Each optional field description supplies both the box's MaxLength in
                            // characters and the character set its checker enforces. A field
                            // without a description keeps the designer defaults and gets no
                            // checker.
                            tbSmbHost.MaxLength = smbHostName.Length;
                            TextBoxValueCharSetChecker valueChecker = new TextBoxValueCharSetChecker(smbHostName.CharacterSet);
                            valueChecker.RegisterTextBox(tbSmbHost);
                            AddValueChecker(valueChecker);
                        }

                        FieldDescription smbLogin;

                        if ((smbLogin = personalModel.SmbLogin) != null)
                        {
                            // Kept in fields because the login box's byte-count trimming needs
                            // them after initialisation.
                            Model_smbloginCharset = smbLogin.CharacterSet;
                            Model_smbloginLength = smbLogin.Length;
                            tbSmbLogin.MaxLength = smbLogin.Length;
                            TextBoxValueCharSetChecker valueChecker = new TextBoxValueCharSetChecker(smbLogin.CharacterSet);
                            valueChecker.RegisterTextBox(tbSmbLogin);
                            AddValueChecker(valueChecker);
                        }

                        FieldDescription smbPass;

                        if ((smbPass = personalModel.SmbPassword) != null)
                        {
                            // The password checker is built from a fixed pattern set and size
                            // rather than from the model's character set. Only MaxLength comes
                            // from the model.
                            tbSmbPass.MaxLength = smbPass.Length;
                            BeyondXByteStringEditBoxChecker valueChecker = new BeyondXByteStringEditBoxChecker(
                                CharSets.CharPatterns.P_NULL | CharSets.CharPatterns.P_HANKANA | CharSets.CharPatterns.Controls, (int)CharSets.CharSetType.T_UTF8_20BYTE, 128
                                );
                            valueChecker.RegisterTextBox(tbSmbPass);
                            AddBeyondXByteValueChecker(valueChecker);
                        }

                        FieldDescription smbPath;

                        if ((smbPath = personalModel.SmbPath) != null)
                        {
                            tbSmbPath.MaxLength = smbPath.Length;
                            TextBoxValueCharSetChecker valueChecker = new TextBoxValueCharSetChecker(smbPath.CharacterSet);
                            valueChecker.RegisterTextBox(tbSmbPath);
                            AddValueChecker(valueChecker);
                        }
                    }
                }
            }

            // The port has an entity and a tagged panel but no checker; its 1 to 65535 range comes
            // from the NumericUpDown settings in InitializeComponent.
            SectionEntity sectionEntryty = new SectionEntity();

            PropertyEntity smbHostEntity = new PropertyEntity(IndvAddressBookPropertyController.SMB_HOST_ID);
            // Each panel's Tag holds the same id as the PropertyEntity created just above it,
            // which pairs the panel with its property.
            pnlSmbHost.Tag = IndvAddressBookPropertyController.SMB_HOST_ID;

            PropertyEntity smbPortEntity = new PropertyEntity(IndvAddressBookPropertyController.SMB_PORT_ID);
            pnlSmbPort.Tag = IndvAddressBookPropertyController.SMB_PORT_ID;

            PropertyEntity smbPathEntity = new PropertyEntity(IndvAddressBookPropertyController.SMB_PATH_ID);
            pnlSmbPath.Tag = IndvAddressBookPropertyController.SMB_PATH_ID;

            PropertyEntity smbLoginEntity = new PropertyEntity(IndvAddressBookPropertyController.SMB_LOGIN_ID);
            pnlSmbUser.Tag = IndvAddressBookPropertyController.SMB_LOGIN_ID;

            PropertyEntity smbPassEntity = new PropertyEntity(IndvAddressBookPropertyController.SMB_PSW_ID);
            pnlSmbPassword.Tag = IndvAddressBookPropertyController.SMB_PSW_ID;

            sectionEntryty.AddProperties(new PropertyEntity[] { smbHostEntity, smbPortEntity, smbPathEntity, smbLoginEntity, smbPassEntity });

            return sectionEntryty;
        }

        protected override void RenderPropertyValue(Fenvevo.Device.Services.DeviceSettings.PropertyEntity property)
        {
            base.RenderPropertyValue(property);
        }


        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // The dialog's root is set through its non-public rootFolder field. If reflection
            // fails, the exception is only logged and the dialog opens with its default root.
            FolderBrowserDialog browseDialog = new FolderBrowserDialog();

            try
            {
                FieldInfo fi = browseDialog.GetType().GetField("rootFolder", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // network neighbourhood (CSIDL_NETWORK), not a member of Environment.SpecialFolder
                fi.SetValue(browseDialog, (Environment.SpecialFolder)18);
            }
            catch (Exception ex)
            {
                log.Debug("SmbSection.buttonBrowse_Click   Exception catch: ", ex);
            }

            string hostName = tbSmbHost.Text;
            string path = tbSmbPath.Text;

            log.Debug("SmbSection->buttonBrowse_Click() (0) host = " + hostName + "  folder = " + path);

            // Seeds the dialog only when both boxes have text. For example, host "\\srv\" and path
            // "\share\dir" are normalised to "srv" and "share\dir", giving SelectedPath
            // "\\srv\share\dir".
            if (!String.IsNullOrEmpty(hostName) && !String.IsNullOrEmpty(path))
            {
                log.Debug("SmbSection->buttonBrowse_Click() (01) NetworkPathBegin = \\" + "\\  NetworkPathSeparator = \\");

                if (hostName.StartsWith(NetworkPathBegin))
                {
                    hostName = hostName.Substring(2);
                }

                if (hostName.EndsWith(NetworkPathSeparator.ToString()))
                {
                    hostName = hostName.Substring(0, hostName.Length - 1);
                }

                if (path.StartsWith(NetworkPathSeparator.ToString()))
                {
                    path = path.Substring(1);
                }

                browseDialog.SelectedPath = NetworkPathBegin + hostName + NetworkPathSeparator + path;
            }

            log.Debug("SmbSection->buttonBrowse_Click() (1)  browseDialog.SelectedPath  = " + browseDialog.SelectedPath);

            browseDialog.ShowNewFolderButton = false;

            // Reopens the dialog after every rejected choice. The loop ends only when the user
            // cancels or a UNC path that fits both boxes has been written into them.
            while (browseDialog.ShowDialog() == DialogResult.OK)
            {
                bool isOk = false;

                try
                {
                    String selected = browseDialog.SelectedPath;

                    log.Debug("SmbSection->buttonBrowse_Click() (2) browseDialog.SelectedPath = " + selected);

                    // A local selection such as "C:\Data\Sub" is replaced by its shared UNC form
                    // when one is found. Otherwise it stays local and is rejected below.
                    if (!selected.StartsWith(NetworkPathBegin))
                    {
                        try
                        {
                            string unc = "";

                            if (TryGetLocalFromUncDirectory(selected, out unc))
                            {
                                selected = unc;
                            }
                        }
                        catch (ArgumentNullException ex)
                        {
                            log.Debug("SmbSection->buttonBrowse_Click() exception catch ", ex);
                        }
                    }

                    log.Debug("SmbSection->buttonBrowse_Click() (3) corrected result = " + selected);

                    // Splits "\\srv\share\dir" into host "srv" and share path "share\dir". With no
                    // separator after the host, the path is empty and the whole remainder is the
                    // host.
                    if (selected.StartsWith(NetworkPathBegin))
                    {
                        //checking hostPath restrictions

                        string host = selected.Substring(2);
                        string sharePath = "";

                        int index = host.IndexOf(NetworkPathSeparator);
                        if (index > 0)
                        {
                            sharePath = host.Substring(index + 1);
                            host = host.Substring(0, index);
                        }

                        if (tbSmbHost.MaxLength < host.Length)
                        {
                            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
                            {
                                MessageBox.Show(LocalizeManager.GetLocalized("HostNameIsTooLong"), LocalizeManager.GetLocalized("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            }
                            else
                            {
                                MessageBox.Show(LocalizeManager.GetLocalized("HostNameIsTooLong"), LocalizeManager.GetLocalized("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            isOk = false;
                            // continue skips the generic warning at the end of the loop, so only
                            // the length message is shown before the dialog reopens.
                            continue;
                        }

                        if (tbSmbPath.MaxLength < sharePath.Length)
                        {
                            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
                            {
                                MessageBox.Show(LocalizeManager.GetLocalized("PathIsTooLong"), LocalizeManager.GetLocalized("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            }
                            else
                            {
                                MessageBox.Show(LocalizeManager.GetLocalized("PathIsTooLong"), LocalizeManager.GetLocalized("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            isOk = false;
                            continue;
                        }

                        // Both boxes are written only after both length checks pass, so a rejected
                        // choice leaves the earlier values in place.
                        tbSmbHost.Text = host;
                        tbSmbPath.Text = sharePath;
                        isOk = true;
                    }
                }
                catch (NotSupportedException) { }

                // Reached with isOk false when the selection is not a UNC path or a
                // NotSupportedException was swallowed; the user is warned and the dialog reopens.
                if (isOk == true)
                {
                    break;
                }

                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft == true)
                {
                    MessageBox.Show(LocalizeManager.GetLocalized("NetPathRequired"), LocalizeManager.GetLocalized("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(LocalizeManager.GetLocalized("NetPathRequired"), LocalizeManager.GetLocalized("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }


        /// <summary>
        /// Maps a local directory to a UNC path built from the computer name and the name of the
        /// share that covers it. Returns false with unc set to "" when no single share matches.
        /// Throws ArgumentNullException for both null and empty input.
        /// </summary>
        public static bool TryGetLocalFromUncDirectory(string local, out string unc)
        {
            log.Debug("SmbSection->TryGetLocalFromUncDirectory() start local = " + local);

            if (null == local || "" == local)
            {
                unc = "";

                throw new ArgumentNullException("local");
            }

            int indexLast = local.LastIndexOf(NetworkPathSeparator);
            int indexFirst = local.IndexOf(NetworkPathSeparator);

            log.Debug("SmbSection->TryGetLocalFromUncDirectory() indexFirst = " + indexFirst + "  indexLast = " + indexLast);

            // With more than one separator, the path splits at the last one and the left part is
            // resolved first. The recursion therefore tries the outermost folder first. For
            // "C:\Data\Sub": left is "C:\Data" and right is "\Sub". If "C:\Data" is shared as
            // "Data", the result is "\\" + computer name + "\Data\Sub".
            if (indexLast != indexFirst)
            {
                string leftPart = local.Substring(0, indexLast);
                string rightPart = local.Substring(indexLast);

                log.Debug("SmbSection->TryGetLocalFromUncDirectory() leftPart = " + leftPart + "  rightPart = " + rightPart);
                try
                {
                    string uncLeftPart = null;
                    if (TryGetLocalFromUncDirectory(leftPart, out uncLeftPart))
                    {
                        unc = uncLeftPart + rightPart;

                        log.Debug("SmbSection->TryGetLocalFromUncDirectory() ended 1 true    unc = " + unc);

                        return true;
                    }
                }
                catch (Exception e)
                {
                    // A failure while resolving the parent is logged only; the full path is then
                    // looked up on its own below.
                    log.Debug("SmbSection->TryGetLocalFromUncDirectory() exception catch ", e);
                }
            }

            // WQL string literals need each backslash doubled and each single quote escaped, so
            // "C:\Data" is sent as 'C:\\Data'.
            ManagementObjectSearcher theSearcher = new ManagementObjectSearcher
                ("SELECT Name FROM Win32_share WHERE path ='" + local.Replace(NetworkPathSeparator.ToString(),NetworkPathBegin).Replace("'", "\\'") + "'");


            // Zero matches and several matches are both treated as no match and fall through to
            // the false result.
            if (theSearcher.Get().Count == 1)
            {
                foreach (ManagementObject mo in theSearcher.Get())
                {
                    unc = mo["Name"] as String;
                    unc = NetworkPathBegin + SystemInformation.ComputerName + NetworkPathSeparator + unc;

                    log.Debug("SmbSection->TryGetLocalFromUncDirectory() ended 2 true    unc = " + unc);
                    return true;
                }
            }

            unc = "";

            log.Debug("SmbSection->TryGetLocalFromUncDirectory() ended 3 false    unc = " + unc);

            return false;
        }

        private void tbSmbLogin_TextChanged(object sender, EventArgs e)
        {
            // Byte-based trimming applies only when the model's login character set equals this
            // code. For any other set, including the initial "", the box keeps its plain
            // MaxLength.
            if(Model_smbloginCharset.Equals("U9") == true)
            {
                if (skipTextChanged == false)
                {
                    // Work starts once the text exceeds 127 UTF-8 bytes. For example, 43
                    // three-byte characters (129 bytes) are trimmed to 42 characters (126 bytes).
                    // MaxLength then becomes 42 + (128 - 126) = 44, and the next change trims
                    // again if needed. Exactly 128 bytes is kept untrimmed, and MaxLength is set
                    // to the current length.
                    if (true == isBeyond_Xbytes_UTF(tbSmbLogin.Text.ToString(), 127) &&
                        0 < tbSmbLogin.Text.ToString().Length)
                    {
                        string beforeText = tbSmbLogin.Text.ToString();
                        skipTextChanged = true;
                        while (isBeyond_Xbytes_UTF(beforeText, 128))
                        {
                            beforeText = beforeText.Remove(beforeText.Length - 1);
                        }
                        tbSmbLogin.Text = beforeText;
                        skipTextChanged = false;

                        if (Encoding.UTF8.GetByteCount(beforeText) < 128)
                        {
                            tbSmbLogin.MaxLength = tbSmbLogin.Text.Length
                                + (128 - Encoding.UTF8.GetByteCount(beforeText));
                        }
                        else
                        {
                            tbSmbLogin.MaxLength = tbSmbLogin.Text.Length;
                        }
                    }
                    else
                    {
                        // Below the byte threshold, the character limit from the model is
                        // restored; it is 0 if the model gave no login description.
                        tbSmbLogin.MaxLength = Model_smbloginLength;
                    }
                }
            }
        }

        /// <summary>
        /// True when the UTF-8 encoding of str is longer than bytesize bytes. A byte count equal to
        /// bytesize still returns false.
        /// </summary>
        private bool isBeyond_Xbytes_UTF(string str, int bytesize)
        {
            if (Encoding.UTF8.GetByteCount(str) <= bytesize)
            {
                return false;
            }

            return true;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmbSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSmbHost = new System.Windows.Forms.Panel();
            this.tbSmbHost = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlSmbPort = new System.Windows.Forms.Panel();
            this.nmrSmbPort = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlSmbPath = new System.Windows.Forms.Panel();
            this.tbSmbPath = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlBrowse = new System.Windows.Forms.Panel();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.pnlSmbUser = new System.Windows.Forms.Panel();
            this.tbSmbLogin = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlSmbPassword = new System.Windows.Forms.Panel();
            this.tbSmbPass = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlSmbHost.SuspendLayout();
            this.pnlSmbPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrSmbPort)).BeginInit();
            this.pnlSmbPath.SuspendLayout();
            this.pnlBrowse.SuspendLayout();
            this.pnlSmbUser.SuspendLayout();
            this.pnlSmbPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlSmbHost);
            this.flowPanel.Controls.Add(this.pnlSmbPort);
            this.flowPanel.Controls.Add(this.pnlSmbPath);
            this.flowPanel.Controls.Add(this.pnlBrowse);
            this.flowPanel.Controls.Add(this.pnlSmbUser);
            this.flowPanel.Controls.Add(this.pnlSmbPassword);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlSmbHost
            // 
            this.pnlSmbHost.Controls.Add(this.tbSmbHost);
            this.pnlSmbHost.Controls.Add(this.label6);
            resources.ApplyResources(this.pnlSmbHost, "pnlSmbHost");
            this.pnlSmbHost.Name = "pnlSmbHost";
            // 
            // tbSmbHost
            // 
            this.tbSmbHost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbSmbHost, "tbSmbHost");
            this.tbSmbHost.Name = "tbSmbHost";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // pnlSmbPort
            // 
            this.pnlSmbPort.Controls.Add(this.nmrSmbPort);
            this.pnlSmbPort.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlSmbPort, "pnlSmbPort");
            this.pnlSmbPort.Name = "pnlSmbPort";
            // 
            // nmrSmbPort
            // 
            resources.ApplyResources(this.nmrSmbPort, "nmrSmbPort");
            this.nmrSmbPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nmrSmbPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmrSmbPort.Name = "nmrSmbPort";
            this.nmrSmbPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlSmbPath
            // 
            this.pnlSmbPath.Controls.Add(this.tbSmbPath);
            this.pnlSmbPath.Controls.Add(this.label7);
            resources.ApplyResources(this.pnlSmbPath, "pnlSmbPath");
            this.pnlSmbPath.Name = "pnlSmbPath";
            // 
            // tbSmbPath
            // 
            this.tbSmbPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbSmbPath, "tbSmbPath");
            this.tbSmbPath.Name = "tbSmbPath";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // pnlBrowse
            // 
            this.pnlBrowse.Controls.Add(this.buttonBrowse);
            resources.ApplyResources(this.pnlBrowse, "pnlBrowse");
            this.pnlBrowse.Name = "pnlBrowse";
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.buttonBrowse, "buttonBrowse");
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.UseVisualStyleBackColor = false;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // pnlSmbUser
            // 
            this.pnlSmbUser.Controls.Add(this.tbSmbLogin);
            this.pnlSmbUser.Controls.Add(this.label8);
            resources.ApplyResources(this.pnlSmbUser, "pnlSmbUser");
            this.pnlSmbUser.Name = "pnlSmbUser";
            // 
            // tbSmbLogin
            // 
            this.tbSmbLogin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbSmbLogin, "tbSmbLogin");
            this.tbSmbLogin.Name = "tbSmbLogin";
            this.tbSmbLogin.TextChanged += new System.EventHandler(this.tbSmbLogin_TextChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // pnlSmbPassword
            // 
            this.pnlSmbPassword.Controls.Add(this.tbSmbPass);
            this.pnlSmbPassword.Controls.Add(this.label9);
            resources.ApplyResources(this.pnlSmbPassword, "pnlSmbPassword");
            this.pnlSmbPassword.Name = "pnlSmbPassword";
            // 
            // tbSmbPass
            // 
            this.tbSmbPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbSmbPass, "tbSmbPass");
            this.tbSmbPass.IsChanged = false;
            this.tbSmbPass.Name = "tbSmbPass";
            this.tbSmbPass.UseSystemPasswordChar = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // SmbSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "SmbSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlSmbHost.ResumeLayout(false);
            this.pnlSmbHost.PerformLayout();
            this.pnlSmbPort.ResumeLayout(false);
            this.pnlSmbPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrSmbPort)).EndInit();
            this.pnlSmbPath.ResumeLayout(false);
            this.pnlSmbPath.PerformLayout();
            this.pnlBrowse.ResumeLayout(false);
            this.pnlSmbUser.ResumeLayout(false);
            this.pnlSmbUser.PerformLayout();
            this.pnlSmbPassword.ResumeLayout(false);
            this.pnlSmbPassword.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlSmbHost;
        private TextBox tbSmbHost;
        private Label label6;
        private Panel pnlSmbPath;
        private TextBox tbSmbPath;
        private Label label7;
        private Panel pnlSmbUser;
        private TextBox tbSmbLogin;
        private Label label8;
        private Panel pnlSmbPassword;
        private PasswordTextBox tbSmbPass;
        private Label label9;
        private Panel pnlBrowse;
        private Button buttonBrowse;
        private Panel pnlSmbPort;
        /// <summary>
        /// Holds the SMB port value; InitializeComponent limits it to 1 through 65535 and starts it
        /// at 1.
        /// </summary>
        private NumericUpDown nmrSmbPort;
        private Label label1;
    }
}
