namespace FunctionManagement.Presentation.UI.Wizard.View
{
    using System;
    using System.Windows.Forms;
    using FunctionManagement.Presentation.Resources.Strings;

    /// <summary>
    /// ChooseActivateModeStep
    /// </summary>
    public partial class ChooseActivateModeStep : UserControl, IWizardStep
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChooseActivateModeStep" /> class.
        /// </summary>
        public ChooseActivateModeStep()
        {
            this.InitializeComponent();
            // Title and subtitle are set once at construction. The presenter reads them each time
            // this step is shown.
            this.InitializeStep();
        }

        #region [ IWizardStep Members ]

        /// <summary>
        /// Occurs when [activate mode changed].
        /// </summary>
        public event Action ActivateModeChanged;

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the subtitle.
        /// </summary>
        /// <value>The subtitle.</value>
        public string Subtitle
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [official mode].
        /// </summary>
        /// <value><c>true</c> if [official mode]; otherwise, <c>false</c>.</value>
        public bool OfficialMode
        {
            get { return this.radioButtonOfficial.Checked; }
            // Both radio buttons share one panel, so checking one unchecks the other. Neither is
            // checked initially, and setting one to false does not check the other, so both can
            // read false.
            set { this.radioButtonOfficial.Checked = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [trial mode].
        /// </summary>
        /// <value><c>true</c> if [trial mode]; otherwise, <c>false</c>.</value>
        public bool TrialMode
        {
            get { return this.radioButtonTrial.Checked; }
            set { this.radioButtonTrial.Checked = value; }
        }

        #endregion

        /// <summary>
        /// Initialize Step
        /// </summary>
        private void InitializeStep()
        {
            this.Title = StringResource.WIZARD_STEP_CHOOSE_ACTIVATE_MODE_TITLE;
            this.Subtitle = StringResource.WIZARD_STEP_CHOOSE_ACTIVATE_MODE_SUBTITLE;
        }

        /// <summary>
        /// Handle event when the check change
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void RadioButtonCheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being unchecked and the one being checked,
            // so a single switch raises ActivateModeChanged twice.
            if (this.ActivateModeChanged != null)
            {
                this.ActivateModeChanged();
            }
        }
    }
}
