/*
 * Starts the monitoring service as its own mono-service process, drops one scan into the monitored
 * input folder, and polls the distribution history until the service has handled it. It then
 * checks the delivered PDF, the information CSV, the emptied input folder and the first history
 * record. The test and the service share state only through the ServiceFolders folders and the
 * history that DistributionHistoryData reads. The order matters: folders first, then the process,
 * then the drop, then polling.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using SELLELOR.Data.DistributionHistoryData;
using SELLELOR.Data.DistributionHistoryData.ValueObject;
using Xunit;

namespace Fenvevo.Tests.Sellelor.Service
{
    /// <summary>
    /// Tests in one xUnit collection run one at a time, so this test and SendFileControllerTests
    /// never touch the shared data files at once.
    /// </summary>
    [Collection("SELLELOR Data")]
    public class MonitoringServiceTests
    {
        /// <summary>
        /// The service (085) run as README runs it, with mono-service beside the tests' Data\*.xml,
        /// which the window program's dialogs wrote: its folder poll delivers a scan dropped in.
        /// </summary>
        [Fact]
        public void TheServiceDeliversAScanDroppedIntoItsMonitoredFolder()
        {
            // The test output directory holds SELLELORService.exe and is also passed to
            // mono-service through -d.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            using (ServiceFolders folders = new ServiceFolders(interval: 1))
            {
                // With --no-daemon the service stays a child process that the finally block can
                // kill. The -l lock file sits under folders.Root, so each run gets its own lock.
                Process service = Process.Start(new ProcessStartInfo("mono-service", "--no-daemon -l:" + Path.Combine(folders.Root, "service.lock")
                    + " -d:" + dir + " " + Path.Combine(dir, "SELLELORService.exe")) { UseShellExecute = false });
                List<DistributionHistoryDataValue> history = null;
                try
                {
                    folders.DropScan("invoice_0042", "alice");
                    // The loop makes at most 150 passes of 100 ms, about 15 seconds. It stops only
                    // when history has a record and the input folder is empty, because the service
                    // may record the send and remove the input file at different moments.
                    for (int i = 0; i < 150 && (history == null || history.Count == 0 || Directory.GetFiles(folders.In).Length > 0); i++)
                    {
                        Thread.Sleep(100);
                        // A new DistributionHistoryData is made on each pass, so each pass rereads
                        // the stored history.
                        history = new DistributionHistoryData().GetDistributionHistoryList();
                    }
                }
                finally
                {
                    // The finally block kills the service even if polling throws. The HasExited
                    // check skips a process that has already quit.
                    if (!service.HasExited)
                        service.Kill();
                }

                Assert.Equal("%PDF-1.4 invoice_0042", File.ReadAllText(Path.Combine(folders.Out, "invoice_0042.pdf")));
                Assert.Contains("invoice_0042.pdf,1,invoice_0042.pdf,127.0.0.1,monthly,12/13/26 09:05", File.ReadAllText(Path.Combine(folders.Out, "invoice_0042.csv")));
                Assert.Empty(Directory.GetFiles(folders.In));
                // If polling timed out, history may still be null or empty. Indexing it would then
                // throw, which is why the file checks run first.
                DistributionHistoryDataValue entry = history[0];
                Assert.Equal(DistributionHistoryDataValue.SendingResult.Success, entry.Result);
                // All seven fields are compared as one array, so a mismatch shows every field
                // together.
                Assert.Equal(new object[] { "invoice_0042.pdf", "alice", "scanner01", 1, 1, folders.Out, "invoice_0042.csv" },
                    new object[] { entry.FileName, entry.UserName, entry.SourceMFP, entry.MonitoringFolderID, entry.DistributionConditionID, entry.Destination, entry.InformationFileName });
            }
        }
    }
}
