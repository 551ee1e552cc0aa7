/*
 * Builds the result report section by adding twelve property entries to a new SectionEntity in one
 * AddProperties call. Most are list entries that pair an access id with a values id.
 * MntMonthlyReport gets neither, and the monthly report builder tests that same property with an
 * IsNotNull condition.
 */
using Fenvevo.Device.Services.DeviceSettings.SectionEntities;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
	public class ResultReportSectionEntityBuilder : ISectionEntityBuilder
	{
		public SectionEntity InitSectionEntity(bool MultiSetStyle)
		{
			var r = new SectionEntity();
			// Two entries break the list pattern: RepRstMonth is a plain entry with only an access
			// id, and the RepRstDay track bar sets no LimitPropertyId, unlike the maintenance
			// report's track bar.
			r.AddProperties(new PropertyEntity[]
			{
				new ListPropertyEntity(PropertyId.MntMonthlyReport),
				new ListPropertyEntity(PropertyId.RepRstMethod)
				{
					PropertyAccessID = 1080076,
					ValuesPropertyId = 2128652
				},
				new ListPropertyEntity(PropertyId.RepRstGenerateEvent)
				{
					PropertyAccessID = 1054788,
					ValuesPropertyId = 2104226
				},
				new ListPropertyEntity(PropertyId.RepRstStartCondition)
				{
					PropertyAccessID = 1054789,
					ValuesPropertyId = 2104227
				},
				new ListPropertyEntity(PropertyId.RepRstEvent)
				{
					PropertyAccessID = 1080077,
					ValuesPropertyId = 2128653
				},
				new ListPropertyEntity(PropertyId.RepRstInterval)
				{
					PropertyAccessID = 1068576,
					ValuesPropertyId = 2117152
				},
				new ListPropertyEntity(PropertyId.RepRstEveryday)
				{
					PropertyAccessID = 1054790,
					ValuesPropertyId = 2104228
				},
				new ListPropertyEntity(PropertyId.RepRstEveryweek)
				{
					PropertyAccessID = 1054791,
					ValuesPropertyId = 2104229
				},
				new PropertyEntity(PropertyId.RepRstMonth)
				{
					PropertyAccessID = 1054792
				},
				new TrackBarPropertyEntity(PropertyId.RepRstDay)
				{
					PropertyAccessID = 1054799
				},
				new ListPropertyEntity(PropertyId.RepRstWeekSchedule)
				{
					PropertyAccessID = 1080078,
					ValuesPropertyId = 2128654
				},
				new ListPropertyEntity(PropertyId.RepRstSendEachEvent)
				{
					PropertyAccessID = 1068578,
					ValuesPropertyId = 2117154
				}
			});
			return r;
		}
	}
}
