/*
 * Builds a fax settings section for four WC2 and WC3 generations, with output that depends on two
 * flags and on the calling thread's UI culture. The two-argument InitSectionEntity adds a
 * Physicaltray IsNotNull condition and a SupportedFileFormats condition whose LogicType is 1 or 2,
 * then adds ten fax entities in one batch. The interface method forwards to it with isAquarius
 * false. When the current UI language is Japanese, Chinese or Korean, a PopAddressResolution
 * entity is appended after the batch.
 */
using System;
using System.Threading;
using System.Globalization;


namespace Fenvevo.Device.Services.DeviceSettings
{
	public class DefaultWC3AlphardSectEntBuilder : ISectionEntityBuilder
	{
		/// <summary>
		/// CurrentUICulture is read on each call, so the answer follows the thread at call time.
		/// For example, a ja-JP culture gives TwoLetterISOLanguageName "ja" and true.
		/// </summary>
		private static bool IsJapan
		{
			get
			{
				CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
				String isolang = ci.TwoLetterISOLanguageName;
				return isolang.Equals("ja");
			}
		}

		/// <summary>
		/// Returns true for Japanese, and otherwise only for a two-letter language of "zh" or "ko".
		/// For example, zh-TW and ko-KR give true and en-US gives false.
		/// </summary>
		private static bool IsJapanChineseKorean
		{
			get
			{
				if (IsJapan)
				{
					return true;
				}
				CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
				String isolang = ci.TwoLetterISOLanguageName;
				return isolang.Equals("zh") || isolang.Equals("ko");
			}
		}

		
		#region Implementation of ISectionEntityBuilder

		public SectionEntity InitSectionEntity(bool MultiSetStyle, bool isAquarius)
		{
			SectionEntity result = new SectionEntity();
			
			SectionCondition scNotEcm = new SectionCondition((int)CoreServicesProperty.Physicaltray);
			scNotEcm.IsNotNull = true;
			result.AddCondition(scNotEcm);
			
			//Only for alphard/aquarius to show the correct options
			SectionCondition scIsAquarius = new SectionCondition((int) CoreServicesProperty.SupportedFileFormats);
			// Both branches go through the LogicType setter, which also sets IsSetLogicType, so
			// this condition always reports a logic type as set; only the value 1 or 2 differs.
			if (isAquarius)
				scIsAquarius.LogicType = 1;
			else 
				scIsAquarius.LogicType = 2;
			
			result.AddCondition(scIsAquarius);
			
			// This list covers four generations and leaves out WC1 and GDI3, which the basic
			// section includes.
			result.DeviceGeneration = DeviceGeneration.WC2Falcon3
				| DeviceGeneration.WC2Stratos
				| DeviceGeneration.WC3Cassiopeia
				| DeviceGeneration.WC3Saturn;

			ListPropertyEntity printDensityReception = new ListPropertyEntity((int)FaxPropertyIDs.PrintDensityReception);
			printDensityReception.PropertyAccessID = (int)FaxPropertyAccessIDs.PrintDensityReception;

			// Multi-set style points the values id at PrintDensityReception and single-set style
			// at PrintDensityReceptionSingle; the setting and access ids are the same in both
			// cases.
			if (MultiSetStyle)
				printDensityReception.ValuesPropertyId = (int)FaxPropertyValueIDs.PrintDensityReception;
			else
				printDensityReception.ValuesPropertyId = (int)FaxPropertyValueIDs.PrintDensityReceptionSingle;

			// The three duplex reduction rate entities are plain PropertyEntity objects with only
			// access ids, whereas the basic section models DuplexReductionRate as a track bar.
			PropertyEntity duplexReductionRateCover = new PropertyEntity((int)FaxPropertyIDs.DuplexReductionRateCover);
			duplexReductionRateCover.PropertyAccessID = (int)FaxPropertyAccessIDs.DuplexReductionRateCover;
			PropertyEntity duplexReductionRateRxMain = new PropertyEntity((int)FaxPropertyIDs.DuplexReductionRateRxMain);
			duplexReductionRateRxMain.PropertyAccessID = (int)FaxPropertyAccessIDs.DuplexReductionRateRxMain;

			PropertyEntity duplexReductionRate = new PropertyEntity((int)FaxPropertyIDs.DuplexReductionRate);
			duplexReductionRate.PropertyAccessID = (int)FaxPropertyAccessIDs.DuplexReductionRate;

			ListPropertyEntity duplexAutoShrinkage = new ListPropertyEntity((int)FaxPropertyIDs.DuplexPrintRxFile);
			duplexAutoShrinkage.PropertyAccessID = (int)FaxPropertyAccessIDs.DuplexPrintRxFile;
			duplexAutoShrinkage.ValuesPropertyId = (int)FaxPropertyValueIDs.DuplexPrintRxFile;


			ListPropertyEntity unknownTSITimer = new ListPropertyEntity((int)FaxPropertyIDs.UnknownTSITimer);
			unknownTSITimer.PropertyAccessID = (int)FaxPropertyAccessIDs.UnknownTSITimer;
			unknownTSITimer.ValuesPropertyId = (int)FaxPropertyValueIDs.UnknownTSITimer;

			ListPropertyEntity retriesAfterTsiNotReceived = new ListPropertyEntity((int)FaxPropertyIDs.RetriesAfterTsiNotReceived);
			retriesAfterTsiNotReceived.PropertyAccessID = (int)FaxPropertyAccessIDs.RetriesAfterTsiNotReceived;
			retriesAfterTsiNotReceived.ValuesPropertyId = (int)FaxPropertyValueIDs.RetriesAfterTsiNotReceived;
			
			ListPropertyEntity roninDocumentOriginalSetup = new ListPropertyEntity((int)FaxPropertyIDs.RoninDocumentOriginalSetup);
			roninDocumentOriginalSetup.PropertyAccessID = (int)FaxPropertyAccessIDs.RoninDocumentOriginalSetup;
			roninDocumentOriginalSetup.ValuesPropertyId = (int)FaxPropertyValueIDs.RoninDocumentOriginalSetup;

			ListPropertyEntity uSLetter = new ListPropertyEntity((int)FaxPropertyIDs.USLetter);
			uSLetter.PropertyAccessID = (int)FaxPropertyAccessIDs.USLetter;
			uSLetter.ValuesPropertyId = (int)FaxPropertyValueIDs.USLetter;

			
			ListPropertyEntity internetFaxTTISetup = new ListPropertyEntity((int)FaxPropertyIDs.InternetFaxTTISetup);
			internetFaxTTISetup.PropertyAccessID = (int)FaxPropertyAccessIDs.InternetFaxTTISetup;
			internetFaxTTISetup.ValuesPropertyId = (int)FaxPropertyValueIDs.InternetFaxTTISetup;

			result.AddProperties( new PropertyEntity[] {
				duplexReductionRateRxMain, duplexReductionRateCover, duplexReductionRate, printDensityReception, duplexAutoShrinkage, 
				unknownTSITimer, retriesAfterTsiNotReceived, roninDocumentOriginalSetup, 
				uSLetter,  internetFaxTTISetup
			}  );

			// This entity is added after the batch, so it comes last, and it exists only if the
			// culture check passes at the moment of the call.
			if (IsJapanChineseKorean)
			{
				//POP Address Resolution For Japan, China and Korea model
				PropertyEntity popAddressResolution = new PropertyEntity((int)FaxPropertyIDs.PopAddressResolution);
				popAddressResolution.PropertyAccessID = (int)FaxPropertyAccessIDs.PopAddressResolution;
				result.AddProperty(popAddressResolution);
			}
			return result;
			
		}

		/// <summary>
		/// This gives the same result as the two-argument overload with isAquarius false, so the
		/// SupportedFileFormats condition gets LogicType 2.
		/// </summary>
		public SectionEntity InitSectionEntity(bool MultiSetStyle)
		{
			return InitSectionEntity(MultiSetStyle, false);
		}
		#endregion
	}
}
