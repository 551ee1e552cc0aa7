using System;
using System.IO;
using System.Windows.Forms;
using SELLELOR.Applications.DistributionSettings.GUI;
using SELLELOR.Applications.MonitoringFolder.GUI;
using SELLELOR.Applications.OptionSettings.GUI;
using static Fenvevo.Tests.Sellelor.Gui.WindowProgramTests;

namespace Fenvevo.Tests.Sellelor.Service
{
    /// <summary>
    /// Folders of one delivery run (monitored, destination, error, recycle bin) under the temp
    /// folder, and the Data\*.xml settings beside the test assembly that point at them, written by
    /// the window program's dialogs (monitoring folders, distribution settings, preferences).
    /// </summary>
    public sealed class ServiceFolders : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "sellelor-" + Guid.NewGuid().ToString("N"));
        public string In { get { return Path.Combine(Root, "in"); } }
        public string Out { get { return Path.Combine(Root, "out"); } }
        public string Error { get { return Path.Combine(Root, "error"); } }
        public string Recycle { get { return Path.Combine(Root, "recycle"); } }
        public static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        /// <summary>condition: the distribution's condition row (type, value, from, to); extensions: the folder's own filter.</summary>
        public ServiceFolders(string[] condition = null, string extensions = null, bool recycleBin = true, int interval = 2)
        {
            foreach (string dir in new[] { In, Out, Error, Recycle, DataDir })
                Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(DataDir))
                File.Delete(file);
            using (MonitoringFolderDlg dialog = new MonitoringFolderDlg())
            {
                Field<TextBox>(dialog, "textPath").Text = In;
                Field<NumericUpDown>(dialog, "numericInterval").Value = interval;
                Field<CheckBox>(dialog, "checkFilter").Checked = extensions != null;
                Field<TextBox>(dialog, "textExtensions").Text = extensions ?? "";
                Call(dialog, "buttonAdd_Click");
            }
            using (DistributionSettingsDlg dialog = new DistributionSettingsDlg())
            {
                Field<TextBox>(dialog, "textName").Text = "Invoices";
                Field<CheckBox>(dialog, "checkInfoFile").Checked = true;
                string[] c = condition ?? new[] { "FileName", "invoice", "", "" };
                Field<DataGridView>(dialog, "gridConditions").Rows.Add(c[0], c[1], c[2], c[3], false);
                Field<DataGridView>(dialog, "gridDestinations").Rows.Add(Out, "", "", "");
                Call(dialog, "buttonAdd_Click");
            }
            // the Run key the dialog's OK updates is always there on Windows; Mono's registry starts empty
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").Close();
            using (OptionSettingsDlg dialog = new OptionSettingsDlg())
            {
                // its boxes take Windows paths (they drop '/'); MONO_IOMAP maps them to /tmp/...
                Field<TextBox>(dialog, "textBox_ErrorFolder").Text = Error.Replace('/', '\\');
                Field<TextBox>(dialog, "textBox_BinFolder").Text = recycleBin ? Recycle.Replace('/', '\\') : "";
                Field<CheckBox>(dialog, "checkBox_keepDeleted").Checked = true;
                Call(dialog, "button_OK_Click");
            }
        }

        /// <summary>
        /// Drops a scanned page with its meta_start and meta_end markers into the monitored folder,
        /// named as the scanner names them, and returns the page's path.
        /// </summary>
        public string DropScan(string name, string user)
        {
            string prefix = Path.Combine(In, "@SELLELOR@0#000000000001#" + name);
            File.WriteAllText(prefix + ".meta_start", "<meta_start><device_info><ip_address>127.0.0.1</ip_address><host_name>scanner01</host_name></device_info><user_info><user_name>" + user + "</user_name></user_info><page_commnet><string_value>monthly</string_value></page_commnet><page_date><date_value>2026/12/13 09:05</date_value></page_date></meta_start>");
            File.WriteAllText(prefix + ".pdf", "%PDF-1.4 " + name);
            File.WriteAllText(prefix + ".meta_end", "<meta_end><job_info><scan_result>SCAN_COMPLETE</scan_result></job_info></meta_end>");
            return prefix + ".pdf";
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
            foreach (string file in Directory.GetFiles(DataDir))
                File.Delete(file);
        }
    }
}
