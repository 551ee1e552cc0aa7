/*
 * Defines callback shapes and a view contract through which one-touch key entries are refreshed,
 * removed, cleared and counted, with toolbar enabling and progress reporting alongside.
 */
using System;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using log4net;

namespace Fenvevo.Device.Applications.AddressBook.Gui
{
    public delegate void EnableToolBarDelegate(bool isEnable);

    public delegate void ClearOneTouchKeysDelegate();
    /// <summary>
    /// Takes only the integer key id, matching DeleteOneTouchKey on the view.
    /// </summary>
    public delegate void DeleteOneTouchKeyItemDelegate(int oneTouchKeyId);
    public delegate void ReloadOneTouchKeyDelegate(OneTouchKeyValue oneTouchKey);

    internal enum GroupTypes
    {
        Mail,
        FTP,
        SMB,
        Fax,
        IFax,
    }

    public interface IOneToucKeysView
    {
        void ReloadOneTouchKey(OneTouchKeyValue oneTouchKey);
        void DeleteOneTouchKey(int oneTouchKeyId);
        void ClearOneTouchKeys();
        void SetOneTouchKeysCount(int count);

        /// <summary>
        /// Exposed as a delegate getter, so callers can pass it wherever an EnableToolBarDelegate
        /// is expected.
        /// </summary>
        EnableToolBarDelegate EnableToolBar { get; }
        SimpleProgress Progress { get; }
    }
}
