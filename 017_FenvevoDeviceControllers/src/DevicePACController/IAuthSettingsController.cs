using Fenvevo.Device.Controllers.DevicePACController.ModelHandling;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;

namespace Fenvevo.Device.Controllers.DevicePACController {
	/// <summary>
	/// A device's authentication settings (as 043's MultiSetAuthSettingsController implements them):
	/// the model's security description and the settings read from the device and written back.
	/// </summary>
	public interface IAuthSettingsController {
		void Reinitialize();
		bool isDataChanged { get; set; }
		SecurityModel GetModel();
		SecurityValue GetSettingsValue();
		bool SetSettingsValue(SecurityValue settingsValue);
	}
}
