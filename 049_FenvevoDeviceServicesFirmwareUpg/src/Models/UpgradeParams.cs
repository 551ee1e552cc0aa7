/*
 * Bundles a device list with the one Firmware to upgrade them to, so both can travel as a single
 * object.
 */
using System.Collections.Generic;
using Fenvevo.Device.Controllers.FirmwareController;

namespace Fenvevo.Device.Services.FirmwareUpgradeService.Models
{
    internal class UpgradeParams
    {
        private readonly List<FirmwareUpgradeModel> _devices;
        private readonly Firmware _firmware;

        ///////////////////////////////////////////////////////////
        // Constructor

        public UpgradeParams(List<FirmwareUpgradeModel> devices, Firmware firmware)
        {
            // The caller's list reference is stored, not a copy, so later changes to that list
            // show through Devices; null is accepted.
            _devices = devices;
            _firmware = firmware;
        }

        ///////////////////////////////////////////////////////////
        // Properties

        public List<FirmwareUpgradeModel> Devices
        {
            get { return _devices; }
        }

        public Firmware Firmware
        {
            get { return _firmware; }
        }
    }
}
