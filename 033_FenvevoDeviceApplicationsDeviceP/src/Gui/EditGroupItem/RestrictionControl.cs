using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources; 

namespace Fenvevo.Device.Applications.DevicePAC.Gui.EditGroupItem
{
    /// <summary>
    /// Represents the Restriction userControl.
    /// </summary>
    public partial class RestrictionControl : UserControl
    {
        private bool _isCheckedChanged = false;

        /// <summary>
        ///  Get and set properyt to know and read information.
        /// </summary>
        public bool isCheckedChanged
        {
            //get property
            get
            {
                return _isCheckedChanged;
            }
            //set property
            set
            {
                _isCheckedChanged = value;
            }
        }

        /// <summary>
        /// The control starts unset, so the constructor shows both buttons unchecked even though
        /// Value is true.
        /// </summary>
        private bool _Value = true;
        private bool _IsValueNonEmpty = false;

        /// <summary>
        ///  Constructor. 
        /// </summary>
        public RestrictionControl()
        {
            //Initializes the component
            InitializeComponent();
            //Fills the form with initial values. 
            UpdateControls();
        }

        /// <summary>
        /// Fills the radio buttons with the current values. 
        /// </summary>
        public void UpdateControls()
        {
            // Detach the handler while setting Checked here, or each assignment would call
            // UpdateProperties mid-update. For example, with Value false and IsValueNonEmpty true
            // while Permit is checked, unchecking Permit would read both buttons off, clear
            // _IsValueNonEmpty, and leave Prohibit unchecked.
            radioButtonPermit.CheckedChanged -= new System.EventHandler(this.radioButtons_CheckedChanged);
            radioButtonProhibit.CheckedChanged -= new System.EventHandler(this.radioButtons_CheckedChanged);
            // When IsValueNonEmpty is false, both buttons are unchecked whatever Value holds.
            radioButtonPermit.Checked = Value && IsValueNonEmpty;
            radioButtonProhibit.Checked = !Value && IsValueNonEmpty;
            radioButtonPermit.CheckedChanged += new System.EventHandler(this.radioButtons_CheckedChanged);
            radioButtonProhibit.CheckedChanged += new System.EventHandler(this.radioButtons_CheckedChanged);
        }

        /// <summary>
        /// Reads the values from the radio buttons. 
        /// </summary>
        public void UpdateProperties()
        {
            _IsValueNonEmpty = radioButtonPermit.Checked | radioButtonProhibit.Checked;
            // With neither button checked, Value becomes false, so Value means something only
            // while IsValueNonEmpty is true.
            _Value = radioButtonPermit.Checked;
        }

        /// <summary>
        /// Checks the restriction.
        /// </summary>
        [Browsable(true)]
        public bool Value
        {
            get
            {
                return _Value;
            }
            set
            {
                // Setting Value alone does not mark the item as set; IsValueNonEmpty must also be
                // true for a button to show checked.
                _Value = value;
                UpdateControls();
            }
        }

        /// <summary>
        /// Checks the state of the restriction.
        /// </summary>
        [Browsable(true)]
        public bool IsValueNonEmpty
        {
            get
            {
                return _IsValueNonEmpty;
            }
            set
            {
                _IsValueNonEmpty = value;
                UpdateControls();
            }
        }

        [Bindable(true)]
        [Localizable(true)]

        //Gets and sets the Item Name. 
        public string ItemName
        {
            get
            {
                return labelItem.Text;
            }
            set
            {
                labelItem.Text = value;
            }
        }

        [Bindable(true)]
        [Localizable(true)]

        //Gets and sets the Prohibit text. 
        public string Prohibit
        {
            get
            {
                return radioButtonProhibit.Text;
            }
            set
            {
                radioButtonProhibit.Text = value;
            }
        }

        [Bindable(true)]
        [Localizable(true)]

        //Gets and sets the Permit text. 
        public string Permit
        {
            get
            {
                return radioButtonPermit.Text;
            }
            set
            {
                radioButtonPermit.Text = value;
            }
        }


        /// <summary>
        /// Handles change of radiobutton to read new information. 
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">EventArgs.</param>
        private void radioButtons_CheckedChanged(object sender, EventArgs e)
        {
            // Both buttons share this handler, and it re-reads both of them, so the state is
            // correct after the last event of a switch.
            UpdateProperties();
            _isCheckedChanged = true;
        }

    }
}
