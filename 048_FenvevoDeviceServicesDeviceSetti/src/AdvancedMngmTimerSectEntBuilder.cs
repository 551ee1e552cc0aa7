/*
 * Builds the property list for one settings section. Each entry is created with a numeric id,
 * given an access id, and sometimes a values-list id or an invisible flag. It is then appended
 * with AddProperty to a new SectionEntity, which is returned. Every call creates new entity
 * objects, so returned sections never share them.
 */
namespace Fenvevo.Device.Services.DeviceSettings
{
    public class AdvancedMngmTimerSectEntBuilder : ISectionEntityBuilder
    {
         public SectionEntity InitSectionEntity(bool isMultiSet)
        {
            SectionEntity res = new SectionEntity();
            // Each access id here is the property id plus 0x100000. For example, 30901 is 0x78B5,
            // which gives 0x1078B5.
            PropertyEntity displayDisableDateH = new PropertyEntity(30901);
            displayDisableDateH.PropertyAccessID = 0x1078B5;
            res.AddProperty(displayDisableDateH);
            PropertyEntity reduceTxT = new PropertyEntity(0x1411);
            reduceTxT.PropertyAccessID = 0x101411;
            res.AddProperty(reduceTxT);

            // Hidden Fields
            ListPropertyEntity PullScanLimit = new ListPropertyEntity(30801);
            PullScanLimit.PropertyAccessID = 0x107851;
            // 30801 is 0x7851, which matches access id 0x107851. The entry is flagged invisible,
            // as is the next one.
            PullScanLimit.IsInvisible = true;
            res.AddProperty(PullScanLimit);

            // Repeats id 30901 and access id 0x1078B5 from the first entry, this time with
            // IsInvisible set.
            PropertyEntity displayDisableDateHt = new PropertyEntity(30901);
            displayDisableDateHt.PropertyAccessID = 0x1078B5;
            displayDisableDateHt.IsInvisible = true;
            res.AddProperty(displayDisableDateHt);

            ListPropertyEntity enableInternetFax = new ListPropertyEntity(0x140B);
            enableInternetFax.ValuesPropertyId = 0x201C32;
            enableInternetFax.PropertyAccessID = 0x10140B;
            res.AddProperty(enableInternetFax);

            // Created as a ListPropertyEntity but held through a PropertyEntity variable. That
            // variable type cannot set ValuesPropertyId, so this entry and the list entries after
            // it have no values id.
            PropertyEntity inetFaxDetectInterval = new ListPropertyEntity(0x140C);
            inetFaxDetectInterval.PropertyAccessID = 0x10140C;
            res.AddProperty(inetFaxDetectInterval);

            PropertyEntity waitTimeOnError = new ListPropertyEntity(0x140D);
            waitTimeOnError.PropertyAccessID = 0x10140D;
            res.AddProperty(waitTimeOnError);

            PropertyEntity waitTimeOnErrorT = new ListPropertyEntity(0x140E);
            waitTimeOnErrorT.PropertyAccessID = 0x10140E;
            res.AddProperty(waitTimeOnErrorT);

            PropertyEntity inetFaxMaxError = new ListPropertyEntity(0x140F);
            inetFaxMaxError.PropertyAccessID = 0x10140F;
            res.AddProperty(inetFaxMaxError);

            PropertyEntity inetFaxResendMode = new ListPropertyEntity(0x1410);
            inetFaxResendMode.PropertyAccessID = 0x101410;
            res.AddProperty(inetFaxResendMode);


            PropertyEntity internetFaxServerResponseWaitTime = new ListPropertyEntity(0x1412);
            internetFaxServerResponseWaitTime.PropertyAccessID = 0x101412;
            res.AddProperty(internetFaxServerResponseWaitTime);

            PropertyEntity prSettimeHour = new ListPropertyEntity(5165);
            prSettimeHour.PropertyAccessID = 0x10142D;
            res.AddProperty(prSettimeHour);

            PropertyEntity prSettimeMinute = new ListPropertyEntity(5174);
            prSettimeMinute.PropertyAccessID = 0x101436;
            res.AddProperty(prSettimeMinute);

            // The values id applies a 0x200000 offset to the same number: 30900 is 0x78B4, which
            // gives 0x2078B4.
            ListPropertyEntity restorytime = new ListPropertyEntity(30900);
            restorytime.PropertyAccessID = 0x1078B4;
            restorytime.ValuesPropertyId = 0x2078B4;
            res.AddProperty(restorytime);

            return res;
        }

    }
}
