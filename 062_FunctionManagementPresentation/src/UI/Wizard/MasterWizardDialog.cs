namespace FunctionManagement.Presentation.UI.Wizard
{
    using System;
    using System.Windows.Forms;
    using FunctionManagement.Presentation.Resources.Strings;
    using Fenvevo.Core.Workbench;
    using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;

    /// <summary>
    /// MasterWizardDialog
    /// </summary>
    public partial class MasterWizardDialog : Form, IMasterWizardDialog
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MasterWizardDialog" /> class.
        /// </summary>
        public MasterWizardDialog()
        {
            this.InitializeComponent();         
        }

        #region [ IMasterWizardDialog Members ]

        /// <summary>
        /// Occurs when the dialog is shown.
        /// </summary>
        public event Action DialogShown;

        /// <summary>
        /// Occurs when the dialog is closed.
        /// </summary>
        public event Action DialogClosed;

        /// <summary>
        /// Occurs when the help key is pressed.
        /// </summary>
        public event Action HelpKeyEvent;

        /// <summary>
        /// Gets or sets the window title.
        /// </summary>
        /// <value>The window title.</value>
        public string WindowTitle 
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// Gets or sets the header title.
        /// </summary>
        /// <value>The header title.</value>
        public string HeaderTitle 
        {
            get { return this.labelTitle.Text; }
            set { this.labelTitle.Text = value; }
        }

        /// <summary>
        /// Gets or sets the header subtitle.
        /// </summary>
        /// <value>The header subtitle.</value>
        public string HeaderSubtitle 
        {
            get { return this.labelSubtitle.Text; }
            set { this.labelSubtitle.Text = value; }
        }
        /// <summary>
        /// Gets the button back.
        /// </summary>
        /// <value>The button back.</value>
        public Button ButtonBack
        {
            get { return this.buttonBack; }
        }

        /// <summary>
        /// Gets the button next.
        /// </summary>
        /// <value>The button next.</value>
        public Button ButtonNext
        {
            get { return this.buttonNext; }
        }

        /// <summary>
        /// Gets the button cancel.
        /// </summary>
        /// <value>The button cancel.</value>
        public Button ButtonCancel
        {
            get { return this.buttonCancel; }
        }

        /// <summary>
        /// Gets the win32 window.
        /// </summary>
        /// <value>The win32 window.</value>
        public IWin32Window Win32Window
        {
            get { return this; }
        }

        /// <summary>
        /// Gets the current.
        /// </summary>
        /// <value>The current.</value>
        public Form Current
        {
            get { return this; }
        }

        /// <summary>
        /// Shows the step.
        /// </summary>
        /// <param name="step">The step.</param>
        public void ShowStep(UserControl step)
        {
            // The previous step control is only removed, not disposed, so it can be added again
            // when navigating back.
            if (this.panelContentHolder.Controls.Count > 0)
            {
                this.panelContentHolder.Controls.Clear();
            }

            this.panelContentHolder.Controls.Add(step);

            // Dock is set after adding so the step fills the content panel.
            step.Dock = DockStyle.Fill;
        }
        #endregion

        #region [ Implementations ]

        /// <summary>
        /// Event handler for show event after the control is displayed
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void MasterWizardDialogShown(object sender, EventArgs e)
        {
            // The event is raised only when someone has subscribed. The presenter subscribes in
            // its constructor, before ShowDialog, so it receives Shown.
            if (this.DialogShown != null)
            {
                this.DialogShown();
            }
        }

        /// <summary>
        /// Event handler for closed window event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="FormClosedEventArgs"/> instance containing the event data.</param>
        private void MasterWizardDialogFormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.DialogClosed != null)
            {
                this.DialogClosed();
            }
        }
        /// <summary>
        /// Helps the key down handler.
        /// </summary>
        /// <param name="sender"> Object about sender </param>
        /// <param name="e">Object of key event argument</param>
        private void HelpKeyDownHandler(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so F1 reaches the form even while a child control
            // has focus. All other keys are ignored here.
            if (e.KeyCode == Keys.F1 && this.HelpKeyEvent != null)
            {
                this.HelpKeyEvent();
            }
        }
        #endregion
    }
}
