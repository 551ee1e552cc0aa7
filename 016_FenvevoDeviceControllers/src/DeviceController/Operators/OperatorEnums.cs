using System;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Enum to hold the value for SummerTime Settings
    /// </summary>
    internal enum SummerTimeSetting : int
    {
        Off = 0,
        On = 1
    }



    enum RemoteServicesForDeviceRegistration : int
    {
        Off = 0x00,
        /// <summary>
        /// On is bit 24 alone (0x01000000 = 16777216), so the value can be tested as a single flag
        /// within a wider integer.
        /// </summary>
        On = 0x01000000
    }

    /// <summary>
    /// enum for registration status
    /// </summary>
    enum RegistrationStatus : int
    {
        Unregistered = 0,
        DeviceAgent = 1,
        MobileAgent = 2
    }

    /// <summary>
    /// Connection modes for CC
    /// </summary>
    enum ConnectionMode : int
    {
        /// <summary>
        /// Manage
        /// </summary>
        Manage = 0,

        /// <summary>
        /// Monitor
        /// </summary>
        Monitor = 1
    }

    /// <summary>
    /// Enum for On/Off/On with User Operation
    /// </summary>
    enum On1Off0Enum2UserOperation : int
    {
        /// <summary>
        /// The values are not in numeric order; 2 adds a third state beyond plain on and off, so
        /// code must not treat the value as a boolean.
        /// </summary>
        On = 1,
        Off = 0,
        UserOperationOnly = 2
    }
}
