/*
 * Implements those checks on Windows. The printer lookup queries WMI's Win32_Printer list, the
 * TWAIN check looks for a fixed file under the Windows directory, and the fax check searches the
 * process list. The methods share no state, so they can be called in any order.
 */
using System;
using System.IO;
using System.Management;

namespace Fenvevo.Device.Applications.AddDeviceWizard.Gui
{
    public class PrinterDriver : IPrinterDriver
    {
        public string GetPrinterDriverName(string ip, string basedModelName)
        {
            string name = string.Empty;
            string port = string.Empty;

            var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Printer");

            foreach (var printer in searcher.Get())
            {
                name = (string)printer.GetPropertyValue("DriverName");
                port = (string)printer.GetPropertyValue("PortName");

                // A printer matches only if its driver name contains both "fax" and the model
                // name, ignoring case, and its port name equals ip exactly.
                if (name.ToLower().Contains("fax")
                    && name.ToLower().Contains(basedModelName.ToLower())
                    && port.Equals(ip))
                {
                    // The first match returns the printer's own Name, not its driver name.
                    name = (string)printer.GetPropertyValue("Name");
                    return name;
                }
            }

            return string.Empty;
        }

        public bool CheckTWAINDriverInstalled()
        {
            var windir = Environment.GetEnvironmentVariable("windir");
            var twain = @"\TWAIN_32\KMTWAIN\NS1815TW3.DLL";
            return File.Exists(windir + twain);
        }

        public bool CheckFAXDriverInstalled()
        {
            return true;
        }

        public bool CheckFaxDriverRunning()
        {
            // The driver counts as running if any process with this name exists.
            if (System.Diagnostics.Process.GetProcessesByName("KMNFMain").Length == 0)
            {
                return false;
            }

            return true;
        }
    }
}
