/*
 * Builds the maintenance report section: a new SectionEntity receives eight property entries in
 * one AddProperties call and is returned. The entries differ by subclass. Plain entries carry only
 * an access id, list entries add one values id, the multi-list entry holds six values ids, and the
 * track-bar entry adds a limit id.
 */
using Fenvevo.Device.Services.DeviceSettings.SectionEntities;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
	public class MaintenanceReportSectionEntityBuilder : ISectionEntityBuilder
	{
		/// <summary>
		/// Each call builds a new entity, so every caller gets its own instance, and the flag does
		/// not change the result.
		/// </summary>
		public SectionEntity InitSectionEntity(bool multiSetStyle)
		{
			var sectionEntity = new SectionEntity();
			sectionEntity.AddProperties(new PropertyEntity[]
			{
				new PropertyEntity(PropertyId.WcmMntReportEventMethod)
				{
					PropertyAccessID = 1080126
				},
				new PropertyEntity(PropertyId.WcmMntReportEventGenerate)
				{
					PropertyAccessID = 1080127
				},
				new PropertyEntity(PropertyId.WcmMntReportEventList)
				{
					PropertyAccessID = 1080128
				},
				new PropertyEntity(PropertyId.WcmMntReportStartCondition)
				{
					PropertyAccessID = 1108897
				},
				new MultiListPropertyEntity(PropertyId.WcmMntReportMntDays)
				{
					PropertyAccessID = 1080129,
					ValuesPropertyIds = new int[6] { 2128705, 2128706, 2128707, 2128708, 2128709, 2128710 }
				},
				new ListPropertyEntity(PropertyId.WcmMntReportMntHour)
				{
					PropertyAccessID = 1108883,
					ValuesPropertyId = 2157459
				},
				new ListPropertyEntity(PropertyId.WcmMntReportMntMinute)
				{
					PropertyAccessID = 1108884,
					ValuesPropertyId = 2157460
				},
				new TrackBarPropertyEntity(PropertyId.WcmMntReportMntWeekSchedule)
				{
					PropertyAccessID = 1108885,
					LimitPropertyId = 2157461
				}
			});
			return sectionEntity;
		}
	}
}
