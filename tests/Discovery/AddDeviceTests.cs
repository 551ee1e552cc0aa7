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
			Assert.Equal("STANDIN0000001", DiscoveredDevice.Column("SERIAL_NUMBER"));
			Assert.Equal("Stand-in MFP 1000", DiscoveredDevice.Column("MODEL_NAME"));
			Assert.Equal("Ready", DiscoveredDevice.Column("DEVICE_STATUS"));
			Assert.Equal("Stand-in MFP|Admin", DiscoveredDevice.Connection(c => c.ModelName + "|" + c.Login.UserAccessLogin));
		}
	}
}
