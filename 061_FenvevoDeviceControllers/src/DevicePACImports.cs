using System;
using Fenvevo.Device.Controllers.DevicePACController;

namespace Fenvevo.Device.Applications.DevicePAC
{
    /// <summary>
    /// What the address-book controller reads of 033's ControllerInitializer: the authentication
    /// settings controller of a workspace device. 033 (the access-control window and its
    /// controllers) is not in the program, so there is none: the call throws, and the address-book
    /// login goes on without ignoring local authentication, as it does for any failure there
    /// (DeviceIndvAddressBookKMWSDLController.Login).
    /// </summary>
    public static class ControllerInitializer
    {
        public static IPACController GetControllerAuth(string deviceId)
        {
            throw new NotSupportedException("no authentication settings controller for device " + deviceId + " (033 DevicePAC is not in the program)");
        }
    }
}
