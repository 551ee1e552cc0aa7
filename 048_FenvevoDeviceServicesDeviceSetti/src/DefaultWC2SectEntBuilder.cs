/*
 * Builds the SectionEntity for nine fixed settings plus one extra whose presence depends on the
 * calling thread's UI language. The section gets two conditions and a generation mask. Two flags
 * choose the usage condition's LogicType and the values source of timeJobExpires. Each
 * PropertyAccessID is its property id plus 1048576, e.g. 6151 + 1048576 = 1054727.
 */
using System;
using System.Globalization;
using System.Threading;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class DefaultWC2SectEntBuilder : ISectionEntityBuilder
    {
        /// <summary>
        /// Reads the current thread's UI culture each time it is accessed, so the result follows
        /// whatever culture is set when InitSectionEntity runs.
        /// </summary>
        private static bool IsJapan
        {
            get
            {
                CultureInfo currLangType = Thread.CurrentThread.CurrentUICulture;
                String currLang = currLangType.TwoLetterISOLanguageName;
                return currLang.Equals("ja");
            }
        }

        /// <summary>
        /// True for Japanese, Chinese or Korean UI cultures; for example zh-TW gives the two-letter
        /// name zh and returns true, while en-US gives en and returns false.
        /// </summary>
        private static bool IsJapanChineseKorean
        {
            get
            {
                if (IsJapan)
                    return true;

                CultureInfo currLangType = Thread.CurrentThread.CurrentUICulture;
                String currLang = currLangType.TwoLetterISOLanguageName;
                return currLang.Equals("zh") || currLang.Equals("ko");
            }
        }

        public SectionEntity InitSectionEntity(bool MultiSetStyle, bool isAquarius)
        {

            SectionEntity sec = new SectionEntity();

            SectionCondition isJobAckReceptionOn = new SectionCondition(
                5020);

            isJobAckReceptionOn.IsNotNull = true;
            sec.AddCondition(isJobAckReceptionOn);

            // Bitwise OR, so the section is tagged with all five generations at once.
            sec.DeviceGeneration = DeviceGeneration.WC2Falcon3 | DeviceGeneration.WC2Stratos |
                DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;

            // This condition uses the same id, 6154, as the printCommAbort property below;
            // isAquarius only switches its LogicType between 2 and 1.
            SectionCondition usagetCondition =
                new SectionCondition( 6154);

            if (isAquarius)
                usagetCondition.LogicType = 2;
            else
                usagetCondition.LogicType = 1;

            sec.AddCondition(usagetCondition);

            ListPropertyEntity timeJobExpires =
                new ListPropertyEntity( 6151);

            timeJobExpires.PropertyAccessID = 1054727;

            // MultiSetStyle picks which values list id the timeJobExpires list reads: 2104188 when
            // true, 6221 otherwise.
            if (MultiSetStyle)
                timeJobExpires.ValuesPropertyId = 2104188;
            else
                timeJobExpires.ValuesPropertyId = 6221;

            PropertyEntity timeoutOnPrint =
                new PropertyEntity( 6153);

            timeoutOnPrint.PropertyAccessID =
                1054729;

            PropertyEntity printCommAbort =
                new PropertyEntity( 6154);

            printCommAbort.PropertyAccessID =
                1054730;

            PropertyEntity timeoutScan =
                new PropertyEntity( 6152);

            timeoutScan.PropertyAccessID =
                 1054728;

            ListPropertyEntity deleteFile =
                new ListPropertyEntity( 6234);

            deleteFile.PropertyAccessID =
                1054810;
            deleteFile.ValuesPropertyId = 2104447;

            ListPropertyEntity nightDataTransfer =
                new ListPropertyEntity( 6235);

            nightDataTransfer.PropertyAccessID =
                1054811;
            nightDataTransfer.ValuesPropertyId = 2104448;

            ListPropertyEntity duplexMode =
                new ListPropertyEntity( 6238);
            duplexMode.PropertyAccessID = 1054814;
            duplexMode.ValuesPropertyId = 2104451;

            ListPropertyEntity reduceMode =
                new ListPropertyEntity( 6237);
            reduceMode.PropertyAccessID = 1054813;
            reduceMode.ValuesPropertyId = 2104450;

            ListPropertyEntity reduceSize =
                new ListPropertyEntity( 6236);
            reduceSize.PropertyAccessID = 1054812;
            reduceSize.ValuesPropertyId = 2104449;

            // The add order differs from the creation order, with printCommAbort first and
            // duplexMode last, so reordering this array changes the order passed to the section.
            sec.AddProperties(new PropertyEntity[] {
                printCommAbort, timeoutOnPrint, timeoutScan, timeJobExpires,
                deleteFile, nightDataTransfer, reduceSize, reduceMode, duplexMode
            });

            // Added after the nine shared properties, so changeDev is last whenever it is present.
            if (IsJapanChineseKorean)
            {
                PropertyEntity changeDev =
                    new PropertyEntity( 6219);

                changeDev.PropertyAccessID =
                    1054795;

                sec.AddProperty(changeDev);
            }

            return sec;
        }

        /// <summary>
        /// Forwards with isAquarius false, so callers of this overload always get LogicType 1.
        /// </summary>
        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            return InitSectionEntity(MultiSetStyle, false);
        }
    }
}
