/*
 * Builds a section gated on property 60405 being non-null and limited to three device generations,
 * then fills it with twenty-two entities passed to AddProperties in a single array. Entities are
 * created in one order and listed in another. The array opens with the hidden 5011 and 5085
 * entries, then 60405 itself and the hidden 10200 entry, and continues through list, plain and
 * track-bar properties. So 60405 is used twice: as the section's condition and as a visible list
 * whose access id is -2. MultiSetStyle is not read.
 */
using Device.Controllers.DeviceController;
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
  public class IFaxPop3UserSettingsSectionEntBuilder : ISectionEntityBuilder
  {
    public SectionEntity InitSectionEntity(bool MultiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity();
      sectionEntity.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;
      // The condition sets IsNotNull instead of a Value string; the IFax SMTP builder builds the
      // same condition on the same id.
      SectionCondition sectionCondition = new SectionCondition(60405);
      sectionCondition.IsNotNull = true;
      sectionEntity.AddCondition(sectionCondition);
      ListPropertyEntity listPropertyEntity1 = new ListPropertyEntity(60405);
      // -2 is the only access id in this builder that is not positive; the SMTP and SMIME builders
      // give their first visible list the same -2.
      listPropertyEntity1.PropertyAccessID = -2;
      listPropertyEntity1.ValuesPropertyId = 2157557;
      ListPropertyEntity listPropertyEntity2 = new ListPropertyEntity(60438);
      listPropertyEntity2.PropertyAccessID = 1109014;
      listPropertyEntity2.ValuesPropertyId = 2157590;
      PropertyEntity propertyEntity1 = new PropertyEntity(60439);
      propertyEntity1.PropertyAccessID = 1109015;
      PropertyEntity propertyEntity2 = new PropertyEntity(60440);
      propertyEntity2.PropertyAccessID = 1109016;
      PropertyEntity propertyEntity3 = new PropertyEntity(60406);
      propertyEntity3.PropertyAccessID = 1108982;
      ListPropertyEntity listPropertyEntity3 = new ListPropertyEntity(60412);
      listPropertyEntity3.PropertyAccessID = 1108988;
      listPropertyEntity3.ValuesPropertyId = 2157564;
      // Track bars 60408 and 60409 get no LimitPropertyId, while 60509 further down does.
      TrackBarPropertyEntity trackBarPropertyEntity1 = new TrackBarPropertyEntity(60408);
      trackBarPropertyEntity1.PropertyAccessID = 1108984;
      PropertyEntity propertyEntity4 = new PropertyEntity(60407);
      propertyEntity4.PropertyAccessID = 1108983;
      TrackBarPropertyEntity trackBarPropertyEntity2 = new TrackBarPropertyEntity(60409);
      trackBarPropertyEntity2.PropertyAccessID = 1108985;
      PropertyEntity propertyEntity5 = new PropertyEntity(60410);
      propertyEntity5.PropertyAccessID = 1108986;
      TrackBarPropertyEntity trackBarPropertyEntity3 = new TrackBarPropertyEntity(60509);
      trackBarPropertyEntity3.PropertyAccessID = 1109085;
      trackBarPropertyEntity3.LimitPropertyId = 2157661;
      ListPropertyEntity listPropertyEntity4 = new ListPropertyEntity(60510);
      listPropertyEntity4.PropertyAccessID = 1109086;
      listPropertyEntity4.ValuesPropertyId = 2157662;
      PropertyEntity propertyEntity6 = new PropertyEntity(60411);
      propertyEntity6.PropertyAccessID = 1108987;
      // 5011 and 5085 are hidden, carry no ValuesPropertyId, and are built with the same ids by
      // several other builders in this document.
      ListPropertyEntity listPropertyEntity5 = new ListPropertyEntity(5011);
      listPropertyEntity5.PropertyAccessID = 1053658;
      listPropertyEntity5.IsInvisible = true;
      ListPropertyEntity listPropertyEntity6 = new ListPropertyEntity(5085);
      listPropertyEntity6.PropertyAccessID = 1053661;
      listPropertyEntity6.IsInvisible = true;
      ListPropertyEntity listPropertyEntity7 = new ListPropertyEntity(60413);
      listPropertyEntity7.PropertyAccessID = 1108989;
      listPropertyEntity7.ValuesPropertyId = 2157565;
      ListPropertyEntity listPropertyEntity8 = new ListPropertyEntity(60414);
      listPropertyEntity8.PropertyAccessID = 1108990;
      listPropertyEntity8.ValuesPropertyId = 2157566;
      ListPropertyEntity listPropertyEntity9 = new ListPropertyEntity(60415);
      listPropertyEntity9.PropertyAccessID = 1108991;
      listPropertyEntity9.ValuesPropertyId = 2157567;
      ListPropertyEntity listPropertyEntity10 = new ListPropertyEntity(60416);
      listPropertyEntity10.PropertyAccessID = 1108992;
      listPropertyEntity10.ValuesPropertyId = 2157568;
      // Both 60386 and 60417 are hidden yet still given a ValuesPropertyId, unlike the hidden
      // 5011, 5085 and 10200 entries.
      ListPropertyEntity listPropertyEntity11 = new ListPropertyEntity(60386);
      listPropertyEntity11.PropertyAccessID = 1108962;
      listPropertyEntity11.ValuesPropertyId = 2157538;
      listPropertyEntity11.IsInvisible = true;
      ListPropertyEntity listPropertyEntity12 = new ListPropertyEntity(60417);
      listPropertyEntity12.PropertyAccessID = 1108993;
      listPropertyEntity12.ValuesPropertyId = 2157569;
      listPropertyEntity12.IsInvisible = true;
      // Like 5011 and 5085, this hidden 10200 entry has only an access id, and the array places it
      // right after 60405.
      ListPropertyEntity listPropertyEntity13 = new ListPropertyEntity(10200);
      listPropertyEntity13.PropertyAccessID = 1058776;
      listPropertyEntity13.IsInvisible = true;
      // The declared length 22 must match the initializer count exactly. Array order, not creation
      // order, is what reaches AddProperties: propertyEntity3 (60406) is built fifth but listed
      // fourteenth, after the visible lists 60413 to 60416 and the hidden 60386 and 60417.
      sectionEntity.AddProperties(new PropertyEntity[22]
      {
         listPropertyEntity5,
         listPropertyEntity6,
         listPropertyEntity1,
         listPropertyEntity13,
         listPropertyEntity2,
        propertyEntity1,
        propertyEntity2,
         listPropertyEntity7,
         listPropertyEntity8,
         listPropertyEntity9,
         listPropertyEntity10,
         listPropertyEntity11,
         listPropertyEntity12,
        propertyEntity3,
         trackBarPropertyEntity1,
         trackBarPropertyEntity2,
        propertyEntity4,
        propertyEntity5,
        propertyEntity6,
         listPropertyEntity3,
         listPropertyEntity4,
         trackBarPropertyEntity3
      });
      return sectionEntity;
    }
  }
}
