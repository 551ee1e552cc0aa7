/*
 * Builds a new section that holds a single list property for the import/export file setting, with
 * its access id and the id of its value list.
 */
using Fenvevo.Device.Services.DeviceSettings.SectionEntities;
namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
	public class MngmImportExportSectEntityBuilder : ISectionEntityBuilder
	{
		public SectionEntity InitSectionEntity(bool multiSetStyle)
		{
			var sectionEntity = new SectionEntity();
			sectionEntity.AddProperty(new ListPropertyEntity(PropertyId.SyImportExportFile)
			{
				PropertyAccessID = 1108888,
				ValuesPropertyId = 2157464
			});
			return sectionEntity;
		}
	}
}
