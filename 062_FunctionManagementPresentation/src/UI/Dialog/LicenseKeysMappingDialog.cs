/*
 * Lets the user pick which CSV column holds serial numbers and which holds licence keys, then
 * turns the parsed rows into a serial-to-key dictionary. The constructor fills both combo boxes
 * with one entry per column of the widest row. Each entry is named after the first row's cell, or
 * "Column n" where that cell is blank. OK and Export both call GetKeys with the current
 * selections. OK stores the result in MappingArgs and closes the dialog, while Export raises
 * ExportKeysButtonClick and leaves the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace FunctionManagement.Presentation.UI.Dialog
{
    /// <summary>
    /// Maps the columns of a licence-key CSV file that the importer could not read: the user picks
    /// the serial-number column and the key column. Rows whose key LicenseKeyChecker refuses are
    /// left out. OK gives the keys by serial number (MappingArgs); Export hands them to the export.
    /// </summary>
    public class LicenseKeysMappingDialog : Form
    {
        private readonly List<List<string>> _lines;
        private readonly ComboBox _comboSerial = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox _comboKey = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public event ExportButtonHandler ExportKeysButtonClick;

        public LicenseExportEventArgs MappingArgs { get; private set; }

        public LicenseKeysMappingDialog(List<List<string>> lines)
        {
            _lines = lines;
            Text = "License Keys";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 120);

            // The column count comes from the longest row, so ragged rows still get an entry for
            // every column; an empty list gives no entries and no selection.
            int columns = lines.Count == 0 ? 0 : lines.Max(line => line.Count);
            string[] header = lines.Count == 0 ? new string[0] : lines[0].ToArray();
            for (int i = 0; i < columns; i++)
            {
                // Example: with header ["Serial", ""] and a widest row of three cells, the entries
                // are "Serial", "Column 2", "Column 3".
                string name = i < header.Length && header[i].Length > 0 ? header[i] : "Column " + (i + 1);
                _comboSerial.Items.Add(name);
                _comboKey.Items.Add(name);
            }
            // Defaults to columns 0 and 1 only when there are at least two; with fewer, both boxes
            // stay unselected and GetKeys returns an empty dictionary.
            if (columns > 1)
            {
                _comboSerial.SelectedIndex = 0;
                _comboKey.SelectedIndex = 1;
            }
            Controls.Add(new Label { Text = "Serial number:", Left = 12, Top = 15, Width = 110 });
            _comboSerial.SetBounds(130, 12, 218, 21);
            Controls.Add(new Label { Text = "License key:", Left = 12, Top = 47, Width = 110 });
            _comboKey.SetBounds(130, 44, 218, 21);
            var buttonExport = new Button { Text = "Export...", Left = 12, Top = 84, Width = 75 };
            var buttonOk = new Button { Text = "OK", Left = 192, Top = 84, Width = 75 };
            var buttonCancel = new Button { Text = "Cancel", Left = 273, Top = 84, Width = 75, DialogResult = DialogResult.Cancel };
            buttonExport.Click += (s, e) => { if (ExportKeysButtonClick != null) ExportKeysButtonClick(this, new LicenseExportEventArgs(GetKeys())); };
            // MappingArgs is set before DialogResult, because setting DialogResult closes the
            // modal dialog and the caller reads MappingArgs after ShowDialog returns OK.
            buttonOk.Click += (s, e) => { MappingArgs = new LicenseExportEventArgs(GetKeys()); DialogResult = DialogResult.OK; };
            Controls.AddRange(new Control[] { _comboSerial, _comboKey, buttonExport, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        /// <summary>The keys by serial number of the rows whose key passes the checker.</summary>
        private Dictionary<string, string> GetKeys()
        {
            var keys = new Dictionary<string, string>();
            int serial = _comboSerial.SelectedIndex, key = _comboKey.SelectedIndex;
            if (serial < 0 || key < 0)
            {
                return keys;
            }
            foreach (var line in _lines)
            {
                // A row is skipped when it is too short for either chosen column, when either
                // value is blank, or when the checker refuses the key; the header row goes through
                // the same test. With a repeated serial number the later row wins, since the
                // indexer overwrites.
                if (line.Count > Math.Max(serial, key) && line[serial].Trim().Length > 0
                    && line[key].Trim().Length > 0 && LicenseKeyChecker.CheckValueS(line[key]))
                {
                    keys[line[serial].Trim()] = line[key].Trim();
                }
            }
            return keys;
        }
    }
}
