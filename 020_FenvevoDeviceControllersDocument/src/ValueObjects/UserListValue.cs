/*
 * Keeps a list of UserValue entries keyed by login name and builds it from either of two device
 * user-list responses. Both device constructors go through AddUser, which drops any entry whose
 * login is already present, so the first user seen for a login wins. Lookup by login or by
 * position, index search and removal all act on the same list, and logins are compared ordinally
 * and case-sensitively. The constructor that takes a list adopts that list as it is.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects
{
    public class UserListValue
    {
        private List<UserValue> users;

        public UserListValue()
        {
            this.users = new List<UserValue>();
        }

        public UserListValue(List<UserValue> users)
        {
            this.users = users;
        }

        /// <summary>
        /// Reads UserCount entries from UserInfo rather than using the array's length, so UserCount
        /// must not exceed the array size.
        /// </summary>
        public UserListValue(USER_INFO_LIST users)
        {
            this.users = new List<UserValue>();
            for (int i = 0; i < users.UserCount; i++)
            {
                UserValue value = new UserValue(users.UserInfo[i]);
                this.AddUser(value);
            }
        }

        /// <summary>
        /// Walks the whole user_information array; users with repeated logins are dropped by
        /// AddUser.
        /// </summary>
        public UserListValue(get_user_information_listResponse users)
        {
            this.users = new List<UserValue>();
            for (int i = 0; i < users.user_information.Length; i++)
            {
                UserValue value = new UserValue(users.user_information[i]);
                this.AddUser(value);
            }
        }

        public List<UserValue> Users
        {
            get { return this.users; }
        }

        /// <summary>
        /// Returns the first user whose login matches, or null when none does.
        /// </summary>
        public UserValue GetUser(String userLogin)
        {
            UserValue user = null;

            foreach (UserValue u in users)
            {
                if (u.UserLogin.Equals(userLogin))
                {
                    user = u;
                    break;
                }
            }

            return user;
        }

        /// <summary>
        /// For 3 users, valid indexes are 0 to 2; anything below 0 or at least Count throws
        /// IndexOutOfRangeException.
        /// </summary>
        public UserValue GetUser(int index)
        {
            if (index < 0 || index >= users.Count)
            {
                throw new IndexOutOfRangeException();
            }
            return users[index];
        }

        public int GetUserIndex(UserValue searchedUser)
        {
            return GetUserIndex(searchedUser.UserLogin);
        }

        /// <summary>
        /// Returns the zero-based position of the first matching login, or -1 when no user has that
        /// login.
        /// </summary>
        public int GetUserIndex(String searchedUserLogin)
        {
            int ret = -1;
            int i = 0;

            foreach (UserValue value in this.users)
            {
                if (value.UserLogin.Equals(searchedUserLogin))
                {
                    ret = i;
                    break;
                }
                i++;
            }

            return ret;
        }

        public void AddUser(UserValue user)
        {
            if (!IsUserExists(user))
                this.users.Add(user);
        }

        public bool IsUserExists(UserValue user)
        {
            bool ret = false;

            foreach (UserValue u in users)
            {
                if (u.UserLogin.Equals(user.UserLogin))
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        public bool IsUserExists(String userLogin)
        {
            bool ret = false;

            foreach (UserValue u in users)
            {
                if (u.UserLogin.Equals(userLogin))
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// List.Remove uses the default equality comparer, which here falls to reference equality,
        /// so only the very instance held in the list is removed, not another object with the same
        /// login.
        /// </summary>
        public bool RemoveUser(UserValue user)
        {
            return this.users.Remove(user);
        }

        public void RemoveAllUser()
        {
            this.users.Clear();
        }
    }
}
