using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    /// <summary>
    /// One cassette's paper setting confirmation as the screens show it: the cassette's name
    /// ("Cassette 1", ...) and "On" or "Off" (null when the device did not say).
    /// </summary>
    public class InputPaperConfirmation
    {
        public string Cassette { get; set; }

        public string Paperconfirmation { get; set; }
    }

    /// <summary>Compares the cassettes' confirmations the device reports with the ones that were set.</summary>
    public static class InputPaperConfirmationComparison
    {
        /// <summary>
        /// True when every cassette the device reports has the confirmation set for it; a cassette
        /// that was not set, or set without a confirmation, is not compared.
        /// </summary>
        public static bool Compare(IList deviceList, IList setList)
        {
            if (deviceList == null || setList == null)
                return deviceList == setList;
            foreach (InputPaperConfirmation device in deviceList)
            {
                foreach (InputPaperConfirmation set in setList)
                {
                    if (set.Cassette == device.Cassette && set.Paperconfirmation != null && set.Paperconfirmation != device.Paperconfirmation)
                        return false;
                }
            }
            return true;
        }
    }
}
