/*
 * Builds the fax forwarding-destination section, conditioned on the fax firmware property being
 * not null. It declares a destination list followed by groups of properties for forwarding by fax,
 * SMB share, FTP and mail. Every property is paired with its own access property id. MultiSetStyle
 * is not read, so single-device and multi-set builds get the same eighteen properties, and no
 * device generation is set on the section.
 */
using System;
using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	public class ForwardDestinationSectEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();
			// The condition uses IsNotNull on the fax firmware property rather than a fixed Value,
			// which the KMWS-mode sections use instead.
			SectionCondition condition = new SectionCondition(UIProperty.FAX_FIRMWARE);
			condition.IsNotNull = true;
			section.AddCondition(condition);

			// The destination list takes its choices from a separate values property; the fax,
			// SMB, FTP and mail properties below hold the settings for each kind of destination.
			ListPropertyEntity property = new ListPropertyEntity(UIProperty.FAX_FORWARD_DESTINATION);
			property.ValuesPropertyId = UIProperty.FAX_FORWARD_DESTINATION_VALUES;
			property.PropertyAccessID = UIProperty.FAX_FORWARD_DESTINATION_ACCESS;

			PropertyEntity property1 = new PropertyEntity(UIProperty.FAX_FORWARD_FAX_NUMBER);
			property1.PropertyAccessID = UIProperty.FAX_FORWARD_FAX_NUMBER_ACCESS;

			PropertyEntity property2 = new PropertyEntity(UIProperty.FAX_FORWARD_FAX_SUBADDRESS);
			property2.PropertyAccessID = UIProperty.FAX_FORWARD_FAX_SUBADDRESS_ACCESS;
		
			PropertyEntity property3 = new PropertyEntity(UIProperty.FAX_FORWARD_FAX_PASSWORD);
			property3.PropertyAccessID = UIProperty.FAX_FORWARD_FAX_PASSWORD_ACCESS;

			// The encryption number list has no values property id and its value is treated as a
			// zero-based integer, unlike the one-based encryption key list in the first reception
			// section.
			ListPropertyEntity property4 = new ListPropertyEntity(UIProperty.FAX_FORWARD_FAX_ENCRYPTION_NUMBER);
			property4.PropertyAccessID = UIProperty.FAX_FORWARD_FAX_ENCRYPTION_NUMBER_ACCESS;
			property4.ValueType = ListPropertyEntity.ListPropertyValueType.ZeroBasedInt;

			ListPropertyEntity property5 = new ListPropertyEntity(UIProperty.FAX_FORWARD_FAX_ENCRYPTION_BOX);
			property5.ValuesPropertyId = UIProperty.FAX_FORWARD_FAX_ENCRYPTION_BOX_VALUES;
			property5.PropertyAccessID = UIProperty.FAX_FORWARD_FAX_ENCRYPTION_BOX_ACCESS;

			PropertyEntity property6 = new PropertyEntity(UIProperty.FAX_FORWARD_FAX_FORWARDENCRYPTIONBOXNUMBER);
			property6.PropertyAccessID = UIProperty.FAX_FORWARD_FAX_FORWARDENCRYPTIONBOXNUMBER_ACCESS;

			ListPropertyEntity property7 = new ListPropertyEntity(UIProperty.FAX_FORWARD_FAX_SPEED);
			property7.ValuesPropertyId = UIProperty.FAX_FORWARD_FAX_SPEED_VALUES;
			property7.PropertyAccessID = UIProperty.FAX_FORWARD_FAX_SPEED_ACCESS;

			ListPropertyEntity property8 = new ListPropertyEntity(UIProperty.FAX_FORWARD_FAX_ECM);
			property8.ValuesPropertyId = UIProperty.FAX_FORWARD_FAX_ECM_VALUES;
			property8.PropertyAccessID = UIProperty.FAX_FORWARD_FAX_ECM_ACCESS;

			// The SMB and FTP host, path, user and password entries and the mail address are plain
			// properties with only an access id each, and no value lists.
			PropertyEntity property9 = new PropertyEntity(UIProperty.FAX_FORWARD_SMB_HOST);
			property9.PropertyAccessID = UIProperty.FAX_FORWARD_SMB_HOST_ACCESS;

			PropertyEntity property10 = new PropertyEntity(UIProperty.FAX_FORWARD_SMB_PATH);
			property10.PropertyAccessID = UIProperty.FAX_FORWARD_SMB_PATH_ACCESS;

			PropertyEntity property11 = new PropertyEntity(UIProperty.FAX_FORWARD_SMB_USER);
			property11.PropertyAccessID = UIProperty.FAX_FORWARD_SMB_USER_ACCESS;

			PropertyEntity property12 = new PropertyEntity(UIProperty.FAX_FORWARD_SMB_PSW);
			property12.PropertyAccessID = UIProperty.FAX_FORWARD_SMB_PSW_ACCESS;

			PropertyEntity property13 = new PropertyEntity(UIProperty.FAX_FORWARD_FTP_HOST);
			property13.PropertyAccessID = UIProperty.FAX_FORWARD_FTP_HOST_ACCESS;

			PropertyEntity property14 = new PropertyEntity(UIProperty.FAX_FORWARD_FTP_PATH);
			property14.PropertyAccessID = UIProperty.FAX_FORWARD_FTP_PATH_ACCESS;

			PropertyEntity property15 = new PropertyEntity(UIProperty.FAX_FORWARD_FTP_USER);
			property15.PropertyAccessID = UIProperty.FAX_FORWARD_FTP_USER_ACCESS;

			PropertyEntity property16 = new PropertyEntity(UIProperty.FAX_FORWARD_FTP_PSW);
			property16.PropertyAccessID = UIProperty.FAX_FORWARD_FTP_PSW_ACCESS;

			PropertyEntity property17 = new PropertyEntity(UIProperty.FAX_FORWARD_MAIL);
			property17.PropertyAccessID = UIProperty.FAX_FORWARD_MAIL_ACCESS;

			// All eighteen properties are passed in one AddProperties call in this order, with the
			// destination list first and mail last.
			section.AddProperties(property,property1,property2,property3,property4,
				property5,property6,property7,property8,property9,property10,property11,
				property12,property13,property14,property15,property16,property17);

			return section;
		}
	}
}
