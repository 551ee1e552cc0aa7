/*
 * Declares the contract for a firmware upgrade service. It raises two events carrying
 * UpgradeEventArgs, one for progress and one for finish, and exposes whether any upgrade is
 * running. It compares version strings or device versions against a Firmware and checks whether
 * devices match it. It starts upgrades for device lists and cancels them.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Controllers.FirmwareController;
using Fenvevo.Device.Services.FirmwareUpgradeService.Models;

namespace Fenvevo.Device.Services.FirmwareUpgradeService
{
    public interface IFirmwareUpgradeService
    {
        ///////////////////////////////////////////////////////////
        // Events

        event EventHandler<UpgradeEventArgs> OnUpgradeProgress;
        event EventHandler<UpgradeEventArgs> OnUpgradeFinish;

        ///////////////////////////////////////////////////////////
        // Properties

        bool AreAnyUpgradesInProgress { get; }

        ///////////////////////////////////////////////////////////
        // Methods

        int CompareFirmwareVersion(string compLogic, string currentVersion, string firmwareVersion, bool isOptional);

        int CompareFirmwareVersion(string compLogic, string currentVersion, string firmwareVersion);

        /// <summary>
        /// This overload and GetDeviceFirmwareVersion take a Firmware, a model name and SnmpParams
        /// in place of a current version string.
        /// </summary>
        int CompareFirmwareVersion(Firmware firmware, string modelName, SnmpParams snmpParams);

        string GetDeviceFirmwareVersion(Firmware firmware, string modelName, SnmpParams snmpParams);

        bool IsDeviceMatchesWithFirmware(FirmwareUpgradeModel device, Firmware firmware);

        bool IsDeviceMatchesWithFirmware(FirmwareUpgradeModel device, Firmware firmware, out string deviceVersion);

        /// <summary>
        /// Upgrades take either FirmwareUpgradeModel lists, as here, or AccessHandle lists, as
        /// below, with one Firmware for the whole list.
        /// </summary>
        void UpgradeDevices(List<FirmwareUpgradeModel> devices, Firmware firmware);

        /// <summary>
        /// The same two calls for the workspace's devices, as 064's windows make them.
        /// </summary>
        bool IsDeviceMatchesWithFirmware(Fenvevo.Device.Services.DeviceConnection.AccessHandle device, Firmware firmware, out string deviceVersion);

        void UpgradeDevices(List<Fenvevo.Device.Services.DeviceConnection.AccessHandle> devices, Firmware firmware);

        /// <summary>
        /// Takes no device argument.
        /// </summary>
        void CancelUpgrade();
    }
}
