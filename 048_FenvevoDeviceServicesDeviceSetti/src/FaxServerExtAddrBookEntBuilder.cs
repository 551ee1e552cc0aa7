/*
 * Returns a new SectionEntity for the WC3 generation that holds one condition and seventeen
 * property entries, or eighteen in single-set style. Every call builds fresh objects and keeps no
 * state between calls, so callers may change the result freely.
 */
using System.Collections.Generic;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class FaxServerExtAddrBookEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			List<PropertyEntity> props = new List<PropertyEntity>();
			SectionEntity entity = new SectionEntity();
			entity.DeviceGeneration = DeviceGeneration.WC3;
			SectionCondition condition;
			// The section carries one condition, pairing the XML_IS_KMWS_MODE property with the
			// literal value "On".
			condition = new SectionCondition(UIProperty.XML_IS_KMWS_MODE);
			condition.Value = "On";
			entity.AddCondition(condition);
			// In single-set style only, the server-type list is added as a hidden entry. Because
			// it is added before the numbered entries, it sits first in the array.
			if (!MultiSetStyle) {
				props.Add(new ListPropertyEntity(UIProperty.KMWS_NETWORK_AUTHENTICATION_SERVER_TYPE) { PropertyAccessID = UIProperty.KMWS_NETWORK_AUTHENTICATION_SERVER_TYPE_ACCESS, ValuesPropertyId = UIProperty.KMWS_NETWORK_AUTHENTICATION_SERVER_TYPE_VALUES, IsInvisible = true });
			}
			// Each numbered entry below uses access id = property id + 1048576 and, for lists,
			// values id = property id + 2097152; for example 10420 gives 1058996 and 2107572. The
			// ids jump from 10429 to 10440, and 10430 to 10439 are used by
			// ProxyServerSettingsSectionEntBuilder.
			props.Add(new ListPropertyEntity(10420) { PropertyAccessID = 1058996, ValuesPropertyId = 2107572 });
			props.Add(new PropertyEntity(10421) { PropertyAccessID = 1058997 });
			props.Add(new PropertyEntity(10422) { PropertyAccessID = 1058998 });
			props.Add(new ListPropertyEntity(10423) { PropertyAccessID = 1058999, ValuesPropertyId = 2107575 });
			props.Add(new ListPropertyEntity(10424) { PropertyAccessID = 1059000, ValuesPropertyId = 2107576 });
			props.Add(new ListPropertyEntity(10425) { PropertyAccessID = 1059001, ValuesPropertyId = 2107577 });
			props.Add(new PropertyEntity(10426) { PropertyAccessID = 1059002 });
			props.Add(new PropertyEntity(10427) { PropertyAccessID = 1059003 });
			props.Add(new ListPropertyEntity(10428) { PropertyAccessID = 1059004, ValuesPropertyId = 2107580 });
			props.Add(new PropertyEntity(10429) { PropertyAccessID = 1059005 });
			props.Add(new ListPropertyEntity(10440) { PropertyAccessID = 1059016, ValuesPropertyId = 2107592 });
			props.Add(new ListPropertyEntity(10441) { PropertyAccessID = 1059017, ValuesPropertyId = 2107593 });
			props.Add(new PropertyEntity(10442) { PropertyAccessID = 1059018 });
			props.Add(new PropertyEntity(10443) { PropertyAccessID = 1059019 });
			props.Add(new PropertyEntity(10444) { PropertyAccessID = 1059020 });
			props.Add(new PropertyEntity(10445) { PropertyAccessID = 1059021 });
			props.Add(new PropertyEntity(10446) { PropertyAccessID = 1059022 });
			// ToArray keeps insertion order, so AddProperties gets the entries in the order they
			// were added above.
			entity.AddProperties(props.ToArray());
			return entity;
		}
    }
}
