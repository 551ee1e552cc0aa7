/*
 * Keeps one registry of open dialog forms, keyed by a string built from the dialog type, a device
 * identifier and an optional extra ID. IsDialogAlreadyOpened and GetDialogWindow find a form by
 * key, the IsMaximumWindowsOpened methods test the caps before a new dialog opens, and
 * SetDialogWindow registers it. A delete_devices_event closes and unregisters every dialog whose
 * key contains a deleted device's ID. The class also places a form over a container form inside
 * the screen's working area, sets the application icon, and can show a form modally on a separate
 * thread.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties.Resources;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager
{
    /// <summary>
    /// This class is responsible for opening dialogs and control their states
    /// </summary>
    public class WindowManager : IWindowManager
    {
        //KeyM=classTypeName + dialogID
        //DialogM=dialog
        private const int maximumOpenedWindowsAllowed = 21;
        /// <summary>
        /// A fourth dialog of the same type is refused once three keys contain that type's full
        /// name.
        /// </summary>
        private const int maximumSameTypeWindowsAllowed = 3;

        /// <summary>
        /// Created on first use by Instance(); the constructor is internal, so code outside this
        /// assembly gets the manager through Instance().
        /// </summary>
        private static WindowManager theOnlyOneInstance = null;

        /// <summary>
        /// Keys are strings from GenerateKey, such as "Ns.MyDialog|dev1" or
        /// "Ns.MyDialog|dev1|extra".
        /// </summary>
        private Dictionary<string, Form> windowDictionary;
        
        internal WindowManager()
        {
            windowDictionary = new Dictionary<string, Form>();
            // Subscribes once, when the single instance is created.
            Core.Services.Messaging.EventManagerFactory.GetEventManager().AddHandler("delete_devices_event", HandleDeleteDevicesEvent);
        }

        private void HandleDeleteDevicesEvent(object sender, Core.Services.Messaging.GlobalEventArgs e)
        {
            // The casts assume a Hashtable whose "delete_devices_ids" entry is a List<string>.
            Hashtable hash = (Hashtable)e.GetProperties();
            List<string> deviceIds = (List<string>)hash["delete_devices_ids"];
            foreach (string deviceId in deviceIds)
                RemoveAndCloseAllDialogWindowsByDeviceId(deviceId);
        }

        public void RemoveAndCloseAllDialogWindowsByDeviceId(string deviceID)
        {
            // Matching keys are gathered first and removed in a second loop, because removing
            // entries from a Dictionary while enumerating its Keys throws.
            List<string> keysContains = new List<string>();
            string keyTmp;

            foreach (string key in windowDictionary.Keys)
            {
                keyTmp = key;
                // Plain substring test, so a key matches when the ID appears in any part of it.
                if (keyTmp.Contains(deviceID))
                    keysContains.Add(keyTmp); 
            }

            foreach (string key in keysContains)
            {
                keyTmp = key;
                Form formTmp = null;
                // The form is read before its entry is removed so that it can still be closed;
                // when it closes, the FormClosed handler finds no entry and does nothing.
                windowDictionary.TryGetValue(keyTmp, out formTmp);
                RemoveDialogWindow(keyTmp);
                if (formTmp != null)
                    formTmp.Close();
            }
        }

        public static IWindowManager Instance()
        {
            if (theOnlyOneInstance == null)
                theOnlyOneInstance = new WindowManager();
            return theOnlyOneInstance;
        }

        public bool IsDialogAlreadyOpened(string key)
        {
            return windowDictionary.ContainsKey(key);
        }

        public Form GetDialogWindow(string key)
        {
            // Returns null for an unknown key, and restores a minimized or maximized form to
            // normal size before returning it.
            Form form = windowDictionary.ContainsKey(key) ? windowDictionary[key] : null;
            if (form != null)
                form.WindowState = FormWindowState.Normal;
            return form;
        }

        public bool SetDialogWindow(string key, Form dialog)
        {
            bool res = false;
            // A duplicate key keeps the form that is already registered and returns false, and the
            // new dialog is not tracked.
            if (!windowDictionary.ContainsKey(key))
            {
                windowDictionary.Add(key, dialog);
                // A closed dialog leaves the registry, whether or not its own close handler removes it.
                dialog.FormClosed += delegate { Form registered; if (windowDictionary.TryGetValue(key, out registered) && registered == dialog) windowDictionary.Remove(key); };
                res = true;
            }
            return res;
        }

        public bool RemoveDialogWindow(string key)
        {

            // False when the key was not registered.
            return windowDictionary.Remove(key);
        }

        public List<Form> GetAvailableDialogs()
        {
            // Returns a copy, so callers can close forms while looping; closing a form removes its
            // entry from the dictionary, not from this list.
            return new List<Form>(windowDictionary.Values);
        }

        public void ClearDialogs()
        {
            // Forgets the forms without closing them.
            windowDictionary.Clear();
        }

        public string GenerateKey(Type dialogType, string ipAddress)
        {
            StringBuilder sb = new StringBuilder();
            // Type.ToString() gives the same text as FullName for non-generic types, which the
            // same-type count searches for.
            sb.Append(dialogType.ToString()).Append("|").Append(ipAddress);
            return sb.ToString();
        }

        public string GenerateKey(Type dialogType, string ipAddress, string additionalID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(dialogType.ToString()).Append("|").Append(ipAddress).Append("|").Append(additionalID);
            return sb.ToString();
        }

        /// <summary>
        /// Checks if we can open new dialog
        /// </summary>
        /// <returns>True mean we cann't open new dialog</returns>
        public bool IsMaximumWindowsOpened(Type dialogType)
        {
            // Reaching the overall cap returns true with no message box, unlike reaching the
            // same-type cap below.
            bool res = windowDictionary.Count >= maximumOpenedWindowsAllowed;
            if (res)
            {
                return true;
            }

            res = this.IsMaximumWindowsOpenedWithoutMessage(dialogType);

            if (res)
            {
                string text = ResourceService.GetString("winManager_maximumOpened");
                string title = WorkbenchForm.Instance.Text;

                // Right-to-left UI cultures get right-aligned message text with RTL reading.
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    MessageBox.Show(WorkbenchForm.Instance, text, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show(WorkbenchForm.Instance, text, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            return res;
        }

        public bool IsMaximumWindowsOpenedWithoutMessage(Type dialogType)
        {
            // With 21 or more entries, the overall cap is reached before any types are counted.
            bool res = windowDictionary.Count >= maximumOpenedWindowsAllowed;
            if (res)
                return true;

            int openedSameTypeCount = 0;
            foreach (KeyValuePair<string, Form> kvp in windowDictionary)
            {
                // A key counts when the type's full name appears anywhere in it.
                if (kvp.Key.IndexOf(dialogType.FullName) > -1)
                    openedSameTypeCount++;
            }

            res = openedSameTypeCount >= maximumSameTypeWindowsAllowed;
            return res;
	}

        /// <summary>
        /// Checks if we can open new dialog
        /// </summary>
        /// <returns>True mean we cann't open new dialog</returns>
        public bool IsMaximumWindowsOpened()
        {
            // Checks only the overall cap of 21 and ignores dialog types, showing the message
            // whenever it returns true.
            bool res = windowDictionary.Count >= maximumOpenedWindowsAllowed;
            if (res)
            {
                string text = ResourceService.GetString("winManager_maximumOpened");
                string title = WorkbenchForm.Instance.Text;

                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    MessageBox.Show(WorkbenchForm.Instance, text, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show(WorkbenchForm.Instance, text, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return res;
        }

        public void CenterFormTo(Form form, Form containerForm)
        {
            // A launcher run with -o has no workbench to centre on: its window opens centred on the screen.
            if (containerForm == null) { form.StartPosition = FormStartPosition.CenterScreen; return; }
            
            Point pt;
            pt = new Point();
            Size size = form.Size;
            Rectangle screen = Screen.GetWorkingArea(containerForm);
            Rectangle rect = containerForm.Bounds;

            // Centres the form on the container's bounds, then clamps it into the working area of
            // the screen that holds the container. Example: container from 100 to 900 and form 400
            // wide give X = (100+900-400)/2 = 300.
            pt.X = (rect.Left + rect.Right - size.Width) / 2;
            // When the form is wider than the working area, the left edge wins, because the
            // right-edge clamp is only in the else branch.
            if (pt.X < screen.X)
                pt.X = screen.X;
            else
                if (pt.X + size.Width > screen.X + screen.Width)
                    pt.X = screen.X + screen.Width - size.Width;

            pt.Y = (rect.Top + rect.Bottom - size.Height) / 2;
            if (pt.Y < screen.Y)
                pt.Y = screen.Y;
            else
                if (pt.Y + size.Height > screen.Y + screen.Height)
                    pt.Y = screen.Y + screen.Height - size.Height;

            form.Location = pt;
        }

        public void ShowDialog(Form f)
        {
            // The modal loop runs on a new thread, so this method returns at once instead of
            // blocking the caller until the dialog closes.
            System.Threading.Thread newWindowThread = new System.Threading.Thread(new System.Threading.ThreadStart(new WindowHelper(f).Run));
            newWindowThread.Start();
        }

        public static void SetFormIcon(Form f)
        {
            Icon icon = null;
            
            // OEM configuration selects the alternate icon; otherwise the standard one is used.
            if (Fenvevo.Core.Services.Configuration.Configuration.Oem)
                icon = Fenvevo.Device.Applications.CommonDeviceProperties.Resources.ImageResource.oemicon;
            else
                icon = Fenvevo.Device.Applications.CommonDeviceProperties.Resources.ImageResource.kmicon;
            
            f.Icon = icon;
        }
    }

    /// <summary>
    /// Wraps a form so that its modal display can be passed to a thread as a ThreadStart.
    /// </summary>
    internal class WindowHelper
    {
        private Form form;

        public WindowHelper(System.Windows.Forms.Form f)
        {
            form = f;
        }

        public void Run()
        {
            form.ShowDialog();
            form.Activate();
        }
        
    }
}
