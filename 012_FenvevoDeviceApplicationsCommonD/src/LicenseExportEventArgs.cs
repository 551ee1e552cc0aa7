using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// The data of an export button's event (ExportButtonHandler): the licence keys to export, by
    /// device; the handler checks them against the devices before it writes them.
    /// </summary>
    public class LicenseExportEventArgs : EventArgs
    {
        public LicenseExportEventArgs(Dictionary<string, string> licenseKeys)
        {
            LicenseKeys = licenseKeys;
        }

        public Dictionary<string, string> LicenseKeys { get; private set; }
    }
}
