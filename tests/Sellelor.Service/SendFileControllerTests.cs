/*
 * Calls SendFileController.SendScanFile in-process, without the service, on folder sets that vary
 * the distribution setting per test. The variations are one condition at a time, an extension
 * filter with and without the recycle bin, and a second condition-less setting added through the
 * settings dialog. Each test checks the returned SendResult together with where the scan's files
 * end up. One test also checks the result stored in the history.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SELLELOR.Applications.DistributionSettings.GUI;
using SELLELOR.Controller.SendFileController;
using SELLELOR.Data.DistributionHistoryData;
using SELLELOR.Data.DistributionHistoryData.ValueObject;
using Xunit;
using static Fenvevo.Tests.Sellelor.Gui.WindowProgramTests;

namespace Fenvevo.Tests.Sellelor.Service
{
    [Collection("SELLELOR Data")]
    public class SendFileControllerTests
    {
        // one row a condition type (the file name's is the service's own test)
        [Theory]
        [InlineData("Extension", "PDF", "", "", true)]
        [InlineData("SourceMFP", "SCANNER01", "", "", true)]
        [InlineData("MonitoringFolderID", "2", "", "", false)]
        [InlineData("UserDefined", "monthly", "", "", true)]
        [InlineData("UserName", "bob", "", "", false)]
        [InlineData("Date", "", "2026-12-13 09:00", "2026-12-13 10:00", true)]
        public void ConditionDecidesBetweenDestinationAndErrorFolder(string type, string value, string from, string to, bool matches)
        {
            // The array is the setting's single condition as type, value, from and to. Only the
            // Date row fills from and to, with a window around the scan time. The
            // MonitoringFolderID and UserName rows give a folder id and a user that the dropped
            // scan does not have.
            using (ServiceFolders folders = new ServiceFolders(new[] { type, value, from, to }))
            {
                SendFileController.SendResult result = new SendFileController().SendScanFile(folders.DropScan("scan", "alice"));

                // A mismatch returns Filtering rather than an error.
                Assert.Equal(matches ? SendFileController.SendResult.Success : SendFileController.SendResult.Filtering, result);
                Assert.Equal(matches, File.Exists(Path.Combine(folders.Out, "scan.pdf")));
                // Exactly one of Out and Error ends up holding scan.pdf.
                Assert.Equal(!matches, File.Exists(Path.Combine(folders.Error, "scan.pdf")));
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void FolderFilterSendsRejectedScanToRecycleBinElseErrorFolder(bool recycleBin)
        {
            // The folder accepts only tif, so the dropped PDF scan is rejected before any
            // condition is tried.
            using (ServiceFolders folders = new ServiceFolders(extensions: "tif", recycleBin: recycleBin))
            {
                SendFileController.SendResult result = new SendFileController().SendScanFile(folders.DropScan("invoice_7", "alice"));

                // With the recycle bin off, a folder-filter rejection returns the same Filtering
                // result as a condition mismatch.
                Assert.Equal(recycleBin ? SendFileController.SendResult.MovetoRecyclebin : SendFileController.SendResult.Filtering, result);
                // The PDF and its CSV move together, and Names sorts them so the comparison does
                // not depend on the order Directory.GetFiles returns.
                Assert.Equal(new[] { "invoice_7.csv", "invoice_7.pdf" }, Names(recycleBin ? folders.Recycle : folders.Error));
                Assert.Empty(Directory.GetFiles(folders.Out));
                // The history tells the two cases apart, RecycleBin against Fail. Index 0 relies
                // on this scan being the first record in the fresh folder set.
                Assert.Equal(recycleBin ? DistributionHistoryDataValue.SendingResult.RecycleBin : DistributionHistoryDataValue.SendingResult.Fail,
                    new DistributionHistoryData().GetDistributionHistoryList()[0].Result);
            }
        }

        [Fact]
        public void ASettingWithoutConditionsAfterAMatchingOneGetsNoScan()
        {
            using (ServiceFolders folders = new ServiceFolders())
            {
                string other = Path.Combine(folders.Root, "other");
                Directory.CreateDirectory(other);
                // The dialog adds a second setting named "Everything else", with a destination
                // grid row pointing at other and no conditions.
                using (DistributionSettingsDlg dialog = new DistributionSettingsDlg())
                {
                    Field<TextBox>(dialog, "textName").Text = "Everything else";
                    Field<DataGridView>(dialog, "gridDestinations").Rows.Add(other, "", "", "");
                    Call(dialog, "buttonAdd_Click");
                }

                // The scan still goes only to Out. The condition-less setting added after the
                // matching one receives nothing.
                Assert.Equal(SendFileController.SendResult.Success, new SendFileController().SendScanFile(folders.DropScan("invoice_9", "alice")));
                Assert.True(File.Exists(Path.Combine(folders.Out, "invoice_9.pdf")));
                Assert.Empty(Directory.GetFiles(other));
            }
        }

        /// <summary>
        /// Returns bare file names in sorted order.
        /// </summary>
        private static string[] Names(string dir)
        {
            List<string> names = new List<string>();
            foreach (string file in Directory.GetFiles(dir))
                names.Add(Path.GetFileName(file));
            names.Sort();
            return names.ToArray();
        }
    }
}
