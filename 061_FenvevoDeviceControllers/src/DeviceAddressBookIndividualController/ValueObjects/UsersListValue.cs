/*
 * Wraps a list of UsersValue and offers lookups and selection handling over it. Users are found by
 * numeric id in GetUser and by login, optionally with auth type, in IsUserExists. AddUser refuses
 * an entry whose login and auth type are already present. GetSelectedUsers copies out the users
 * with IsUserSelected set, and the Populate and Select methods set that flag on this list's own
 * users, matched by id, from another list.
 */
using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects
{
    public class UsersListValue
    {
        //コンストラクタでインスタンス化を行う
        private List<UsersValue> users;

        ///<summary>
        /// Default constructor
        ///</summary>
        public UsersListValue()
        {
            users = new List<UsersValue>();
        }

        /// <summary>
        /// collection of users
        /// </summary>
        public UsersListValue(List<UsersValue> users)
        {
            // Keeps the caller's list object itself rather than a copy, so a later change made
            // through either reference is seen by both.
            this.users = users;
        }

        #region プロパティ

        public List<UsersValue> Users { get => users; }

        #endregion

        #region コレクション操作

        /// <summary>
        /// Converts userID with Convert.ToInt32 inside the loop and returns the first user whose
        /// UserID equals the result. It returns null when nothing matches or the list is empty.
        /// Text that is not a number makes Convert.ToInt32 throw.
        /// </summary>
        public UsersValue GetUser(String userID)
        {
            UsersValue usersValue = null;

            foreach (UsersValue user in users)
            {
                if (user.UserID.Equals(Convert.ToInt32(userID)))
                {
                    usersValue = user;
                    break;
                }
            }

            return usersValue;
        }
        public void AddUser(UsersValue user)
        {
            if (!IsUserExists(user))
                users.Add(user);
        }

        /// <summary>
        /// Only the first entry with the same login decides the result: it returns true when that
        /// entry's auth type also matches, and false otherwise, without looking at later entries.
        /// </summary>
        public bool IsUserExists(UsersValue user)
        {
            bool isExist = false;

            foreach (UsersValue val in users)
            {
                if (val.UserLogin.Equals(user.UserLogin))
                {
                    if (val.UserAuthType.Equals(user.UserAuthType))
                    {
                        isExist = true;
                        break;
                    }
                    else
                        break;
                }
            }

            return isExist;
        }

        public bool IsUserExists(string userLogin)
        {
            bool isExist = false;

            foreach (UsersValue val in users)
            {
                if (val.UserLogin.Equals(userLogin))
                {
                    isExist = true;
                    break;
                }
            }

            return isExist;
        }

        /// <summary>
        /// Adding through AddUser means that two selected users with the same login and auth type
        /// produce a single entry in the result.
        /// </summary>
        public UsersListValue GetSelectedUsers()
        {
            UsersListValue selectedUsers = new UsersListValue();

            foreach (UsersValue user in users)
            {
                if (user.IsUserSelected)
                    selectedUsers.AddUser(user);
            }

            return selectedUsers;
        }

        ///<summary>Populate the users with the selected users information</summary>
        public void PopulateSelectedUsers(UsersListValue selectedUsers)
        {
            UsersValue user;

            foreach (UsersValue selectedUser in selectedUsers.Users)
            {
                user = GetUser(selectedUser.UserID.ToString());

                if (user != null)
                    user.IsUserSelected = true;
            }
        }

        /// <summary>
        /// Does the same as PopulateSelectedUsers: it matches by UserID and only sets flags to
        /// true, never clearing a flag already set.
        /// </summary>
        public void SelectSelectedUsers(UsersListValue selectedUsers)
        {
            UsersValue user;

            foreach (UsersValue selectedUser in selectedUsers.Users)
            {
                user = GetUser(selectedUser.UserID.ToString());

                if (user != null)
                    user.IsUserSelected = true;
            }
        }

        ///<summary>Returns total selected users count</summary>
        public int GetSelectedUsersCount()
        {
            int selectcount = 0;

            foreach (UsersValue user in users)
            {
                if (user.IsUserSelected)
                    selectcount += 1;
            }

            return selectcount;
        }

        #endregion
    }
}
