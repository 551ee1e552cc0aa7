using Fenvevo.Core;
using System.Threading;
using System.Globalization;

namespace Fenvevo.Device.Services.DeviceSettings {
	/// <summary>
	/// Builds the default section for WC1 and GDI2 devices; an extra field depends on the UI
	/// language of the current thread.
	/// </summary>
	public class DefaultWC1SectEntBuilder : ISectionEntityBuilder {

		/// <summary>
		/// Whether OS Language Code= Japanese
		/// </summary>
		private static bool IsJapan {
			get {
				// Reads CurrentUICulture, not CurrentCulture, so the display language decides the
				// result, and it is read again on each call.
				CultureInfo uiCultureInfo = Thread.CurrentThread.CurrentUICulture;
				string twoLetterLanguageCode = uiCultureInfo.TwoLetterISOLanguageName;
				return twoLetterLanguageCode.Equals("ja");
			}
		}
		/// <summary>
		/// Whether OS Language Code = ZH,JA,KO
		/// </summary>
		private static bool IsJapanChineseKorean {
			get {
				// Japanese returns early; otherwise the culture is read a second time to test
				// Chinese and Korean.
				if(true == IsJapan) {
					return true;
				}

				CultureInfo uiCultureInfo = Thread.CurrentThread.CurrentUICulture;
				string twoLetterLanguageCode = uiCultureInfo.TwoLetterISOLanguageName;
				return twoLetterLanguageCode.Equals("zh") ||
					   twoLetterLanguageCode.Equals("ko");
			}
		}

		public SectionEntity InitSectionEntity(bool MultiSetStyle) {
			SectionEntity section = new SectionEntity();
			SectionCondition condition = new SectionCondition(5020);
			condition.IsNotNull = true;
			section.AddCondition(condition);
			section.DeviceGeneration = DeviceGeneration.WC1 | DeviceGeneration.GDI2;
			//char set
			CharSetPropertyEntity property10 = new CharSetPropertyEntity(6154);
			property10.PropertyAccessID =  1054730;
			property10.CharSetPropertyID = 2104458;

			PropertyEntity property9 = new PropertyEntity(6153);
			property9.PropertyAccessID = 1054729;

			PropertyEntity property8 = new PropertyEntity(6152);
			property8.PropertyAccessID = 1054728;

			ListPropertyEntity property7 = new ListPropertyEntity(6151);
			property7.PropertyAccessID = 1054727;
		    // Multi-device editing uses value list 2104188; single-device editing reads its
		    // choices from property 6221.
		    if (MultiSetStyle) {
		        property7.ValuesPropertyId = 2104188;
		    }
		    else {
		        property7.ValuesPropertyId = 6221;
		    }
		    
		    section.AddProperties(property10,property9, property8, property7);

			// The second character set field is added last, and only for Japanese, Chinese or
			// Korean UI cultures.
			if(IsJapanChineseKorean) {
				CharSetPropertyEntity property4 = new CharSetPropertyEntity(6219);
				property4.PropertyAccessID = 1054795;
				property4.CharSetPropertyID = 2104459;
				section.AddProperty(property4);
			}
			return section;
		}
	}
}
