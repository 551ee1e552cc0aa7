/*
 * Rejects a login name typed into a text box when another network-server login in the controller's
 * SimpleLoginsCache already uses it. This check runs only while CheckerClass reports
 * isNetworkRDBCecked. CheckerClass supplies the cache, the login being edited and the name shown
 * in the error text. CheckAllAndAlarm runs CheckValue on the text of every visible registered
 * control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Device.Controllers.UserController;
using Csp = Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceUsers.Gui
{
    public class NetworkUserIdCheker: TextBoxValueChecker
    {
        private List<int> unusedIds = null;

        private OperateSimpleLogin2 CheckerClass = null;
        public NetworkUserIdCheker(List<int> pUnusedIds, OperateSimpleLogin2 _CheckerClass)
        {
            unusedIds = pUnusedIds;
            CheckerClass = _CheckerClass;
        }

        public List<int> UnusedIds
        {
            get { return unusedIds; }
            set { unusedIds = value; }
        }


        public override string ValueDescription
        {
            get
            {
                // The localized message takes the current login user name text as its only format
                // argument.
                return string.Format(LocalizeManager.GetLocalized("users_sl_user_used"),CheckerClass.GetTxbLoginUserNameText());
            }
        }
        public override bool CheckValue(string s)
        {
            s = s.Trim();
            // Blank or whitespace-only input passes here.
            if (s.Length > 0)
            {
                try
                {
                    // When isNetworkRDBCecked is false, no name is rejected.
                    if (CheckerClass.isNetworkRDBCecked())
                    {
                        foreach (SimpleLoginValue _SimpleLogin in CheckerClass.uiController.SimpleLoginsCache)
                        {
                            if (_SimpleLogin.AuthenticationMode == AuthenticationTypes.NetworkServer)
                                if (_SimpleLogin.LoginUserName == s) if (_SimpleLogin.ID != CheckerClass.SimpleLogin.ID) return false;
                        }
                    }
                    return true;
                }
                catch (Exception)
                {
                    // Any exception during the lookup makes the value pass instead of failing.
                    return true;
                }
            }
            else return true;
        }

        public  virtual bool CheckAllAndAlarm(bool clearErrorOnChange)
        {
            bool ret = true;
            List<Control> cs = new List<Control>(ctrlsState.Keys);
            foreach (Control control in cs)
            {
                ClearErrorProvider(control);
                if (control.Visible)
                    if (!CheckValue(control.Text))
                    {
                        SetErrorProvider(control, clearErrorOnChange);
                        ret = false;
                    }
            }
            return ret;
        }
    }
}
