namespace Fenvevo.Device.Applications.DeviceUsers
{
	/// <summary>
	/// The device controller's property ids the users launcher asks: whether the device keeps a
	/// user list ("yes"). No operator of the device controller reads it yet, so it answers an error
	/// and the launcher reports the device as not supported.
	/// </summary>
	internal enum DiscoveryParam
	{
		PDL_SUPPORT_USER_ACCESS_PRIV = 7400
	}
}
