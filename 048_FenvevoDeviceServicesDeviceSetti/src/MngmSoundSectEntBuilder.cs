/*
 * Builds the sound section. It holds a buzzer list, the buzzer volume and per-event buzzer lists
 * for key confirmation, job finish, ready, warning and keyboard confirmation, followed by the fax
 * speaker and monitor volumes. Each list names a values property and an access property. Each
 * volume is a track bar whose limits come from a limits property. MultiSetStyle is not read.
 */
using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	public class MngmSoundSectEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool multiSetStyle) {
			SectionEntity section = new SectionEntity();

			// The fax firmware property is added first as a bare list with no access or values id,
			// through section.Properties rather than AddProperty.
			ListPropertyEntity property = new ListPropertyEntity(UIProperty.FAX_FIRMWARE);
			section.Properties.Add(property);

			ListPropertyEntity property1 = new ListPropertyEntity(UIProperty.SYS_BUZZER);
			property1.ValuesPropertyId = UIProperty.SYS_BUZZER_VALUES;
			property1.PropertyAccessID = UIProperty.SYS_BUZZER_ACCESS;
			section.AddProperty(property1);

			// Each of the three track bars names a limits property and sets StepPropertyId to -1
			// instead of a step property id.
			TrackBarPropertyEntity property9 = new TrackBarPropertyEntity(UIProperty.SYS_BUZZER_VOLUME);
			property9.PropertyAccessID = UIProperty.SYS_BUZZER_VOLUME_ACCESS;
			property9.LimitPropertyId = UIProperty.SYS_BUZZER_VOLUME_LIMITS;
			property9.StepPropertyId = -1;
			section.AddProperty(property9);

			ListPropertyEntity property2 = new ListPropertyEntity(UIProperty.SYS_BUZZER_KEY_CONFIRM);
			property2.ValuesPropertyId = UIProperty.SYS_BUZZER_KEY_VALUES;
			property2.PropertyAccessID = UIProperty.SYS_BUZZER_KEY_ACCESS;
			section.AddProperty(property2);

			ListPropertyEntity property3 = new ListPropertyEntity(UIProperty.SYS_BUZZER_JOB_FINISH);
			property3.ValuesPropertyId = UIProperty.SYS_BUZZER_JOB_FINISH_VALUES;
			property3.PropertyAccessID = UIProperty.SYS_BUZZER_JOB_FINISH_ACCESS;
			section.AddProperty(property3);

			ListPropertyEntity property4 = new ListPropertyEntity(UIProperty.SYS_BUZZER_READY);
			property4.ValuesPropertyId = UIProperty.SYS_BUZZER_READY_VALUES;
			property4.PropertyAccessID = UIProperty.SYS_BUZZER_READY_ACCESS;
			section.AddProperty(property4);

			ListPropertyEntity property5 = new ListPropertyEntity(UIProperty.SYS_BUZZER_WARNING);
			property5.ValuesPropertyId = UIProperty.SYS_BUZZER_WARNING_VALUES;
			property5.PropertyAccessID = UIProperty.SYS_BUZZER_WARNING_ACCESS;
			section.AddProperty(property5);

			ListPropertyEntity property8 = new ListPropertyEntity(UIProperty.SYS_BUZZER_KEYBOARDCONFIRM);
			property8.ValuesPropertyId = UIProperty.SYS_BUZZER_KEYBOARDCONFIRM_VALUES;
			property8.PropertyAccessID = UIProperty.SYS_BUZZER_KEYBOARDCONFIRM_ACCESS;
			section.AddProperty(property8);

			// The fax speaker and monitor volumes come last, after all buzzer settings, and are
			// built the same way as the buzzer volume.
			TrackBarPropertyEntity property10 = new TrackBarPropertyEntity(UIProperty.SYS_FAX_SPEAKER_VOLUME);
			property10.PropertyAccessID = UIProperty.SYS_FAX_SPEAKER_VOLUME_ACCESS;
			property10.LimitPropertyId = UIProperty.SYS_FAX_SPEAKER_VOLUME_LIMITS;
			property10.StepPropertyId = -1;
			section.AddProperty(property10);

			TrackBarPropertyEntity property11 = new TrackBarPropertyEntity(UIProperty.SYS_FAX_MONITOR_VOLUME);
			property11.PropertyAccessID = UIProperty.SYS_FAX_MONITOR_VOLUME_ACCESS;
			property11.LimitPropertyId = UIProperty.SYS_FAX_MONITOR_VOLUME_LIMITS;
			property11.StepPropertyId = -1;

			section.AddProperty(property11);
			return section;
		}
	}
}
