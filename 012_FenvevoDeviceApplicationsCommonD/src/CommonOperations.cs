/*
 * Static helpers shared by the device property screens. They open a device's web page in the
 * default browser, read cached device properties, and fill progress windows with localized columns
 * and rows. They also map window identifiers to help topics and select an item of a tool strip
 * when it gets focus. The device helpers read values through GetDeviceProperty, which turns
 * missing or DBNull values into null. The message helpers localize their text before passing it to
 * an IProgressSender, and the browser and tool strip operations catch every exception and only log
 * it at debug level.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using log4net;
using log4net.Repository.Hierarchy;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    public static class CommonOperations
    {
        internal static ILog logger = log4net.LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Reads the device's IP address from the in-memory device table, and whether its primary
        /// connection uses SSL, then opens the page with the overload below. Any exception from
        /// these lookups is caught and logged, and no page opens.
        /// </summary>
        public static void OpenDeviceHomePage(string sDeviceId)
        {
            try
            {
                string sIPAddress = GetDeviceProperty(sDeviceId, "IP_ADDRESS");

                ConnectionInfo conInfo = DeviceConnection.Instance.GetPrimaryConnection(sDeviceId);
                bool SSL = conInfo.getSoapParams().IsUseSSL;

                OpenDeviceHomePage(sIPAddress, SSL);
            }
            catch (Exception ex)
            {
                logger.Debug("CommonOperations.OpenDeviceHomePage(string sDeviceId) Exception catch:", ex);             
            }
        }

        public static void OpenDeviceHomePage(string sIPAddress, bool SSL)
        {
            try
            {
                // A null or empty address opens nothing and is only logged.
                if (!string.IsNullOrEmpty(sIPAddress))
                {
                    Process process = new Process();
                    string sURI = "";

                    if (!SSL)
                    {
                        if (sIPAddress.Contains("::"))
                        {
                            sURI = "http://[" + sIPAddress.Split('%')[0] + "]";
                        }
                        else
                        {
                            sURI = "http://" + sIPAddress.Split('%')[0];
                        }
                    }
                    else
                    {
                        if (sIPAddress.Contains("::"))
                        {
                            sURI = "https://[" + sIPAddress.Split('%')[0] + "]";
                        }
                        else
                        {
                            sURI = "https://" + sIPAddress.Split('%')[0];
                        }
                    }

                    // With UseShellExecute the URL is handed to the shell, which opens it in the
                    // user's default browser.
                    process.StartInfo = new ProcessStartInfo(sURI);
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.UseShellExecute = true;
                    process.Start();                    
                }
                else
                {
                    logger.Debug("CommonOperations.OpenDeviceHomePage(string sIPAddress, bool SSL) sIPAddress = " + sIPAddress + " SSL = " + SSL);
                }
            }
            catch (Exception ex)
            {
                logger.Debug("CommonOperations.OpenDeviceHomePage(string sIPAddress, bool SSL) Exception catch:", ex);
            }
        }

        /// <summary>
        /// Returns the property as text, or null when the in-memory table has no value or holds
        /// DBNull.
        /// </summary>
        public static string GetDeviceProperty(string deviceId, string propertyname)
        {
            object value = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, propertyname);
            if (value == null || value is System.DBNull) return null;

            return value.ToString();
        }

        public static void SetProgressStandardColumns(IProgressSender window)
        {
            // Column titles come from one localized string split at ';', so a resource reading
            // "A;B;C" gives three columns.
            string columns = LocalizeManager.GetLocalized("MsProgressColumns");
            window.SetColumns(columns.Split(';'));
        }

        public static void SetProgressFileColumns(IProgressSender window)
        {
            string columns = LocalizeManager.GetLocalized("MsProgressFileColumns");
            window.SetColumns(columns.Split(';'));
        }

        /// <summary>
        /// Dispatches to the file or device variant. Path is a file name when isFile is true and a
        /// device id otherwise. A null progress sender makes every message helper here do nothing.
        /// </summary>
        public static void AddExtendedMessage(IProgressSender progress, string path, string action, string message, string reason, ProgressSenderIconList icon, bool isFile)
        {
            if (progress == null) return;
            if (isFile)
                AddExtendedFileMessage(progress, path, action, message, reason, icon);
            else
                AddExtendedDeviceMessage(progress, path, action, message, reason, icon);
        }

        /// <summary>
        /// Sends a row of six cells: display name, IP address and host name from the device table
        /// (null where missing), then the localized action, message and reason. The action, message
        /// and reason arguments are resource keys, not display text.
        /// </summary>
        public static void AddExtendedDeviceMessage(IProgressSender progress, string device, string action, string message, string reason, ProgressSenderIconList icon)
        {
            if (progress == null) return;
            string displayName = GetDeviceProperty(device, "DISPLAY_NAME");
            string ipaddress = GetDeviceProperty(device, "IP_ADDRESS");
            string hostname = GetDeviceProperty(device, "HOST_NAME");

            action = LocalizeManager.GetLocalized(action);
            message = LocalizeManager.GetLocalized(message);
            reason = LocalizeManager.GetLocalized(reason);

            progress.SendMessage(new string[] { displayName, ipaddress, hostname, action, message, reason }, icon);
        }

        /// <summary>
        /// Sends a row of four cells: the file name as given, then the localized action, message
        /// and reason.
        /// </summary>
        public static void AddExtendedFileMessage(IProgressSender progress, string fileName, string action, string message, string reason, ProgressSenderIconList icon)
        {
            if (progress == null) return;
            action = LocalizeManager.GetLocalized(action);
            message = LocalizeManager.GetLocalized(message);
            reason = LocalizeManager.GetLocalized(reason);
            progress.SendMessage(new string[] { fileName, action, message, reason }, icon);
        }

        /// <summary>
        /// Localizes the key and fills its {0}, {1} placeholders from args in order, so text
        /// "Failed on {0}" with args ["dev1"] gives "Failed on dev1". With null args the localized
        /// text is returned unformatted. If formatting throws, for example because the text has
        /// more placeholders than args supplies, the key itself is returned.
        /// </summary>
        public static string GetReasonMessage(string forLocalize, List<string> args)
        {
            try
            {
                string reason = LocalizeManager.GetLocalized(forLocalize);
                if(args!=null)
                    reason = string.Format(reason, args.ToArray());
                return reason;
            }
            catch (Exception)
            {
                return forLocalize;
            }
        }

        public static string GetResultMessage(bool isSuccess)
        {
            return (isSuccess) ? LocalizeManager.GetLocalized("Success") : LocalizeManager.GetLocalized("Failed");
        }

        /// <summary>
        /// Identifies windows for ShowHelp. Members written with '=' share the value of the member
        /// they name, so a switch case on that member also matches them.
        /// </summary>
        public enum FenvevoWindow
        {
            AddGroupMember,
            DeviceRegistration,
            AddressBookForm,
            GroupSettings,
            EditItemForm,
            OneTouchKey,
            /// <summary>010's one-touch keys window's name of its page.</summary>
            OneTouchKeys = OneTouchKey,
            SystemSettingsDlg,
            DefaultPropDlg,
            DeviceNetworkSettingsDlg,
            AuthenticationSettingsDlg,
            AuthSettingsAdvancedDlg,
            /// <summary>033's advanced authentication dialog's name of its page.</summary>
            ADVANCED_AUTH = AuthSettingsAdvancedDlg,
            DeviceGroups,
            DeviceUsers,
            /// <summary>036's names of the DeviceUsers page.</summary>
            UserManagement = DeviceUsers,
            UserAdvanceSettings = DeviceUsers,
            OperateSimpleLogin,
            DocumentBoxForm,
            MultiSet,
            OffsetDlg,
            DefaultCopy_EncryptionKeyEdit,
            kw_Dialog_NumberEdit,
            /// <summary>075's media catalog windows.</summary>
            WINDOW_MEDIA_PROFILE_17,
            SizeProfileList,
            ManageProfilesWizard,
            /// <summary>033's authentication security dialog (password policy, access lock).</summary>
            SectionSetting
        };

        /// <summary>
        /// Opens the given topic page inside the help file whose path the workbench provides.
        /// </summary>
        public static void ShowHelp(Control parrent, string topic)
        {
            string chmfile = WorkbenchForm.Instance.HelpFilePath;
            Help.ShowHelp(new Form(), chmfile, HelpNavigator.Topic, topic);
        }

        /// <summary>
        /// Maps the window to its help page. Aliases reach the same case as the member they equal.
        /// Windows without a case, such as MultiSet or SizeProfileList, get an empty topic, which
        /// is passed on to ShowHelp all the same.
        /// </summary>
        public static void ShowHelp(Control parrent, FenvevoWindow window)
        {
            string topicaddress = null;

            switch (window)
            {
                case FenvevoWindow.AddGroupMember:
                    topicaddress = "21131.html";
                    break;
                case FenvevoWindow.AddressBookForm:
                    topicaddress = "21121.html";
                    break;
                case FenvevoWindow.GroupSettings:
                    topicaddress = "21121.html";
                    break;
                case FenvevoWindow.EditItemForm:
                    topicaddress = "21137.html";
                    break;
                case FenvevoWindow.OneTouchKey:
                    topicaddress = "75019.html";
                    break;
                case FenvevoWindow.SystemSettingsDlg:
                    topicaddress = "66443.html";
                    break;
                case FenvevoWindow.DefaultPropDlg:
                    topicaddress = "66443.html";
                    break;
                case FenvevoWindow.DeviceNetworkSettingsDlg:
                    topicaddress = "66443.html";
                    break;
                case FenvevoWindow.AuthenticationSettingsDlg:
                    topicaddress = "60911.html";
                    break;
                case FenvevoWindow.AuthSettingsAdvancedDlg:
                    topicaddress = "62727.html";
                    break;
                case FenvevoWindow.DeviceGroups:
                    topicaddress = "62890.html";
                    break;
                case FenvevoWindow.DeviceUsers:
                    topicaddress = "21151.html";
                    break;
                case FenvevoWindow.OperateSimpleLogin:
                    topicaddress = "76233.html";
                    break;
                case FenvevoWindow.DocumentBoxForm:
                    topicaddress = "21240.html";
                    break;
                default:
                    topicaddress = string.Empty;
                    break;
            }
            ShowHelp(parrent, topicaddress);
        }

        #region MOVED FROM NETWORKEXTDLG.CS

        /// <summary>
        /// Once subscribed, focus entering the strip moves keyboard selection onto one of its
        /// items.
        /// </summary>
        public static void RegisterToolStripForHighlightingOnEnter(ToolStrip toolStrip)
        {
            toolStrip.Enter += ToolStrip_Enter;
        }

        /// <summary>
        /// Items are scanned in collection order. The first visible, selectable left-aligned item
        /// is selected; only when none exists is the first such item with another alignment chosen.
        /// A sender that is not a ToolStrip is ignored.
        /// </summary>
        public static void ToolStrip_Enter(object sender, EventArgs e)
        {
            try
            {
                ToolStrip toolStrip = sender as ToolStrip;
                if (toolStrip == null) return;
                ToolStripItem first = null;
                ToolStripItem last = null;
                foreach (ToolStripItem item in toolStrip.Items)
                {
                    if (item.Visible && item.CanSelect)
                    {
                        if (item.Alignment == ToolStripItemAlignment.Left)
                        {
                            if (first == null)
                                first = item;
                        }
                        else
                        {
                            if (last == null)
                                last = item;
                        }
                    }
                }
                if (first != null)
                    first.Select();
                else if (last != null)
                    last.Select();
            }
            catch (Exception ex)
            {
                logger.Debug("CommonOperations->ToolStrip_Enter Exception catch: ", ex);
            }
        }

        #endregion
    }
}
