using System;
using System.Collections.Generic;
using SELLELOR.Data.EnvironmentData;
using SELLELOR.Data.EnvironmentData.ValueObject;
using Xunit;

namespace Fenvevo.Tests.Sellelor.Service
{
    [Collection("SELLELOR Data")]
    public class EnvironmentDataTests
    {
        [Fact]
        public void SettingsSavedByTheDialogsReadBackForTheService()
        {
            using (ServiceFolders folders = new ServiceFolders())
            {
                DistributionSettingsValue setting = new DistributionSettingsValue { DistributionID = 2, DisplayName = "Late scans", AttachInfoFile = true };
                setting.InputConditionList.Add(new DistributionSettingsValue.InputCondition { conditionType = DistributionSettingsValue.ConditionType.Date, sValue = "", startDateTime = new DateTime(2026, 12, 13, 18, 0, 0), endDateTime = new DateTime(2026, 12, 13, 23, 0, 0), bOnlyTime = true });
                setting.InputConditionList.Add(new DistributionSettingsValue.InputCondition { conditionType = DistributionSettingsValue.ConditionType.MonitoringFolderID, sValue = "1" });
                setting.OutputConditionList.Add(new DistributionSettingsValue.OutputCondition { sDestination = folders.Out });
                MonitoringFolderValue folder = new MonitoringFolderValue { FolderID = 2, FolderPath = folders.Recycle, IntervalValue = 0, DisplayPopup = true, UserName = new List<MonitoringFolderValue.UserNameParam>(),
                    FilterInfo = new MonitoringFolderValue.FilterParam { filterType = MonitoringFolderValue.FilterType.IndividualSetting, sFilterList = new List<string> { "pdf", "tif" } } };

                Assert.True(new DistributionSettings().AddDistributionSettings(setting));
                Assert.True(new MonitoringFolderSettings().AddMonitoringFolder(folder));

                DistributionSettingsValue read = new DistributionSettings().GetDistributionSettingsList()[1];
                Assert.Equal(setting.InputConditionList, read.InputConditionList);
                Assert.Equal(folders.Out, read.OutputConditionList[0].sDestination);
                Assert.False(read.OutputConditionList[0].bIsMapFolder);
                MonitoringFolderValue readFolder = new MonitoringFolderSettings().GetMonitoringFolderList()[1];
                Assert.Equal(MonitoringFolderValue.FilterType.IndividualSetting, readFolder.FilterInfo.filterType);
                Assert.Equal(new[] { "pdf", "tif" }, readFolder.FilterInfo.sFilterList);
                Assert.True(readFolder.DisplayPopup);
            }
        }
    }
}
