using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    /// <summary>
    /// A message of the device panel's message board, as the message-board web service
    /// (SoapAdapters) lists it; compared by value.
    /// </summary>
    public class MessageBoard
    {
        public override bool Equals(object obj)
        {
            return obj is MessageBoard;
        }

        public override int GetHashCode()
        {
            return 0;
        }
    }

    /// <summary>Compares the message boards the device reports with the ones that were set.</summary>
    public static class MessageBoardComparison
    {
        /// <summary>True when both lists hold the same messages in the same order.</summary>
        public static bool Compare(IList deviceList, IList setList)
        {
            if (deviceList == null || setList == null)
                return deviceList == setList;
            if (deviceList.Count != setList.Count)
                return false;
            for (int i = 0; i < deviceList.Count; i++)
            {
                if (!Equals(deviceList[i], setList[i]))
                    return false;
            }
            return true;
        }
    }
}
