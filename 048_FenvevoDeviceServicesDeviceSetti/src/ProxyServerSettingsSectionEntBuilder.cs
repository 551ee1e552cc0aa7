/*
 * Returns a SectionEntity holding ten entries, 10430 to 10439, added one at a time through
 * AddProperty in id order. The class is sealed, DeviceGeneration is left unset and multiSetStyle
 * is ignored.
 */
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public sealed class ProxyServerSettingsSectionEntBuilder : ISectionEntityBuilder
    {
        public SectionEntity InitSectionEntity(bool multiSetStyle) {
			SectionEntity val = new SectionEntity();
			// These ids fill the 10430 to 10439 gap left open in FaxServerExtAddrBookEntBuilder.
			val.AddProperty(new ListPropertyEntity(10430)
			{
				PropertyAccessID = 1059006,
				ValuesPropertyId = 2107582
			});
			val.AddProperty(new ListPropertyEntity(10431)
			{
				PropertyAccessID = 1059007,
				ValuesPropertyId = 2107583
			});
			val.AddProperty(new ListPropertyEntity(10432)
			{
				PropertyAccessID = 1059008,
				ValuesPropertyId = 2107584
			});
			val.AddProperty(new PropertyEntity(10433)
			{
				PropertyAccessID = 1059009
			});
			val.AddProperty(new PropertyEntity(10434)
			{
				PropertyAccessID = 1059010
			});
			// 10435 and 10438 are track bars that carry a LimitPropertyId, set at property id +
			// 2097152 as for the values ids of the lists (10435 → 2107587).
			val.AddProperty(new TrackBarPropertyEntity(10435)
			{
				PropertyAccessID = 1059011,
				LimitPropertyId = 2107587
			});
			val.AddProperty(new ListPropertyEntity(10436)
			{
				PropertyAccessID = 1059012,
				ValuesPropertyId = 2107588
			});
			val.AddProperty(new PropertyEntity(10437)
			{
				PropertyAccessID = 1059013
			});
			val.AddProperty(new TrackBarPropertyEntity(10438)
			{
				PropertyAccessID = 1059014,
				LimitPropertyId = 2107590
			});
			val.AddProperty(new PropertyEntity(10439)
			{
				PropertyAccessID = 1059015
			});
			return val;
		}
    }
}
