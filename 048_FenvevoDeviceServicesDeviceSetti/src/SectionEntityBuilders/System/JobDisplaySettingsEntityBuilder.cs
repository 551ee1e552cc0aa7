/*
 * Builds the job display settings section for WC3 devices, conditioned on XML_IS_KMWS_MODE being
 * "On". It adds nine KMWS job display lists: job name, user name, two items each for printing,
 * sending and storing job status, and the detailed status access level. One more list, built from
 * numeric ids, comes last. Each KMWS list takes its access id from an XML ATTRIB property and its
 * values id from an XML PARAM property, rather than from ACCESS and VALUES ids. The class is
 * sealed, and MultiSetStyle is not read.
 */
using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System {
	public sealed class JobDisplaySettingsEntityBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool multiSetStyle) {

			SectionEntity section = new SectionEntity();
			section.DeviceGeneration = DeviceGeneration.WC3;

			// This uses the same string comparison against "On" as the NetWare basic and POP3
			// sections.
			SectionCondition condition = new SectionCondition(UIProperty.XML_IS_KMWS_MODE);
			condition.Value = "On";
			section.AddCondition(condition);

			// The access id is the job display property's XML ATTRIB id and the values id is its
			// XML PARAM id; every KMWS list below follows this pairing.
			ListPropertyEntity property30400 = new ListPropertyEntity(UIProperty.KMWS_JOB_DISPLAY_JOB_NAME);
			property30400.PropertyAccessID = UIProperty.XML_KMWS_JOB_DISPLAY_JOB_NAME_ATTRIB;
			property30400.ValuesPropertyId = UIProperty.XML_KMWS_JOB_DISPLAY_JOB_NAME_PARAM;
			section.AddProperty(property30400);

			ListPropertyEntity property30401 = new ListPropertyEntity(UIProperty.KMWS_JOB_DISPLAY_USER_NAME);
			property30401.PropertyAccessID = UIProperty.XML_KMWS_JOB_DISPLAY_USER_NAME_ATTRIB;
			property30401.ValuesPropertyId = UIProperty.XML_KMWS_JOB_DISPLAY_USER_NAME_PARAM;
			section.AddProperty(property30401);

			// Status items come in pairs for each job kind, ITEM_1 then ITEM_2, for printing, then
			// sending, then storing.
			ListPropertyEntity property30402 = new ListPropertyEntity(UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_PRINTING_JOBS_ITEM_1);
			property30402.PropertyAccessID = UIProperty.XML_KMWS_JOB_DISPLAY_JOB_STATUS_PRINTING_JOBS_ITEM_1_ATTRIB;
			property30402.ValuesPropertyId = UIProperty.XML_KMWS_JOB_DISPLAY_JOB_STATUS_PRINTING_JOBS_ITEM_1_PARAM;
			section.AddProperty(property30402);

			ListPropertyEntity property30403 = new ListPropertyEntity(UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_PRINTING_JOBS_ITEM_2);
			property30403.PropertyAccessID = UIProperty.XML_KMWS_JOB_DISPLAY_JOB_STATUS_PRINTING_JOBS_ITEM_2_ATTRIB;
			property30403.ValuesPropertyId = UIProperty.XML_KMWS_JOB_DISPLAY_JOB_STATUS_PRINTING_JOBS_ITEM_2_PARAM;
			section.AddProperty(property30403);

			ListPropertyEntity property30404 = new ListPropertyEntity(UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_SENDING_JOBS_ITEM_1);
			property30404.PropertyAccessID = UIProperty.XML_KMWS_JOB_DISPLAY_JOB_STATUS_SENDING_JOBS_ITEM_1_ATTRIB;
			property30404.ValuesPropertyId = UIProperty.XML_KMWS_JOB_DISPLAY_JOB_STATUS_SENDING_JOBS_ITEM_1_PARAM;
			section.AddProperty(property30404);

			ListPropertyEntity property30405 = new ListPropertyEntity(UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_SENDING_JOBS_ITEM_2);
			property30405.PropertyAccessID = UIProperty.XML_KMWS_JOB_DISPLAY_JOB_STATUS_SENDING_JOBS_ITEM_2_ATTRIB;
			property30405.ValuesPropertyId = UIProperty.XML_KMWS_JOB_DISPLAY_JOB_STATUS_SENDING_JOBS_ITEM_2_PARAM;
			section.AddProperty(property30405);

			ListPropertyEntity property30406 = new ListPropertyEntity(UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_STORING_JOBS_ITEM_1);
			property30406.PropertyAccessID = UIProperty.XML_KMWS_JOB_DISPLAY_JOB_STATUS_STORING_JOBS_ITEM_1_ATTRIB;
			property30406.ValuesPropertyId = UIProperty.XML_KMWS_JOB_DISPLAY_JOB_STATUS_STORING_JOBS_ITEM_1_PARAM;
			section.AddProperty(property30406);

			ListPropertyEntity property30407 = new ListPropertyEntity(UIProperty.KMWS_JOB_DISPLAY_JOB_STATUS_STORING_JOBS_ITEM_2);
			property30407.PropertyAccessID = UIProperty.XML_KMWS_JOB_DISPLAY_JOB_STATUS_STORING_JOBS_ITEM_2_ATTRIB;
			property30407.ValuesPropertyId = UIProperty.XML_KMWS_JOB_DISPLAY_JOB_STATUS_STORING_JOBS_ITEM_2_PARAM;
			section.AddProperty(property30407);

			ListPropertyEntity property30408 = new ListPropertyEntity(UIProperty.KMWS_JOB_DISPLAY_JOB_DETAILED_STATUS_ACCESS_LEVEL);
			property30408.PropertyAccessID = UIProperty.XML_KMWS_JOB_DISPLAY_JOB_DETAILED_STATUS_ACCESS_LEVEL_ATTRIB;
			property30408.ValuesPropertyId = UIProperty.XML_KMWS_JOB_DISPLAY_JOB_DETAILED_STATUS_ACCESS_LEVEL_PARAM;
			section.AddProperty(property30408);

			// The final list uses plain numeric ids. Its access id 1053740 is 5164 plus 1048576,
			// the same offset the other numeric-id builders use, and it is added after the nine
			// KMWS lists.
			ListPropertyEntity property5164 = new ListPropertyEntity(5164);
			property5164.PropertyAccessID = 1053740;
			property5164.ValuesPropertyId = 2104445;
			section.AddProperty(property5164);

			return section;
		}
	}
}
