/*
 * Declares the fields that users can be sorted by, and the user table form as a partial class
 * built on KMForm.
 */
using System.Windows.Forms;

using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.Controllers.DeviceController;
using Fenvevo.Device.Applications.Controllers.UserController;
using Fenvevo.Device.Applications.Controllers.UserController.Filters;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Applications.DeviceUsers.Tasks;

using Fenvevo.Device.Applications.CommonDeviceProperties.Logger;
using Fenvevo.Device.Applications.CommonDeviceProperties.Localization;
using Fenvevo.Device.Applications.Properties.Resources;
using Fenvevo.Device.Applications.Services.DeviceConnection;
using Fenvevo.Device.Applications.Services.DeviceSettings;
using Fenvevo.Core.Services;

namespace Fenvevo.Device.Applications.DeviceUsers.Gui
{
	/// <summary>
	/// Member order sets the underlying values: UserLogin is 0, UserName is 1 and UserSubName is 2,
	/// so reordering the members changes any stored or compared numbers.
	/// </summary>
	public enum SortFields
	{
		UserLogin,
		UserName,
		UserSubName
	}

	public partial class DeviceUsers	: KMForm
	{
	}
}
