using Xunit;

namespace Fenvevo.Tests.Discovery
{
	/// <summary>The add-device discovery (009, 051) and 063's initial polling, as DiscoveredDevice runs them once.</summary>
	[Collection("controllers")]
	public class AddDeviceTests
	{
		/// <summary>The stand-in's record holds what its initial polling read, its connection the base model and the wizard's default login.</summary>
		[Fact]
		public void TheWizardsDiscoveryWritesTheStandInsRecord()
		{
			Assert.Equal("STANDIN0000001|Stand-in MFP 1000|Ready", DiscoveredDevice.Columns("SERIAL_NUMBER", "MODEL_NAME", "DEVICE_STATUS"));
			Assert.Equal("Yes|Yes|Yes|Yes|Yes|Yes|Yes|Yes|Yes", DiscoveredDevice.Columns("SUPPORT_STORED_JOB", "SUPPORT_VMB", "SUPPORT_HARD_DISK",
				"SUPPORT_USER_LIST", "SUPPORT_ADDRESS_BOOK", "SUPPORT_DOCUMENT_BOX", "SUPPORT_JOB_LOG", "SUPPORT_PAC", "SUPPORT_AUTHENTICATION"));
			Assert.Equal("2V4_S000.001.100|2V4_E000.001.010|2V4_P000.001.003|2V4_C000.001.002|2V4_F000.001.004|Black & White|KM MFP|1234|75|1.1",
				DiscoveredDevice.Columns("FIRMWARE_SYSTEM", "FIRMWARE_ENGINE", "FIRMWARE_PANEL", "FIRMWARE_SCANNER", "FIRMWARE_FAX", "COLOR_MONO", "FUNCTION_TYPE", "PRINTED_PAGE_MONOCHROME", "TONER_LEVEL_BLACK", "KM_WSDL_VERSION"));
			Assert.Equal("Stand-in MFP|Admin", DiscoveredDevice.Connection(c => c.ModelName + "|" + c.Login.UserAccessLogin));
		}

		/// <summary>A discovery of a network whose netmask lacks its last part ends, having found nothing.</summary>
		[Fact]
		public void ADiscoveryWithAnIncompleteNetmaskEnds()
		{
			var discovery = new Fenvevo.Device.Services.SnmpDiscovery.SnmpDiscovery();
			string handle = discovery.StartNetworkDiscovery(new System.Collections.Hashtable {
				{ "snmp-discovery:network-address", "127.0.0.1" }, { "snmp-discovery:netmask", "255.255.255" } });
			for (int i = 0; i < 100 && discovery.IsDiscoveryActive(handle); i++)
				System.Threading.Thread.Sleep(100);
			bool active = discovery.IsDiscoveryActive(handle);
			discovery.StopNetworkDiscovery(handle);
			Assert.False(active);
		}
	}
}
