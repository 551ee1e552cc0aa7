/*
 * Drives a dialog where the user picks which function buttons go into a home-menu area: fourteen
 * fixed checkboxes for built-in functions, plus two checked lists of user-named panel programs and
 * applications. The constructor copies the model's Registered flags into the controls, then wires
 * the control events. Every check or uncheck recounts the selections and recomputes the model's
 * TotalCount limit, which the OK handler enforces. On OK, the checked controls are written back
 * into the model's Registered and Available flags, with newly chosen items moved to the end. A
 * "multi-set" flag changes how disabled checkboxes and placeholder entries are handled.
 */
namespace Fenvevo.Device.Applications.SystemSettings.Gui.Dialogs
{
    #region - Using -

    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;

    using Fenvevo.Device.Applications.CommonDeviceProperties;
    using Fenvevo.Device.Applications.SystemSettings.Resources;
    using Fenvevo.Device.Controllers.DeviceController;
    using Fenvevo.Device.Controllers.DeviceController.Convertors;
    using Fenvevo.Device.Controllers.DeviceController.Types;

    #endregion

    public sealed class FunctionButtonsDialogPresenter
    {
        #region - Properties Getters and Setters -

        public IFunctionButtonsDialogView View
        {
            get
            {
                return this._view;
            }
        }

        public FunctionalityItemCollection Model
        {
            get
            {
                return this._model;
            }
        }

        #endregion

        #region - Classes -

        /// <summary>
        /// Wraps a model item for a CheckedListBox: the list shows ToString, and the wrapper keeps
        /// the same item instance so later steps can match list entries to model items by
        /// reference.
        /// </summary>
        internal sealed class CheckedFunctionButton
        {
            #region - Fields -

            private HomeMenuMainFunctionalityAreaItem _functionButton;

            #endregion

            #region - Properties Getters and Setters -

            public HomeMenuMainFunctionalityAreaItem FunctionButton
            {
                get
                {
                    return this._functionButton;
                }

                private set
                {
                    this._functionButton = value;
                }
            }

            #endregion

            #region - Constructors -

            public CheckedFunctionButton(HomeMenuMainFunctionalityAreaItem functionButton)
            {
                this.FunctionButton = functionButton;
            }

            #endregion

            #region - Public Methods and Operators -

            /// <summary>
            /// The list text is the item's Name; a null Name gives an empty string through
            /// string.Format.
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0}", this.FunctionButton.Name);
            }

            #endregion
        }

        #endregion

        #region - Constants and Fields -

        /// <summary>
        /// Applied to the form only when multi-set mode is off.
        /// </summary>
        public const int FormHeigthInStandardMode = 600;

        /// <summary>
        /// Entry name that is left out of the programs list in multi-set mode; ApplicationName
        /// below does the same for the applications list.
        /// </summary>
        public const string PanelProgramName = "Panel program name";

        public const string ApplicationName = "Application name";

        /// <summary>
        /// The Add Application button is disabled once the applications list holds this many
        /// entries.
        /// </summary>
        public const int MaximumNumberOfApplication = 5;

        private readonly IFunctionButtonsDialogView _view;

        private readonly FunctionalityItemCollection _model;

        /// <summary>
        /// Links each built-in item type to its checkbox. Its keys drive enabling, tagging, event
        /// wiring, counting and collecting, so a type missing here has no checkbox at all.
        /// </summary>
        private readonly Dictionary<HomeMenuMainFunctionalityAreaItemType, CheckBox> _generalFunctionButtonMap =
            new Dictionary<HomeMenuMainFunctionalityAreaItemType, CheckBox>();

        /// <summary>
        /// Fixed at construction; it changes checkbox enabling, placeholder filtering, the Checked
        /// rule in CheckFunctionButton, which unchecked boxes are collected, and model pruning on
        /// OK.
        /// </summary>
        private readonly bool _multiSetMode;

        #endregion

        #region - Constructors -

        /// <summary>
        /// Does all the setup synchronously, so the view's controls must already exist. Call
        /// Release when the dialog closes to unhook the handlers.
        /// </summary>
        public FunctionButtonsDialogPresenter(IFunctionButtonsDialogView view, FunctionalityItemCollection model, bool multiSetMode)
        {
            this._view = view;
            this._model = model;
            this._multiSetMode = multiSetMode;

            // Runs before Initialize, so the multi-set controls are shown or hidden before the
            // lists are filled.
            this.View.SetMultiSetControlVisible(multiSetMode);

            this.Initialize();
        }

        #endregion

        #region - Private Methods -

        /// <summary>
        /// Order matters. The map must exist before the lists are filled and handlers attached.
        /// UpdateView runs after the handlers are attached, so its check changes also raise the
        /// count handlers; it then finishes with a full recount.
        /// </summary>
        private void Initialize()
        {
            if (!this._multiSetMode)
            {
                this.View.Current.Height = FormHeigthInStandardMode;
            }

            this.InitGeneralFunctionButtonMap();
            this.InitializeCheckedListBoxes();
            this.AttachEventHandlers();
            this.UpdateView();
            this.UpdateDeleteButtonsState();
        }

        /// <summary>
        /// Each checkbox is enabled only if the model holds an Available item of its type. For
        /// example, with no Available Fax item, the Fax box stays disabled.
        /// </summary>
        private void InitGeneralFunctionButtonMap()
        {
            this._generalFunctionButtonMap.Add(HomeMenuMainFunctionalityAreaItemType.CopyProgram, this.View.CheckBoxCopy);
            this._generalFunctionButtonMap.Add(HomeMenuMainFunctionalityAreaItemType.SendProgram, this.View.CheckBoxSend);
            this._generalFunctionButtonMap.Add(HomeMenuMainFunctionalityAreaItemType.FaxProgram, this.View.CheckBoxFax);
            this._generalFunctionButtonMap.Add(HomeMenuMainFunctionalityAreaItemType.CustomBoxProgram, this.View.CheckBoxCustomBox);
            this._generalFunctionButtonMap.Add(HomeMenuMainFunctionalityAreaItemType.JobBoxProgram, this.View.CheckBoxJobBox);
            this._generalFunctionButtonMap.Add(HomeMenuMainFunctionalityAreaItemType.RemovableMemoryProgram, this.View.CheckBoxRemovableMemory);
            this._generalFunctionButtonMap.Add(HomeMenuMainFunctionalityAreaItemType.FaxBoxProgram, this.View.CheckBoxFaxBox);
            this._generalFunctionButtonMap.Add(HomeMenuMainFunctionalityAreaItemType.InternetBrowser, this.View.CheckBoxInternetBrowser);
            this._generalFunctionButtonMap.Add(HomeMenuMainFunctionalityAreaItemType.PrintingSystem, this.View.CheckBoxPrintingSystem);
            this._generalFunctionButtonMap.Add(HomeMenuMainFunctionalityAreaItemType.PullPrint, this.View.CheckBoxPullPrint);
            this._generalFunctionButtonMap.Add(HomeMenuMainFunctionalityAreaItemType.ScanToMeEmail, this.View.CheckBoxScanToMeEmail);
            this._generalFunctionButtonMap.Add(HomeMenuMainFunctionalityAreaItemType.ScanToMeSmb, this.View.CheckBoxScanToMeSmb);
            this._generalFunctionButtonMap.Add(HomeMenuMainFunctionalityAreaItemType.BoxToMeEmail, this.View.CheckBoxBoxToMeEmail);
            this._generalFunctionButtonMap.Add(HomeMenuMainFunctionalityAreaItemType.BoxToMeSmb, this.View.CheckBoxBoxToMeSmb);

            IList<HomeMenuMainFunctionalityAreaItemType> availableItemTypes = this.Model.Where(item => item.Available)
                                                                                   .Select(item => item.Type)
                                                                                   .ToList();
            foreach (HomeMenuMainFunctionalityAreaItemType type in this._generalFunctionButtonMap.Keys)
            {
                this._generalFunctionButtonMap [type].Enabled = availableItemTypes.Contains(type);
            }

            // In multi-set mode, the Printing System box ignores the availability result above.
            // Only an exact "Yes" in the first entry of IsFieryAvailable enables it.
            if (this._multiSetMode)
            {
                if (this.Model.IsFieryAvailable[0].Equals("Yes"))
                {
                    this.View.CheckBoxPrintingSystem.Enabled = true;
                }
                else
                {
                    this.View.CheckBoxPrintingSystem.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Fills the two checked lists from the model. Checkbox states are set later by UpdateView.
        /// </summary>
        private void InitializeCheckedListBoxes()
        {
            foreach (HomeMenuMainFunctionalityAreaItemType type in this._generalFunctionButtonMap.Keys)
            {
                CheckBox checkBox = this._generalFunctionButtonMap [type];
                string name = FunctionButtonTypeConvertor.GetInstance().Vo2Ui(type);
                // Every checkbox first gets a new item, with its type and converted display name,
                // that is not in the model. CheckFunctionButton later swaps in the model's own
                // item for registered types, so an unregistered box that gets checked is added to
                // the model on OK.
                checkBox.Tag = new HomeMenuMainFunctionalityAreaItem(type, name);
            }

            // BeginUpdate/EndUpdate stop both lists from redrawing while they are cleared and
            // refilled.
            this.View.CheckedListBoxPrograms.BeginUpdate();
            this.View.CheckedListBoxPrograms.Items.Clear();
            this.View.CheckedListBoxApplications.BeginUpdate();
            this.View.CheckedListBoxApplications.Items.Clear();

            foreach (HomeMenuMainFunctionalityAreaItem functionButton in this.Model)
            {
                switch (functionButton.Type)
                {
                    case HomeMenuMainFunctionalityAreaItemType.RegisteredPanelProgram:
                        // In multi-set mode, a program whose name is exactly the placeholder text
                        // is not listed. The null check keeps Equals from being called on a null
                        // name.
                        if (this._multiSetMode && functionButton.Name != null && functionButton.Name.Equals(PanelProgramName))
                        {
                            break;
                        }

                        this.View.CheckedListBoxPrograms.Items.Add(new CheckedFunctionButton(functionButton));
                        break;
                    case HomeMenuMainFunctionalityAreaItemType.RegisteredApplication:
                        if (this._multiSetMode && functionButton.Name != null && functionButton.Name.Equals(ApplicationName))
                        {
                            break;
                        }

                        this.View.CheckedListBoxApplications.Items.Add(new CheckedFunctionButton(functionButton));
                        break;
                }
            }

            this.View.CheckedListBoxPrograms.EndUpdate();
            this.View.CheckedListBoxApplications.EndUpdate();
        }

        /// <summary>
        /// Detaches the handlers that AttachEventHandlers wired, so the presenter stops reacting to
        /// the view.
        /// </summary>
        public void Release()
        {
            this.DettachEventHandlers();
        }

        /// <summary>
        /// Both lists share the same SelectedIndexChanged and ItemCheck handlers; the handlers tell
        /// the lists apart through sender.
        /// </summary>
        private void AttachEventHandlers()
        {
            this.View.ButtonOk.Click += this.ButtonOkClick;
            this.View.ButtonAddProgram.Click += this.ButtonAddProgramClick;
            this.View.ButtonDeleteProgram.Click += this.ButtonDeleteProgramClick;
            this.View.CheckedListBoxPrograms.SelectedIndexChanged += this.CheckedListBoxSelectedIndexChanged;
            this.View.CheckedListBoxPrograms.ItemCheck += this.CheckedListBoxItemCheck;

            foreach (HomeMenuMainFunctionalityAreaItemType type in this._generalFunctionButtonMap.Keys)
            {
                this._generalFunctionButtonMap [type].CheckedChanged += this.GeneralButtonCheckedChanged;
            }

            this.View.ButtonAddApplication.Click += this.ButtonAddApplicationClick;
            this.View.ButtonDeleteApplication.Click += this.ButtonDeleteApplicationClick;
            this.View.CheckedListBoxApplications.SelectedIndexChanged += this.CheckedListBoxSelectedIndexChanged;
            this.View.CheckedListBoxApplications.ItemCheck += this.CheckedListBoxItemCheck;
        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so CheckedItems still holds the old
        /// state. The pending change is passed on as +1 for a check, -1 for an uncheck, or 0 for
        /// indeterminate.
        /// </summary>
        private void CheckedListBoxItemCheck(object sender, ItemCheckEventArgs e)
        {
            int number = 0;
            if (e.NewValue == CheckState.Checked)
            {
                number++;
            }
            else if (e.NewValue == CheckState.Unchecked)
            {
                number--;
            }

            // Only application checks recompute the limit, because checked applications raise
            // TotalCount while checked programs do not.
            this.UpdateSelectedCountDetails(number, sender == this.View.CheckedListBoxApplications);
        }

        private void DettachEventHandlers()
        {
            this.View.ButtonOk.Click -= this.ButtonOkClick;
            this.View.ButtonAddProgram.Click -= this.ButtonAddProgramClick;
            this.View.ButtonDeleteProgram.Click -= this.ButtonDeleteProgramClick;

            foreach (HomeMenuMainFunctionalityAreaItemType type in this._generalFunctionButtonMap.Keys)
            {
                this._generalFunctionButtonMap [type].CheckedChanged -= this.GeneralButtonCheckedChanged;
            }

            this.View.CheckedListBoxPrograms.SelectedIndexChanged -= this.CheckedListBoxSelectedIndexChanged;
            this.View.ButtonAddApplication.Click -= this.ButtonAddApplicationClick;
            this.View.ButtonDeleteApplication.Click -= this.ButtonDeleteApplicationClick;
            this.View.CheckedListBoxApplications.SelectedIndexChanged -= this.CheckedListBoxSelectedIndexChanged;
        }

        /// <summary>
        /// Writes the selections into the model, then compares the number of checked items with the
        /// model's TotalCount limit.
        /// </summary>
        private void ButtonOkClick(object sender, EventArgs e)
        {
            // ObtainCheckedFunctionButtons runs after this call, so its checkbox overload sees the
            // model's item list as already rewritten.
            this.UpdateModel();

            IList<HomeMenuMainFunctionalityAreaItem> checkedFunctionButtons = this.ObtainCheckedFunctionButtons();

            // Same as Count > TotalCount. For example, with TotalCount 43, 44 checked items show
            // the warning and keep the dialog open, while 43 close it.
            if (checkedFunctionButtons.Count >= this.Model.TotalCount + 1)
            {
                string description = string.Format(StringResource.errormsg_totalcount_functionalbuttons, this.Model.TotalCount);
				// For right-to-left UI cultures, the warning box is right-aligned and uses RTL
				// reading order.
				if(System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
					MessageBox.Show(this.View.Current, description, LocalizeManager.GetLocalized("DeviceSystemSettings"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				else
	                MessageBox.Show(this.View.Current, description, LocalizeManager.GetLocalized("DeviceSystemSettings"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Setting DialogResult on the form closes the modal dialog with OK.
                this.View.Current.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Asks for a name in a modal dialog that opens empty. On OK, the new item is added as a
        /// checked entry to the list for its type. The item is not put into the model here;
        /// UpdateModel adds it when OK is pressed on this dialog.
        /// </summary>
        private void AddFunctionButton(HomeMenuMainFunctionalityAreaItemType itemType)
        {
            using (var view = new FunctionButtonNameDialog())
            {
                // The presenter must be created before ShowDialog, because after the dialog closes
                // its Model holds the name the user entered.
                var presenter = new FunctionButtonNameDialogPresenter(string.Empty, view);
                DialogResult dialogResult = view.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    // Only the two registered types have a list; any other type creates an item
                    // that is then dropped.
                    var functionButton = new HomeMenuMainFunctionalityAreaItem(itemType, presenter.Model);
                    switch (itemType)
                    {
                        case HomeMenuMainFunctionalityAreaItemType.RegisteredPanelProgram:
                            // The entry goes in already checked, so it counts as selected and will
                            // be registered on OK.
                            this.View.CheckedListBoxPrograms.Items.Add(new CheckedFunctionButton(functionButton), CheckState.Checked);
                            this.UpdateDeleteButtonsState();
                            break;
                        case HomeMenuMainFunctionalityAreaItemType.RegisteredApplication:
                            this.View.CheckedListBoxApplications.Items.Add(new CheckedFunctionButton(functionButton), CheckState.Checked);
                            this.UpdateDeleteButtonsState();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Removes only the selected list entry. The model changes on OK: its item is no longer
        /// checked, so UpdateModel clears Registered and, in multi-set mode, removes it.
        /// </summary>
        private void DeleteFunctionButton(CheckedListBox checkedListBox)
        {
            try
            {
                if (checkedListBox.SelectedItem != null)
                {
                    checkedListBox.Items.Remove(checkedListBox.SelectedItem);
                    // The count label and limit are recomputed after the entry is gone, so the
                    // pending adjustment is 0.
                    this.UpdateSelectedCountDetails(0);
                }
            }
            catch (Exception exception)
            {
                string message = exception.Message;
            }
        }

        private void ButtonAddProgramClick(object sender, EventArgs e)
        {
            this.AddFunctionButton(HomeMenuMainFunctionalityAreaItemType.RegisteredPanelProgram);
        }

        private void ButtonDeleteProgramClick(object sender, EventArgs e)
        {
            this.DeleteFunctionButton(this.View.CheckedListBoxPrograms);
        }

        private void ButtonAddApplicationClick(object sender, EventArgs e)
        {
            this.AddFunctionButton(HomeMenuMainFunctionalityAreaItemType.RegisteredApplication);
            // Re-evaluated after each add. For example, a fifth application disables the button
            // until one is deleted.
            this.View.ButtonAddApplication.Enabled = this.View.CheckedListBoxApplications.Items.Count < MaximumNumberOfApplication;
        }

        /// <summary>
        /// Picks the list from whichever button raised the click.
        /// </summary>
        private void ButtonDeleteApplicationClick(object sender, EventArgs e)
        {
            if (sender == this.View.ButtonDeleteProgram)
            {
                this.DeleteFunctionButton(this.View.CheckedListBoxPrograms);
            }
            else if (sender == this.View.ButtonDeleteApplication)
            {
                this.DeleteFunctionButton(this.View.CheckedListBoxApplications);
            }
        }

        private void CheckedListBoxSelectedIndexChanged(object sender, EventArgs e)
        {

            this.UpdateDeleteButtonsState();
        }

        /// <summary>
        /// CheckedChanged fires after the state has changed, so the recount needs no pending
        /// adjustment.
        /// </summary>
        private void GeneralButtonCheckedChanged(object sender, EventArgs e)
        {
            this.UpdateSelectedCountDetails(0);
        }

        /// <summary>
        /// Applies a registered model item to its checkbox. The item's type must be a key in the
        /// map, otherwise the indexer throws.
        /// </summary>
        private void CheckFunctionButton(HomeMenuMainFunctionalityAreaItem functionButton)
        {
            CheckBox checkBox = this._generalFunctionButtonMap [functionButton.Type];

            // Standard mode only ever checks a box, and only an enabled one; a disabled box stays
            // unchecked.
            if (!this._multiSetMode)
            {
                if (checkBox.Enabled)
                {
                    checkBox.Checked = true;
                }
            }
            else
            {
                // Multi-set mode sets the state in both directions. A disabled box ends up
                // unchecked even when its item is registered.
                checkBox.Checked = functionButton.Registered && checkBox.Enabled;
            }

            // Swaps in the model's own item, so OK finds it among the already registered items and
            // does not append it again.
            checkBox.Tag = functionButton;
        }

        /// <summary>
        /// Finds the list entry that wraps this exact instance. An item not in the list, such as a
        /// placeholder hidden in multi-set mode, leaves the list unchanged.
        /// </summary>
        private static void CheckFunctionButton(CheckedListBox checkedListBox, HomeMenuMainFunctionalityAreaItem functionButton)
        {
            for (int i = 0; i < checkedListBox.Items.Count; i++)
            {
                var item = (CheckedFunctionButton)checkedListBox.Items [i];
                if (ReferenceEquals(functionButton, item.FunctionButton))
                {
                    checkedListBox.SetItemChecked(i, true);
                    return;
                }
            }
        }

        /// <summary>
        /// Checks the control of every Registered model item; unregistered items leave their
        /// controls as they were.
        /// </summary>
        private void UpdateView()
        {
            foreach (HomeMenuMainFunctionalityAreaItem functionButton in this.Model)
            {
				
                if (!functionButton.Registered)
                {
                    continue;
                }

                switch (functionButton.Type)
                {
                    case HomeMenuMainFunctionalityAreaItemType.RegisteredPanelProgram:
                        CheckFunctionButton(this.View.CheckedListBoxPrograms, functionButton);
                        break;
                    case HomeMenuMainFunctionalityAreaItemType.RegisteredApplication:
                        CheckFunctionButton(this.View.CheckedListBoxApplications, functionButton);
                        break;
                    default:
                        // Covers every type other than the two list types, so these types are
                        // expected to be keys of the checkbox map.
                        this.CheckFunctionButton(functionButton);
                        break;
                }
            }

            // One final recount after all the check changes, with no pending adjustment.
            this.UpdateSelectedCountDetails(0);
        }

        private void UpdateSelectedCountDetails(int number)
        {
            this.UpdateSelectedCountDetails(number, true);
        }

        /// <summary>
        /// Counts all 14 checkboxes plus every list entry as the total, and counts checked boxes,
        /// including disabled ones, plus checked entries as selected. Number adds a pending change
        /// from ItemCheck.
        /// </summary>
        private void UpdateSelectedCountDetails(int number, bool recalculateMaximum)
        {
            int totalCount = 0;
            int selectedCount = 0;

            foreach (HomeMenuMainFunctionalityAreaItemType type in this._generalFunctionButtonMap.Keys)
            {
                totalCount++;

                if (this._generalFunctionButtonMap [type].Checked)
                {
                    selectedCount++;
                }
            }

            // Adds both lists' sizes to the total, so adding or deleting entries changes the
            // denominator.
            totalCount += this.View.CheckedListBoxPrograms.Items.Count;
            selectedCount += this.View.CheckedListBoxPrograms.CheckedItems.Count;

            totalCount += this.View.CheckedListBoxApplications.Items.Count;
			selectedCount += this.View.CheckedListBoxApplications.CheckedItems.Count;

            // Each count is right-aligned to width two. For example, 3 boxes, 2 programs and 1
            // application checked out of 14 + 4 + 2 gives " 6/20", or " 7/20" with number +1.
            this.View.LabelSelectedCountDetails.Text = string.Format("{0,2}/{1,2}", selectedCount + number, totalCount);

            // When this is false, the label changes but TotalCount and the maximum label keep
            // their last values.
            if (recalculateMaximum)
            {
                this.RecalculateMaximalLimit(number);
                this.View.LabelMaximumCount.Text = string.Format("{0}", this.Model.TotalCount);
            }
        }

        /// <summary>
        /// Sets the limit to a fixed base of 40, plus one each for checked Fax, Fax Box and
        /// Printing System boxes, plus the checked applications, plus the pending change.
        /// </summary>
        private void RecalculateMaximalLimit(int number)
        {
            int count = 0;

            if (this._generalFunctionButtonMap [HomeMenuMainFunctionalityAreaItemType.FaxProgram].Checked)
            {
                count++;
            }

            if (this._generalFunctionButtonMap [HomeMenuMainFunctionalityAreaItemType.FaxBoxProgram].Checked)
            {
                count++;
            }

            if (this._generalFunctionButtonMap [HomeMenuMainFunctionalityAreaItemType.PrintingSystem].Checked)
            {
                count++;
            }

            int applicationCount = this.View.CheckedListBoxApplications.CheckedItems.Count;

            // For example, with Fax and Printing System checked and 2 applications checked while a
            // third is being checked (number +1), the limit is 40 + 2 + 2 + 1 = 45.
            this.Model.TotalCount = 40 + count + applicationCount + number;
        }

        /// <summary>
        /// Makes the model's Registered flags match the checked controls. Items that become
        /// registered are moved to the end of the model in the order they were collected.
        /// </summary>
        private void UpdateModel()
        {
            IList<HomeMenuMainFunctionalityAreaItem> checkedAreaItems = this.ObtainCheckedFunctionButtons();

            var itemsForDeleting = new List<HomeMenuMainFunctionalityAreaItem>();
            var uncheckedItems = new List<HomeMenuMainFunctionalityAreaItem>();

            HomeMenuMainFunctionalityAreaItem item;

            // This list, despite its name, collects the items that are registered before the
            // update.
            foreach (HomeMenuMainFunctionalityAreaItem areaItem in this.Model)
            {
                item = areaItem;

                if (!item.Registered)
                {
                    continue;
                }

                uncheckedItems.Add(item);
            }

            // A checked item that was not registered is marked Registered and Available. This
            // covers new checkbox tags and newly added list entries. List<T>.Contains does the
            // matching.
            foreach (HomeMenuMainFunctionalityAreaItem areaItem in checkedAreaItems)
            {
                if (!uncheckedItems.Contains(areaItem))
                {
                    areaItem.Registered = true;
                    areaItem.Available = true;

                    itemsForDeleting.Add(areaItem);
                }
            }

            // Clears Registered on every item no longer checked. The items just marked above are
            // still checked, so they keep their flag.
            foreach (HomeMenuMainFunctionalityAreaItem areaItem in this.Model)
            {
                item = areaItem;
                if (item.Registered && !checkedAreaItems.Contains(item))
                {
                    item.Registered = false;
                }
            }

            // Removing and then appending moves an item already in the model to the end. An item
            // that was never in the model is simply appended.
            foreach (HomeMenuMainFunctionalityAreaItem areaItem in itemsForDeleting)
            {
                item = areaItem;
                this.Model.Remove(item);
            }

            this.Model.AddRange(itemsForDeleting);

            // In multi-set mode, unregistered panel programs and applications are dropped from the
            // model entirely, not kept as unchecked entries.
            if (this._multiSetMode)
            {
                this.Model.RemoveAll(UninstalledPanelPredicate);
                this.Model.RemoveAll(UninstalledApplicationPredicate);
            }
        }

        private static bool UninstalledPanelPredicate(HomeMenuMainFunctionalityAreaItem areaItem)
        {
            return !areaItem.Registered && areaItem.Type == HomeMenuMainFunctionalityAreaItemType.RegisteredPanelProgram;
        }

        private static bool UninstalledApplicationPredicate(HomeMenuMainFunctionalityAreaItem areaItem)
        {
            return !areaItem.Registered && areaItem.Type == HomeMenuMainFunctionalityAreaItemType.RegisteredApplication;
        }

        /// <summary>
        /// Collects the checked items: checkbox tags first, then checked programs, then checked
        /// applications. This order decides the order in which new items are appended in
        /// UpdateModel.
        /// </summary>
        private IList<HomeMenuMainFunctionalityAreaItem> ObtainCheckedFunctionButtons()
        {
            IList<HomeMenuMainFunctionalityAreaItem> checkedFunctionButtons = new List<HomeMenuMainFunctionalityAreaItem>();

            this.ObtainCheckedFunctionButtons(this._generalFunctionButtonMap, checkedFunctionButtons);
            this.ObtainCheckedFunctionButtons(this.View.CheckedListBoxPrograms, checkedFunctionButtons);
            this.ObtainCheckedFunctionButtons(this.View.CheckedListBoxApplications, checkedFunctionButtons);

            return checkedFunctionButtons;
        }

        /// <summary>
        /// Uses GetItemChecked per index, so the result follows list order; entries must be
        /// CheckedFunctionButton wrappers for the cast.
        /// </summary>
        private void ObtainCheckedFunctionButtons(CheckedListBox checkedListBox, ICollection<HomeMenuMainFunctionalityAreaItem> checkedFunctionButtons)
        {
            for (int i = 0; i < checkedListBox.Items.Count; i++)
            {
                if (!checkedListBox.GetItemChecked(i))
                {
                    continue;
                }

                checkedFunctionButtons.Add(((CheckedFunctionButton)checkedListBox.Items [i]).FunctionButton);
            }
        }

        /// <summary>
        /// Adds the Tag of every checked box. In standard mode it also adds an unchecked, disabled
        /// Fax, Fax Box or Printing System box when an item of that type is already in the model.
        /// </summary>
        private void ObtainCheckedFunctionButtons(Dictionary<HomeMenuMainFunctionalityAreaItemType, CheckBox> checkBoxDictionary, ICollection<HomeMenuMainFunctionalityAreaItem> checkedFunctionButtons)
        {
            // Lists the types of every item in the model, whatever its Registered or Available
            // state.
            IList<HomeMenuMainFunctionalityAreaItemType> functionButtonTypes = this.Model.Select(item => item.Type).ToList();
            CheckBox checkBox;
            bool blInclude;
            foreach (HomeMenuMainFunctionalityAreaItemType type in checkBoxDictionary.Keys)
            {
                checkBox = checkBoxDictionary [type];
                blInclude = false;

                bool test;

                // For the three limit-counted types, test is false only when the model already
                // contains that type; every other type skips the extra rule.
                switch ( type )
                {
                    case HomeMenuMainFunctionalityAreaItemType.FaxBoxProgram:
                    case HomeMenuMainFunctionalityAreaItemType.FaxProgram:
                    case HomeMenuMainFunctionalityAreaItemType.PrintingSystem:
                        test = !functionButtonTypes.Contains(type);
                        break;
                    default:
                        test = true;
                        break;
                }

                if (!test)
                {
                    blInclude = true;
                    // The condition is true for an unchecked box that is enabled or in multi-set
                    // mode. For example, an unchecked, disabled Fax box in standard mode fails it,
                    // so it is still included.
                    if (!checkBox.Checked && ((!checkBox.Enabled && this._multiSetMode) || checkBox.Enabled))
                    {
                        blInclude = false;
                    }
                }

                if (checkBox.Checked || blInclude)
                {
                    checkedFunctionButtons.Add((HomeMenuMainFunctionalityAreaItem)checkBox.Tag);
                }
            }
        }

        /// <summary>
        /// Delete buttons need a selection in their own list; Add Application also stays enabled
        /// only while the list holds fewer than five entries.
        /// </summary>
        private void UpdateDeleteButtonsState()
        {
            this.View.ButtonDeleteProgram.Enabled = this.View.CheckedListBoxPrograms.SelectedItems.Count > 0;
            this.View.ButtonDeleteApplication.Enabled = this.View.CheckedListBoxApplications.SelectedItems.Count > 0;
            this.View.ButtonAddApplication.Enabled = this.View.CheckedListBoxApplications.Items.Count < MaximumNumberOfApplication;
        }

        #endregion
    }
}
