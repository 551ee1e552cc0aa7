/*
 * Returns a SectionEntity for WC3Cassiopeia, WC3Saturn and GDI3, built from nineteen entries
 * gathered in a list and handed to AddProperties once. MultiSetStyle is never read.
 */
using System.Collections.Generic;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class IPv6WirelessSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			List<PropertyEntity> props = new List<PropertyEntity>();
			SectionEntity entity = new SectionEntity();
			entity.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;
			props.Add(new ListPropertyEntity(10530){ PropertyAccessID = 1059106});
			props.Add(new ListPropertyEntity(10531){ PropertyAccessID = 1059107});
			props.Add(new ListPropertyEntity(10532){ PropertyAccessID = 1059108});
			props.Add(new PropertyEntity(10533){ PropertyAccessID = 1059109});
			props.Add(new PropertyEntity(10541){ PropertyAccessID = 1059117});
			props.Add(new TrackBarPropertyEntity(10542){ PropertyAccessID = 1059118});
			// 10500 is the entry GeneralSettingsWirelessSectionEntBuilder shows as its only
			// property; here it keeps the same access and values ids but is hidden.
			props.Add(new ListPropertyEntity(10500){ PropertyAccessID = 1059076, ValuesPropertyId = 2107652, IsInvisible = true});
			// 60073 to 60078 repeat the one-list-then-two-plain pattern twice, where
			// IPv4WirelessSectionEntBuilder repeats it three times with 60064 to 60072.
			props.Add(new ListPropertyEntity(60073){ PropertyAccessID = 1108649, ValuesPropertyId = 2157225 });
			props.Add(new PropertyEntity(60074){ PropertyAccessID = 1108650 });
			props.Add(new PropertyEntity(60075){ PropertyAccessID = 1108651 });
			props.Add(new ListPropertyEntity(60076){ PropertyAccessID = 1108652, ValuesPropertyId = 2157228 });
			props.Add(new PropertyEntity(60077){ PropertyAccessID = 1108653 });
			props.Add(new PropertyEntity(60078){ PropertyAccessID = 1108654 });
			props.Add(new ListPropertyEntity(60230){ PropertyAccessID = 1108806, ValuesPropertyId = 2157382 });
			// 5011 and 5085 are hidden lists with no values id, carried with the same access ids
			// by the IPv4 and SOAP builders.
			props.Add(new ListPropertyEntity(5011) { PropertyAccessID = 1053658, IsInvisible = true });
			props.Add(new ListPropertyEntity(5085) { PropertyAccessID = 1053661, IsInvisible = true });
			// 60244 to 60246 occupy the place that 60241 to 60243 hold in
			// IPv4WirelessSectionEntBuilder, and each has its own access and values ids.
			props.Add(new ListPropertyEntity( 60244 ) {
				PropertyAccessID = 1108820,
				ValuesPropertyId = 2157396
			} );
			props.Add(new ListPropertyEntity( 60245 ) {
				PropertyAccessID = 1108821,
				ValuesPropertyId = 2157397
			});
			props.Add(new ListPropertyEntity( 60246 ) {
				PropertyAccessID = 1108822,
				ValuesPropertyId = 2157398
			} );
			entity.AddProperties(props.ToArray());
			return entity;
		}
    }
}
