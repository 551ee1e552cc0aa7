/*
 * Builds the TCP/IP section with one condition on the fax Function property and three plain
 * entities, DHCP, IP address and subnet mask, each with only an access id. It sets no
 * DeviceGeneration.
 */
using Fenvevo.Device.Services.DeviceSettings;


namespace Fenvevo.Device.Services.DeviceSettings
{
	public class TcpIpSectionEntBuilder :ISectionEntityBuilder
	{
		public TcpIpSectionEntBuilder()
		{
		}
		#region Implementation of ISectionEntityBuilder

		public SectionEntity InitSectionEntity(bool MultiSetStyle)
		{

			//Alphard Only. This section is disabled when ECM
			SectionEntity result = new SectionEntity();
			
			// This is the only condition in these builders that sets Value. Its operand comes from
			// FaxPropertyIDs, while the section's properties use core-service ids.
			SectionCondition scEcm = new SectionCondition((int)FaxPropertyIDs.Function);
			scEcm.Value = "Off";
			result.AddCondition(scEcm);

			PropertyEntity dhcp = new PropertyEntity((int)CoreServicesProperty.Dhcp);
			dhcp.PropertyAccessID = (int)CoreServicesAccessProperty.Dhcp;

			PropertyEntity ipaddress = new PropertyEntity((int)CoreServicesProperty.Ipaddress);
			ipaddress.PropertyAccessID = (int)CoreServicesAccessProperty.Ipaddress;
			
			PropertyEntity subnetMask = new PropertyEntity((int)CoreServicesProperty.SubnetMask);
			subnetMask.PropertyAccessID = (int)CoreServicesAccessProperty.SubnetMask;
			
			result.AddProperties(new PropertyEntity[]{dhcp, ipaddress, subnetMask});
			return result;
		}
		#endregion
	}
}
