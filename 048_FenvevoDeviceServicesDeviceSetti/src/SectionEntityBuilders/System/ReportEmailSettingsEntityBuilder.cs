/*
 * Builds a WC3-generation section for weekly email log scheduling, behind a condition that
 * WsExbSendServUse equals "On".
 */
using Fenvevo.Device.Services.DeviceSettings.SectionEntities;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
	public sealed class ReportEmailSettingsEntityBuilder : ISectionEntityBuilder
	{
		public SectionEntity InitSectionEntity(bool multiSetStyle)
		{
			// The generation is set in the initializer, before any condition or property is added.
			var sectionEntity = new SectionEntity
			{
				DeviceGeneration = DeviceGeneration.WC3
			};
			sectionEntity.AddCondition(new SectionCondition(PropertyId.WsExbSendServUse)
			{
				Value = "On"
			});
			// Its single multi-list property lists nine values ids.
			sectionEntity.AddProperty(new MultiListPropertyEntity(PropertyId.WeeklyEmailLogWeekdaySchedule)
			{
				PropertyAccessID = 1079876,
				ValuesPropertyIds = new int[9] { 2128454, 2128455, 2128456, 2128457, 2128458, 2128459, 2128460, 2128461, 2128462 }
			});
			return sectionEntity;
		}
	}
}
