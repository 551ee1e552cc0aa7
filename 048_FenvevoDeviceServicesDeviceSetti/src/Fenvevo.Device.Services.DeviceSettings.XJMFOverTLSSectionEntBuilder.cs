/*
 * Builds a generation-restricted section of nine entities passed to AddProperties in one array.
 * The array holds the hidden 5011 and 5085 pair, the 60613 list with access id -2, a track bar
 * with a LimitPropertyId, four list properties and the hidden 60386 list. Creation order matches
 * array order. MultiSetStyle is not read, and no section condition is added.
 */
using Device.Controllers.DeviceController;
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings
{
  public class XJMFOverTLSSectionEntBuilder : ISectionEntityBuilder
  {
    public SectionEntity InitSectionEntity(bool MultiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity();
      // Same three generations as the IFax builders and the plain XJMF builder.
      sectionEntity.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;
      ListPropertyEntity listPropertyEntity1 = new ListPropertyEntity(5011);
      listPropertyEntity1.PropertyAccessID = 1053658;
      listPropertyEntity1.IsInvisible = true;
      ListPropertyEntity listPropertyEntity2 = new ListPropertyEntity(5085);
      listPropertyEntity2.PropertyAccessID = 1053661;
      listPropertyEntity2.IsInvisible = true;
      ListPropertyEntity listPropertyEntity3 = new ListPropertyEntity(60613);
      listPropertyEntity3.PropertyAccessID = -2;
      listPropertyEntity3.ValuesPropertyId = 2157765;
      TrackBarPropertyEntity trackBarPropertyEntity = new TrackBarPropertyEntity(60616);
      trackBarPropertyEntity.PropertyAccessID = 1109192;
      trackBarPropertyEntity.LimitPropertyId = 2157768;
      // 60626 sits ahead of 60618 to 60620 in both creation and array order, so the section is not
      // sorted by id.
      ListPropertyEntity listPropertyEntity4 = new ListPropertyEntity(60626);
      listPropertyEntity4.PropertyAccessID = 1109202;
      listPropertyEntity4.ValuesPropertyId = 2157778;
      ListPropertyEntity listPropertyEntity5 = new ListPropertyEntity(60618);
      listPropertyEntity5.PropertyAccessID = 1109194;
      listPropertyEntity5.ValuesPropertyId = 2157770;
      ListPropertyEntity listPropertyEntity6 = new ListPropertyEntity(60619);
      listPropertyEntity6.PropertyAccessID = 1109195;
      listPropertyEntity6.ValuesPropertyId = 2157771;
      ListPropertyEntity listPropertyEntity7 = new ListPropertyEntity(60620);
      listPropertyEntity7.PropertyAccessID = 1109196;
      listPropertyEntity7.ValuesPropertyId = 2157772;
      ListPropertyEntity listPropertyEntity8 = new ListPropertyEntity(60386);
      listPropertyEntity8.PropertyAccessID = 1108962;
      listPropertyEntity8.ValuesPropertyId = 2157538;
      listPropertyEntity8.IsInvisible = true;
      // Nine initializers must match the declared length.
      sectionEntity.AddProperties(new PropertyEntity[9]
      {
         listPropertyEntity1,
         listPropertyEntity2,
         listPropertyEntity3,
         trackBarPropertyEntity,
         listPropertyEntity4,
         listPropertyEntity5,
         listPropertyEntity6,
         listPropertyEntity7,
         listPropertyEntity8
      });
      return sectionEntity;
    }
  }
}
