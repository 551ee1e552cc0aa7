/*
 * Lists the integer codes of memory locations and memory types that operators compare with device
 * replies, as RAMDiskModeOp does when it looks for a DRAM device.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class Memory
    {
        public enum MemoryLocation
        {
            PcCardA = 0,
            PcCardB = 1,
            OptionalROMSocket = 2,
            ResidentFront = 3,
            DownloadArea = 4,
            HardDisk = 5,
            CompactFlash = 6,
            InnerHardDisk = 7,
            SSD = 8,
            Sdcard = 9,
        }

        public enum MemoryType
        {
            ROM = 0,
            FLASH = 1,
            DRAM = 3,
            STORAGE = 4
        }
    }
}
