/*
 * Builds the fax reception section, conditioned on the fax firmware property being not null. It
 * holds the receive list, the DDR pattern list, the remote switching dial number, and the receive
 * date/time, 2-in-1 print and bulk print lists. It also holds three ring-count track bars and the
 * receive encryption switch and key. Only the receive list's values source depends on
 * MultiSetStyle.
 */
using System;
using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	public class ReceptionSetting1SectEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();
			SectionCondition condition = new SectionCondition(UIProperty.FAX_FIRMWARE);
			condition.IsNotNull = true;
			section.AddCondition(condition);

			ListPropertyEntity property = new ListPropertyEntity(UIProperty.FAX_RECEIVE);
			property.PropertyAccessID = UIProperty.FAX_RECEIVE_ACCESS;
			// Multi-set builds take the receive choices from FAX_RECEIVE_VALUES and single-device
			// builds from FAX_RECEIVELIST_VALUES; the property and access id stay the same either
			// way.
			if(MultiSetStyle) {
				property.ValuesPropertyId = UIProperty.FAX_RECEIVE_VALUES;
			}
			else {
				property.ValuesPropertyId = UIProperty.FAX_RECEIVELIST_VALUES;
			}

			ListPropertyEntity property2 = new ListPropertyEntity(UIProperty.FAX_DDRPATTERN);
			property2.PropertyAccessID = UIProperty.FAX_DDRPATTERN_ACCESS;
			property2.ValuesPropertyId = UIProperty.FAX_DDRPATTERN_VALUES;

			PropertyEntity property3 = new PropertyEntity(UIProperty.FAX_REMOTESWITCHINGDIALNUMBER);
			property3.PropertyAccessID = UIProperty.FAX_REMOTESWITCHINGDIALNUMBER_ACCESS;

			ListPropertyEntity property4 = new ListPropertyEntity(UIProperty.FAX_RECEIVEDATETIME);
			property4.PropertyAccessID = UIProperty.FAX_RECEIVEDATETIME_ACCESS;
			property4.ValuesPropertyId = UIProperty.FAX_RECEIVEDATETIME_VALUES;

			ListPropertyEntity property5 = new ListPropertyEntity(UIProperty.FAX_2IN1PRINT);
			property5.PropertyAccessID = UIProperty.FAX_2IN1PRINT_ACCESS;
			property5.ValuesPropertyId = UIProperty.FAX_2IN1PRINT_VALUES;

			ListPropertyEntity property6 = new ListPropertyEntity(UIProperty.FAX_RECEIVEBULKPRINT);
			property6.PropertyAccessID = UIProperty.FAX_RECEIVEBULKPRINT_ACCESS;
			property6.ValuesPropertyId = UIProperty.FAX_RECEIVEBULKPRINT_VALUES;

			// The three ring-count track bars (normal, TAD and fax/tel) each take their limits
			// from a RANGE property and leave StepPropertyId unset.
			TrackBarPropertyEntity property7 = new TrackBarPropertyEntity(UIProperty.FAX_NUMBEROFRINGSAUTONORMAL);
			property7.PropertyAccessID = UIProperty.FAX_NUMBEROFRINGSAUTONORMAL_ACCESS;
			property7.LimitPropertyId = UIProperty.FAX_NUMBEROFRINGSAUTONORMAL_RANGE;

			TrackBarPropertyEntity property8 = new TrackBarPropertyEntity(UIProperty.FAX_NUMBEROFRINGSAUTOTAD);
			property8.PropertyAccessID = UIProperty.FAX_NUMBEROFRINGSAUTOTAD_ACCESS;
			property8.LimitPropertyId = UIProperty.FAX_NUMBEROFRINGSAUTOTAD_RANGE;

			TrackBarPropertyEntity property9 = new TrackBarPropertyEntity(UIProperty.FAX_NUMBEROFRINGSAUTOFAXTEL);
			property9.PropertyAccessID = UIProperty.FAX_NUMBEROFRINGSAUTOFAXTEL_ACCESS;
			property9.LimitPropertyId = UIProperty.FAX_NUMBEROFRINGSAUTOFAXTEL_RANGE;

			ListPropertyEntity property10 = new ListPropertyEntity(UIProperty.FAX_RECEIVEENCRYPTION);
			property10.PropertyAccessID = UIProperty.FAX_RECEIVEENCRYPTION_ACCESS;
			property10.ValuesPropertyId = UIProperty.FAX_RECEIVEENCRYPTION_VALUES;

			// The encryption key list gets its choices from FAX_ENCRYPTIONKEY and is read as a
			// one-based integer, unlike the zero-based encryption number list in the forwarding
			// section.
			ListPropertyEntity property11 = new ListPropertyEntity(UIProperty.FAX_RECEIVEENCRYPTIONKEY);
			property11.PropertyAccessID = UIProperty.FAX_RECEIVEENCRYPTIONKEY_ACCESS;
			property11.ValueType = ListPropertyEntity.ListPropertyValueType.OneBasedInt;
			property11.ValuesPropertyId = UIProperty.FAX_ENCRYPTIONKEY;

			// The encryption switch is passed first, ahead of the receive list, and the encryption
			// key last, so the pair sits on either side of the other nine properties.
			section.AddProperties(property10, property, property2, property3, property4, property5, property6, property7, property8, property9, property11);
			return section;
		}
	}
}
