namespace Fenvevo.Device.Controllers.UserController.BusinessLogic
{
	/// <summary>An application activated on the device, offered as a user's default application.</summary>
	public class ActivatedApplication
	{
		public string AppName { get; set; }
	}
}
