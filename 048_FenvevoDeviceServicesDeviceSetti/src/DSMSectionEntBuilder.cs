/*
 * Builds the DSM settings section, the only builder here that uses the Dsm id families and adds
 * every entity with a separate AddProperty call. It sets no DeviceGeneration and no condition. In
 * single-set style it first adds a hidden AutoPrintReceptionBeepPower list. In multi-set style
 * that entity is left out, so the section holds six entities instead of seven.
 */
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
	public class DSMSectionEntBuilder : ISectionEntityBuilder
	{
		public DSMSectionEntBuilder()
		{
		}
		

		
		public SectionEntity InitSectionEntity(bool MultiSetStyle)
		{
			SectionEntity section = new SectionEntity();
			
			ListPropertyEntity beepPower;
			
			// For example, InitSectionEntity(false) adds beepPower first, marked invisible, and
			// then the six others, while InitSectionEntity(true) starts with paperSize.
			if (!MultiSetStyle) {
				beepPower = new ListPropertyEntity((int)DsmPropertyIDs.AutoPrintReceptionBeepPower);
				beepPower.PropertyAccessID = (int)DsmPropertyAccessIDs.AutoPrintReceptionBeepPower;
				beepPower.ValuesPropertyId = (int)DsmPropertyValueIDs.AutoPrintReceptionBeepPower;
				beepPower.IsInvisible = true;
				section.AddProperty(beepPower);
			}

			ListPropertyEntity paperSize = new ListPropertyEntity((int)DsmPropertyIDs.PaperSize);
			paperSize.PropertyAccessID = (int)DsmPropertyAccessIDs.PaperSize;
			paperSize.ValuesPropertyId = (int)DsmPropertyValueIDs.PaperSize;
			section.AddProperty(paperSize);
			
			ListPropertyEntity letterhead = new ListPropertyEntity((int)DsmPropertyIDs.Letterhead);
			letterhead.PropertyAccessID = (int)DsmPropertyAccessIDs.Letterhead;
			letterhead.ValuesPropertyId = (int)DsmPropertyValueIDs.Letterhead;
			section.AddProperty(letterhead);


			// Letterhead2 is a plain PropertyEntity with only an access id, unlike the Letterhead
			// list above it.
			PropertyEntity letterhead2 = new PropertyEntity((int)DsmPropertyIDs.Letterhead2);
			letterhead2.PropertyAccessID =(int)DsmPropertyAccessIDs.Letterhead2;
			section.AddProperty(letterhead2);

			
			// The two track bars take their limits from the ReceivedImage and PrintImage value
			// ids, whose names drop the Size suffix used by the setting and access ids.
			TrackBarPropertyEntity receivedImageSize = new TrackBarPropertyEntity((int)DsmPropertyIDs.ReceivedImageSize);
			receivedImageSize.PropertyAccessID = (int)DsmPropertyAccessIDs.ReceivedImageSize;
			receivedImageSize.LimitPropertyId = (int)DsmPropertyValueIDs.ReceivedImage;
			section.AddProperty(receivedImageSize);
			
			TrackBarPropertyEntity printImageSize = new TrackBarPropertyEntity((int)DsmPropertyIDs.PrintImageSize);
			printImageSize.PropertyAccessID = (int)DsmPropertyAccessIDs.PrintImageSize;
			printImageSize.LimitPropertyId = (int)DsmPropertyValueIDs.PrintImage;
			section.AddProperty(printImageSize);
			
			ListPropertyEntity errorReport = new ListPropertyEntity((int)DsmPropertyIDs.ErrorReport);
			errorReport.PropertyAccessID = (int)DsmPropertyAccessIDs.ErrorReport;
			errorReport.ValuesPropertyId = (int)DsmPropertyValueIDs.ErrorReport;
			section.AddProperty(errorReport);
			
			ListPropertyEntity fabricSourcefiles = new ListPropertyEntity((int)DsmPropertyIDs.FabricSourceFiles);
			fabricSourcefiles.PropertyAccessID = (int)DsmPropertyAccessIDs.FabricSourceFiles;
			fabricSourcefiles.ValuesPropertyId = (int)DsmPropertyValueIDs.SourceFiles;
			section.AddProperty(fabricSourcefiles);
			
			return section;
		}
	}
}
