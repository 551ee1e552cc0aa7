/*
 * Builds its controls first and fills the list only afterwards, because FillUsers adds items to
 * listUsers. Each item keeps its UsersValue in Tag, and BtnOKClick reads those back to build a
 * fresh selection. The cap on checked users is enforced as each box is checked, in the ItemCheck
 * handler, not when OK is pressed.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditIndvAddDialogs
{
    /// <summary>
    /// The users of an individual address book: the device's users (from the controller's user
    /// list) with a check box each, those already chosen checked. OK keeps the checked users in
    /// the UIController's SelectedUsers; no more than MaxSpecifiedUsers less the accounts already
    /// chosen can be checked.
    /// </summary>
    public class UsersList : Form
    {
        private readonly UIController uiController;
        private readonly ListView listUsers = new ListView();
        private readonly Label lblHeader = new Label();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public UsersList(UIController uiController, string indvAddName, int sourceType)
        {
            this.uiController = uiController;
            InitializeComponent();
            // Falls back to a fixed English title when the controller has no string for the key.
            Text = uiController.GetLocalizedString("iab_users") ?? "Users";
            lblHeader.Text = indvAddName;
            FillUsers();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            lblHeader.Dock = DockStyle.Top;
            lblHeader.Height = 24;
            listUsers.Dock = DockStyle.Fill;
            listUsers.View = View.Details;
            listUsers.CheckBoxes = true;
            listUsers.FullRowSelect = true;
            listUsers.Columns.Add(LocalizeManager.GetLocalized("user_login"), 160);
            listUsers.Columns.Add(LocalizeManager.GetLocalized("user_name"), 200);
            listUsers.ItemCheck += ListUsersItemCheck;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 36;
            btnCancel.Text = LocalizeManager.GetLocalized("cancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnOK.Text = LocalizeManager.GetLocalized("ok");
            btnOK.Click += BtnOKClick;
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            Controls.Add(listUsers);
            Controls.Add(lblHeader);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(400, 320);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
            ResumeLayout(false);
        }

        private void FillUsers()
        {
            UsersListValue users = uiController.Controller.GetUserList();
            // A null user list leaves the list empty; pressing OK then stores an empty selection.
            if (users == null)
            {
                return;
            }
            listUsers.BeginUpdate();
            foreach (UsersValue user in users.Users)
            {
                ListViewItem item = new ListViewItem(new string[] { user.UserLogin, user.UserName });
                item.Tag = user;
                item.Checked = uiController.SelectedUsers.IsUserExists(user);
                listUsers.Items.Add(item);
            }
            listUsers.EndUpdate();
        }

        private void ListUsersItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck runs before the state changes, so CheckedItems does not yet count this
            // item. For example, with MaxSpecifiedUsers at 10 and AccountingUsersCount at 3,
            // allowed is 7, and checking an eighth user is refused. A MaxSpecifiedUsers of zero or
            // less means there is no cap.
            int allowed = uiController.MaxSpecifiedUsers - uiController.AccountingUsersCount;
            if (e.NewValue == CheckState.Checked && uiController.MaxSpecifiedUsers > 0
                && listUsers.CheckedItems.Count >= allowed)
            {
                e.NewValue = CheckState.Unchecked;
                MessageBox.Show(this, string.Format(LocalizeManager.GetLocalized("AbMaxUsersReach"), uiController.MaxSpecifiedUsers), Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void BtnOKClick(object sender, EventArgs e)
        {
            UsersListValue selected = new UsersListValue();
            foreach (ListViewItem item in listUsers.CheckedItems)
            {
                UsersValue user = (UsersValue)item.Tag;
                user.IsUserSelected = true;
                selected.AddUser(user);
            }
            uiController.SelectedUsers = selected;
            // The data is marked as changed on every OK, even when the same users were checked.
            uiController.isDataChanged = true;
            DialogResult = DialogResult.OK;
        }
    }
}
