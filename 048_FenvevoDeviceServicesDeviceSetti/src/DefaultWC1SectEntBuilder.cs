/*
 * Builds the fax local-identity section with a condition on the fax firmware property (IsNotNull)
 * and the generations WC1 and GDI2. It adds the local name, number and ID and the line list. A
 * local sub-name is added only when the UI language is Japanese, Chinese or Korean. The language
 * comes from the current thread's UI culture each time InitSectionEntity runs, so threads with
 * different cultures can get different property sets from the same builder.
 */
using Fenvevo.Core;
using System.Threading;
using System.Globalization;

namespace Fenvevo.Device.Services.DeviceSettings {
	public class DefaultWC1SectEntBuilder : ISectionEntityBuilder {

		/// <summary>
		/// Whether OS Language Code= Japanese
		/// </summary>
		private static bool IsJapan {
			get {
				// Reads the calling thread's UI culture, not the installed OS language; for
				// example, ja-JP gives the two-letter name "ja" and so true.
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
				// Japanese returns true here; otherwise "zh" (any Chinese culture) or "ko" gives
				// true, while en-US gives "en" and false.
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
			SectionCondition condition = new SectionCondition(UIProperty.FAX_FIRMWARE);
			condition.IsNotNull = true;
			section.AddCondition(condition);
			section.DeviceGeneration = DeviceGeneration.WC1 | DeviceGeneration.GDI2;
			//char set
			CharSetPropertyEntity property10 = new CharSetPropertyEntity(UIProperty.FAX_LOCALNAME);
			property10.PropertyAccessID =  UIProperty.FAX_LOCALNAME_ACCESS;
			property10.CharSetPropertyID = UIProperty.FAX_LOCALNAME_CHARSET;

			PropertyEntity property9 = new PropertyEntity(UIProperty.FAX_LOCALNUMBER);
			property9.PropertyAccessID = UIProperty.FAX_LOCALNUMBER_ACCESS;

			PropertyEntity property8 = new PropertyEntity(UIProperty.FAX_LOCALID);
			property8.PropertyAccessID = UIProperty.FAX_LOCALID_ACCESS;

			ListPropertyEntity property7 = new ListPropertyEntity(UIProperty.FAX_LINE);
			property7.PropertyAccessID = UIProperty.FAX_LINE_ACCESS;
		    // MultiSetStyle only picks which property supplies the line list's values; the line
		    // property itself is added either way.
		    if (MultiSetStyle) {
		        property7.ValuesPropertyId = UIProperty.FAX_LINE_VALUES;
		    }
		    else {
		        property7.ValuesPropertyId = UIProperty.FAX_LINE_DEVICE_VALUES;
		    }
		    
		    section.AddProperties(property10,property9, property8, property7);

			if(IsJapanChineseKorean) {
				CharSetPropertyEntity property4 = new CharSetPropertyEntity(UIProperty.FAX_LOCALSUBNAME);
				property4.PropertyAccessID = UIProperty.FAX_LOCALSUBNAME_ACCESS;
				property4.CharSetPropertyID = UIProperty.FAX_LOCALSUBNAME_CHARSET;
				section.AddProperty(property4);
			}
			return section;
		}
	}
}
