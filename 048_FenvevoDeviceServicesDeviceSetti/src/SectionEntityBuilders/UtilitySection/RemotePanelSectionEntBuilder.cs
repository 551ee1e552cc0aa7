/*
 * Builds the WC3 remote panel section, which sits behind a condition that WsExbSendServUse equals
 * "On". InitSectionEntity first calls InitDependencyProperties, which appends four invisible list
 * entries directly to Properties. It then adds the visible remote button entries through
 * AddProperty.
 */
using Fenvevo.Device.Services.DeviceSettings.SectionEntities;

namespace Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.UtilitySection
{
	public sealed class RemotePanelSectionEntBuilder : IDependencySectionEntityBuilder, ISectionEntityBuilder
	{
		public SectionEntity InitSectionEntity(bool multiSetStyle)
		{
			var sectionEntity = new SectionEntity
			{
				DeviceGeneration = DeviceGeneration.WC3
			};
			sectionEntity.AddCondition(new SectionCondition(PropertyId.WsExbSendServUse)
			{
				Value = "On"
			});
			// This runs before the visible entries are added, so the hidden dependency entries
			// come first in Properties. The multiSetStyle flag is passed through unchanged.
			InitDependencyProperties(sectionEntity, multiSetStyle);
			sectionEntity.AddProperty(new ListPropertyEntity(PropertyId.WirelessRemotecontrollerRemoteButtonMode)
			{
				PropertyAccessID = 1108589,
				ValuesPropertyId = 2147159
			});
			sectionEntity.AddProperty(new ListPropertyEntity(PropertyId.WirelessRemotecontrollerRemoteButtonFilter)
			{
				PropertyAccessID = 1108592,
				ValuesPropertyId = 2147161
			});
			sectionEntity.AddProperty(new PropertyEntity(PropertyId.WirelessRemotecontrollerRemoteButtonReverse)
			{
				PropertyAccessID = 1108591
			});
			// This entry sets only an access id of -2 and no values id, unlike the two list
			// entries above.
			sectionEntity.AddProperty(new ListPropertyEntity(PropertyId.WirelessWeekendsRemoteButtonFilter)
			{
				PropertyAccessID = -2
			});
			return sectionEntity;
		}

		/// <summary>
		/// Part of IDependencySectionEntityBuilder. It sets no access or values ids on the hidden
		/// entries, and the multiSet flag does not change what it adds.
		/// </summary>
		public void InitDependencyProperties(SectionEntity sectionEntity, bool multiSet)
		{
			ListPropertyEntity listPropertyEntity = new ListPropertyEntity(PropertyId.allowShowSettingsOnBoard)
			{
				IsInvisible = true
			};
			sectionEntity.Properties.Add(listPropertyEntity);
			ListPropertyEntity listPropertyEntity2 = new ListPropertyEntity(PropertyId.RemotePanelUseFilter)
			{
				IsInvisible = true
			};
			sectionEntity.Properties.Add(listPropertyEntity2);
			ListPropertyEntity listPropertyEntity3 = new ListPropertyEntity(PropertyId.RemotePanelReverse)
			{
				IsInvisible = true
			};
			sectionEntity.Properties.Add(listPropertyEntity3);
			ListPropertyEntity listPropertyEntity4 = new ListPropertyEntity(PropertyId.RemotePanelFilter)
			{
				IsInvisible = true
			};
			sectionEntity.Properties.Add(listPropertyEntity4);
		}
	}
}
