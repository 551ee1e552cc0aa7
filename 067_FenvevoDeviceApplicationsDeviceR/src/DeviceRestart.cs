/*
 * Defines an empty public class with only a parameterless constructor.
 */
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.DeviceRestart
{
    public class DeviceRestart
    {
        public DeviceRestart()
        {
        }
    }
}
