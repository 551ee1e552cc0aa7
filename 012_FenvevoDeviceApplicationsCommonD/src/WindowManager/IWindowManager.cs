/*
 * Tracks open dialog forms by string key: looking them up, registering, removing, listing and
 * clearing them. It also generates keys from a dialog type and an IP address with an optional
 * extra id, checks a per-type limit on open windows with or without a message, centres one form
 * over another and shows a dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager
{
    public interface IWindowManager
    {
        bool IsDialogAlreadyOpened(string key);
        Form GetDialogWindow(string key);
        bool SetDialogWindow(string key, Form dialog);
        bool RemoveDialogWindow(string key);
        List<Form> GetAvailableDialogs();
        void ClearDialogs();
        string GenerateKey(Type dialogType, string ipAddress);
        string GenerateKey(Type dialogType, string ipAddress, string additionalID);
        bool IsMaximumWindowsOpened(Type dialogType);
        bool IsMaximumWindowsOpenedWithoutMessage(Type dialogType);
        void CenterFormTo(Form form, Form containerForm);
        /// <param name="f">the form to be shown</param>
        void ShowDialog(Form f);
    }
}
