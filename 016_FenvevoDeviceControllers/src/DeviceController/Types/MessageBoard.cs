using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    /// <summary>
    /// A message of the device panel's message board, as the message-board web service
    /// (SoapAdapters) lists it; compared by value.
    /// </summary>
    public class MessageBoard
    {
        // The message as 053's message board section and its dialog edit it: the texts, where and how it
        // shows (the device's value names), its place in the list and when it was last changed.
        public string Title { get; set; }
        public string Body { get; set; }
        public string Type { get; set; }
        public string DeviceToShow { get; set; }
        public string PlaceToShow { get; set; }
        public bool PriorityShow { get; set; }
        public int Priority { get; set; }
        /// <summary>The net moves of the message in the list since it was last shown (up +1, down -1).</summary>
        public int NewPosition { get; set; }
        public DateTimeEntry LastUpdate { get; set; } = new DateTimeEntry(1, 1, 1, 0, 0, 0, 0, 1, 0, 0);

        public override bool Equals(object obj)
        {
            MessageBoard other = obj as MessageBoard;
            return other != null && Title == other.Title && Body == other.Body && Type == other.Type
                && DeviceToShow == other.DeviceToShow && PlaceToShow == other.PlaceToShow
                && PriorityShow == other.PriorityShow && Priority == other.Priority;
        }

        public override int GetHashCode()
        {
            return Priority;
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
