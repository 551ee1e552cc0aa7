/*
 * Declares an enum with two members, Number and Id, naming which kind of value is being edited.
 */
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Input;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Fax
{
	/// <summary>
	/// Number is 0 and Id is 1.
	/// </summary>
	public enum PermitEditValueType
	{
		Number,
		Id
	}
}
