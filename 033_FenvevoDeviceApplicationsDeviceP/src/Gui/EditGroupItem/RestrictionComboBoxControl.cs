/*
 * Wraps a label and a drop-down list into one control whose integer Value follows the combo box
 * selection. A user selection goes through CombineRestrcomboBox_SelectedIndexChanged into the
 * Value setter, which calls UpdateControls. Code that sets Value or IsValueNonEmpty takes the same
 * path to move the selection. UpdateControls changes the selection only once _IsValueNonEmpty is
 * true. It also reattaches RBMouseClick, which sets a sticky changed flag and forwards clicks to
 * the control's own MouseClick subscribers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.DevicePAC.Gui.EditGroupItem
{
    public partial class RestrictionComboBoxControl : UserControl
    {
        #region Event Handlers
        EventHandler CB_SelectedIndexChanged;
        #endregion

        #region Constructor
        // Expected values is -1, 0 and 1
        private int _Value = 0;

        private bool _IsValueNonEmpty = false;
        #endregion

        /// <summary>
        /// Becomes true on the first mouse click in the combo box and stays true; only the public
        /// setter can clear it.
        /// </summary>
        private bool _isCheckedChanged = false;
        public bool isCheckedChanged { get { return _isCheckedChanged; } set { _isCheckedChanged = value; } }
        public RestrictionComboBoxControl() {
            InitializeComponent();
            UpdateControls();
            }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, so Value can become -1 here. Value is
        /// assigned before the flag, so if the flag was false, the first selection runs
        /// UpdateControls while it is still false, and the selection is left untouched.
        /// </summary>
        private void CombineRestrcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Value = CombineRestrcomboBox.SelectedIndex;
            _IsValueNonEmpty = true;
        }

        #region Property Members
        [Browsable(true)]
        public int Value
        {
            set
            {
                _Value = value;
                UpdateControls();
            }
            get
            {
                return _Value;
            }
        }

        [Browsable(true)]
        public bool IsValueNonEmpty
        {
            set
            {
                _IsValueNonEmpty = value;
                UpdateControls();
            }
            get
            {
                return _IsValueNonEmpty;
            }
        }
        #endregion

        #region Other Properties

        [Bindable(true), Localizable(true)]
        public string ItemName
        {
            get { return labelItem.Text; }
            set { labelItem.Text = value; }
        }

        [Bindable(true), Localizable(true)]
        public ComboBox ComboboxControl
        {
            get { return CombineRestrcomboBox; }
            set { CombineRestrcomboBox = value; }
        }
        #endregion
        /// <summary>
        /// Maps Value onto the selection: 0 selects index 0 and 1 selects index 1. -1 leaves the
        /// selection as it is, and any other number, for example 5, selects index 2. Removing the
        /// handler before adding it keeps exactly one RBMouseClick subscription, even though this
        /// runs on every Value change.
        /// </summary>
        private void UpdateControls()
        {
            // Remove the event handler for the ComboBox before updating 
            // the ComboBox to avoid cascading event cycle.
            CombineRestrcomboBox.MouseClick -= new MouseEventHandler(RBMouseClick);

            if (_IsValueNonEmpty)
            {
                if (Value == 0)
                {
                    CombineRestrcomboBox.SelectedIndex = 0;
                }
                else if(Value == 1)
                {
                    CombineRestrcomboBox.SelectedIndex = 1;
                }
                else if (Value != -1)
                {
                    CombineRestrcomboBox.SelectedIndex = 2;
                }
            }

            // Restore the event handler for the ComboBox after updating 
            // the ComboBox to avoid cascading event cycle.
            CombineRestrcomboBox.MouseClick += new MouseEventHandler(RBMouseClick);
           
        }
        /// <summary>
        /// Public, and only ever ORs the flag with true, so nothing here resets it.
        /// </summary>
        public void RBMouseClick(Object sender, MouseEventArgs e) 
        {
                bool _textChanged = true;
                _isCheckedChanged |= _textChanged;

                // Notify the UserControl's container of the event.
            this.OnMouseClick(e);
        }


    }
}
