/*
 * Edits a single IPv6Filter: its address, its prefix length and one check box per supported
 * protocol. The caller sets SupportedProtocols, and isThinPrintActivated if needed, before the
 * form loads, because Render builds the protocol boxes from them on Load. Accept validates the
 * address with the IPv6 AddressChecker. Only then does it write the address, the prefix and every
 * shown box back through RegisterProtocol. A failed check keeps the dialog open and the filter
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController.Types;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    /// <summary>
    /// The IPv6 filters section's add and edit dialog: the filter's address, prefix length and one box per
    /// protocol the device supports (SupportedProtocols, the filter list's values; ThinPrint only while
    /// ThinPrint is on). OK writes them into the filter given, after the address checker passed.
    /// </summary>
    public class IPv6FilterForm : Form
    {
        public bool isNew;
        /// <summary>
        /// Defaults to true, so a THINPRINT entry in SupportedProtocols gets a box unless the
        /// caller clears this before Load.
        /// </summary>
        public bool isThinPrintActivated = true;

        private readonly IPv6Filter filter;
        private readonly TextBox tbAddress = new TextBox { Width = 260 };
        /// <summary>
        /// Minimum stays at the default 0, so the prefix range is 0 to 128.
        /// </summary>
        private readonly NumericUpDown nudPrefix = new NumericUpDown { Maximum = 128 };
        private readonly FlowLayoutPanel protocols = new FlowLayoutPanel { AutoSize = true, Width = 420 };
        /// <summary>
        /// Registered on the address box in the constructor; Accept checks the text again with
        /// CheckValue before anything is written.
        /// </summary>
        private readonly AddressChecker addressChecker = new AddressChecker(Address.IPv6, true);

        /// <summary>
        /// Shorthand for editing an existing filter: isNew is false.
        /// </summary>
        public IPv6FilterForm(IPv6Filter filter) : this(filter, false)
        {
        }

        public IPv6FilterForm(IPv6Filter filter, bool isNew)
        {
            this.filter = filter;
            this.isNew = isNew;
            Text = LocalizeManager.GetLocalized("IPv6Filter");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            AutoSize = true;
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
            table.Controls.Add(new Label { Text = LocalizeManager.GetLocalized("IPAddress"), AutoSize = true }, 0, 0);
            table.Controls.Add(tbAddress, 1, 0);
            table.Controls.Add(new Label { Text = LocalizeManager.GetLocalized("PrefixLength"), AutoSize = true }, 0, 1);
            table.Controls.Add(nudPrefix, 1, 1);
            // The protocol panel takes the value column of row 2 without a label; Render adds its
            // boxes later.
            table.Controls.Add(protocols, 1, 2);
            Button ok = new Button { Text = LocalizeManager.GetLocalized("OK") };
            Button cancel = new Button { Text = LocalizeManager.GetLocalized("cancel"), DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            table.Controls.Add(buttons, 1, 3);
            Controls.Add(table);
            AcceptButton = ok;
            CancelButton = cancel;
            // OK has no DialogResult of its own, so the form closes only when Accept's check
            // passes.
            ok.Click += delegate { Accept(); };
            addressChecker.RegisterTextBox(tbAddress);
            Load += delegate { Render(); };
        }

        /// <summary>
        /// The protocols the device filters by (the names of IPv6Filter's flags).
        /// </summary>
        public List<string> SupportedProtocols { get; set; }

        private void Render()
        {
            tbAddress.Text = filter.IPAddress ?? string.Empty;
            // Clamps the stored prefix into 0..128: null becomes 0, 200 becomes 128, and 64 stays
            // 64.
            nudPrefix.Value = Math.Min(nudPrefix.Maximum, Math.Max(nudPrefix.Minimum, filter.Prefix ?? 0));
            // A null list yields no protocol boxes, and Accept then registers nothing.
            foreach (string protocol in SupportedProtocols ?? new List<string>())
            {
                // The name must match exactly, upper case included. A skipped THINPRINT gets no
                // box, so Accept makes no RegisterProtocol call for it.
                if (protocol == "THINPRINT" && !isThinPrintActivated)
                    continue;
                // Looks up a property of IPv6Filter named like the protocol. The box starts
                // checked only when such a bool property exists and is true, so an unknown name
                // shows unchecked. Tag keeps the name Accept passes to RegisterProtocol.
                System.Reflection.PropertyInfo flag = typeof(IPv6Filter).GetProperty(protocol);
                protocols.Controls.Add(new CheckBox
                {
                    Text = protocol,
                    Tag = protocol,
                    AutoSize = true,
                    Checked = flag != null && flag.PropertyType == typeof(bool) && (bool)flag.GetValue(filter, null),
                });
            }
        }

        private void Accept()
        {
            if (!addressChecker.CheckValue(tbAddress.Text))
            {
                TextBoxValueChecker.ShowErrorMessageBox(Text, "SomeFieldsIncorrect");
                return;
            }
            filter.IPAddress = tbAddress.Text;
            filter.Prefix = (int)nudPrefix.Value;
            // Only check boxes are ever added to this panel, so the cast holds; each shown
            // protocol is registered with its current state, checked or not.
            foreach (CheckBox box in protocols.Controls)
                filter.RegisterProtocol((string)box.Tag, box.Checked);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
