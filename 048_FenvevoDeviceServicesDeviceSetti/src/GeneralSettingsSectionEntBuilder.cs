/*
 * Builds the general device settings section from core-service ids rather than fax ids, tagged for
 * four generations. It is the only builder here that includes GDI2. It adds no condition and puts
 * its four entities in one batch.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
	public class GeneralSettingsSectionEntBuilder:ISectionEntityBuilder
	{
		#region Implementation of ISectionEntityBuilder

		public SectionEntity InitSectionEntity(bool multiSetStyle)
		{
			SectionEntity result = new SectionEntity();
			result.DeviceGeneration = DeviceGeneration.WC3Cassiopeia 
				| DeviceGeneration.WC3Saturn
				| DeviceGeneration.GDI2
				| DeviceGeneration.GDI3;
			// HardwareRevision is a plain PropertyEntity with only an access id. The three list
			// settings also get a values id from CoreServicesValueProperty.
			PropertyEntity hardwareRevision = new PropertyEntity((int)CoreServicesProperty.HardwareRevision);
			hardwareRevision.PropertyAccessID = (int)CoreServicesAccessProperty.HardwareRevision;
			
			ListPropertyEntity resetPageCounter = new ListPropertyEntity((int)CoreServicesProperty.ResetPageCounter);
			resetPageCounter.PropertyAccessID = (int)CoreServicesAccessProperty.ResetPageCounter;
			resetPageCounter.ValuesPropertyId = (int)CoreServicesValueProperty.ResetPageCounter;
			
			ListPropertyEntity resetToma = new ListPropertyEntity((int)CoreServicesProperty.ResetToma);
			resetToma.PropertyAccessID = (int)CoreServicesAccessProperty.ResetToma;
			resetToma.ValuesPropertyId = (int)CoreServicesValueProperty.ResetToma;

			ListPropertyEntity versionControl = new ListPropertyEntity((int)CoreServicesProperty.VersionControl);
			versionControl.PropertyAccessID = (int)CoreServicesAccessProperty.VersionControl;
			versionControl.ValuesPropertyId = (int)CoreServicesValueProperty.VersionControl;


			result.AddProperties( new PropertyEntity[] { hardwareRevision, resetPageCounter, resetToma, versionControl} );
			return result;
		}
		#endregion
	}
}
