/*
 * Builds the IPv4 IP filter section for the WC3 and GDI3 generations. Single-set style adds an
 * addressing-method list after the IP policy; multi-set style adds only the policy.
 */
using Fenvevo.Device.Services.DeviceSettings;


namespace Fenvevo.Device.Services.DeviceSettings
{
	public class IpFiltersIPv4SectionEntBuilder : ISectionEntityBuilder
	{
		public IpFiltersIPv4SectionEntBuilder()
		{
		}
		
		#region Implementation of ISectionEntityBuilder

		public SectionEntity InitSectionEntity(bool MultiSetStyle)
		{
			SectionEntity result = new SectionEntity();
			result.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI3;

			ListPropertyEntity ipPolicy = new ListPropertyEntity((int)CoreServicesProperty.IPPolicy);
			ipPolicy.PropertyAccessID = (int)CoreServicesAccessProperty.IPPolicy;
			ipPolicy.ValuesPropertyId = (int)CoreServicesValueProperty.IPPolicy;

			if (!MultiSetStyle)
			{
				// This entity gets neither an access id nor a values id, so its accessId stays at
				// -1 and Access reports Unknown.
				ListPropertyEntity ipFilterAddressingMethod = new ListPropertyEntity((int)CoreServicesProperty.ipFilterAddressingMethod);

				result.AddProperties(new PropertyEntity[] {ipPolicy, ipFilterAddressingMethod});
				return result;
			}
			
			result.AddProperties(new PropertyEntity[] {ipPolicy});
			
			return result;

		}

		#endregion
	}
}
