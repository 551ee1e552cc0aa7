namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Registration status of the device (RegistrationStatus: Unregistered, DeviceAgent, MobileAgent)
	/// </summary>
	public class RegistrationStatusOp : TemplateIntOp
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public RegistrationStatusOp()
			: base(60032, "kmTDRSdeviceAgentRegistrationStatus", 1, typeof(RegistrationStatus))
		{
		}
	}
}
