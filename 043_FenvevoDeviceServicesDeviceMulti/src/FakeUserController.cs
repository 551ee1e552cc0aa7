#region Using Directives
using System;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.UserController;
using Fenvevo.Device.Controllers.UserController.Exceptions;
using Fenvevo.Device.Controllers.UserController.ModelHandling;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Core.Services.Messaging;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.CommonDeviceProperties;
#endregion

namespace Fenvevo.Device.Services.DeviceMultiSetService.Services
{
    public class FakeUserController : IUserController, ICloneable
    {
        /// <summary>
        /// Only the user list and the simple-login list start empty; userModel, accountCodes and
        /// security stay null until their setters run.
        /// </summary>
        public FakeUserController()
        {
            users = new UserListValue();
            simpleLogins = new List<SimpleLoginValue>();
        }

        /// <summary>
        /// Replaces the whole user list; there is no getter, so GetUserList is the only way to read
        /// the list back.
        /// </summary>
        public UserListValue Users
        {
            set { users = value; }
        }

        /// <summary>
        /// The setter copies the model's language and operation lists into the fields that Clone
        /// copies from. Assigning null throws, because the setter reads from the value.
        /// </summary>
        public UserModel UserModel
        {
            get { return userModel; }
            set 
            { 
                userModel = value;
                allLanguages = userModel.AllLanguages;
                allOperations = userModel.AllOperations;
            }
        }

        /// <summary>
        /// The list is kept by reference, so AddUser and EditUser append any new account codes to
        /// the caller's own list.
        /// </summary>
        public List<AccountValue> AccountCodes
        {
            set { accountCodes = value; }
        }

        public List<SimpleLoginValue> SimpleLogins
        {
            get { return simpleLogins; }
            set { simpleLogins = value; }
        }

        /// <summary>
        /// Nothing changes when the login is already taken. Otherwise an unknown account code is
        /// registered with the code as both of its values: a user with code "42" that is not in the
        /// list adds AccountValue("42", "42"). The user is then appended.
        /// </summary>
        public void AddUser(UserValue user)
        {
            if (users.IsUserExists(user.UserLogin))
            {
                throw new UserControllerException(
                    string.Format(ResourceService.GetString("exc_ctrl_user_exists"),
                    user.UserLogin));
            }

            bool isAccountExist = false;
            foreach (AccountValue accountCode in accountCodes)
            {
                if (accountCode.Code == user.UserAccountCode)
                {
                    isAccountExist = true;
                    break;
                }
            }

            if (!isAccountExist)
            {
                AccountValue account = new AccountValue(user.UserAccountCode, user.UserAccountCode);
                accountCodes.Add(account);
            }

            users.AddUser(user);
        }

        /// <summary>
        /// A failing user does not stop the loop. If several users fail, only the exception from
        /// the last failure is rethrown, and the users that succeeded stay added.
        /// </summary>
        public void AddUsers(UserValue[] users)
        {
            Exception exc = null;
            foreach (UserValue user in users)
            {
                try
                {
                    AddUser(user);
                }
                catch (Exception ex)
                {
                    exc = ex;
                }
            }

            if (exc != null)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Each user is either added or updated. Any exception from AddUser falls through to
        /// EditUser, and only an EditUser failure is recorded, so the last such failure is rethrown
        /// after every user has been tried.
        /// </summary>
        public void SetUsers(UserValue[] users)
        {
            Exception exc = null;
            foreach (UserValue user in users)
            {
                try
                {
                    AddUser(user);
                }
                catch (Exception)
                {
                    try
                    {
                        EditUser(user);
                    }
                    catch (Exception ex)
                    {
                        exc = ex;
                    }
                }
            }

            if (exc != null)
            {
                throw exc;
            }
        }

        /// <summary>
        /// The entry is replaced at its old index, so the list order is kept. The caller's object
        /// is the one stored, and a rename changes that same object.
        /// </summary>
        public void EditUser(UserValue user)
        {
            int editUserIndex = users.GetUserIndex(user.UserLogin);

            if (editUserIndex == -1)
            {
                throw new UserControllerException(
                    string.Format(
                    "Cannot edit user {0}. Cannot find user on the device.",
                    user.UserLogin));
            }

            // When renaming, the new login must be free. This check runs before the old entry is
            // removed, so a failed rename leaves the list unchanged.
            if (!string.IsNullOrEmpty(user.UserNewLogin))
            {
                if (users.IsUserExists(user.UserNewLogin))
                {
                    throw new UserControllerException(
                        string.Format(ResourceService.GetString("exc_ctrl_user_exists"),
                        user.UserNewLogin));
                }
            }

            // The old entry's index was read before it is removed. Inserting at that same index
            // puts the replacement back in the old position.
            users.RemoveUser(users.GetUser(editUserIndex));
            if (!string.IsNullOrEmpty(user.UserNewLogin))
            {
                user.UserLogin = user.UserNewLogin;
                user.UserNewLogin = null;
            }


            // Applies the same account-code registration as AddUser, so an edited user with an
            // unknown code also creates an entry.
            bool isAccountExist = false;
            foreach (AccountValue accountCode in accountCodes)
            {
                if (accountCode.Code == user.UserAccountCode)
                {
                    isAccountExist = true;
                    break;
                }
            }

            if (!isAccountExist)
            {
                AccountValue account = new AccountValue(user.UserAccountCode, user.UserAccountCode);
                accountCodes.Add(account);
            }
            
            users.Users.Insert(editUserIndex, user);
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes made by the caller change this controller.
        /// </summary>
        public List<AccountValue> GetAccountCodes()
        {
            return accountCodes;
        }

        /// <summary>
        /// Fires one USER_CONTROLLER_RESULT event per user, each with Count 1 and an empty
        /// DeviceID. While the loop runs, it listens for the cancel event. A cancel stops the loop
        /// and returns null, which the caller must tell apart from a list.
        /// </summary>
        public UserListValue GetUserList()
        {
            bool isCancled = false;

            IEventManager manager = EventManagerFactory.GetEventManager();
            GlobalEventHandler globalHandler = delegate(object sender, GlobalEventArgs gea) { isCancled = true; };
            // The handler only sets the local flag. The finally block removes it on every path
            // out, including the early return and any exception from FireEvent.
            manager.AddHandler("USER_CONTROLLER_CANCLE_EVENT", globalHandler);

            try
            {
                foreach (UserValue user in users.Users)
                {
                    // Cancellation is checked before each user, so users already reported stay
                    // reported even though null is returned.
                    if (isCancled) return null;

                    UserControllerResult resultValue = new UserControllerResult();
                    resultValue.DeviceID = string.Empty;
                    resultValue.Count = 1;
                    resultValue.Result = true;
                    resultValue.User = user;

                    GlobalEventArgs args = new GlobalEventArgs("USER_CONTROLLER_RESULT");
                    args.GetProperties().Add("USER_CONTROLLER_RESULT", resultValue);

                    EventManagerFactory.GetEventManager().FireEvent("USER_CONTROLLER_RESULT", this, args);
                }
            }
            finally
            {
                manager.RemoveHandler("USER_CONTROLLER_CANCLE_EVENT", globalHandler);
            }

            return users;
        }

        public UserModel GetUserModel()
        {
            return userModel;
        }

        /// <summary>
        /// Removes the user and the first Local-mode simple login whose user name matches that
        /// login. Simple logins with other authentication modes are left alone.
        /// </summary>
        public void RemoveUser(UserValue user)
        {
            int removeUserIndex = users.GetUserIndex(user.UserLogin);

            if (removeUserIndex == -1)
            {
                throw new UserControllerException(
                    string.Format(
                    "Cannot remove user {0}. Cannot find user on the device.",
                    user.UserLogin));
            }

            //delete user from simple login list too
            if (simpleLogins != null)
            {
                // The break right after Remove is needed because List<T> throws if enumeration
                // continues after the list has changed.
                foreach (SimpleLoginValue sl in simpleLogins)
                    if (sl.AuthenticationMode == AuthenticationTypes.Local)
                        if (sl.LoginUserName == user.UserLogin)
                        {
                            simpleLogins.Remove(sl);
                            break;
                        }
            }
            users.Users.RemoveAt(removeUserIndex);
        }

        /// <summary>
        /// Uses the same pattern as AddUsers: every user is tried, and only the last failure is
        /// rethrown.
        /// </summary>
        public void RemoveUsers(UserValue[] users)
        {
            Exception exc = null;
            foreach (UserValue user in users)
            {
                try
                {
                    RemoveUser(user);
                }
                catch (Exception ex)
                {
                    exc = ex;
                }
            }

            if (exc != null)
            {
                throw exc;
            }
        }

        public int GetUsersCount()
        {
            return users.Users.Count;
        }

        /// <summary>
        /// The getter reads through userModel and throws if no model has been set. The setter
        /// writes only the field that Clone copies, not the model.
        /// </summary>
        public List<string> AllLanguages
        {
            get
            {
                return userModel.AllLanguages;
            }
            set
            {
                allLanguages = value;
            }
        }

        public List<string> AllOperations
        {
            get
            {
                return userModel.AllOperations;
            }
            set
            {
                allOperations = value;
            }
        }

        /// <summary>
        /// The model names no shortcuts or card types, as on the device's controller.
        /// </summary>
        public List<string> AllShortCuts
        {
            // A new empty list is returned on every call, so adding items to it has no effect.
            get { return new List<string>(); }
        }

        public List<string> AllCardTypes
        {
            get { return new List<string>(); }
        }

        /// <summary>
        /// The user-login settings are kept in memory like the users.
        /// </summary>
        public SecurityValue GetSecurity()
        {
            return security;
        }

        public void SetSecurity(SecurityValue security)
        {
            this.security = security;
        }

        public bool IsIdCardActivated
        {
            get { return true; }
        }

        public bool IsFaxBoardInstalled
        {
            get { return true; }
        }

        public int GetSimpleLoginsCount()
        {
            return SimpleLogins.Count;
        }

        /// <summary>
        /// Sorts the stored list in place by ID, so its order stays sorted afterwards. Each entry
        /// is cloned, and the callback receives the same clone that is added to the returned list.
        /// A cancel returns the entries collected so far.
        /// </summary>
        public List<SimpleLoginValue> GetSimpleLoginList(UserControllerResultDelegate callback)
        {
            List<SimpleLoginValue> rSimpleLogins = new List<SimpleLoginValue>();

            // The flag is cleared on entry, so a cancel only counts if it is set while the loop
            // runs, for example from inside the callback.
            cancelCurrentOperationFlag = false;

            SimpleLogins.Sort(
                delegate(SimpleLoginValue v1, SimpleLoginValue v2)
                { return v1.ID.CompareTo(v2.ID); });

            foreach (SimpleLoginValue login in SimpleLogins)
            {
                if (cancelCurrentOperationFlag)
                {
                    break;
                }

                SimpleLoginValue copyLogin = (SimpleLoginValue)login.Clone();

                if (callback != null)
                {
                    UserControllerResult resValue = new UserControllerResult();
                    resValue.Result = true;
                    resValue.SimpleLogin = copyLogin;
                    callback(this, resValue);
                }

                rSimpleLogins.Add(copyLogin);
            }

            return rSimpleLogins;
        }

        /// <summary>
        /// Sets the flag that the four simple-login batch methods check before each item. Each of
        /// them clears it when it starts.
        /// </summary>
        public void CancelCurrentOperation()
        {
            cancelCurrentOperationFlag = true;
        }

        /// <summary>
        /// Users are dropped with their simple logins; the account codes stay.
        /// </summary>
        public void ClearUsers()
        {
            // A new list object is assigned, so a list returned earlier by GetUserList keeps its
            // old contents.
            users = new UserListValue();
            ClearSimpleLogins();
        }

        public void ClearSimpleLogins()
        {
            SimpleLogins.Clear();
        }

        /// <summary>
        /// With a callback, a failing entry is reported with Result false and its message as
        /// Reason, and the loop goes on. Without a callback, the first failure is rethrown, and
        /// entries added before it stay added. A cancel returns at once, and the remaining entries
        /// are not reported.
        /// </summary>
        public void AddSimpleLogins(SimpleLoginValue[] simpleLogins, UserControllerResultDelegate callback)
        {
            cancelCurrentOperationFlag = false;

            foreach (SimpleLoginValue serialLogin in simpleLogins)
            {
                if (cancelCurrentOperationFlag)
                    return;

                UserControllerResult resValue = new UserControllerResult();
                resValue.Result = true;
                resValue.SimpleLogin = serialLogin;

                try
                {
                    // For example, with MaxSipleLogins 5 and five entries stored, every further
                    // entry fails with the localized message.
                    if (SimpleLogins.Count >= userModel.MaxSipleLogins)
                        throw new Exception(
                            string.Format(LocalizeManager.GetLocalized("users_sl_max_number_of_simple_logins_has_been_reached"),
                            userModel.MaxSipleLogins));

                    // An ID of -1 asks for the lowest free ID in 1..MaxSipleLogins. For example,
                    // with max 4 and stored IDs 1 and 3, the list is [2, 4], so the entry gets 2.
                    // The ID is written onto the caller's object, so the callback sees it.
                    if (serialLogin.ID == -1)
                    {
                        List<int> idList = new List<int>();

                        for (int i = 1; i <= userModel.MaxSipleLogins; i++)
                            idList.Add(i);

                        foreach (SimpleLoginValue existsLogin in SimpleLogins)
                            idList.Remove(existsLogin.ID);

                        serialLogin.ID = idList[0];
                    }
                    else
                    {
                        //check if simple login with the same ID exists
                        foreach (SimpleLoginValue existsLogin in SimpleLogins)
                            if (existsLogin.ID == serialLogin.ID)
                                throw new Exception(
                                    string.Format(
                                    LocalizeManager.GetLocalized("exc_sl_ctrl_simple_login_exists"),
                                    serialLogin.ID));
                    }

                    // A clone is stored, so later changes to the caller's object do not reach the
                    // stored entry.
                    SimpleLogins.Add((SimpleLoginValue)serialLogin.Clone());
                }
                catch (Exception ex)
                {
                    if (callback == null)
                        throw;

                    resValue.Result = false;
                    resValue.Reason = ex.Message;
                }

                if (callback != null)
                    callback(this, resValue);
            }
        }

        /// <summary>
        /// Entries are matched by ID, and each match is replaced. The same callback-or-rethrow rule
        /// as AddSimpleLogins applies.
        /// </summary>
        public void EditSimpleLogins(SimpleLoginValue[] simpleLogins, UserControllerResultDelegate callback)
        {
            cancelCurrentOperationFlag = false;

            foreach (SimpleLoginValue serialLogin in simpleLogins)
            {
                if (cancelCurrentOperationFlag)
                    return;

                UserControllerResult resValue = new UserControllerResult();
                resValue.Result = true;
                resValue.SimpleLogin = serialLogin;

                try
                {
                    bool exists = false;

                    foreach (SimpleLoginValue login in SimpleLogins)
                        if (login.ID == serialLogin.ID)
                        {
                            // The replacement is appended at the end, so the list order changes
                            // until GetSimpleLoginList sorts it again. The break stops enumeration
                            // of the changed list.
                            SimpleLogins.Remove(login);
                            SimpleLogins.Add((SimpleLoginValue)serialLogin.Clone());
                            exists = true;
                            break;
                        }

                    if (!exists)
                        throw new Exception(
                            string.Format(
                            LocalizeManager.GetLocalized("exc_sl_ctrl_edit_fail_not_found"),
                            serialLogin.ID));
                }
                catch (Exception ex)
                {
                    if (callback == null)
                        throw;

                    resValue.Result = false;
                    resValue.Reason = ex.Message;
                }

                if (callback != null)
                    callback(this, resValue);
            }
        }

        /// <summary>
        /// Entries are matched only by ID; the other fields of each given entry are ignored. An ID
        /// that is not stored counts as a failure under the same callback-or-rethrow rule.
        /// </summary>
        public void RemoveSingleLogins(SimpleLoginValue[] simpleLogins, UserControllerResultDelegate callback)
        {
            cancelCurrentOperationFlag = false;

            foreach (SimpleLoginValue serialLogin in simpleLogins)
            {
                if (cancelCurrentOperationFlag)
                    return;

                UserControllerResult resValue = new UserControllerResult();
                resValue.Result = true;
                resValue.SimpleLogin = serialLogin;

                try
                {
                    bool exists = false;

                    foreach (SimpleLoginValue login in SimpleLogins)
                        if (login.ID == serialLogin.ID)
                        {
                            SimpleLogins.Remove(login);
                            exists = true;
                            break;
                        }

                    if (!exists)
                        throw new Exception(
                            string.Format(
                            LocalizeManager.GetLocalized("exc_sl_ctrl_remove_fail_not_found"),
                            serialLogin.ID));
                }
                catch (Exception ex)
                {
                    if (callback == null)
                        throw;

                    resValue.Result = false;
                    resValue.Reason = ex.Message;
                }

                if (callback != null)
                    callback(this, resValue);
            }
        }

        #region ICloneable Members

        /// <summary>
        /// Deep copy: users and quick-login entries are cloned, and account codes are rebuilt field
        /// by field. The user model is shared with the copy, which reads AllLanguages,
        /// AllOperations and MaxSipleLogins from it.
        /// </summary>
        public object Clone()
        {
            // The copy shares the same model object. This relies on accountCodes having been set,
            // since its loop reads that list.
            FakeUserController resultController = new FakeUserController();
            resultController.userModel = userModel;

            //users
            resultController.users = new UserListValue();
            // Each user is cloned, so changes in the copy do not reach this controller.
            foreach (UserValue user in users.Users)
            {
                UserValue userCopy = (UserValue)user.Clone();
                resultController.users.AddUser(userCopy);
            }

            //account codes
            List<AccountValue> newAccountCodes = new List<AccountValue>();
            AccountValue newAccount;
            foreach (AccountValue account in accountCodes)
            {
                newAccount = new AccountValue();
                newAccount.Code = account.Code;
                newAccount.Name = account.Name;
                newAccountCodes.Add(newAccount);
            }
            resultController.AccountCodes = newAccountCodes;

            //simple logins
            resultController.SimpleLogins = new List<SimpleLoginValue>();
            foreach (SimpleLoginValue sl in SimpleLogins)
                resultController.SimpleLogins.Add((SimpleLoginValue)sl.Clone());

            //languages and operations
            if (allLanguages != null)
                resultController.AllLanguages = new List<string>(allLanguages);

            if (allOperations != null)
                resultController.AllOperations = new List<string>(allOperations);

            return resultController;
        }

        #endregion

        private UserListValue users;
        private UserModel userModel;

        private List<AccountValue> accountCodes;
        private List<SimpleLoginValue> simpleLogins;
        private List<string> allLanguages;
        private List<string> allOperations;
        private SecurityValue security;

        /// <summary>
        /// One flag is shared by all simple-login batch methods, so a cancel stops whichever of
        /// them is running.
        /// </summary>
        bool cancelCurrentOperationFlag = false;
    }
}
