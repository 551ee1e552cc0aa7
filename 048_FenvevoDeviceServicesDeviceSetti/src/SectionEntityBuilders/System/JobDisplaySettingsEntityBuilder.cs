using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System {
	/// <summary>
	/// Builds the job display section for WC3 devices when property 1059575 is "On"; sealed, unlike
	/// the other builders.
	/// </summary>
	public sealed class JobDisplaySettingsEntityBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool multiSetStyle) {

			SectionEntity section = new SectionEntity();
			section.DeviceGeneration = DeviceGeneration.WC3;

			// The condition value compares against the literal string "On".
			SectionCondition condition = new SectionCondition(1059575);
			condition.Value = "On";
			section.AddCondition(condition);

			ListPropertyEntity property30400 = new ListPropertyEntity(30400);
			property30400.PropertyAccessID = 1078976;
			property30400.ValuesPropertyId = 2127552;
			section.AddProperty(property30400);

			ListPropertyEntity property30401 = new ListPropertyEntity(30401);
			property30401.PropertyAccessID = 1078977;
			// 30401 is the only 304xx field without a value list.
			section.AddProperty(property30401);

			ListPropertyEntity property30402 = new ListPropertyEntity(30402);
			property30402.PropertyAccessID = 1078978;
			property30402.ValuesPropertyId = 2127554;
			section.AddProperty(property30402);

			ListPropertyEntity property30403 = new ListPropertyEntity(30403);
			property30403.PropertyAccessID = 1078979;
			property30403.ValuesPropertyId = 2127555;
			section.AddProperty(property30403);

			ListPropertyEntity property30404 = new ListPropertyEntity(30404);
			property30404.PropertyAccessID = 1078980;
			property30404.ValuesPropertyId = 2127556;
			section.AddProperty(property30404);

			ListPropertyEntity property30405 = new ListPropertyEntity(30405);
			property30405.PropertyAccessID = 1078981;
			property30405.ValuesPropertyId = 2127557;
			section.AddProperty(property30405);

			ListPropertyEntity property30406 = new ListPropertyEntity(30406);
			property30406.PropertyAccessID = 1078982;
			property30406.ValuesPropertyId = 2127558;
			section.AddProperty(property30406);

			ListPropertyEntity property30407 = new ListPropertyEntity(30407);
			property30407.PropertyAccessID = 1078983;
			property30407.ValuesPropertyId = 2127559;
			section.AddProperty(property30407);

			ListPropertyEntity property30408 = new ListPropertyEntity(30408);
			property30408.PropertyAccessID = 1078984;
			property30408.ValuesPropertyId = 2127560;
			section.AddProperty(property30408);

			// Field 5164 comes from the 5xxx range yet ends this section, after the 304xx fields.
			ListPropertyEntity property5164 = new ListPropertyEntity(5164);
			property5164.PropertyAccessID = 1053740;
			property5164.ValuesPropertyId = 2104445;
			section.AddProperty(property5164);

			return section;
		}
	}
}
