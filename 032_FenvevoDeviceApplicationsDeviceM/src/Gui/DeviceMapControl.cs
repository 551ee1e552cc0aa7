/*
 * Draws the device list as a map: a scaled background picture with a square for each device,
 * coloured by its status group and labelled with name, address and status. Device places are kept
 * in map coordinates, independent of zoom and scrolling. Bounds turns them into screen rectangles,
 * and the mouse handlers turn a drag back into map coordinates. Zoom, background file and places
 * are loaded once when the single instance is made and saved to the workspace whenever one
 * changes; removed devices live only in memory. ClickViewItem fills the map from the device list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.Core;
using log4net;
using Fenvevo.Device.Applications.DeviceInfo;

namespace Fenvevo.Device.Applications.DeviceMap.Gui
{
    using Configuration = Fenvevo.Core.Services.Configuration.Configuration;

    /// <summary>
    /// The device map: the devices of the device list drawn over a background picture (a floor
    /// plan), at the places the user drags them to. Background, zoom and places are kept in the
    /// workspace (DeviceMapConst keys); a device without a place stands in a row at the top.
    /// </summary>
    public class DeviceMap : UserControl
    {
        internal static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Icon side in pixels; the zoom does not scale it.
        /// </summary>
        private const int ICON = 32;
        /// <summary>
        /// Spacing of devices without a place, which stand in a row at the top.
        /// </summary>
        private const int CELL = 120;
        private static DeviceMap instance;

        /// <summary>
        /// Device id to its place in unzoomed map coordinates.
        /// </summary>
        private readonly Dictionary<string, Point> positions = new Dictionary<string, Point>();
        /// <summary>
        /// Devices taken off the map, kept in memory only and not in the saved settings.
        /// </summary>
        private readonly List<string> removed = new List<string>();
        private readonly List<string> selected = new List<string>();
        private List<DataRow> devices = new List<DataRow>();
        private Image backgroundImage;
        private string background;
        private int zoom = 100;
        private string dragged;
        /// <summary>
        /// Grab point inside the icon, so the icon keeps its position under the cursor while
        /// dragged.
        /// </summary>
        private Point dragOffset;

        public static DeviceMap Instance
        {
            get
            {
                // Made on first use; the constructor loads the saved settings.
                if (instance == null) instance = new DeviceMap();
                return instance;
            }
        }

        public static bool Inited
        {
            get { return instance != null; }
        }

        private DeviceMap()
        {
            DoubleBuffered = true;
            AutoScroll = true;
            BackColor = Color.White;
            LoadSettings();
        }

        /// <summary>The background picture's file; null or empty for none.</summary>
        public string Background
        {
            get { return background; }
            set
            {
                background = value;
                // The old picture is released before the new one is read.
                if (backgroundImage != null) backgroundImage.Dispose();
                backgroundImage = null;
                try
                {
                    if (!string.IsNullOrEmpty(value) && File.Exists(value))
                        using (Image img = Image.FromFile(value)) backgroundImage = new Bitmap(img);
                }
                catch (Exception e)
                {
                    // A missing or unreadable file leaves no background, but the path is still
                    // kept and saved.
                    logger.Debug("DeviceMap: background " + value, e);
                }
                SaveSettings();
                UpdateScrollSize();
            }
        }

        /// <summary>Percent.</summary>
        public int Zoom
        {
            get { return zoom; }
        }

        public void ZoomToNumber(int percent)
        {
            // Clamped to 50..300: ZoomIn at 290 gives 300, and ZoomOut at 60 gives 50.
            zoom = Math.Max(50, Math.Min(300, percent));
            SaveSettings();
            UpdateScrollSize();
        }

        public void ZoomIn()
        {
            ZoomToNumber(zoom + 25);
        }

        public void ZoomOut()
        {
            ZoomToNumber(zoom - 25);
        }

        /// <summary>The zoom at which the background fills the visible area.</summary>
        public void ZoomToFit()
        {
            if (backgroundImage == null) return;
            // The smaller ratio fits both sides. An 800x600 area and a 1600x900 picture give
            // min(0.5, 0.67) = 0.5, so 50 percent; the cast truncates.
            double fit = Math.Min((double)ClientSize.Width / backgroundImage.Width, (double)ClientSize.Height / backgroundImage.Height);
            ZoomToNumber((int)(fit * 100));
        }

        public List<string> SelectedDeviceIds
        {
            // A copy, so callers cannot change the selection through it.
            get { return new List<string>(selected); }
        }

        public int SelectedDeviceCount
        {
            get { return selected.Count; }
        }

        public List<string> AllDeviceIds
        {
            get { return devices.Select(r => Convert.ToString(r["DEVICE_ID"])).ToList(); }
        }

        /// <summary>Copies the picture beside the settings and returns the copy's path.</summary>
        public string SaveMapBackground(string fileName)
        {
            // Without a configuration directory the copy goes under the temp folder.
            string dir = Path.Combine(PropertyService.ConfigDirectory ?? Path.GetTempPath(), DeviceMapConst.DEVICEMAP);
            Directory.CreateDirectory(dir);
            string target = Path.Combine(dir, Path.GetFileName(fileName));
            // Skips the copy when the file already is the target; another file of the same name
            // there is overwritten.
            if (!string.Equals(Path.GetFullPath(fileName), Path.GetFullPath(target), StringComparison.Ordinal))
                File.Copy(fileName, target, true);
            return target;
        }

        /// <summary>Takes the selected devices off the map.</summary>
        public void RemoveDevicesFromView()
        {
            // Ids already removed are not added twice.
            removed.AddRange(selected.Where(id => !removed.Contains(id)));
            selected.Clear();
            SaveSettings();
            // Rebuilds the shown devices without the removed ones.
            ClickViewItem();
        }

        /// <summary>Shows the devices of the device list.</summary>
        public void ClickViewItem()
        {
            devices = new List<DataRow>();
            DataTable table = DeviceInfo.DeviceInfo.Inited ? DeviceInfo.DeviceInfo.Instance.AllDevicesDataTable : null;
            if (table != null)
                foreach (DataRow row in table.Rows)
                    if (row.RowState != DataRowState.Deleted && !removed.Contains(Convert.ToString(row["DEVICE_ID"])))
                        devices.Add(row);
            // Drops selected ids that are no longer shown.
            selected.RemoveAll(id => !AllDeviceIds.Contains(id));
            UpdateScrollSize();
        }

        private Rectangle Bounds(string id, int index)
        {
            Point p;
            if (!positions.TryGetValue(id, out p))
                p = new Point(20 + index * CELL, 20);
            // Map to screen: scale by zoom, then add the scroll position, which is negative when
            // scrolled. At 150 percent, 200 scrolled by 100 gives 300 - 100 = 200.
            return new Rectangle(p.X * zoom / 100 + AutoScrollPosition.X, p.Y * zoom / 100 + AutoScrollPosition.Y, ICON, ICON);
        }

        private void UpdateScrollSize()
        {
            // Without a background there is no scroll area.
            Size size = backgroundImage == null ? Size.Empty : new Size(backgroundImage.Width * zoom / 100, backgroundImage.Height * zoom / 100);
            AutoScrollMinSize = size;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Drawn at the scroll position and scaled by the zoom, so it moves and grows with the
            // icons.
            if (backgroundImage != null)
                e.Graphics.DrawImage(backgroundImage, AutoScrollPosition.X, AutoScrollPosition.Y, backgroundImage.Width * zoom / 100, backgroundImage.Height * zoom / 100);
            for (int i = 0; i < devices.Count; i++)
            {
                DataRow row = devices[i];
                string id = Convert.ToString(row["DEVICE_ID"]);
                Rectangle r = Bounds(id, i);
                string status = Convert.ToString(row["DEVICE_STATUS"]);
                Color color = StatusColor(DeviceInfo.DeviceInfo.GetStatusGroup(id, status));
                using (Brush b = new SolidBrush(color)) e.Graphics.FillRectangle(b, r);
                // Selected devices get a thick blue border.
                e.Graphics.DrawRectangle(selected.Contains(id) ? new Pen(Color.Blue, 3) : Pens.Black, r);
                string text = Convert.ToString(row["DISPLAY_NAME"]) + "\n" + Convert.ToString(row["IP_ADDRESS"]) + "\n" + status;
                // centred under the icon, but never left of the map's edge
                float left = Math.Max(AutoScrollPosition.X, r.Left + r.Width / 2 - e.Graphics.MeasureString(text, Font).Width / 2);
                e.Graphics.DrawString(text, Font, Brushes.Black, left, r.Bottom + 2);
            }
        }

        private static Color StatusColor(DeviceStatusGroup group)
        {
            switch (group)
            {
                case DeviceStatusGroup.READY: return Color.LightGreen;
                case DeviceStatusGroup.WARNING: return Color.Gold;
                case DeviceStatusGroup.ERROR: return Color.Salmon;
                case DeviceStatusGroup.BUSY: return Color.LightSkyBlue;
                // Any other group is grey.
                default: return Color.LightGray;
            }
        }

        private string DeviceAt(Point p)
        {
            // Searches from the last device, which is drawn on top, so overlapping icons give the
            // topmost.
            for (int i = devices.Count - 1; i >= 0; i--)
            {
                string id = Convert.ToString(devices[i]["DEVICE_ID"]);
                if (Bounds(id, i).Contains(p)) return id;
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            string id = DeviceAt(e.Location);
            // Without Ctrl a click replaces the selection, so a click on empty space clears it.
            if ((ModifierKeys & Keys.Control) == 0) selected.Clear();
            if (id != null)
            {
                if (!selected.Contains(id)) selected.Add(id);
                // The device's index is needed for its default place when it has none.
                Rectangle r = Bounds(id, devices.FindIndex(row => Convert.ToString(row["DEVICE_ID"]) == id));
                dragged = id;
                dragOffset = new Point(e.X - r.X, e.Y - r.Y);
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragged == null || e.Button != MouseButtons.Left) return;
            // Screen to map, the inverse of Bounds. At 200 percent with no scrolling, a cursor at
            // 300 with grab offset 10 stores (300 - 10) * 100 / 200 = 145.
            positions[dragged] = new Point((e.X - dragOffset.X - AutoScrollPosition.X) * 100 / zoom, (e.Y - dragOffset.Y - AutoScrollPosition.Y) * 100 / zoom);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Saves after any press on a device, even one with no move.
            if (dragged != null) SaveSettings();
            dragged = null;
        }

        /// <summary>The map's settings in the workspace: DeviceMap/{MapBackground, MapZoom, MapPositions}.</summary>
        private Properties Settings
        {
            get
            {
                // Without a workspace, nothing is loaded or saved.
                if (Configuration.WorkspaceProperty == null) return null;
                Properties p = Configuration.WorkspaceProperty.Properties.Get<Properties>(DeviceMapConst.DEVICEMAP, null);
                if (p == null)
                {
                    p = new Properties();
                    // An empty settings group is made and stored in the workspace on first use.
                    Configuration.WorkspaceProperty.Properties.Set(DeviceMapConst.DEVICEMAP, p);
                }
                return p;
            }
        }

        private void LoadSettings()
        {
            Properties p = Settings;
            if (p == null) return;
            // Zoom and places are read before the background because setting Background saves all
            // settings. Otherwise it would overwrite them with the defaults.
            zoom = p.Get(DeviceMapConst.DEVICEMAP_ZOOM, 100);
            foreach (string entry in p.Get(DeviceMapConst.DEVICEMAP_POSITIONS, string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] f = entry.Split(',');
                int x, y;
                // Each entry must split into exactly id, x and y with numeric coordinates;
                // anything else is skipped.
                if (f.Length == 3 && int.TryParse(f[1], out x) && int.TryParse(f[2], out y))
                    positions[f[0]] = new Point(x, y);
            }
            string bg = p.Get(DeviceMapConst.DEVICEMAP_BACKGROUND, string.Empty);
            if (bg.Length > 0) Background = bg;
        }

        private void SaveSettings()
        {
            Properties p = Settings;
            if (p == null) return;
            p.Set(DeviceMapConst.DEVICEMAP_ZOOM, zoom);
            p.Set(DeviceMapConst.DEVICEMAP_BACKGROUND, background ?? string.Empty);
            // Written as id,x,y entries joined by ';', the form LoadSettings reads back.
            p.Set(DeviceMapConst.DEVICEMAP_POSITIONS, string.Join(";", positions.Select(kv => kv.Key + "," + kv.Value.X + "," + kv.Value.Y).ToArray()));
            Configuration.WorkspaceProperty.Save();
        }
    }
}
