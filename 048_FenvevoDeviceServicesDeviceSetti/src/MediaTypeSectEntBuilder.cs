/*
 * Builds the media type section. It has a display-only list read in multi-set, a checkbox (5009),
 * and media source lists that share the value set 2104168. MultiSetStyle picks one of two property
 * arrays. Single-set style inserts two properties with access ID -2 after the first list, and
 * multi-set style leaves them out.
 */
using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class MediaTypeSectEntBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();

            // display only, only for multiset
            ListPropertyEntity prop2104161 = new ListPropertyEntity(2104161);
            // This list reads its choices from its own ID, 2104161. It uses access ID -2 like the
            // two placeholders below.
            prop2104161.ValuesPropertyId = 2104161;
            prop2104161.PropertyAccessID = -2;
            prop2104161.ReadOnlyAvailableInMultiSet = true;

            // not available on TBLs
            CheckBoxPropertyEntity prop5009 = new CheckBoxPropertyEntity(5009);
            prop5009.PropertyAccessID = 1053604;

            #region media source selection element
            // read and write elements. Used in Multiset and for TBLs
            PropertyEntity prop5423 = new PropertyEntity(5423); // to fullfill the 3 element container archictmethod
            prop5423.PropertyAccessID = -2;
            PropertyEntity prop5500 = new PropertyEntity(5500); // to fullfill the 3 element container archictectu
            prop5500.PropertyAccessID = -2;

            ListPropertyEntity prop5505 = new ListPropertyEntity(5505);
            prop5505.PropertyAccessID = 1054081;
            prop5505.ValuesPropertyId = 2104168;
            // ReadOnlyAvailableInMultiSet is set on 2104161, 5505, 5501 and 5503, but not on 5502
            // or 5504.
            prop5505.ReadOnlyAvailableInMultiSet = true;

            ListPropertyEntity prop5501 = new ListPropertyEntity(5501);
            prop5501.PropertyAccessID = 1054077;
            prop5501.ValuesPropertyId = 2104168;
            prop5501.ReadOnlyAvailableInMultiSet = true;

            ListPropertyEntity prop5502 = new ListPropertyEntity(5502);
            prop5502.PropertyAccessID = 1054078;
            prop5502.ValuesPropertyId = 2104168;

            ListPropertyEntity prop5504 = new ListPropertyEntity(5504);
            prop5504.PropertyAccessID = 1054080;
            prop5504.ValuesPropertyId = 2104168;

            ListPropertyEntity prop5503 = new ListPropertyEntity(5503);
            prop5503.PropertyAccessID = 1054079;
            prop5503.ValuesPropertyId = 2104168;
            prop5503.ReadOnlyAvailableInMultiSet = true;
            #endregion

            // The added order differs from the creation order because the checkbox sits between
            // 5502 and 5503. Single-set gives 2104161, 5423, 5500, 5501, 5502, 5009, 5503, 5504;
            // multi-set gives six of these, without 5423 and 5500.
            if (MultiSetStyle)
                sectionEntity.AddProperties(new PropertyEntity[] { prop2104161, prop5501, prop5502, prop5009, prop5503, prop5504 });
            else
                sectionEntity.AddProperties(new PropertyEntity[] { prop2104161, prop5423, prop5500, prop5501, prop5502, prop5009, prop5503, prop5504 });
            return sectionEntity;
        }

        #endregion
    }
}
