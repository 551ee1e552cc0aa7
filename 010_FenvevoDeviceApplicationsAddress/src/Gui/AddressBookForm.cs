/*
 * Binds the controller's address records to a grid and turns button clicks into controller calls.
 * An add or edit first fills a value object in a modal editor and then records it in the
 * controller, and only after that does SubmitChanges send what is pending. Delete and refresh take
 * the same route through RunOnDevice, which runs the work behind a progress window and refills the
 * grid when that window closes, whether the work succeeded or failed. SelectedRow and
 * UpdateButtons keep Edit and Delete in step with the grid selection, and OnClosed hands the
 * form's key back to the window manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Device.Applications.AddressBook.Gui.EditItem;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager;
using Fenvevo.Device.Applications.DeviceInfo;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using log4net;

namespace Fenvevo.Device.Applications.AddressBook.Gui
{
    /// <summary>
    /// The device's shared address book: its contacts and groups in one list (number, name,
    /// destinations). A contact is added and edited in EditItemForm, a group in GroupSettings; each
    /// change goes to the device at once (the controller's Submit behind a progress window) and the
    /// list is read again. One window a device (the window manager's key). Where the model has
    /// one-touch keys, its toolbar opens them (OneTouchKey), as 082's fork of this window does.
    /// </summary>
    public partial class AddressBookForm : Form
    {
        /// <summary>
        /// Logger fetched by name, so it is shared with every class that asks for the same name;
        /// RunOnDevice writes failed device work to it.
        /// </summary>
        internal static readonly ILog log = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// The one source of records for this form: the grid is filled from it, and edits,
        /// removals, submits and loads all go through it.
        /// </summary>
        private readonly IDeviceAddressBookController controller;
        private readonly string deviceId;
        /// <summary>
        /// Identifies this window to the window manager and is handed back to it in OnClosed.
        /// </summary>
        private readonly string key;
        /// <summary>
        /// One instance is passed to every GroupSettings dialog this form opens, so they all share
        /// it.
        /// </summary>
        private readonly UILoaderSyncObject loaderSyncObject = new UILoaderSyncObject();

        public AddressBookForm(IDeviceAddressBookController controller, string deviceId, string key)
        {
            this.controller = controller;
            this.deviceId = deviceId;
            this.key = key;
            InitializeComponent();
            WindowManager.SetFormIcon(this);
            // The designer's caption is a format string whose placeholder takes the device's
            // display name, or the controller's IP address when that property is null.
            Text = string.Format(Text, DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(deviceId, "DISPLAY_NAME") ?? controller.GetIPAddress());
            // On models without one-touch keys the button stays hidden, so its click handler can't
            // run.
            buttonOneTouchKeys.Visible = controller.IsSupportOneTouchKey;
            // The grid is filled before the form is first shown, and UpdateButtons sets the
            // initial button state from that first fill.
            FillGrid();
        }

        /// <summary>The window this one is centred on when it is shown.</summary>
        public Form ToCenterWith { get; set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // With no ToCenterWith set, the form keeps the position its StartPosition gives it.
            if (ToCenterWith != null)
                WindowManager.Instance().CenterFormTo(this, ToCenterWith);
        }

        protected override void OnClosed(EventArgs e)
        {
            // The key is released before base.OnClosed raises the Closed event.
            WindowManager.Instance().RemoveDialogWindow(key);
            base.OnClosed(e);
        }

        private void FillGrid()
        {
            // The table is rebuilt from the controller's current records; UpdateButtons follows
            // because the new rows can change the selection.
            addressBookDataSet.AddressBookTable.Fill(controller);
            UpdateButtons();
        }

        /// <summary>
        /// The record behind the one selected row; null when no row or several rows are selected,
        /// or when the row isn't bound to a DataRowView, because editing works on a single record.
        /// </summary>
        private AddressBookDataSet.AddressBookTableRow SelectedRow
        {
            get
            {
                if (grid.SelectedRows.Count != 1)
                    return null;
                DataRowView view = grid.SelectedRows[0].DataBoundItem as DataRowView;
                return view == null ? null : (AddressBookDataSet.AddressBookTableRow)view.Row;
            }
        }

        private void UpdateButtons()
        {
            // Edit needs exactly one selected row, but Delete takes any number; with three rows
            // selected, Edit is off and Delete is on.
            buttonEdit.Enabled = SelectedRow != null;
            buttonDelete.Enabled = grid.SelectedRows.Count > 0;
        }

        private void buttonAddContact_Click(object sender, EventArgs e)
        {
            EditContact(new PersonalAddressValue(), true);
        }

        private void buttonAddGroup_Click(object sender, EventArgs e)
        {
            EditGroup(new GroupAddressValue(), true);
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // Read again here because a double click also routes to this handler; null means there
            // is no single record to edit.
            AddressBookDataSet.AddressBookTableRow row = SelectedRow;
            if (row == null)
                return;
            // The grid row holds only the number and the kind, so the full record is fetched from
            // the controller by its number before the editor opens.
            if (row.IsGroup)
                EditGroup(controller.GetGroupRecord(row.Number), false);
            else
                EditContact(controller.GetPersonalRecord(row.Number), false);
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double click on the column header, which must not open the
            // editor.
            if (e.RowIndex >= 0)
                buttonEdit_Click(sender, e);
        }

        private void EditContact(PersonalAddressValue value, bool isNew)
        {
            // Builds the number list for the editor from the unused indexes. The first -1 is taken
            // out, then either -1 (new contact) or the contact's own number is put at the front.
            // For example, unused [5, 9] gives [3, 5, 9] when editing contact 3 and [-1, 5, 9] for
            // a new contact.
            List<int> numbers = controller.GetUnusedIndexes(false, true);
            numbers.Remove(-1);
            numbers.Insert(0, isNew ? -1 : value.Id);
            AddressBookPropertyController propertyController = new AddressBookPropertyController(controller.GetModel(), value, numbers);
            // The editor works on value through propertyController; any result other than OK
            // returns before the controller hears of the record, so nothing is submitted.
            using (EditItemForm form = new EditItemForm(propertyController, false))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            // The record is only queued in the controller at this point; SubmitChanges then sends
            // everything pending to the device.
            if (isNew)
                controller.AddPersonalRecord(value);
            else
                controller.EditPersonalRecord(value);
            SubmitChanges();
        }

        private void EditGroup(GroupAddressValue value, bool isNew)
        {
            // GroupSettings receives the controller and the shared loader object as well as the
            // value; after OK the record takes the same queue-then-submit path as a contact.
            using (GroupSettings form = new GroupSettings(value, controller, loaderSyncObject, isNew, false))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            if (isNew)
                controller.AddGroupRecord(value);
            else
                controller.EditGroupRecord(value);
            SubmitChanges();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // A single confirmation covers every selected row.
            if (MessageBox.Show(this, LocalizeManager.GetLocalized("AbDeleteConfirm"), LocalizeManager.GetLocalized("AbDeleteConfirmHeader"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Each selected row is removed from the controller by its number, and all the removals
            // reach the device in one submit afterwards.
            foreach (DataGridViewRow gridRow in grid.SelectedRows)
            {
                var row = (AddressBookDataSet.AddressBookTableRow)((DataRowView)gridRow.DataBoundItem).Row;
                if (row.IsGroup)
                    controller.RemoveGroupRecord(row.Number);
                else
                    controller.RemovePersonalRecord(row.Number);
            }
            SubmitChanges();
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // LoadAll runs inside the progress routine; when the window closes, RunOnDevice
            // refills the grid with what was read.
            RunOnDevice(LocalizeManager.GetLocalized("AbLoading"), controller.LoadAll);
        }

        /// <summary>Sends the changes to the device; a contact or group it refused is named in the progress window.</summary>
        private void SubmitChanges()
        {
            RunOnDevice(LocalizeManager.GetLocalized("StoreABToDevice"), () =>
            {
                GroupOperationResultDescription results = null;
                // Submit reports its per-record outcome through OperationResultEvent, so a handler
                // keeps the last result raised during the call.
                OperationResultDelegate collect = (sender, result) => results = result;
                controller.OperationResultEvent += collect;
                try
                {
                    controller.Submit();
                }
                finally
                {
                    // Detached in finally, even when Submit throws, so handlers don't pile up on
                    // the shared controller across repeated submits.
                    controller.OperationResultEvent -= collect;
                }
                // Joins the messages of every entry that didn't succeed; two refused entries with
                // messages A and B give "A; B". That text is thrown so RunOnDevice shows it as one
                // error.
                string failed = string.Join("; ", results.Results.Where(r => r.Result != OperationResult.Success).Select(r => r.Message));
                if (failed.Length > 0)
                    throw new Exception(failed);
            });
        }

        private void RunOnDevice(string caption, Action work)
        {
            // The routine the progress window runs. On success it closes the window itself; on any
            // exception it logs the caption, shows the message with an error icon, sets an error
            // header and reports the thread as finished unsuccessfully.
            ProgressRoutineDelegateParams routine = (ps, prms) =>
            {
                try
                {
                    work();
                    ps.CloseProgress();
                }
                catch (Exception ex)
                {
                    log.Error("AddressBookForm: " + caption, ex);
                    ps.SendMessage(string.Format(LocalizeManager.GetLocalized("AbErrorWithMessage"), ex.Message), ProgressSenderIconList.error);
                    ps.SetHeaderText(LocalizeManager.GetLocalized("Error"));
                    ps.ThreadFinished(false);
                }
            };
            // ShowDialog blocks until the progress window closes, so FillGrid runs after the work
            // in both outcomes.
            LoadingWindow.CreateProgress(caption, true, true, routine, null).ShowDialog(this);
            FillGrid();
        }

        private void buttonOneTouchKeys_Click(object sender, EventArgs e)
        {
            // The one-touch key window uses this form's controller, centres on this form and has
            // no taskbar entry; disposing it at the end of the using block releases it after it
            // closes.
            using (OneTouchKey keys = new OneTouchKey(controller, deviceId, false, null) { StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false })
                keys.ShowDialog(this);
        }

        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            // Every selection change re-evaluates which buttons apply.
            UpdateButtons();
        }
    }
}
