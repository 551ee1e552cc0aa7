using System;
using System.IO;

namespace Fenvevo.Tests.Sellelor.Service
{
    /// <summary>
    /// Folders of one delivery run (monitored, destination, error, recycle bin) under the temp
    /// folder, and the Data\*.xml settings beside the test assembly that point at them.
    /// </summary>
    public sealed class ServiceFolders : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "sellelor-" + Guid.NewGuid().ToString("N"));
        public string In { get { return Path.Combine(Root, "in"); } }
        public string Out { get { return Path.Combine(Root, "out"); } }
        public string Error { get { return Path.Combine(Root, "error"); } }
        public string Recycle { get { return Path.Combine(Root, "recycle"); } }
        public static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        public ServiceFolders(string filters = "<filterpermit>Permit</filterpermit>", string conditions = "<conditiontype>FileName</conditiontype><value>invoice</value>", bool recycleBin = true)
        {
            foreach (string dir in new[] { In, Out, Error, Recycle, DataDir })
                Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(DataDir))
                File.Delete(file);
            Write("MonitoringFolderSettings.xml", "<monitoringfoldersettings><data><folderid>1</folderid><folderpath>" + In + "</folderpath><sharename/><interval>2</interval><filterparam>" + filters + "<filterlist><filtervalue>tif</filtervalue></filterlist></filterparam><hiddenfoler>False</hiddenfoler><popup>False</popup></data></monitoringfoldersettings>");
            Write("DistributionData.xml", "<distributionsettings><data><id>1</id><name>Invoices</name><infofile>True</infofile><deletefile>False</deletefile><overwrite>False</overwrite><inputcondition>" + conditions + "<onlytime>False</onlytime></inputcondition><outputcondition><destination>" + Out + "</destination><ismapfolder>False</ismapfolder></outputcondition></data></distributionsettings>");
            Write("ErrorFolderSettings.xml", "<errorfoldersetting><data><errorfolderpath>" + Error + "</errorfolderpath></data></errorfoldersetting>");
            Write("RecycleBinSettings.xml", "<recyclebinsettings><data><folderpath>" + (recycleBin ? Recycle : "") + "</folderpath><capacitysize>100</capacitysize><keepdeletedfile>True</keepdeletedfile><capacity>False</capacity></data></recyclebinsettings>");
        }

        private static void Write(string name, string xml)
        {
            File.WriteAllText(Path.Combine(DataDir, name), "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + xml);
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
