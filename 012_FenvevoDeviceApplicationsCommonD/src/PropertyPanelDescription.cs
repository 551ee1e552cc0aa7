/*
 * Controls the enabled state of a panel's child controls, optionally gated by an enable checkbox.
 * Each child captured at construction or by AddSubcontrolsFromPane gets its own flag in
 * subControls. A child is enabled only when the panel is enabled, its own flag is set and the
 * checkbox, if one is registered, is checked. CreateEnableCheckBox adds a checkbox at the panel's
 * left edge and shifts children right to make room. ResizePanelForEnableCheckBox instead narrows
 * the panel and moves it. Registering a checkbox hooks its CheckedChanged event and applies its
 * current state at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Class that hold information about properties' group panel controls.
    /// Using it's methods user can enable of disable panel controls.
    /// </summary>
    public class PropertyPanelDescription
    {
        private Control panel;
        /// <summary>
        /// Holds the panel's direct children, each with its own enabled flag. Controls added to the
        /// panel later are not tracked unless AddSubcontrolsFromPane is called again.
        /// </summary>
        private Dictionary<Control, ConstrolInfo> subControls;
        private CheckBox enableCheckBox;

        public PropertyPanelDescription(Control panel)
        {
            this.panel = panel;
            subControls = new Dictionary<Control, ConstrolInfo>();
            AddSubcontrolsFromPane(panel);
        }

        /// <summary>
        /// Adds every direct child of panel with its flag set to true, and a control already listed
        /// has its flag reset to true. Nested controls are not walked, and a null panel adds
        /// nothing.
        /// </summary>
        public void AddSubcontrolsFromPane(Control panel)
        {
            if (panel != null)
                foreach (Control ctrl in panel.Controls)
                {
                    ConstrolInfo info;
                    info.enabled = true;
                    subControls[ctrl] = info;
                }
        }

        public Control PropPanel
        {
            get { return panel; }
        }

        /// <summary>
        /// Setting this applies the new value to every tracked child at once, combined with each
        /// child's flag and the checkbox state.
        /// </summary>
        public bool Enabled
        {
            get { return panel.Enabled; }
            set
            {
                panel.Enabled = value;
                UpdateControlsEnabled(value);
            }
        }

        public bool Visible
        {
            get { return panel.Visible; }
            set { panel.Visible = value; }
        }

        public bool EnableCheckBoxRegistered
        {
            get { return !(enableCheckBox == null); }
        }

        /// <summary>
        /// Controls that are not tracked are ignored. The stored flag is what later panel and
        /// checkbox updates use for this control.
        /// </summary>
        public void SetControlEnabled(Control ctrl, bool enabled)
        {
            if (subControls.ContainsKey(ctrl))
            {
                ConstrolInfo info = subControls[ctrl];
                info.enabled = enabled;
                subControls[ctrl] = info;
                UpdateControlEnabled(ctrl, enabled);
            }
        }

        /// <summary>
        /// Order matters here: the checkbox must exist before MoveControlsForCheckBox reads its
        /// width and before events are hooked. The checkbox itself is not in subControls, so this
        /// class never disables it.
        /// </summary>
        public void CreateEnableCheckBox()
        {
            enableCheckBox = CreateEnableCheckBox(panel);

            MoveControlsForCheckBox();

            RegisterCheckBoxEvents();
        }

        /// <summary>
        /// Use custom checkbox created wuith method CreateEnableCheckBox or another.
        /// </summary>
        public void RegisterCustomEnableCheckBox(CheckBox cb)
        {
            enableCheckBox = cb;
            RegisterCheckBoxEvents();
        }

        /// <summary>
        /// The offset is 1.5 times the checkbox width, so a 20-pixel-wide checkbox gives 30. The
        /// panel is narrowed by the offset and moved right by it. With moveControls, children whose
        /// left edge is beyond the offset move left by it, and other children that are not AutoSize
        /// are narrowed instead. Does nothing when no checkbox is registered.
        /// </summary>
        public void ResizePanelForEnableCheckBox(bool moveControls)
        {
            if (enableCheckBox != null)
            {
                int moveControlsOffset = (int)Math.Round(enableCheckBox.Width * 1.5);
                if (moveControls)
                {
                    foreach (KeyValuePair<Control, ConstrolInfo> pair in subControls)
                    {
                        Control ctrl = pair.Key;
                        if (ctrl.Left > moveControlsOffset)
                            ctrl.Left -= moveControlsOffset;
                        else if (!ctrl.AutoSize)
                            ctrl.Width -= moveControlsOffset;
                    }
                }
                panel.Width -= moveControlsOffset;
                panel.Left += moveControlsOffset;
            }
        }

        /// <summary>
        /// Places an auto-sized checkbox 3 pixels from the left and centred vertically in ctrl. For
        /// example, a client height of 40 and a checkbox height of 24 give y = 8. The checkbox is
        /// added to ctrl's controls and returned.
        /// </summary>
        public static CheckBox CreateEnableCheckBox(Control ctrl)
        {
            CheckBox enableCheckBox = new CheckBox();

            enableCheckBox.AutoSize = true;
            int freeSpace = ctrl.ClientSize.Height - enableCheckBox.Height;
            freeSpace /= 2;
            enableCheckBox.Location = new System.Drawing.Point(3, freeSpace);
            ctrl.Controls.Add(enableCheckBox);
            return enableCheckBox;
        }

        private void UpdateControlsEnabled()
        {
            foreach (KeyValuePair<Control, ConstrolInfo> pair in subControls)
                UpdateControlEnabled(pair.Key);
        }

        /// <summary>
        /// A tracked child is enabled only if the panel is enabled, its own flag is set, and there
        /// is either no checkbox or a checked one.
        /// </summary>
        private void UpdateControlEnabled(Control ctrl)
        {
            if (subControls.ContainsKey(ctrl))
                ctrl.Enabled = panel.Enabled && subControls[ctrl].enabled &&
                               (enableCheckBox == null || enableCheckBox.Checked);
        }

        private void UpdateControlsEnabled(bool enabled)
        {
            foreach (KeyValuePair<Control, ConstrolInfo> pair in subControls)
                UpdateControlEnabled(pair.Key, enabled);
        }

        private void UpdateControlEnabled(Control ctrl, bool enabled)
        {
            if (subControls.ContainsKey(ctrl))
                ctrl.Enabled = enabled && subControls[ctrl].enabled && (enableCheckBox == null || enableCheckBox.Checked);
        }

        private void RegisterCheckBoxEvents()
        {
            enableCheckBox.CheckedChanged += enableCheckBox_CheckedChanged;
            // Called once right away so the children reflect the checkbox's current state without
            // waiting for a change.
            enableCheckBox_CheckedChanged(enableCheckBox, null);
        }

        private void enableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControlsEnabled();
        }

        /// <summary>
        /// Shifts only children whose left edge lies within the offset, so controls already far
        /// enough right keep their place. Children that are not AutoSize are narrowed by the same
        /// amount, which keeps their right edge where it was.
        /// </summary>
        private void MoveControlsForCheckBox()
        {
            int moveControlsOffset = (int)Math.Round(enableCheckBox.Width*1.5);
            foreach (KeyValuePair<Control, ConstrolInfo> pair in subControls)
            {
                Control ctrl = pair.Key;
                if (ctrl.Left <= moveControlsOffset)
                {
                    ctrl.Left += moveControlsOffset;
                    if(!ctrl.AutoSize)
                        ctrl.Width -= moveControlsOffset;
                }
            }
        }

        private struct ConstrolInfo
        {
            public bool enabled;
        }
    }
}
