namespace Fenvevo.Account.Services.AccountInfoPolling.Api
{
	/// <summary>
	/// Listener of PollingExecutiveContext.DeviceHasRefreshed: told of each progress step and of the end
	/// of a device's account polling.
	/// </summary>
	internal delegate void DeviceHasRefreshedHandler(AccountPollingResult result);
}
