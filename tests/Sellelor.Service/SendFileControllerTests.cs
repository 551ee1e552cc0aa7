using System.Collections.Generic;
using System.IO;
using SELLELOR.Controller.SendFileController;
using SELLELOR.Data.DistributionHistoryData;
using SELLELOR.Data.DistributionHistoryData.ValueObject;
using Xunit;

namespace Fenvevo.Tests.Sellelor.Service
{
    [Collection("SELLELOR Data")]
    public class SendFileControllerTests
    {
        [Fact]
        public void MatchingScanIsDeliveredWithInformationFileAndHistory()
        {
            using (ServiceFolders folders = new ServiceFolders())
            {
                SendFileController controller = new SendFileController();

                Assert.Equal(SendFileController.SendResult.Success, controller.SendScanFile(folders.DropScan("invoice_0042", "alice")));

                Assert.Equal("%PDF-1.4 invoice_0042", File.ReadAllText(Path.Combine(folders.Out, "invoice_0042.pdf")));
                Assert.Contains("invoice_0042.pdf,1,invoice_0042.pdf,127.0.0.1,monthly,12/13/26 09:05", File.ReadAllText(Path.Combine(folders.Out, "invoice_0042.csv")));
                Assert.Empty(Directory.GetFiles(folders.In));
                Assert.Equal(folders.Out, controller.SendResultDataList[0].sDestFilePath);
                DistributionHistoryDataValue entry = new DistributionHistoryData().GetDistributionHistoryList()[0];
                Assert.Equal(DistributionHistoryDataValue.SendingResult.Success, entry.Result);
                Assert.Equal(new object[] { "invoice_0042.pdf", "alice", "scanner01", 1, 1, folders.Out, "invoice_0042.csv" },
                    new object[] { entry.FileName, entry.UserName, entry.SourceMFP, entry.MonitoringFolderID, entry.DistributionConditionID, entry.Destination, entry.InformationFileName });
            }
        }

        [Theory]
        [InlineData("<conditiontype>Extension</conditiontype><value>PDF</value>", true)]
        [InlineData("<conditiontype>Extension</conditiontype><value>tif</value>", false)]
        [InlineData("<conditiontype>SourceMFP</conditiontype><value>SCANNER01</value>", true)]
        [InlineData("<conditiontype>MonitoringFolderID</conditiontype><value>2</value>", false)]
        [InlineData("<conditiontype>UserDefined</conditiontype><value>monthly</value>", true)]
        [InlineData("<conditiontype>UserName</conditiontype><value>bob</value>", false)]
        [InlineData("<conditiontype>Date</conditiontype><startdatetime>20261213090000</startdatetime><enddatetime>20261213100000</enddatetime>", true)]
        [InlineData("<conditiontype>Date</conditiontype><startdatetime>20261214000000</startdatetime><enddatetime>20261215000000</enddatetime>", false)]
        public void ConditionDecidesBetweenDestinationAndErrorFolder(string condition, bool matches)
        {
            using (ServiceFolders folders = new ServiceFolders(conditions: condition))
            {
                SendFileController.SendResult result = new SendFileController().SendScanFile(folders.DropScan("scan", "alice"));

                Assert.Equal(matches ? SendFileController.SendResult.Success : SendFileController.SendResult.Filtering, result);
                Assert.Equal(matches, File.Exists(Path.Combine(folders.Out, "scan.pdf")));
                Assert.Equal(!matches, File.Exists(Path.Combine(folders.Error, "scan.pdf")));
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void FolderFilterSendsRejectedScanToRecycleBinElseErrorFolder(bool recycleBin)
        {
            using (ServiceFolders folders = new ServiceFolders(filters: "<filterpermit>IndividualSetting</filterpermit>", recycleBin: recycleBin))
            {
                SendFileController.SendResult result = new SendFileController().SendScanFile(folders.DropScan("invoice_7", "alice"));

                Assert.Equal(recycleBin ? SendFileController.SendResult.MovetoRecyclebin : SendFileController.SendResult.Filtering, result);
                Assert.Equal(new[] { "invoice_7.csv", "invoice_7.pdf" }, Names(recycleBin ? folders.Recycle : folders.Error));
                Assert.Empty(Directory.GetFiles(folders.Out));
                Assert.Equal(recycleBin ? DistributionHistoryDataValue.SendingResult.RecycleBin : DistributionHistoryDataValue.SendingResult.Fail,
                    new DistributionHistoryData().GetDistributionHistoryList()[0].Result);
            }
        }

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
