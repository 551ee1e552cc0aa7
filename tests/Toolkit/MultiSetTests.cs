using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Services.MultiSetService;
using ICSharpCode.Core;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Fenvevo.Tests.Toolkit
{
    /// <summary>
    /// One kind of settings for the multi-set copier: writes its file when copying, keeps what it
    /// reads from a source file.
    /// </summary>
    public abstract class SettingsService : MultiSetServiceBase
    {
        public static readonly ConcurrentDictionary<string, string> Read = new ConcurrentDictionary<string, string>();
        private string destinationFile;

        public override bool IsSupportedBySource => true;
        public override bool IsSupportedByDestination => true;
        public override bool IsSupportedAsSourceDevice(string deviceId) => false;
        public override bool IsCorrectFileType(string fileName) => Path.GetFileName(fileName) == Name + ".xml";
        public override void SetDestinationType(string modelName) { }
        public override void ClearDestinationDevices() { }
        public override void AddDestinationDevice(string devieceId) { }
        public override void SetDestinationDevices(IEnumerable<string> deviceIds) { }
        public override IEnumerable<string> DestinationDeviceIds => new string[0];
        public override void SetDestinationFile(string fileName) { destinationFile = fileName; }
        public override void SetSourceDevice(string deviceId, UpdateProgressParams updateParams) { }

        public override void SetSourceFile(string fileName, UpdateProgressParams updateParams)
        {
            if (fileName != null)
                Read[Name] = File.ReadAllText(fileName);
            updateParams.FinishEvent.Set();
        }

        public override void Copy(UpdateProgressParams updateParams)
        {
            File.WriteAllText(destinationFile, "<" + Name + " />");
            CoperUtilites.AddChecksum(destinationFile);
            updateParams.FinishEvent.Set();
        }
    }

    public class NetworkService : SettingsService { public override string Name => "Network"; }
    public class UsersService : SettingsService { public override string Name => "Users"; }
    public class NetworkCopier : MultiSetCopier { protected override IMultiSetService GetMultiSetService() => new NetworkService(); }
    public class UsersCopier : MultiSetCopier { protected override IMultiSetService GetMultiSetService() => new UsersService(); }

    [Collection("Toolkit windows")]
    public class MultiSetTests
    {
        [Fact]
        public void CompositeCopierSavesEachSettingToOneZipAndReadsItBack()
        {
            string zip = Path.Combine(Path.GetTempPath(), "multiset-" + Guid.NewGuid().ToString("N") + ".zip");
            try
            {
                MultiSetCompositeCopier save = new MultiSetCompositeCopier();
                save.SetEmptyGroupsAndCopiers("TASKalfa", new List<IMultiSetCopier> { new NetworkCopier(), new UsersCopier() });
                save.SetDestinationFile(zip);
                WithProgressClosedWhenFinished(save.Copy);

                // One entry a setting, each file ending with the checksum of its content.
                using (ZipFile file = new ZipFile(zip))
                    Assert.Equal(new[] { "Network.xml", "Users.xml" }, file.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n));

                MultiSetCompositeCopier load = new MultiSetCompositeCopier();
                load.SetEmptyGroupsAndCopiers("TASKalfa", new List<IMultiSetCopier> { new NetworkCopier(), new UsersCopier() });
                SettingsService.Read.Clear();
                WithProgressClosedWhenFinished(() => load.SetSourceFile(zip));
                Assert.StartsWith("<Network />", SettingsService.Read["Network"]);
                Assert.StartsWith("<Users />", SettingsService.Read["Users"]);

                // A file that none of the settings takes is refused.
                string other = Path.ChangeExtension(zip, ".xml");
                File.WriteAllText(other, "<Fax />");
                Assert.Throws<NoSuitableFilesException>(() => WithProgressClosedWhenFinished(() => load.SetSourceFile(other)));
                File.Delete(other);
            }
            finally
            {
                File.Delete(zip);
            }
        }

        /// <summary>
        /// Runs a copier's step, which shows its progress window, and closes the window once the
        /// work has finished (or after a guard time, so the run reports instead of hanging).
        /// </summary>
        private static void WithProgressClosedWhenFinished(Action step)
        {
            DateTime started = DateTime.Now;
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    Control[] stop = form.Controls.Find("btnStop", true);
                    if (form is LoadingWindow && stop.Length > 0 && stop[0].Enabled && stop[0].Text == ResourceService.GetString("close")
                        || DateTime.Now - started > TimeSpan.FromSeconds(30))
                        form.Close();
                }
            };
            closer.Start();
            try
            {
                step();
            }
            finally
            {
                closer.Stop();
                closer.Dispose();
            }
        }
    }
}
