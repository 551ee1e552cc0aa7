/*
 * Returns a SectionEntity for three generations made of two pairs, each a list with -2 as its
 * access id and no values id, followed by a track bar. MultiSetStyle is ignored.
 */
using System.Collections.Generic;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class VNCSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			List<PropertyEntity> props = new List<PropertyEntity>();
			SectionEntity entity = new SectionEntity();
			entity.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;
			// The pairs are 10469/10470 and 60007/60008, and the track bars use property id +
			// 1048576 (10470 → 1059046).
			props.Add(new ListPropertyEntity(10469) {PropertyAccessID = -2});
			props.Add(new TrackBarPropertyEntity(10470) { PropertyAccessID = 1059046});
			props.Add(new ListPropertyEntity(60007) { PropertyAccessID = -2});
			props.Add(new TrackBarPropertyEntity(60008) { PropertyAccessID = 1108584});
			entity.AddProperties(props.ToArray());
			return entity;
		}
    }
}
