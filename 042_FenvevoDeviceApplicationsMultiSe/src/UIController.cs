/*
 * Runs a device-user management session on top of an IUserController that the caller assigns to
 * Controller before Start. Start opens the DeviceUsers dialog only when a controller is present,
 * and it passes this object to that dialog and to the OperateUser dialogs. Add, edit, remove,
 * refresh, advanced security and account code requests are forwarded to the controller.
 * DoOperation and SetSecurity turn UserControllerException into returned message strings, and
 * GetSecurity shows the message in a box instead. Captions come from the StringResource
 * ResourceManager loaded in the constructor, and Dispose releases the users form this object
 * created.
 */
namespace Fenvevo.Device.Applications.MultiSet
{
    #region uses
    using System;
    using System.Windows.Forms;
    using System.Data; // Enum

    using System.Reflection;           // assemblies
    using System.Collections.Generic;

    using System.Resources;            // resources
    using System.Globalization;        // culture info

    using System.Security.Cryptography; // rfc2898
    using System.Diagnostics;          // debugs

    using Fenvevo.Device.Common;
    using Fenvevo.Device.Controllers;
    using Fenvevo.Device.Data;
    using Fenvevo.Device.DeviceInfo;       // device info controller

    using Fenvevo.Device.Controllers.UserController;
    using Fenvevo.Device.Controllers.UserController.Exceptions;
    using Fenvevo.Device.Controllers.UserController.ModelHandling;
    using Fenvevo.Device.Controllers.UserController.ValueObjects;
    using Fenvevo.Device.Applications.MultiSet.Gui;
    using Fenvevo.Device.Applications.MultiSet.Properties.DataSources;
    #endregion

    public class UIController : IDisposable
    {
#region  fields
        /// <summary>Reference to User controller. </summary>
        private IUserController userController;

        // cultures
        private ResourceManager resources;

        /// <summary>Storage for selected devices. </summary>
        private List<string> deviceList;

        private string ipAddress;

        private string modelName;

        /// <summary>
        /// This cache is filled on the first GetAccountCodes call, and later calls return the same
        /// list without asking the controller again.
        /// </summary>
        private List<AccountValue> accCodes;

        private string deviceUsersCaption;
        private string logInCaption;
        /// <summary>
        /// Assigned by ShowDeviceUsers. AddUser and EditUser update its grid, so they need Start to
        /// have shown the form first.
        /// </summary>
        private DeviceUsers usersForm;

        /// <summary>Enum, lists user operations. </summary>
        public enum UserOperations
        {
            /// <summary>
            /// In DoOperation, Refresh reloads the whole list, while Add, Edit and Remove apply to
            /// each user in turn.
            /// </summary>
            Add, Edit, Remove, Refresh
        }

        /// <summary>Delegate for pass Advanced Security Settings. </summary>
        public delegate void UIAuthDelegate();

#endregion

#region properties
        /// <summary> Access to IUserController. </summary>
        public IUserController Controller
        {
            get { return this.userController; }
            set { this.userController = value; }
        }

        /// <summary>
        /// This property is write-only. Each assignment replaces the list with a new one holding
        /// just this ID, so only the last value set is kept.
        /// </summary>
        public string DeviceID
        {
            set
            {
                this.deviceList = new List<string>();
                this.deviceList.Add(value);

            }
        }

        public string IpAddress
        {
            get { return this.ipAddress; }
            set { this.ipAddress = value; }
        }
        public string ModelName
        {
            get { return this.modelName; }
            set { this.modelName = value; }
        }

#endregion
#region Constructor
        public UIController()
        {
            // The resources must be loaded before the captions below, because GetLocalizedString
            // reads them from this manager.
            this.resources = new ResourceManager(typeof(Fenvevo.Device.Applications.MultiSet.Resources.StringResource));
            this.deviceUsersCaption = this.GetLocalizedString("dev_users");
            this.logInCaption = this.GetLocalizedString("device_users_login");
        }
#endregion

#region Public Methods
        /// <summary> Get translated string from resource file for specified key </summary>
        /// <param name="key"></param>
        public string GetLocalizedString(string key)
        {
            // Looks the key up for the current UI culture. Dispose sets resources to null, so
            // calling this after Dispose throws NullReferenceException.
            return this.resources.GetString(key);
        }

        /// <summary> Method start user interface. </summary>
        public void Start()
        {
            // When no DeviceID was set, GetInitialParams clears ipAddress and still succeeds.
            if (!this.GetInitialParams())
            {
                MessageBox.Show("Cannot get initial parameters from the device's list.", this.deviceUsersCaption,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                // Blocks until the users dialog closes, because ShowDeviceUsers opens it with
                // ShowDialog.
                this.ShowDeviceUsers();
            }

        }

        public UserModel GetUserModel()
        {
            return this.userController.GetUserModel();
        }

        public void AddUser()
        {
            // Passes null as the user because none exists yet. After OK, the dialog's User
            // property supplies the record to add to the grid.
            using (OperateUser dlgAddUser = new OperateUser(UIController.UserOperations.Add, this.GetUserModel(), null, this))
            {
                DialogResult dr = dlgAddUser.ShowDialog();

                // when user pressed the OK button:
                if (dr == DialogResult.OK)
                {
                    // add user also to the grid:
                    this.usersForm.AddUserToGrid(dlgAddUser.User);
                }
            }
        }

        /// <summary>
        /// The row argument names the grid line that is overwritten with the dialog's edited user
        /// after OK.
        /// </summary>
        public void EditUser(UserValue user, DeviceUsersDataSet.UsersRow row)
        {
            using (OperateUser dlgEditUser = new OperateUser(UIController.UserOperations.Edit, this.GetUserModel(), user, this))
            {
                DialogResult dr = dlgEditUser.ShowDialog();

                // when user pressed the OK button:
                if (dr == DialogResult.OK)
                {
                    // change user also in the grid:
                    this.usersForm.ModifyUserInGrid(dlgEditUser.User, row);
                }
            }
        }

        public string RemoveUser(UserListValue users)
        {
            // An empty string means every user was removed. Otherwise it holds the controller's
            // error message for the caller to show.
            return this.DoOperation(UserOperations.Remove, ref users);
        }

        public void AdvancedSecurity()
        {
            return;
        }

        /// <summary>
        /// Returns null after showing the message when the controller throws
        /// UserControllerException. Any other exception propagates to the caller.
        /// </summary>
        public SecurityValue GetSecurity()
        {
            SecurityValue retValue = null;
            try
            {
                retValue = this.userController.GetAdvancedSecurity();
            }
            catch (UserControllerException ex)
            {
                MessageBox.Show(ex.Message);
            }
            return retValue;
        }

        /// <summary>
        /// Returns an empty string on success, or otherwise the UserControllerException message;
        /// unlike GetSecurity, this method shows nothing itself.
        /// </summary>
        public string SetSecurity(SecurityValue value)
        {
            string retValue = string.Empty;

            try
            {
                this.userController.SetAdvancedSecurity(value);
            }
            catch (UserControllerException ex)
            {
                retValue = ex.Message;
            }
            return retValue;
            
        }

        public List<AccountValue> GetAccountCodes()
        {
            if (this.accCodes == null)
            {
                this.accCodes = this.userController.GetAccountCodes();
            }
            return this.accCodes;
        }

        /// <summary>
        /// Returns an empty string on success, or otherwise the message of the first exception
        /// thrown. For Refresh, usersList is replaced by the controller's list, which is why it is
        /// passed by ref. For the other operations, users are sent in order and the loop stops at
        /// the first exception, so users already processed stay changed. For example, removing
        /// three users where the second fails leaves the first removed and the third untouched.
        /// </summary>
        public string DoOperation(UserOperations operation, ref UserListValue usersList)
        {
            string retValue = string.Empty;
            // The wait cursor covers the controller calls, and the finally block restores the
            // default cursor on every path.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (operation == UserOperations.Refresh)
                {
                    usersList = this.userController.GetUserList();
                }
                else foreach (UserValue user in usersList.Users)
                {
                    switch (operation)
                    {
                        case (UserOperations.Add):
                            this.userController.AddUser(user);
                            break;
                        case (UserOperations.Edit):
                            this.userController.EditUser(user);
                            break;
                        case (UserOperations.Remove):
                            this.userController.RemoveUser(user);
                            break;
                    }
                }
            }
            catch (UserControllerException ex)
            {
                Cursor.Current = Cursors.Default;
                retValue = ex.Message;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                retValue = ex.Message;
            }
            finally
            {
                Cursor.Current = Cursors.Default;

            }
            return retValue;
            
        }




#endregion

#region IDisposable Members

        /// <summary>
        /// Disposes only the form this object created; the userController is not disposed here.
        /// </summary>
        public void Dispose()
        {
            if (this.usersForm != null)
            {
                this.usersForm.Dispose();
            }
            this.resources = null;
        }
#endregion

#region private methods

        /// <summary> Get setup parameters. </summary>
        private bool GetInitialParams()
        {
            bool retValue = true;

            // With no DeviceID set, the session proceeds with an empty IP address.
            if (this.deviceList == null)
            {
                this.ipAddress = string.Empty;
                return true;
            }

            string deviceID = this.deviceList[0];

            return retValue;
        }

        private void ShowDeviceUsers()
        {
            // Without a controller, nothing is shown and Start returns without any message.
            if (this.userController != null)
            {
                this.usersForm = new DeviceUsers(this);
                this.usersForm.ShowDialog();
            }
        }

#endregion

    }
}
