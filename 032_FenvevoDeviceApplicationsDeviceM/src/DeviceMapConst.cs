/*
 * Named string constants for the device map: one for the map itself and others for background,
 * zoom, scroll X and Y, positions and settings.
 */
#region


#endregion

namespace Fenvevo.Device.Applications.DeviceMap
{
	/// <summary>
	/// DeviceMap need strings
	/// </summary>
	public class DeviceMapConst		
	{
		public const string DEVICEMAP = "DeviceMap";
        public const string DEVICEMAP_BACKGROUND = "MapBackground"; 
        public const string DEVICEMAP_ZOOM = "MapZoom"; 
        public const string DEVICEMAP_SCROLL_X = "MapScrollX"; 
        public const string DEVICEMAP_SCROLL_Y = "MapScrollY"; 
        public const string DEVICEMAP_POSITIONS = "MapPositions"; 
        public const string DEVICEMAP_SETTINGS = "MapSettings"; 
	}
}
