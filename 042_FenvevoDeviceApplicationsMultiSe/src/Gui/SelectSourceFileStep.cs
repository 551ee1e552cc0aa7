/*
 * A wizard step that takes a source file path and a text encoding and passes the path to the
 * copier chosen earlier in the wizard. On Load, the text box is filled from the shared
 * WizardParams. Next checks the path, stores it and the chosen encoding, and asks the copier to
 * take the file; the step stays on the page if that fails. Back only stores the path. The Browse
 * filter comes from the copier, so Parameters and its Copier must be set before the user browses.
 */
using System;
using System.Windows.Forms;
using System.Text;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.CommonMultiSet.Gui
{
    public partial class SelectSourceFileStep : UserControl, IBaseStep
    {
        /// <summary>
        /// Shared by every instance and kept between wizard runs; it starts as Encoding.Default and
        /// changes only when Next is clicked with an item selected.
        /// </summary>
        internal static Encoding encoding = Encoding.Default;

        public SelectSourceFileStep()
        {
            InitializeComponent();

            // The combo box holds the Encoding objects themselves and shows each one's
            // EncodingName, which is why SelectedItem can be cast back to Encoding on Next.
            cmbEncoding.ValueMember = "CodePage";
            cmbEncoding.DisplayMember = "EncodingName";
            // GetEncoding throws when a code page is not available on the running system; the two
            // that Mono lacks (50227, 20932) are added only where they exist.
            cmbEncoding.Items.Add(Encoding.GetEncoding("UTF-8"));
            cmbEncoding.Items.Add(Encoding.GetEncoding(1200));
            cmbEncoding.Items.Add(Encoding.GetEncoding(1201));
            cmbEncoding.Items.Add(Encoding.GetEncoding(12000));
            cmbEncoding.Items.Add(Encoding.GetEncoding(12001));
            cmbEncoding.Items.Add(Encoding.GetEncoding(28591));
            cmbEncoding.Items.Add(Encoding.GetEncoding(28592));
            cmbEncoding.Items.Add(Encoding.GetEncoding(1250));
            cmbEncoding.Items.Add(Encoding.GetEncoding(1251));
            cmbEncoding.Items.Add(Encoding.GetEncoding(28595));
            cmbEncoding.Items.Add(Encoding.GetEncoding(20866));
            cmbEncoding.Items.Add(Encoding.GetEncoding(21866));
            AddEncoding(50227);
            cmbEncoding.Items.Add(Encoding.GetEncoding(950));
            AddEncoding(20932);
            cmbEncoding.Items.Add(Encoding.GetEncoding(50220));
            cmbEncoding.Items.Add(Encoding.GetEncoding(932));

            
        }               

        /// <summary>
        /// Only NotSupportedException is caught; any other exception from GetEncoding still leaves
        /// the constructor.
        /// </summary>
        private void AddEncoding(int codePage)
        {
            try
            {
                cmbEncoding.Items.Add(Encoding.GetEncoding(codePage));
            }
            catch (NotSupportedException)
            {
            }
        }

        #region IBaseStep Members

        /// <summary>
        /// The empty check comes first. parameters.SourceFilePath is written before the copier is
        /// called, so a path that fails is still restored by Load when the user returns to this
        /// page.
        /// </summary>
        public bool ParentFormNextClick()
        {
            
            if(string.IsNullOrEmpty(tbxFilePath.Text))
            {
                MessageBox.Show(LocalizeManager.GetLocalized("filePathEmpty"), LocalizeManager.GetLocalized("tool_multiset_prop"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if(!ValidateFilePath())
            {
                MessageBox.Show(LocalizeManager.GetLocalized("MsInvalidFilePath"), LocalizeManager.GetLocalized("tool_multiset_prop"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            parameters.SourceFilePath = tbxFilePath.Text;            

            // With no item chosen, the cast yields null and the earlier static encoding stays in
            // use.
            Encoding selectedEncoding = cmbEncoding.SelectedItem as Encoding;
            if (selectedEncoding != null)
            {
                encoding = selectedEncoding;
            }

            try
            {
                // The copier's source is set to null first and then to the typed path. A
                // SourceCommunicationException from either call keeps the wizard on this page, and
                // this method shows no message for it.
                parameters.Copier.SetSourceFile(null);
                parameters.Copier.SetSourceFile(tbxFilePath.Text);
            }
            catch (Fenvevo.Device.Applications.MultiSet.Copiers.SourceCommunicationException)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stores the path without calling the copier and never blocks going back, so the typed
        /// text survives the trip to SourceDeviceStep.
        /// </summary>
        public void ParentFormBackClick()
        {
            if (ValidateFilePath())
            {
                parameters.SourceFilePath = tbxFilePath.Text;
            }
        }

        public void ParentFormCustomButtonClick()
        {
            //nothing
        }

        public void ParentFormCustomButton1Click()
        {
            //nothing
        }

        public void ParentFormClose()
        {
            //nothing
        }

        public string Title
        {
            get { return Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("wSelectSourceFileStep"); }
        }

        public string SubTitle
        {
            get { return Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("wSelectSourceFileStepSub"); }
        }

        public bool CustomButtonVisible
        {
            get { return false; }
        }

        public string CustumButtonTitle
        {
            get { return null; }
        }

        public bool CustomButton1Visible
        {
            get { return false; }
        }

        public string CustumButton1Title
        {
            get { return null; }
        }

        public Type NextStep
        {
            get { return typeof(ConfirmStep); }
        }

        public Type PreviousStep
        {
            get { return typeof(SourceDeviceStep); }
        }

        public WizardParams Parameters
        {
            get
            {
                return parameters;
            }
            set
            {
                parameters = value;
            }
        }
        #endregion


        #region Event handlers

        /// <summary>
        /// The dialog opens on the current text box path. If showing it throws, the file name is
        /// cleared and the dialog is shown once more; an exception from that second attempt is not
        /// caught here. The text box changes only on OK.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog.FileName = tbxFilePath.Text;
            // The copier gives a resource key that LocalizeManager turns into the filter string; a
            // null parameters.Copier makes this throw NullReferenceException.
            openFileDialog.Filter = LocalizeManager.GetLocalized(parameters.Copier.SourceFileFilter);
            try
            {
                var res = openFileDialog.ShowDialog(this);
            
                if(res == DialogResult.OK) tbxFilePath.Text = openFileDialog.FileName;
            }
            catch (Exception)
            {
                openFileDialog.FileName = "";
                var res = openFileDialog.ShowDialog(this);
                if(res == DialogResult.OK) tbxFilePath.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Restores the path kept in WizardParams, so Parameters must be assigned before the
        /// control loads.
        /// </summary>
        private void SelectSourceFileStep_Load(object sender, EventArgs e)
        {
            tbxFilePath.Text = parameters.SourceFilePath;            
        }

        #endregion
		private WizardParams parameters;

        private bool ValidateFilePath()
        {
            return true;
        }

        private void tbxFilePath_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
