/*
 * Provides the edit-item dialog, which hosts property sections loaded from the fixed path given to
 * the base SectionsDialog together with the controller and multi-set flag. It shows only the
 * buttons it needs, takes its title from a localized resource and opens help for this window. It
 * works out the changed state for the whole dialog each time a property reports a change.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditItem;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui.EditItem
{
	/// <summary>
	/// Main Form for edit item
	/// </summary>
	public class EditItemForm : SectionsDialog
	{
		
        #region Private members

        private IContainer components;

        #endregion

        #region Constructors
        /// <summary>
        /// The base constructor runs before InitializeComponent, so the sections at this path are
        /// already set up when the designer code wires the help event.
        /// </summary>
        public EditItemForm(IPropertyController controller, bool multiSet): base("/Fenvevo/AddressBookIndividual/Sections", null, controller, multiSet)
        {            
			// Required for Win Form Designer support
			InitializeComponent();
            ShowIcon = false;
			ShowInTaskbar = false;
            // Refresh and Apply are hidden only after InitializeComponent, so designer settings
            // cannot show them again.
            base.HideRefreshButton();
            base.HideApplyButton();
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Returns string, which displayed in this dialog
        /// </summary>
        /// <returns>Window text</returns>
        protected override string GetWindowText()
        {
            return LocalizeManager.GetLocalized("AbEditItemForm_caption");
        }

        /// <summary>
        /// Generate the help event
        /// </summary>
        private void EditItemForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.EditItemForm);
        }

        /// <summary>
        /// Checks if any property was changed to enable/disable apply. 
        /// </summary>
        public override void NotifyAboutPropertyChanged(PropertyEntity entity)
        {
            // The entity passed in is ignored; the panel is asked for its whole state, so the flag
            // goes back to false once every edit has been reverted.
            IsAnyProprtyChanged = pnlProperties.IsChanged();
        }
        
        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditItemForm));
            // 
            // EditItemForm
            // 
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.EditItemForm_HelpRequested);
        }
        #endregion
    }

}
