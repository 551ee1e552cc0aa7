/*
 * Builds a WC3 section gated on property 1059575 having the value "On", and implements both
 * builder interfaces. InitSectionEntity first adds the condition, then calls
 * InitDependencyProperties to insert the hidden 5011 entry. Only after that does it append
 * thirteen list, plain and track-bar properties with AddProperty, so the dependency entry comes
 * first. multiSetStyle is forwarded to InitDependencyProperties, which does not read it, so both
 * modes give the same fourteen-entry section.
 */
using Device.Controllers.DeviceController;
using Device.Services.DeviceConnection;
using Device.Services.DeviceInfoPolling;
using Device.Services.DeviceSettings;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System
{
  public sealed class BackupRestoreSectEntBuilder : IDependencySectionEntityBuilder, ISectionEntityBuilder
  {
    public SectionEntity InitSectionEntity(bool multiSetStyle)
    {
      SectionEntity sectionEntity = new SectionEntity();
      sectionEntity.DeviceGeneration = DeviceGeneration.WC3;
      // This condition is keyed on the numeric id 1059575, whereas the other WC3 builders here key
      // theirs on UIProperty.XML_IS_KMWS_MODE.
      SectionCondition sectionCondition = new SectionCondition(1059575);
      sectionCondition.Value = "On";
      sectionEntity.AddCondition(sectionCondition);
      // Called before any other property is added; moving this call lower would change where the
      // hidden 5011 entry sits in the section.
      this.InitDependencyProperties(sectionEntity, multiSetStyle);
      ListPropertyEntity listPropertyEntity1 = new ListPropertyEntity(60634);
      listPropertyEntity1.PropertyAccessID = 1109210;
      listPropertyEntity1.ValuesPropertyId = 2157786;
      sectionEntity.AddProperty(listPropertyEntity1);
      ListPropertyEntity listPropertyEntity2 = new ListPropertyEntity(60635);
      listPropertyEntity2.PropertyAccessID = 1109211;
      listPropertyEntity2.ValuesPropertyId = 2157787;
      sectionEntity.AddProperty(listPropertyEntity2);
      PropertyEntity propertyEntity1 = new PropertyEntity(60636);
      propertyEntity1.PropertyAccessID = 1109212;
      sectionEntity.AddProperty(propertyEntity1);
      PropertyEntity propertyEntity2 = new PropertyEntity(60637);
      propertyEntity2.PropertyAccessID = 1109213;
      sectionEntity.AddProperty(propertyEntity2);
      // None of the three track bars here (60638, 60645, 60646) sets a LimitPropertyId.
      TrackBarPropertyEntity trackBarPropertyEntity1 = new TrackBarPropertyEntity(60638);
      trackBarPropertyEntity1.PropertyAccessID = 1109214;
      sectionEntity.AddProperty(trackBarPropertyEntity1);
      PropertyEntity propertyEntity3 = new PropertyEntity(60639);
      propertyEntity3.PropertyAccessID = 1109215;
      sectionEntity.AddProperty(propertyEntity3);
      PropertyEntity propertyEntity4 = new PropertyEntity(60640);
      propertyEntity4.PropertyAccessID = 1109216;
      sectionEntity.AddProperty(propertyEntity4);
      PropertyEntity propertyEntity5 = new PropertyEntity(60641);
      propertyEntity5.PropertyAccessID = 1109217;
      sectionEntity.AddProperty(propertyEntity5);
      PropertyEntity propertyEntity6 = new PropertyEntity(60642);
      propertyEntity6.PropertyAccessID = 1109218;
      sectionEntity.AddProperty(propertyEntity6);
      ListPropertyEntity listPropertyEntity3 = new ListPropertyEntity(60643);
      listPropertyEntity3.PropertyAccessID = 1109219;
      listPropertyEntity3.ValuesPropertyId = 2157795;
      sectionEntity.AddProperty(listPropertyEntity3);
      ListPropertyEntity listPropertyEntity4 = new ListPropertyEntity(60644);
      listPropertyEntity4.PropertyAccessID = 1109220;
      listPropertyEntity4.ValuesPropertyId = 2157796;
      sectionEntity.AddProperty(listPropertyEntity4);
      TrackBarPropertyEntity trackBarPropertyEntity2 = new TrackBarPropertyEntity(60645);
      trackBarPropertyEntity2.PropertyAccessID = 1109221;
      sectionEntity.AddProperty(trackBarPropertyEntity2);
      TrackBarPropertyEntity trackBarPropertyEntity3 = new TrackBarPropertyEntity(60646);
      trackBarPropertyEntity3.PropertyAccessID = 1109222;
      sectionEntity.AddProperty(trackBarPropertyEntity3);
      return sectionEntity;
    }

    /// <summary>
    /// Appends through Properties.Add rather than AddProperty and ignores multiSet. Each call
    /// creates a new hidden 5011 entity with ReadOnlyAvailableInMultiSet set and adds it to
    /// whatever section is passed.
    /// </summary>
    public void InitDependencyProperties(SectionEntity sectionEntity, bool multiSet)
    {
      ListPropertyEntity listPropertyEntity = new ListPropertyEntity(5011);
      listPropertyEntity.PropertyAccessID = 1053658;
      listPropertyEntity.IsInvisible = true;
      listPropertyEntity.ReadOnlyAvailableInMultiSet = true;
      sectionEntity.Properties.Add(listPropertyEntity);
    }
  }
}
