/*
 * Shows one paper input tray: a name label, a paper size list, a media type list, a fill-level
 * picture with tooltip, a capacity label and three group check boxes of which at most one is
 * checked. Callers push data in through mostly write-only properties and read selections back
 * through PaperSize, MediaType and SelectedInputKMWSGroupIndex. The change events hand subscribers
 * straight to the inner combo boxes and check boxes. Order matters in two places: MediaTypes must
 * be set before DisplayMediaTypes, and InputName and InputModelName each rebuild the name label
 * from both stored values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using log4net;
using System.Threading;
using System.Globalization;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Input
{
    /// <summary>
    /// User control used for displaying and changing the paper size on an input bin.
    /// </summary>
    public partial class MediaInputPanel : UserControl
    {
        /// <summary>
        /// Both start empty so UpdateText can format the label before either property has been set.
        /// </summary>
        private string name = string.Empty;
        private string model = string.Empty;

        /// <summary>
        /// Default Contructor.
        /// </summary>
        public MediaInputPanel()
        {
            InitializeComponent();

            // Only the MediaTypes setter makes this combo visible, so this logs when it is already
            // visible right after InitializeComponent.
            if (cbMediaType.Visible) log.Debug("MediaInputPanel.MediaInputPanel: cbMediaType.Visible is true in costructor");

            // Clears the text applied from resources; PaperSize and Capacity fill these labels
            // later.
            lbPaperSize.Text = string.Empty;
            lbCapacity.Text = string.Empty;

            // In right-to-left cultures the tray name is aligned to the top right.
            bool rightToLeft = Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft; // rtl
            if (rightToLeft)
            {
                lblInputName.TextAlign = ContentAlignment.TopRight;
            }
        }

        /// <summary>
        /// Sets the input name. Must be called as least all control inputs and paper sizes are set.
        /// </summary>
        public string InputName
        {
            get { return name; }
            set { name = value; UpdateText(); }
        }

        public string InputModelName
        {
            set { model = value; UpdateText(); }
        }

        #region PaperSize

        public bool PaperSizeEnabled
        {
            set { cbPaperSize.Enabled = value; }
        }

        /// <summary> Will come in sorted: PaperSizeSortMode.InPresentationOrder </summary>
        public IEnumerable<string> PaperSizes {
            set {LocalizeManager.Instance.setComboBoxValues(cbPaperSize, value, null); }
        }

        public string PaperSize
        {
            // Returns null when nothing is selected, otherwise the selected item's value as a
            // string.
            get { return (cbPaperSize.SelectedIndex >= 0) ? cbPaperSize.SelectedValue.ToString() : null; }
            // Copies the combo's displayed text into the label, so the label shows whatever text
            // the combo displays for the chosen value.
            set { cbPaperSize.SelectedValue = value ; lbPaperSize.Text = cbPaperSize.Text; }
        }

        public event EventHandler PaperSizeChanged
        {
            // Subscribers are attached to the combo itself, so the sender is the combo, and
            // selections made through the PaperSize setter raise the event too.
            add { cbPaperSize.SelectedIndexChanged += value; }
            remove { cbPaperSize.SelectedIndexChanged -= value; }
        }
        #endregion

        /// <summary>
        /// How much paper is in the input spool.
        /// -3 = level unknown, shown as not empty.
        /// 0 = empty
        /// 1-25 = 25%
        /// 26-50 = 50%
        /// 51-75 = 75%
        /// 76-100 = 100%
        /// </summary>
        public int Level
        {
            set
            {
                // Only -3, 0 and 1 to 100 are handled; any other value leaves the image and
                // tooltip as they were. For example, 60 gives a tooltip formatted with 60 and the
                // Tray75 image, and -3 reuses Tray75 with the "Not_empty" tooltip.
                if (value == -3)
                {
                    toolTipLevel.SetToolTip(pictureBoxLevel, LocalizeManager.GetLocalized("Not_empty"));
                    pictureBoxLevel.Image = DeviceDefaultProperties.Resources.Resources.Tray75;
                }
                else if (value == 0)
                {
                    toolTipLevel.SetToolTip(pictureBoxLevel, LocalizeManager.GetLocalized("Empty"));
                    pictureBoxLevel.Image = DeviceDefaultProperties.Resources.Resources.TrayEmpty;
                }
                else if (value > 0 && value <= 100)
                {
                    String localizedTooltipText = LocalizeManager.GetLocalized("TrayPaperLevel");
                    toolTipLevel.SetToolTip(pictureBoxLevel, String.Format(localizedTooltipText, value));

                    if (value <= 25)
                        pictureBoxLevel.Image = DeviceDefaultProperties.Resources.Resources.Tray25;
                    else if (value <= 50)
                        pictureBoxLevel.Image = DeviceDefaultProperties.Resources.Resources.Tray50;
                    else if (value <= 75)
                        pictureBoxLevel.Image = DeviceDefaultProperties.Resources.Resources.Tray75;
                    else if (value <= 100)
                        pictureBoxLevel.Image = DeviceDefaultProperties.Resources.Resources.Tray100;
                }
            }
        }

        public int Capacity
        {
            // Negative capacities are shown as "?".
            set { lbCapacity.Text = value >= 0 ? value.ToString() : "?"; }
        }

        #region MediaType
        /// <summary>
        /// Kept so that DisplayMediaTypes can rebind the same values with other display names.
        /// </summary>
        private IEnumerable<string> mediaTypes;

        /// <summary> Will come in sorted: PaperSizeSortMode.InPresentationOrder  </summary>
        public IEnumerable<string> MediaTypes {
            get { return mediaTypes; }
            set {
                mediaTypes = value;
                cbMediaType.Visible = true;
                log.Debug("MediaInputPanel.MediaTypes: Called");

                LocalizeManager.Instance.setComboBoxValues(cbMediaType, mediaTypes, null);
            }
        }

        /// <summary> Same as MediaTypes but will be displayed with these names. Set it after MediaTypes! </summary>
        public IList<string> DisplayMediaTypes {
            // Reads the stored mediaTypes, so setting this before MediaTypes binds against a stale
            // or null list.
            set { setComboBoxValues(cbMediaType, mediaTypes, value, null); }
        }

		/// <summary>
		/// Binds the box to the localized objects for values, showing Localized and returning
		/// Original as the value. Display names replace the localized texts pairwise, and the loop
		/// stops at the shorter list: with 3 values and 2 names, the third keeps its localized
		/// text. An int selection is treated as 1-based, so 2 selects index 1; null clears the
		/// selection. Exceptions are caught and discarded.
		/// </summary>
		public static void setComboBoxValues(ComboBox box, IEnumerable<string> values, IList<string> displayNames, object selectedValue)
		{
			try {
				IList<LocalizedString> vals = LocalizeManager.Instance.getLocalizedObjectsList(values);
                int i = 0;
                foreach (LocalizedString ls in vals) { 
					if(i >= displayNames.Count) break;
					if(!ls.Localized.Equals(displayNames[i])) ls.Localized = displayNames[i];
                    i++;
                }
                box.DataSource = vals;
				box.ValueMember = "Original";
				box.DisplayMember = "Localized";
				if (box is ComboBoxExt) ((ComboBoxExt)box).ReinitMultiSetStyle();
				if (selectedValue != null)
				{
					if (selectedValue is int) box.SelectedIndex = (int)selectedValue - 1; // LS Start with 1
					else box.SelectedValue = selectedValue.ToString();
				}
				else box.SelectedIndex = -1;
			} catch (Exception) {}
		}

        public string MediaType
        {
            // Uses SelectedIndexExt rather than SelectedIndex to decide whether anything is
            // selected.
            get { return (cbMediaType.SelectedIndexExt >= 0) ? cbMediaType.SelectedValue.ToString() : null; }
            set
            {
                // Null clears the selection; a value not in the list falls back to the first
                // entry.
                if (value == null) cbMediaType.SelectedIndexExt = -1;
                else
                {
                    cbMediaType.SelectedValue = value;
                    if (cbMediaType.SelectedIndexExt < 0) cbMediaType.SelectedIndexExt = 0;
                }
            }
        }

        public bool MediaTypeEnabled
        {
            set { cbMediaType.Enabled = value; }
        }

        public event EventHandler MediaTypeChanged {
            add { cbMediaType.SelectedIndexChanged += value; }
            remove { cbMediaType.SelectedIndexChanged -= value; }
        }

        #endregion

        private void UpdateText()
        {
            // Uses the name-only format when no model is set or the model equals the name.
            // Otherwise both localized strings fill {0} and {1} of the name-and-model format.
            string format = (string.IsNullOrEmpty(model) || model.Equals(name)) 
                ? "inputNameOnly" : "inputNameModel";

            format = LocalizeManager.GetLocalized(format);
            lblInputName.Text = string.Format(format, LocalizeManager.GetLocalized(name), LocalizeManager.GetLocalized(model));
        }

        // Rearrange Paperlist and Mediatype if kmws display group exists
        private void groupCheckBox_VisibleChanged(object sender, EventArgs e)
        {
            int diff = groupCheckBox.Width + 10;
            if (!groupCheckBox.Visible) diff = -diff;
            int half = diff / 2;
            cbPaperSize.Left += diff; lbPaperSize.Left += diff; cbMediaType.Left += diff;
            cbPaperSize.Width -= half; cbMediaType.Width -= half;
        }

        /// <summary>in MultiSet cbMediaType replaces cbPaperSize and these are not used</summary>
        public bool SetMultisetStyle
        {
            // True hides the paper label, level picture and capacity, and puts the media type
            // combo at the paper size combo's position.
            set {
                lbPaperSize.Visible = !value; pictureBoxLevel.Visible = !value; lbCapacity.Visible = !value;
                cbMediaType.IsMultiSetStyle = value;
                if (value) cbMediaType.Location = cbPaperSize.Location;
            }
        }

		public bool GroupSettingLabelVisible
		{
			get { return lbGroupSetting.Visible; }
			set { lbGroupSetting.Visible = value; }
		}

		public void SetKMWSTrayGroupState(bool visible, bool enabled)
		{
			// Every call also unchecks all three boxes, so any earlier group choice is lost.
			cbGroup3.Visible = cbGroup2.Visible = cbGroup1.Visible = visible;
			cbGroup3.Enabled = cbGroup2.Enabled = cbGroup1.Enabled = enabled;
			cbGroup3.Checked = cbGroup2.Checked = cbGroup1.Checked = false;
		}

		public int SelectedInputKMWSGroupIndex {
			// The first checked box wins: group 1 gives 0, group 2 gives 1, group 3 gives 2, none
			// gives -1. The setter clears all three first, so values outside 0 to 2 leave none
			// checked.
			get { if (cbGroup1.Checked) return 0; else if (cbGroup2.Checked) return 1; else if (cbGroup3.Checked) return 2; else return -1; }
			set { cbGroup3.Checked = cbGroup2.Checked = cbGroup1.Checked = false;
				if (value == 0) cbGroup1.Checked = true; else if (value == 1) cbGroup2.Checked = true; else if (value == 2) cbGroup3.Checked = true;
			}
		}

		public event EventHandler KMWSTrayGroupMediaTypeChanged {
			// One handler is attached to all three boxes. Because cbGroup_Click clears and
			// re-checks boxes, a single click can raise several CheckedChanged events.
			add { cbGroup1.CheckedChanged += value; cbGroup2.CheckedChanged += value; cbGroup3.CheckedChanged += value;  }
			remove { cbGroup1.CheckedChanged -= value; cbGroup2.CheckedChanged -= value; cbGroup3.CheckedChanged -= value; }
		}

		private void cbGroup_Click(object sender, EventArgs e)
		{
			// Click comes after the box has toggled itself, so this is the state the user chose.
			// Clearing all three and restoring only the clicked one keeps at most one checked, and
			// clicking the checked box leaves none checked.
			bool newState = ((CheckBox)sender).Checked;
			cbGroup1.Checked = cbGroup2.Checked = cbGroup3.Checked = false;
			((CheckBox)sender).Checked = newState;
		}

		/// <summary>
		/// A single logger shared by all instances.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger("fenvevo.log");
    }
}
