using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.AddressBook.Gui.EditItem
{
    /// <summary>
    /// Dialog for editing an address book item.
    /// </summary>
    public class EditItemForm : SectionsDialog
    {
        #region Fields

        /// <summary>
        /// Only filled by designer code that adds components; stays null here, so Dispose skips it.
        /// </summary>
        private IContainer components = null;

        #endregion

        /// <summary>
        /// Creates the dialog for the given property controller.
        /// </summary>
        public EditItemForm(IPropertyController controller, bool multiSet)
            : base("/Fenvevo/AddressBook/Sections", null, controller, multiSet)
        {
            InitializeComponent();
            ShowIcon = false;
            ShowInTaskbar = false;

            // The dialog only edits and closes, so refresh and apply are hidden; changes are kept
            // when the dialog is accepted.
            HideRefreshButton();
            HideApplyButton();
        }

        protected override String GetWindowText()
        {
            return LocalizeManager.GetLocalized("AbEditItemForm_caption");
        }

        /// <summary>
        /// Wired in InitializeComponent; opens the address book edit help page whatever control
        /// raised the request.
        /// </summary>
        void EditItemForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.EditItemForm);
        }
        /// <summary>
        /// Recomputes from the whole panel instead of setting true, so undoing an edit can clear
        /// the changed flag again.
        /// </summary>
        public override void NotifyAboutPropertyChanged(PropertyEntity entity)
        {
            IsAnyProprtyChanged = pnlProperties.IsChanged();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on explicit disposal, never from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditItemForm));

            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.EditItemForm_HelpRequested);
        }

        #endregion
    }
}
