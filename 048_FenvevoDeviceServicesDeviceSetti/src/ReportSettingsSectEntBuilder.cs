/*
 * Builds and returns a new section entity on each call, with a condition on ID 5020 and ten
 * property entities. The builder keeps no state between calls.
 */
using ICSharpCode.Core;

namespace Fenvevo.Device.Services.DeviceSettings
{
   public class ReportSettingsSectEntBuilder : ISectionEntityBuilder
    {
       public SectionEntity InitSectionEntity(bool MultiSetStyle)
       {
           SectionEntity res = new SectionEntity();

           SectionCondition sc = new SectionCondition(5020);
           sc.IsNotNull = true;
           res.AddCondition(sc);

           // Each list property takes its own ID plus an access ID and a values-property ID.
           // Across 6210 to 6215, all three numbers rise by one per property; for example, 6212
           // pairs with 1054788 and 2104226.
           ListPropertyEntity time = new ListPropertyEntity(6210);
           time.PropertyAccessID = 1054786;
           time.ValuesPropertyId = 2104224;

           ListPropertyEntity tempTime = new ListPropertyEntity(6211);
           tempTime.PropertyAccessID = 1054787;
           tempTime.ValuesPropertyId = 2104225;


           ListPropertyEntity netTime = new ListPropertyEntity(6212);
           netTime.PropertyAccessID = 1054788;
           netTime.ValuesPropertyId = 2104226;

           ListPropertyEntity unloadModemTime = new ListPropertyEntity(6213);
           unloadModemTime.PropertyAccessID = 1054789;
           unloadModemTime.ValuesPropertyId = 2104227;

           ListPropertyEntity obrabotkaTime = new ListPropertyEntity(6214);
           obrabotkaTime.PropertyAccessID = 1054790;
           obrabotkaTime.ValuesPropertyId = 2104228;


           ListPropertyEntity repotCreationTime = new ListPropertyEntity(6215);
           repotCreationTime.PropertyAccessID = 1054791;
           repotCreationTime.ValuesPropertyId = 2104229;

           // Unlike the list entries, this entity and the track-bar entity below set only an
           // access ID.
           PropertyEntity reportSupplyIntervalList = new PropertyEntity(6216);
           reportSupplyIntervalList.PropertyAccessID = 1054792;

           TrackBarPropertyEntity accessSettings = new TrackBarPropertyEntity(6223);
           accessSettings.PropertyAccessID = 1054799;

           // IDs 20001 and 20000 sit outside the 62xx run, and their access and values IDs sit
           // outside that sequence too.
           ListPropertyEntity message = new ListPropertyEntity(20001);
           message.PropertyAccessID = 1068577;
           message.ValuesPropertyId = 2117153;

           ListPropertyEntity mail = new ListPropertyEntity(20000);
           mail.PropertyAccessID = 1068576;
           mail.ValuesPropertyId = 2117152;

           // Array order differs from creation order: message and mail are interleaved among the
           // 62xx entries.
           res.AddProperties(new PropertyEntity[] { time, message, tempTime, netTime, unloadModemTime, mail, obrabotkaTime, repotCreationTime, reportSupplyIntervalList, accessSettings });

           return res;
       }
    }
}
