using System;
using Fenvevo.Device.Controllers.DeviceController;
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Input;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    /// <summary>
    /// Each member is a separate bit, so values combine; for example, Name | Weight is 0x0003.
    /// </summary>
    [Flags]
	public enum MediaTypeManageLevel
	{
		/// <summary>
		/// Nothing is zero, so it means no attributes are selected.
		/// </summary>
		Nothing = 0,
		Name = 0x0001,
		Weight = 0x0002,
		Temperature = 0x0004,
		Duplex = 0x0008,
		Density = 0x0010,
	}
}
