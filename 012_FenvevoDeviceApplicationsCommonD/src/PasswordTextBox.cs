/*
 * Keeps the typed password in a private field and shows a row of asterisks while the box is
 * unfocused. Taking focus blanks the display so that typing starts fresh. Text changes are copied
 * into the stored password and set IsChanged only while the box is focused. The shadowing Text
 * property reads and writes the stored password, not the displayed text, and setting it clears
 * IsChanged.
 */
using System;
using System.Windows.Forms;
namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Represents a password text box that inherits the standard text box.
    /// </summary>
    public class PasswordTextBox : TextBox
    {
        private bool _isFocused = false;
        private bool _isChanged = false;
        private readonly string DEF_PASSWORD = null;
        private readonly string BLANK_PASSWORD = string.Empty;
        private string _realPassword = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="PasswordTextBox"/> class.
        /// </summary>
        public PasswordTextBox()
        {
            //time efficiency                                
            if (base.MaxLength >= 16)
                DEF_PASSWORD = "****************";
            else
            {
                // Below 16, the mask has one asterisk per allowed character.
                for (int i = 0; i < base.MaxLength; i++)
                    DEF_PASSWORD += "*";
            }
            this.TextChanged += new EventHandler(this.PasswordTextBoxTextChanged);
        }

        /// <summary>
        /// Gets or sets the real password.
        /// </summary>
        public new string Text
        {
            get
            {
                return this._realPassword;
            }
            set
            {
                // A null value is stored as empty, so the getter never returns null; the displayed
                // mask is left as it is.
                this._realPassword = value ?? "";
                this.IsChanged = false;
            }
        }

        /// <summary>
        /// Sets a value indicating whether the text of the password text box is changed.
        /// </summary>
        public bool IsChanged
        {
            set
            {
                this._isChanged = value;
            }
            get
            {
                return this._isChanged;
            }
        }

        public override void ResetText()
        {
            // The stored password is emptied first, and the mask is written after the base reset,
            // so the box still shows asterisks rather than blank text.
            this.Text = string.Empty;
            base.ResetText();
            base.Text = DEF_PASSWORD;
        }

        protected override void InitLayout()
        {
            base.Text = this.DEF_PASSWORD;
            base.InitLayout();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.Text = this.DEF_PASSWORD;
            base.OnVisibleChanged(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // The blank text raises TextChanged before _isFocused is set, so the stored password
            // is not overwritten with an empty string.
            base.Text = this.BLANK_PASSWORD;
            base.OnGotFocus(e);
            _isFocused = true;
        }

        protected override void OnLostFocus(EventArgs e)
        {
            this._isFocused = false;
            // The flag is cleared before the mask is written, so the asterisks are not copied into
            // the stored password.
            base.Text = this.DEF_PASSWORD;
            base.OnLostFocus(e);
        }

        private void PasswordTextBoxTextChanged(object sender, EventArgs e)
        {
            if (this._isFocused)
            {
                this._realPassword = base.Text;
                this.IsChanged = true;
            }

        }
    }
}
