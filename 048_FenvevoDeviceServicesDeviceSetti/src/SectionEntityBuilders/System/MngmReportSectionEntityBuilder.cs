/*
 * Builds the monthly report section with list properties for month and year.
 */
using Fenvevo.Device.Services.DeviceSettings.SectionEntities;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
	public class MngmReportSectionEntityBuilder : ISectionEntityBuilder
	{
		public SectionEntity InitSectionEntity(bool multiSetStyle)
		{
			var r = new SectionEntity();
			// The section has a condition on MntMonthlyReport with IsNotNull set. The result
			// report builder adds that same property without any ids.
			r.AddCondition(new SectionCondition(PropertyId.MntMonthlyReport)
			{
				IsNotNull = true
			});
			r.AddProperties(new PropertyEntity[]
			{
				new ListPropertyEntity(PropertyId.MntMonthlyReportMonth)
				{
					PropertyAccessID = 1054786,
					ValuesPropertyId = 2104224
				},
				new ListPropertyEntity(PropertyId.MntMonthlyReportYear)
				{
					PropertyAccessID = 1054787,
					ValuesPropertyId = 2104225
				}
			});
			return r;
		}
	}
}
