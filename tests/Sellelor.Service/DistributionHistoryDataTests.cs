/*
 * Tests DistributionHistoryData against history files written directly into
 * ServiceFolders.DataDir, each inside a ServiceFolders scope and in the same collection as the
 * window tests. One test fills the file with 1500 entries, adds one more, and expects the oldest
 * to be dropped so the count stays at 1500. The other writes a file whose monitoringfolderid is
 * not a number and expects the add to return false and leave the file unchanged.
 */
using System;
using System.IO;
using System.Text;
using SELLELOR.Data.DistributionHistoryData;
using SELLELOR.Data.DistributionHistoryData.ValueObject;
using Xunit;

namespace Fenvevo.Tests.Sellelor.Service
{
    [Collection("SELLELOR Data")]
    public class DistributionHistoryDataTests
    {
        [Fact]
        public void FullHistoryDropsOldestEntry()
        {
            using (new ServiceFolders())
            {
                StringBuilder xml = new StringBuilder("<distributionhistorysettings>");
                // Writes entries f0 to f1499, all Fail in folder 1 with the same date.
                for (int i = 0; i < 1500; i++)
                    xml.Append("<data><result>Fail</result><monitoringfolderid>1</monitoringfolderid><distributiondate>20261213090000</distributiondate><filename>f" + i + "</filename></data>");
                File.WriteAllText(Path.Combine(ServiceFolders.DataDir, "DistributionHistoryData.xml"), xml.Append("</distributionhistorysettings>").ToString());
                DistributionHistoryData history = new DistributionHistoryData();

                Assert.True(history.AddDistributionHistory(new DistributionHistoryDataValue { FileName = "new", DistributionDate = new DateTime(2026, 12, 13, 10, 0, 0), Result = DistributionHistoryDataValue.SendingResult.RecycleBin }));

                var list = history.GetDistributionHistoryList();
                // 1500 entries plus one added, minus the oldest dropped, is 1500: f0 is gone, f1
                // comes first, and the new entry sits at index 1499.
                Assert.Equal(1500, list.Count);
                Assert.Equal("f1", list[0].FileName);
                Assert.Equal(DistributionHistoryDataValue.SendingResult.Fail, list[0].Result);
                Assert.Equal("new", list[1499].FileName);
                Assert.Equal(DistributionHistoryDataValue.SendingResult.RecycleBin, list[1499].Result);
                // The date reads back to the second.
                Assert.Equal(new DateTime(2026, 12, 13, 10, 0, 0), list[1499].DistributionDate);
            }
        }

        [Fact]
        public void AHistoryWithAMalformedValueIsKeptWhenAnEntryIsAdded()
        {
            using (new ServiceFolders())
            {
                string file = Path.Combine(ServiceFolders.DataDir, "DistributionHistoryData.xml");
                // The second entry's monitoringfolderid "x" is not a number, and neither entry has
                // a distributiondate.
                string xml = "<distributionhistorysettings><data><result>Fail</result><monitoringfolderid>1</monitoringfolderid><filename>old</filename></data>"
                    + "<data><result>Fail</result><monitoringfolderid>x</monitoringfolderid><filename>bad</filename></data></distributionhistorysettings>";
                File.WriteAllText(file, xml);

                Assert.False(new DistributionHistoryData().AddDistributionHistory(new DistributionHistoryDataValue { FileName = "new" }));
                // The file text is compared whole, so even a rewrite with the same entries would
                // fail.
                Assert.Equal(xml, File.ReadAllText(file));
            }
        }
    }
}
