/*
 * Builds a section of three plain properties, 5070 to 5072, each with an access id equal to its
 * property id plus 1048576; no condition, generation or MultiSetStyle branch applies.
 */
using Fenvevo.Core;

namespace Fenvevo.Device.Services.DeviceSettings {
	public class IppOverSslSectionEntBuilder : ISectionEntityBuilder {
		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();
	
			PropertyEntity entity3 =  new PropertyEntity(5070);
			entity3.PropertyAccessID = 1053646;
			
			PropertyEntity entity4 =  new PropertyEntity(5071);
			entity4.PropertyAccessID = 1053647;
			
			PropertyEntity entity5 =  new PropertyEntity(5072);
			entity5.PropertyAccessID = 1053648;

			section.AddProperties(entity3, entity4, entity5);

			return section;
		}
	}
}
