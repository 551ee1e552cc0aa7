/*
 * Keeps a TrackBar and a NumericUpDown in step, optionally gated by a CheckBox. Each ValueChanged
 * handler writes into the other control only when the values differ, and track values are first
 * snapped to SmallChange steps. When a check box is given, both controls are enabled only if it is
 * checked and the track's parent is enabled. UpdateState reapplies that rule and fills an empty
 * numeric box from the track.
 */
using System;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    /// <summary>
    /// CheckBox付きのTrackBar、Numericをまとめて操作する。
    /// </summary>
    internal class TrackNumericPair
    {
        TrackBar track;
        NumericUpDown numeric;
        CheckBox check;

        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }
        /// <summary>
        /// In this class the flag only decides whether UpdateState copies the track value into an
        /// empty numeric box; the value-changed handlers ignore it.
        /// </summary>
        bool enable = true; //高圧縮、低画質の片側変更時に値を連動させないフラグ

        /// <summary>
        /// CheckboxはNULLを指定できる
        /// </summary>
        /// <param name="cb"></param>
        /// <param name="tb"></param>
        /// <param name="nud"></param>
        public TrackNumericPair(CheckBox cb, TrackBar tb, NumericUpDown nud)
        {
            track = tb;
            numeric = nud;
            check = cb;

            track.ValueChanged += TrackValueChanged;
            numeric.ValueChanged += NumericValueChanged;
            if (check != null) check.CheckedChanged += CheckCheckedChanged;
        }

        /// <summary>
        /// Control状態の更新
        /// </summary>
        public void UpdateState()
        {
            if (check != null) CheckCheckedChanged(check, null);
            if (string.IsNullOrEmpty(numeric.Text) && enable)
            {
                numeric.Text = track.Value.ToString();
            }
        }

        void CheckCheckedChanged(object sender, EventArgs e)
        {
            bool value = true;

            // A track with no parent keeps value true, so both controls stay enabled even when the
            // check box is cleared.
            if (track.Parent != null)
                value = track.Parent.Enabled && check.Checked;

            track.Enabled = value;
            numeric.Enabled = value;
        }

        void TrackValueChanged(object sender, EventArgs e)
        {
            //track.SmallChangeを量子化単位とする
            int small = track.SmallChange;
            int small2 = small / 2;

            int value = track.Value;

            // Snaps to the nearest multiple of SmallChange, rounding down where rounding up would
            // pass Maximum; with SmallChange 10, 17 becomes 20 and
            // 15 becomes 10. A SmallChange of zero throws, and negative values are never snapped.
            int mod = value % small;
            // Assigning track.Value below re-enters this handler once. The snapped value has mod
            // 0, so the nested call only syncs the text.
            if (mod > 0)
            {
                if (mod > small2 && value + (small - mod) <= track.Maximum)
                    track.Value = value + (small - mod); //次の大きい値に移動
                else
                    track.Value = value - mod; //次の小さい値に移動
            }

            string text = track.Value.ToString();
            // Writing only on a difference keeps the two handlers from feeding each other without
            // end.
            if (numeric.Text != text)
                numeric.Text = text;
        }

        void NumericValueChanged(object sender, EventArgs e)
        {
            // The cast truncates toward zero, so 3.7 sets the track to 3. A value outside the
            // track's Minimum to Maximum range makes the TrackBar.Value setter throw.
            int value = (int)numeric.Value;
            if (track.Value != value)
                track.Value = value;
        }
    }
}
