/*
 * Builds the time settings section from four properties for method, timezone, sync mode and server
 * address path, added one AddProperty call at a time.
 */
using Fenvevo.Device.Services.DeviceSettings.SectionEntities;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
	public class TimeSettingsSectionEntityBuilder : ISectionEntityBuilder
	{
		public SectionEntity InitSectionEntity(bool multiSetStyle)
		{
			var sectionEntity = new SectionEntity();
			// Every entry here sets ForceReboot to ForceRebootType.Network, so each of the four
			// carries that reboot marker.
			sectionEntity.AddProperty(new ListPropertyEntity(PropertyId.TimSetMethod)
			{
				PropertyAccessID = 1079776,
				ValuesPropertyId = 2128352,
				ForceReboot = PropertyEntity.ForceRebootType.Network
			});
			sectionEntity.AddProperty(new ListPropertyEntity(PropertyId.TimSetTimezone)
			{
				PropertyAccessID = 1079777,
				ValuesPropertyId = 2128353,
				ForceReboot = PropertyEntity.ForceRebootType.Network
			});
			sectionEntity.AddProperty(new ListPropertyEntity(PropertyId.TimSetSyncMod)
			{
				PropertyAccessID = 1079779,
				ValuesPropertyId = 2128355,
				ForceReboot = PropertyEntity.ForceRebootType.Network
			});
			// The server path is a plain entry with no values id.
			sectionEntity.AddProperty(new PropertyEntity(PropertyId.TimSetServAddrPath)
			{
				PropertyAccessID = 1079780,
				ForceReboot = PropertyEntity.ForceRebootType.Network
			});
			return sectionEntity;
		}
	}
}
