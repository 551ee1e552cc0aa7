/*
 * A modal dialog for adding or editing one SimpleLoginValue: its ID, icon, display name,
 * authentication mode, login user name and password, and password-login flag. The four-argument
 * constructor chains to the one-argument constructor, which fills the mode and icon lists and
 * registers the input checkers, and then loads the given value into the controls through
 * UpdateControls. Switching the authentication mode swaps the user-name box between a remembered
 * local name and a remembered network name. On OK, ValidateControls runs every checker, and only
 * if all pass does UpdateSimpleLoginValue copy the controls back into SimpleLogin and close with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.UserController.ModelHandling;

namespace Fenvevo.Device.Applications.DeviceUsers.Gui
{
    public partial class OperateSimpleLogin : Form
    {
        /// <summary>
        /// Static, so it is shared by every instance; each constructor overwrites it from the
        /// UIController before icon items are built, because IconItem reads it through
        /// getIconSetType.
        /// </summary>
        private static string iconType=string.Empty;

        private class IDItem
        {
            private int id;
            private string idStr;

            public IDItem()
            {
            }

            /// <summary>
            /// A pID of zero or less shows the localized automatic-ID text instead of a number; for
            /// example -1, the first entry added for a new login, shows that text, while 5 shows
            /// "5".
            /// </summary>
            public IDItem(int pID)
            {
                this.id = pID;
                if (id > 0)
                    this.idStr = this.id.ToString();
                else
                    this.idStr = LocalizeManager.GetLocalized("users_sl_id_auto");
            }

            public int ID
            {
                get { return this.id; }
                set { this.id = value; }
            }

            public string IDStr
            {
                get { return this.idStr; }
                set { this.idStr = value; }
            }

            public override string ToString()
            {
                return this.IDStr;
            }
        }

        private class IconItem
        {
            private int number;
            private Image icon;
            private string name;

            public IconItem(int pNumber)
            {
                this.number = pNumber;
                // Formats the number with two digits, so 3 becomes "03", which is appended to the
                // localized name key and the image resource key.
                string web = number.ToString("D2");
                // Only the two set names below are handled; for any other iconType, name and icon
                // stay null.
                if ((OperateSimpleLogin.getIconSetType()).Equals("Icon set 1"))
                {
                    this.name = LocalizeManager.GetLocalized("users_sl_icon_name_" + web);
                    this.icon = (Image)Properties.Resources.ResourceManager.GetObject("ico_selectIcon_l_" + web);
                }
                if ((OperateSimpleLogin.getIconSetType()).Equals("Icon set 2"))
                {
                    this.name = LocalizeManager.GetLocalized("users_sl_icon_name2_" + web);
                    this.icon = (Image)Properties.Resources.ResourceManager.GetObject("ico_login_select" + web);
                }
            }

            public int Number
            {
                get { return this.number; }
            }

            public Image Icon
            {
                get { return this.icon; }
            }

            public string Name
            {
                get { return this.name; }
            }
        }

        private bool isNew = false;
        /// <summary>
        /// IDs offered to a new entry, listed after the automatic entry.
        /// </summary>
        private List<int> listAvailableID = new List<int>();

        private SimpleLoginValue simpleLogin = null;
        private UserModel userModel = null;

        private TextBoxValueCharSetChecker checkerName;
        private EmptyLoginUserNameChecker checkerEmpty;
        private TextBoxValueCharSetChecker checkerLogin;
        private Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers.UPNChecker upnChecker;

        /// <summary>
        /// The user name for whichever mode is not shown is kept here, so switching modes back and
        /// forth restores what each mode held; localLoginUserID stays -1 unless a loaded value
        /// supplies one.
        /// </summary>
        private string localLoginUserName = "";
        private int localLoginUserID = -1;
        private string networkLoginUserName = "";
        private string alternativeMessage;

        internal UIController uiController;

        /// <summary>
        /// Mode items are re-added so that index 0 is Local and index 1 is Network; UpdateControls,
        /// UpdateSimpleLoginValue and the mode handler all rely on that order. txbLoginUserName
        /// gets both the empty-name checker and the network-user-name character checker. userModel
        /// stays null with this constructor alone.
        /// </summary>
        public OperateSimpleLogin(UIController pUIController)
        {
            InitializeComponent();

            cmbAuthenticationMode.Items.Clear();
            cmbAuthenticationMode.Items.Add(LocalizeManager.GetLocalized("users_sl_authentication_mode_local"));
            cmbAuthenticationMode.Items.Add(LocalizeManager.GetLocalized("users_sl_authentication_mode_network"));

            checkerName = new TextBoxValueCharSetChecker(CharSets.CharPatterns.Names);
            checkerName.RegisterTextBox(txbName);

            checkerEmpty = new EmptyLoginUserNameChecker();
            checkerEmpty.RegisterTextBox(txbLoginUserName);
            this.alternativeMessage = LocalizeManager.GetLocalized("users_sl_empty_login_user_name_message");

            checkerLogin = new TextBoxValueCharSetChecker(CharSets.CharPatterns.NetworkUserNames);
            checkerLogin.RegisterTextBox(txbLoginUserName);
            checkerLogin.RegisterTextBox(txbLoginPassword);

            this.upnChecker = new Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers.UPNChecker();
       
            this.uiController = pUIController;
            
            // Must come before the icon loop, since each IconItem picks its name and image by this
            // value.
            OperateSimpleLogin.iconType = this.uiController.GetIconType();

            cmbIcon.Items.Clear();
            // Icons are numbered 1 to 40, so a combo index is always IconID minus 1.
            for (int i = 1; i <= 40; i++)
                cmbIcon.Items.Add(new IconItem(i));

        }

        public OperateSimpleLogin(
            UIController pUIController,
            SimpleLoginValue pSimpleLoginValue,
            List<int> pListAvailableID,
            bool pIsNew
        ) : this(pUIController)
        {
            this.uiController = pUIController;
            this.isNew = pIsNew;

            // The mode handler asks this model whether UPN-format user names are allowed.
            this.userModel = pUIController.Controller.GetUserModel();

            this.simpleLogin = pSimpleLoginValue;
            this.listAvailableID = pListAvailableID;

            OperateSimpleLogin.iconType = this.uiController.GetIconType();

            // Runs after simpleLogin, listAvailableID and userModel are set, because
            // UpdateControls and the mode handler it triggers read them.
            this.UpdateControls(this.SimpleLogin);

            if (this.IsNew)
            {
                this.Text = LocalizeManager.GetLocalized("users_sl_add_simple_login");
                btnOK.Text = LocalizeManager.GetLocalized("users_sl_button_add");
            }
        }

        public bool IsNew
        {
            get { return this.isNew; }
        }

        public SimpleLoginValue SimpleLogin
        {
            get { return this.simpleLogin; }
        }

        public UserModel UserModel
        {
            get { return this.userModel; }
        }

        public String getIconType
        {
            get { return OperateSimpleLogin.iconType; }
        }

        protected void UpdateControls(SimpleLoginValue pSimpleLoginValue)
        {
            // With no value, the controls keep their initial state.
            if (pSimpleLoginValue == null)
                return;

            cmbID.Items.Clear();
            if (!this.IsNew)
            {
                cmbID.Items.Add(new IDItem(pSimpleLoginValue.ID));
            }
            else
            {
                // For a new entry, index 0 is the automatic ID (-1) and is selected by default.
                cmbID.Items.Add(new IDItem(-1));
                foreach (int i in this.listAvailableID)
                    cmbID.Items.Add(new IDItem(i));
            }
            cmbID.SelectedIndex = 0;
            cmbID.Enabled = this.IsNew;

            if (this.IsNew)
                cmbIcon.SelectedIndex = 0;
            else
                cmbIcon.SelectedIndex = pSimpleLoginValue.IconID - 1;

            txbName.Text = pSimpleLoginValue.Name;

            // A new entry always starts in Local mode, whatever its AuthenticationMode holds.
            if (this.IsNew || pSimpleLoginValue.AuthenticationMode == AuthenticationTypes.Local)
            {
                // Setting the index raises cmbAuthenticationMode_SelectedIndexChanged, which swaps
                // the user-name text; the assignments below then overwrite that text with the
                // loaded value. In the Network branch, that handler is what registers the UPN
                // checker.
                cmbAuthenticationMode.SelectedIndex = 0;

                txbLoginPassword.Text = "";
                txbLoginPassword.Enabled = false;

                txbLoginUserName.Text = this.localLoginUserName = pSimpleLoginValue.LoginUserName;
                this.localLoginUserID = pSimpleLoginValue.LoginUserNameId;
                txbLoginUserName.Enabled = false;
                txbLoginUserName.ReadOnly = true;

                btnSelectFromList.Enabled = true;

                checkerEmpty.AlternativeDescription = this.alternativeMessage;
            }
            else // pSimpleLoginValue.AuthenticationMode == AuthenticationTypes.Network
            {
                cmbAuthenticationMode.SelectedIndex = 1;

                txbLoginPassword.Text = pSimpleLoginValue.LoginPassword;
                txbLoginPassword.Enabled = true;

                txbLoginUserName.Text = this.networkLoginUserName = pSimpleLoginValue.LoginUserName;
                txbLoginUserName.Enabled = true;
                txbLoginUserName.ReadOnly = false;

                btnSelectFromList.Enabled = false;

                checkerEmpty.AlternativeDescription = null;
            }

            // The inner assignment sets the On button from PasswordLogin and the Off button gets
            // the opposite; PasswordLogin true checks On and unchecks Off.
            rdbPasswordLoginOff.Checked = !(rdbPasswordLoginOn.Checked = pSimpleLoginValue.PasswordLogin);
        }

        /// <summary>
        /// Fills the passed object in place, or a new one if it is null, and returns it.
        /// </summary>
        protected SimpleLoginValue UpdateSimpleLoginValue
        (
            SimpleLoginValue pSimpleLoginValue
        )
        {
            if (pSimpleLoginValue == null)
                pSimpleLoginValue = new SimpleLoginValue();

            pSimpleLoginValue.ID = ((IDItem)cmbID.SelectedItem).ID;
            pSimpleLoginValue.IconID = ((IconItem)cmbIcon.SelectedItem).Number;
            pSimpleLoginValue.Name = txbName.Text;

            if (cmbAuthenticationMode.SelectedIndex == 0)    // Local
            {
                pSimpleLoginValue.AuthenticationMode = AuthenticationTypes.Local;
                pSimpleLoginValue.LoginUserName = txbLoginUserName.Text;
                // In Local mode LoginPassword is not written, so the object keeps whatever
                // password it already had.
                pSimpleLoginValue.LoginUserNameId = this.localLoginUserID;
            }
            else // Network
            {
                // In Network mode LoginUserNameId is left unchanged.
                pSimpleLoginValue.AuthenticationMode = AuthenticationTypes.Network;
                pSimpleLoginValue.LoginUserName = txbLoginUserName.Text;
                pSimpleLoginValue.LoginPassword = txbLoginPassword.Text;
            }

            pSimpleLoginValue.PasswordLogin = rdbPasswordLoginOn.Checked;

            return pSimpleLoginValue;
        }

        protected bool ValidateControls()
        {
            // Uses &= instead of && so every checker runs and can flag its own fields; the result
            // is true only if all of them pass.
            bool returnValue = true;

            if (this.checkerEmpty != null)
                returnValue &= checkerEmpty.CheckAllAndAlarm(false);

            if (this.checkerName != null)
                returnValue &= checkerName.CheckAllAndAlarm(false);

            if (this.checkerLogin != null)
                returnValue &= checkerLogin.CheckAllAndAlarm(false);

            if (this.upnChecker != null)
                returnValue &= upnChecker.CheckAllAndAlarm(false);
          
            return returnValue;
        }

        protected static string getIconSetType()
        {
            return OperateSimpleLogin.iconType;
        }    

        private void cmbAuthenticationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbAuthenticationMode.SelectedIndex == 0)    // Local
            {
                txbLoginPassword.Enabled = false;

                // Saves the typed network name before the local name is shown, so switching back
                // can restore it.
                this.networkLoginUserName = txbLoginUserName.Text;
                txbLoginUserName.Text = this.localLoginUserName;
                txbLoginUserName.Enabled = false;
                txbLoginUserName.ReadOnly = true;

                btnSelectFromList.Enabled = true;

                // Local names are chosen rather than typed, so UPN checking is dropped and the
                // length limit returns to 64.
                this.upnChecker.UnregisterTextBox(txbLoginUserName);
                txbLoginUserName.MaxLength = 64;

                this.checkerEmpty.AlternativeDescription = this.alternativeMessage;
            }
            else // Network
            {
                // UPN checking and the 321-character limit apply only when the model supports UPN
                // names; otherwise MaxLength is left as it was.
                if (userModel.IsLoginUserNameUpnFormatSupported())
                {
                    this.upnChecker.RegisterTextBox(txbLoginUserName);
                    txbLoginUserName.MaxLength = 321;
                }

                txbLoginPassword.Enabled = true;

                this.localLoginUserName = txbLoginUserName.Text;
                txbLoginUserName.Text = this.networkLoginUserName;
                txbLoginUserName.Enabled = true;
                txbLoginUserName.ReadOnly = false;

                btnSelectFromList.Enabled = false;

                this.checkerEmpty.AlternativeDescription = null;
            }
            return;
        }

        private void btnSelectFromList_Click(object sender, EventArgs e)
        {
            // Opens a separate modal instance built with only the UIController, so UpdateControls
            // never runs for it.
            OperateSimpleLogin operateSimpleLogin = new OperateSimpleLogin(this.uiController);
            operateSimpleLogin.ShowDialog();
        }

        private void cmbIcon_DrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index is -1 when the edit area draws with nothing selected; the background and
            // focus rectangle are still drawn then.
            IconItem ii = e.Index >= 0 ? cmbIcon.Items[e.Index] as IconItem : null;

            e.DrawBackground();
            if ((e.State & DrawItemState.Focus) != 0)
                e.DrawFocusRectangle();

            if (ii != null)
            {
                // The image sits 1 pixel in from the corner and the name starts 37 pixels across
                // and 10 down; the text is white on the selected highlight and black otherwise.
                e.Graphics.DrawImageUnscaled(ii.Icon, e.Bounds.Location + new Size(1, 1));
                if ((e.State & DrawItemState.Selected) != 0)
                    e.Graphics.DrawString(ii.Name, e.Font, Brushes.White, e.Bounds.Location + new Size(37, 10));
                else
                    e.Graphics.DrawString(ii.Name, e.Font, Brushes.Black, e.Bounds.Location + new Size(37, 10));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Also reached by Esc, since this button is the form's CancelButton.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open after the warning, and simpleLogin is not touched.
            if (!this.ValidateControls())
            {
                MessageBox.Show
                (
                    LocalizeManager.GetLocalized("SomeFieldsIncorrect"),
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );

                return;
            }

            // When SimpleLogin was passed in, this changes that same object, so the caller's value
            // is updated in place.
            this.simpleLogin = UpdateSimpleLoginValue(this.SimpleLogin);

            this.DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Opens the help page for this window when help is requested, for example with F1.
        /// </summary>
        private void OperateSimpleLogin_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.OperateSimpleLogin);
        }
    }
}
