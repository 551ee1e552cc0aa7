/*
 * Builds the third reception settings section: one Physicaltray IsNotNull condition and seven fax
 * entities added in one batch, with no DeviceGeneration set. Five are list settings with access
 * and values ids. ContinueCopyJob and Capabilities are plain entities with only access ids.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
	public class ReceptionSetting3SectEntBuilder : ISectionEntityBuilder
	{
		
		

		#region Implementation of ISectionEntityBuilder

		public SectionEntity InitSectionEntity(bool MultiSetStyle)
		{
			SectionEntity result = new SectionEntity();
			
			// This is the same IsNotNull condition on Physicaltray as in the default WC3 builder,
			// and unlike the basic section it does not set GetValueOnly.
			SectionCondition scNotEcm = new SectionCondition((int)CoreServicesProperty.Physicaltray);
			scNotEcm.IsNotNull = true;
			result.AddCondition(scNotEcm);
			
			ListPropertyEntity ecmToTiff = new ListPropertyEntity((int)FaxPropertyIDs.EcmToTiff);
			ecmToTiff.PropertyAccessID = (int)FaxPropertyAccessIDs.EcmToTiff;
			ecmToTiff.ValuesPropertyId = (int)FaxPropertyValueIDs.EcmToTiff;

			ListPropertyEntity duplexPrinting = new ListPropertyEntity((int)FaxPropertyIDs.DuplexPrinting);
			duplexPrinting.PropertyAccessID = (int)FaxPropertyAccessIDs.DuplexPrinting;
			duplexPrinting.ValuesPropertyId = (int)FaxPropertyValueIDs.DuplexPrinting;
			
			ListPropertyEntity pageDividePrint = new ListPropertyEntity((int)FaxPropertyIDs.PageDividePrint);
			pageDividePrint.PropertyAccessID = (int)FaxPropertyAccessIDs.PageDividePrint;
			pageDividePrint.ValuesPropertyId = (int)FaxPropertyValueIDs.PageDividePrint;
			
			ListPropertyEntity jamCountRestart = new ListPropertyEntity((int)FaxPropertyIDs.JamCountRestart);
			jamCountRestart.PropertyAccessID = (int)FaxPropertyAccessIDs.JamCountRestart;
			jamCountRestart.ValuesPropertyId = (int)FaxPropertyValueIDs.JamCountRestart;
			
			ListPropertyEntity receivedFormat3 = new ListPropertyEntity((int)FaxPropertyIDs.ReceivedFormat3);
			receivedFormat3.PropertyAccessID = (int)FaxPropertyAccessIDs.ReceivedFormat3;
			receivedFormat3.ValuesPropertyId = (int)FaxPropertyValueIDs.ReceivedFormat3;

			//Continue copy Job or not
			PropertyEntity continueCopyJob = new PropertyEntity((int)FaxPropertyIDs.ContinueCopyJob);
			continueCopyJob.PropertyAccessID = (int)FaxPropertyAccessIDs.ContinueCopyJob;
			
			// This entity wraps the Capabilities ids. Like ContinueCopyJob, it has no values id
			// because PropertyEntity has no such property.
			PropertyEntity cappabilities = new PropertyEntity((int)FaxPropertyIDs.Capabilities);
			cappabilities.PropertyAccessID = (int)FaxPropertyAccessIDs.Capabilities;

			// The entities are passed in creation order, so the five list settings come before the
			// two plain entities.
			result.AddProperties(new PropertyEntity[] {
				ecmToTiff, duplexPrinting, pageDividePrint, jamCountRestart, receivedFormat3,
				continueCopyJob, cappabilities
			} );
			
			return result;
		}
		#endregion
	}
}
