using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController;
using Xunit;

namespace Fenvevo.Tests.Discovery
{
	/// <summary>The identification properties of 016's operators, read from the stand-in through the controller.</summary>
	[Collection("controllers")]
	public class IdentificationTests
	{
		/// <summary>A model the tables do not know answers a property the GENERIC table lacks with INVALID_MODELSPECIFIC_CONTROLLER.</summary>
		[Fact]
		public void UnknownModelIsNoModelSpecificController()
		{
			IDeviceController controller = DeviceController.GetController("No Such Model", new AdaptorParams("127.0.0.1"));
			Assert.Equal(Error.INVALID_MODELSPECIFIC_CONTROLLER, ((RequestResult)controller.GetProperty(DeviceProperty.DEV_SYSTEMFIRMWARE)).getError());
		}
	}
}
