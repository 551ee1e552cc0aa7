/*
 * Builds a read-only grid of candidate members from the record cache. Each cached contact gets one
 * row for every destination type whose address is nonempty and whose ID is not yet in the group's
 * list for that type, and the row's Tag keeps the type. OK appends the IDs of the selected rows to
 * the matching array on the group value object, which is edited in place. Cancel leaves the group
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;

namespace Fenvevo.Device.Applications.AddressBook.Gui
{
    /// <summary>
    /// Picks members for a group: lists each destination (e-mail, FTP, SMB, fax, internet fax) of
    /// the book's contacts that the group does not hold yet; OK adds the selected ones to the
    /// group's member lists of their type.
    /// </summary>
    public class AddGroupMembers : Form
    {
        /// <summary>
        /// The caller's group object is changed in place, and the caller reads the new member
        /// arrays after OK.
        /// </summary>
        private readonly GroupAddressValue group;
        private readonly DataGridView grid = new DataGridView();

        internal AddGroupMembers(IDeviceAddressBookController controller, AddressBookModel.DeviceGenerations generation, GroupAddressValue group, AddressBookModel model, AddressRecordTOCCache cache, UILoaderSyncObject loaderSyncObject)
        {
            this.group = group;
            Text = LocalizeManager.GetLocalized("AddressBook");
            Width = 600;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add("Number", "No.");
            grid.Columns.Add("Name", LocalizeManager.GetLocalized("name"));
            grid.Columns.Add("Type", "");
            grid.Columns.Add("Address", "");

            // types, addresses and kinds are parallel arrays: index k picks the resource key, the
            // address and the group type together. For example, k = 3 is the fax number with
            // GroupTypes.Fax.
            string[] types = { "type_mail", "type_ftp", "type_smb", "type_fax", "type_ifax" };
            // The cache is indexed from 1 to Count inclusive, and null entries are skipped.
            for (int i = 1; i <= cache.Count; i++)
            {
                PersonalAddressValue person = cache[i];
                if (person == null)
                    continue;
                string[] addresses = { person.MailAddress, person.FtpHostName, person.SmbHostName, person.FaxNumber, person.InetFAXAddr };
                GroupTypes[] kinds = { GroupTypes.Mail, GroupTypes.FTP, GroupTypes.SMB, GroupTypes.Fax, GroupTypes.IFax };
                for (int k = 0; k < kinds.Length; k++)
                    if (!string.IsNullOrEmpty(addresses[k]) && !Members(kinds[k]).Contains(person.Id))
                    {
                        // The first cell holds the contact's Id, which AddSelected reads back from
                        // Cells[0].
                        int row = grid.Rows.Add(person.Id, person.DisplayName, LocalizeManager.GetLocalized(types[k]), addresses[k]);
                        grid.Rows[row].Tag = kinds[k];
                    }
            }

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            Button cancel = new Button { Text = LocalizeManager.GetLocalized("Cancel"), DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = LocalizeManager.GetLocalized("OK"), DialogResult = DialogResult.OK };
            // AddSelected runs in the OK button's Click handler, before the modal dialog returns
            // OK.
            ok.Click += (s, e) => AddSelected();
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(grid);
            Controls.Add(buttons);
        }

        /// <summary>
        /// The default branch returns the internet fax list, so any type other than the four named
        /// ones maps to IdIFax.
        /// </summary>
        private int[] Members(GroupTypes type)
        {
            switch (type)
            {
                case GroupTypes.Mail: return group.IdMail;
                case GroupTypes.FTP: return group.IdFTP;
                case GroupTypes.SMB: return group.IdSMB;
                case GroupTypes.Fax: return group.IdFAX;
                default: return group.IdIFax;
            }
        }

        private void AddSelected()
        {
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                // The type comes from the Tag set when the row was built.
                GroupTypes type = (GroupTypes)row.Tag;
                // Concat builds a new array with the ID at the end. For example, IdMail {3, 8}
                // plus a selected 5 gives {3, 8, 5}, so the order is not sorted.
                int[] ids = Members(type).Concat(new[] { (int)row.Cells[0].Value }).ToArray();
                switch (type)
                {
                    case GroupTypes.Mail: group.IdMail = ids; break;
                    case GroupTypes.FTP: group.IdFTP = ids; break;
                    case GroupTypes.SMB: group.IdSMB = ids; break;
                    case GroupTypes.Fax: group.IdFAX = ids; break;
                    default: group.IdIFax = ids; break;
                }
            }
        }
    }
}
