using System.Collections;
using System.Collections.Generic;
using System.Drawing;

// Stand-in for the QuaroRen 3D device-picture engine (a renderer, not rebuilt): it holds no native
// resources, so there is nothing for CleanUp to release, and it has no 3D model data, so it keeps a
// device's alert and status-code tables but draws no picture (the properties window then shows its
// generic printer image).
namespace Fenvevo.Device.Applications.QuaroRen
{
	public class QuaroRen
	{
		/// <summary>Releases the engine's resources when the plug-in stops.</summary>
		public static void CleanUp()
		{
		}

		/// <summary>The device and its model; vendor and printer ids stay unset (-1): no 3D model data.</summary>
		public void Load3DBasicData(string deviceId, string modelName, object controller, Device3DData data, object resource)
		{
			data.sDeviceId = deviceId;
			data.sModelName = modelName;
		}

		/// <summary>The model's colour set: the one set the stand-in has.</summary>
		public int GetColorValue(string modelName)
		{
			return 0;
		}

		/// <summary>The alert tables of the model's 3D data: empty ones, to be filled by UpdateAlertTable.</summary>
		public void Load3DAlertData(string deviceId, object controller, Device3DData data, string modelName)
		{
			if (data.lstAlertTables == null) data.lstAlertTables = new List<List<string>>();
			if (data.lstStatusCode == null) data.lstStatusCode = new List<string>();
		}

		/// <summary>The device's alerts (each an alert's strings, or one string) as the alert table.</summary>
		public void UpdateAlertTable(Device3DData data, ArrayList alerts)
		{
			var tables = new List<List<string>>();
			if (alerts != null)
				foreach (object alert in alerts) {
					var row = new List<string>();
					if (alert is IEnumerable && !(alert is string))
						foreach (object s in (IEnumerable)alert) row.Add(s == null ? null : s.ToString());
					else
						row.Add(alert == null ? null : alert.ToString());
					tables.Add(row);
				}
			data.lstAlertTables = tables;
		}

		/// <summary>The device's status codes.</summary>
		public void UpdateStatusCodeTable(Device3DData data, ArrayList codes)
		{
			var list = new List<string>();
			if (codes != null)
				foreach (object code in codes) list.Add(code == null ? null : code.ToString());
			data.lstStatusCode = list;
		}

		/// <summary>Keeps the shown alert's index within the alert table.</summary>
		public void ValidateAlertTables(int hWnd, Device3DData data)
		{
			int count = data.lstAlertTables == null ? 0 : data.lstAlertTables.Count;
			if (data.nAlertIdx >= count) data.nAlertIdx = count - 1;
			if (data.nAlertIdx < 0) data.nAlertIdx = 0;
		}

		/// <summary>Shows the current alert on the 3D picture: there is none to draw on.</summary>
		public void Render3DAlert(Device3DData data)
		{
		}

		/// <summary>Draws the device into the window; 0: nothing drawn.</summary>
		public int Render3DImg(int hWnd, Device3DData data, int backColor, Rectangle rect)
		{
			return 0;
		}

		/// <summary>Makes the device's bitmap; 0: none made.</summary>
		public int Generate3DBmp(int hWnd, Device3DData data, int backColor, int x, int y, object resource)
		{
			return 0;
		}

		/// <summary>The bitmap Generate3DBmp made, at the size asked; null when none was made.</summary>
		public Bitmap MV3Da_GetBitmap(int width, int height)
		{
			return null;
		}
	}
}
