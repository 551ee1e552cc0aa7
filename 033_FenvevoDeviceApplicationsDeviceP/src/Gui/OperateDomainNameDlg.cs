/*
 * A modal dialog that adds or edits one domain name entry and its two authentication server
 * values. The constructor fills the text boxes, size limits and character checkers from the
 * controller's auth model, then hooks change tracking. OK runs the character-set check, then a
 * duplicate check against the caller's list box. Only when both pass does it copy the box texts
 * into the fields behind the read-only properties, set DialogResult.OK and fold its dirty flag
 * into the controller. Cancel closes with the values passed in left unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DevicePAC.Resources;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;

namespace Fenvevo.Device.Applications.DevicePAC.Gui
{
    public class OperateDomainNameDlg : Form
    {

        #region Methods (2) 

        public OperateDomainNameDlg(UIController uiController, string domainName,
            string authServer1, string authServer2,
            bool domainServerConf, bool isNew, ListBox lbDomainNames)
        {

            InitializeComponent();
            //set window icon
            WindowManager.SetFormIcon(this);

            this.uiController = uiController;
            this.domainName = domainName;
            this.authServer1 = authServer1;
            this.authServer2 = authServer2;
            this.isNew = isNew;

            this.lbDomainNames = lbDomainNames;

            tbDomainName.Text = domainName;
            // The limit comes from the Length of the auth model's DomainName member, read at the
            // moment the dialog is built.
            tbDomainName.MaxLength = uiController.ControllerAuth.GetModel().DomainName.Length;

            // When the model does not allow domain server configuration, the server boxes keep
            // their designer state and stay empty, so OK returns empty strings for both servers.
            if (uiController.ControllerAuth.GetModel().AllowDomainServerConf)
            {
                tbAuthServer1.Enabled = domainServerConf;
                if (authServer1 != null &&
                        authServer1.Length > 0)
                {
                    tbAuthServer1.Text = authServer1;
                    // MaxLength is applied only when a non-empty server value was passed in; an
                    // empty or null value leaves the designer's limit in place.
                    tbAuthServer1.MaxLength = uiController.ControllerAuth.GetModel().AuthServer1.Length;
                }
                tbAuthServer2.Enabled = domainServerConf;
                if (authServer2 != null &&
                        authServer2.Length > 0)
                {
                    tbAuthServer2.Text = authServer2;
                    tbAuthServer2.MaxLength = uiController.ControllerAuth.GetModel().AuthServer2.Length;
                }
            }

            checkerEmpty = new EmptyStringEditBoxChecker();
            checkerEmpty.RegisterTextBox(tbDomainName);
            checkerEmpty.RegisterTextBox(tbAuthServer1);
            checkerEmpty.RegisterTextBox(tbAuthServer2);

            checkerA1 = new Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCharSetChecker(CharPatterns.A1);
            checkerA1.RegisterTextBox(tbDomainName);
            checkerA1.RegisterTextBox(tbAuthServer1);
            checkerA1.RegisterTextBox(tbAuthServer2);

            if (isNew)
            {
                this.Text = LocalizeManager.GetLocalized("paca_dialog_add_domain_name");
                btOK.Text = LocalizeManager.GetLocalized("paca_button_add");
            }

            // This runs after all boxes have been filled, so the initial text assignments above do
            // not set isDataChanged; moving it earlier would mark every dialog as changed on open.
            setEventsToControls(this.Controls);
        }

        #endregion Methods

        #region Properties (3)

        private bool _isDataChanged = false;
        /// <summary>
        /// Becomes true on the first text change in any hooked box and is never reset by this
        /// class.
        /// </summary>
        public bool isDataChanged
        {
            get { return _isDataChanged; }
            set { _isDataChanged = value; }
        }

        public string DomainName
        {
            get { return domainName; }
        }

        public string AuthServer1
        {
            get { return authServer1; }
        }

        public string AuthServer2
        {
            get { return authServer2; }
        }

        #endregion Properties

        #region Fields (8)


        private UIController uiController;
        private TextBoxValueCharSetChecker checkerA1;
        private EmptyStringEditBoxChecker checkerEmpty;
        private string domainName;
        private string authServer1;
        private string authServer2;
        private bool isNew;

        #endregion Fields



        #region Private

        private void checkEventDataChanged(object sender, EventArgs e)
        {

            bool isChanged = true;
            // OR-assignment keeps the flag true once set, however many change events follow.
            isDataChanged |= isChanged;
        }

        /// <summary>
        /// Only the direct children of the passed collection are scanned, and a control matches
        /// only when its runtime type name is exactly TextBox, so subclasses and boxes inside
        /// containers get no handler.
        /// </summary>
        private void setEventsToControls(Control.ControlCollection val)
        {
            if (val == null) return;
            foreach (Control ctrl in val)
            {
                if (ctrl == null) { continue; };
                string ctrlString = ctrl.GetType().ToString();
                switch (ctrl.GetType().ToString())
                {
                    case "System.Windows.Forms.TextBox":
                        try
                        {
                            ((TextBox)ctrl).TextChanged += new EventHandler(this.checkEventDataChanged);
                        }
                        catch (Exception)
                        {
                            ;
                        }
                        break;
                }
            }
        }

        private bool ValidateControls()
        {
            bool ret = true;
            // The null guard lets validation pass with no character checker; otherwise the
            // checker's result decides.
            if (checkerA1 != null) ret &= checkerA1.CheckAllAndAlarm(false);
            return ret;
        }

        /// <summary>
        /// Returns false only for a non-empty name that matches another entry in the list; an empty
        /// name is accepted here.
        /// </summary>
        private bool isValidDomainName()
        {
            string name = tbDomainName.Text;
            if (string.IsNullOrEmpty(name))
            {
                return true;
            }
            for (int i = 0; i < lbDomainNames.Items.Count; ++i)
            {
                // The cast assumes every list item is a DomainNameItem; any other item type throws
                // here.
                AuthenticationSettingsDlg.DomainNameItem item = (AuthenticationSettingsDlg.DomainNameItem)lbDomainNames.Items[i];
                // Check duplicated domain name
                if ((isNew || lbDomainNames.SelectedIndex != i) &&
                    (uiController.ControllerAuth.GetModel().AllowDomainServerConf))
                {
                    // The comparison ignores case, so "Corp" and "CORP" count as the same domain.
                    if (item.DomainName.Equals(name,
                            StringComparison.InvariantCultureIgnoreCase))
                    {
                        return false;
                    }
                }

            }
            return true;
        }
        #endregion Private

        private void btOK_Click(object sender, EventArgs e)
        {
            btOK.Focus();

            // The character check runs first; the duplicate check is reached only when it passes,
            // so at most one error box is shown per click.
            if (ValidateControls() == false)
            {
                TextBoxValueChecker.ShowErrorMessageBox();
            }
            else if (!isValidDomainName())
            {
                // Right-to-left UI cultures get right-aligned, RTL-reading message boxes.
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(StringResource.pacErrorDomainAlreadyExists, this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(StringResource.pacErrorDomainAlreadyExists, this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                // The fields, and so the public properties, change only on this path; any failed
                // check leaves the dialog open with the passed values intact.
                domainName = tbDomainName.Text;
                authServer1 = tbAuthServer1.Text;
                authServer2 = tbAuthServer2.Text;
                this.DialogResult = DialogResult.OK;
                // OR-assignment means a dialog with no edits never clears a change already
                // recorded on the controller.
                uiController.isDataChanged |= isDataChanged;
                Close();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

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
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperateDomainNameDlg));
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lblDomainName = new System.Windows.Forms.Label();
            this.tbDomainName = new System.Windows.Forms.TextBox();
            this.tbAuthServer1 = new System.Windows.Forms.TextBox();
            this.lblAuthServer1 = new System.Windows.Forms.Label();
            this.tbAuthServer2 = new System.Windows.Forms.TextBox();
            this.lblAuthServer2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btOK
            // 
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.Name = "btOK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lblDomainName
            // 
            resources.ApplyResources(this.lblDomainName, "lblDomainName");
            this.lblDomainName.Name = "lblDomainName";
            // 
            // tbDomainName
            // 
            resources.ApplyResources(this.tbDomainName, "tbDomainName");
            this.tbDomainName.Name = "tbDomainName";
            // 
            // tbAuthServer1
            // 
            resources.ApplyResources(this.tbAuthServer1, "tbAuthServer1");
            this.tbAuthServer1.Name = "tbAuthServer1";
            // 
            // lblAuthServer1
            // 
            resources.ApplyResources(this.lblAuthServer1, "lblAuthServer1");
            this.lblAuthServer1.Name = "lblAuthServer1";
            // 
            // tbAuthServer2
            // 
            resources.ApplyResources(this.tbAuthServer2, "tbAuthServer2");
            this.tbAuthServer2.Name = "tbAuthServer2";
            // 
            // lblAuthServer2
            // 
            resources.ApplyResources(this.lblAuthServer2, "lblAuthServer2");
            this.lblAuthServer2.Name = "lblAuthServer2";
            // 
            // OperateDomainNameDlg
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tbAuthServer2);
            this.Controls.Add(this.lblAuthServer2);
            this.Controls.Add(this.tbAuthServer1);
            this.Controls.Add(this.lblAuthServer1);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tbDomainName);
            this.Controls.Add(this.lblDomainName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OperateDomainNameDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        private IContainer components = null;
        private ListBox lbDomainNames;
        private Button btOK;
        private Button btCancel;
        private Label lblDomainName;
        private TextBox tbDomainName;
        private TextBox tbAuthServer1;
        private Label lblAuthServer1;
        private TextBox tbAuthServer2;
        private Label lblAuthServer2;
    }
}
