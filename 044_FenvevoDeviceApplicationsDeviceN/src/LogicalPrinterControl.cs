/*
 * Shows and edits one LogicalPrinter as a user control with a bidirectional check box, a port spin
 * box and job start and end text boxes. Setting LogicalPrinter copies a printer into the controls
 * under the rendering flag, so those writes raise no ValueChanged; later user edits to any control
 * do. GetSaveValue builds a new LogicalPrinter from the controls, and in multi-set style an empty
 * port means not set. The owner reads Checker to validate the job strings, and uses
 * PortNumberControl with PortLostFocus to check the port.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController.Types;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    /// <summary>
    /// One logical printer of the logical printers section: its bidirectional printing (On/Off), its port
    /// and its job start and end strings. A change tells ValueChanged; the port box's focus loss tells
    /// PortLostFocus (the section's range check); Checker holds the job strings to printable ASCII.
    /// </summary>
    public class LogicalPrinterControl : UserControl
    {
        /// <summary>
        /// These strings are written on save and compared ignoring case on render.
        /// </summary>
        private const string On = "On";
        private const string Off = "Off";

        private readonly CheckBox cbBidirectional = new CheckBox();
        /// <summary>
        /// Range 0 to 65535, because Minimum stays at the default 0 and the constructor sets the
        /// maximum.
        /// </summary>
        private readonly NumericUpDown nudPort = new NumericUpDown();
        private readonly TextBox tbStartJob = new TextBox();
        private readonly TextBox tbEndJob = new TextBox();
        private readonly TextBoxValueCharSetChecker checker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.A1);
        /// <summary>
        /// Fixed at construction. It decides whether an unusable port blanks the box and whether an
        /// empty box saves as an empty port.
        /// </summary>
        private readonly bool multiSet;
        /// <summary>
        /// Holds the printer last assigned; GetSaveValue never writes to it.
        /// </summary>
        private LogicalPrinter logicalPrinter;
        /// <summary>
        /// True only while the LogicalPrinter setter writes the controls, so programmatic changes
        /// raise no ValueChanged.
        /// </summary>
        private bool rendering;

        public event EventHandler ValueChanged;
        public event EventHandler PortLostFocus;

        public LogicalPrinterControl(LogicalPrinter logicalPrinter, int number, bool multiSet)
        {
            this.multiSet = multiSet;
            // Gives each control a distinct name from its number; for example, 3 gives
            // logicalPrinter3.
            Name = "logicalPrinter" + number;
            AutoSize = true;
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
            table.Controls.Add(new Label { Text = LocalizeManager.GetLocalized("LogicalPrinter") + " " + number, AutoSize = true }, 0, 0);
            cbBidirectional.Text = LocalizeManager.GetLocalized("BidirectionalPrinting");
            cbBidirectional.AutoSize = true;
            table.Controls.Add(cbBidirectional, 1, 0);
            table.Controls.Add(new Label { Text = LocalizeManager.GetLocalized("Port"), AutoSize = true }, 0, 1);
            nudPort.Maximum = 65535;
            table.Controls.Add(nudPort, 1, 1);
            table.Controls.Add(new Label { Text = LocalizeManager.GetLocalized("StartJobString"), AutoSize = true }, 0, 2);
            table.Controls.Add(tbStartJob, 1, 2);
            table.Controls.Add(new Label { Text = LocalizeManager.GetLocalized("EndJobString"), AutoSize = true }, 0, 3);
            table.Controls.Add(tbEndJob, 1, 3);
            Controls.Add(table);
            checker.RegisterTextBox(tbStartJob);
            checker.RegisterTextBox(tbEndJob);
            // One handler serves all four controls: it raises ValueChanged with this control as
            // sender unless rendering is set.
            EventHandler changed = delegate { if (!rendering && ValueChanged != null) ValueChanged(this, EventArgs.Empty); };
            cbBidirectional.CheckedChanged += changed;
            nudPort.ValueChanged += changed;
            tbStartJob.TextChanged += changed;
            tbEndJob.TextChanged += changed;
            // Raised with the port spin box, not this control, as sender, and regardless of the
            // rendering flag.
            nudPort.LostFocus += delegate { if (PortLostFocus != null) PortLostFocus(nudPort, EventArgs.Empty); };
            // Runs after the handlers are attached, so the first render relies on the rendering
            // flag to stay silent.
            LogicalPrinter = logicalPrinter;
        }

        public TextBoxValueChecker Checker
        {
            get { return checker; }
        }

        public NumericUpDown PortNumberControl
        {
            get { return nudPort; }
        }

        /// <summary>
        /// The printer shown; null (no device value yet) leaves the boxes empty. In multi-set style an
        /// empty field stays empty (not set).
        /// </summary>
        public LogicalPrinter LogicalPrinter
        {
            get { return logicalPrinter; }
            set
            {
                logicalPrinter = value;
                rendering = true;
                // The try/finally clears rendering even if a write throws, so ValueChanged is not
                // left muted.
                try
                {
                    cbBidirectional.Checked = value != null && On.Equals(value.BidirectionalPrinting, StringComparison.OrdinalIgnoreCase);
                    decimal port;
                    // Port arrives as text: 9100 parses and is shown, but a null, non-numeric or
                    // out-of-range value such as 70000 is not. In that case multi-set style blanks
                    // the box; otherwise the box keeps its previous value.
                    if (value != null && decimal.TryParse(value.Port, out port) && port >= nudPort.Minimum && port <= nudPort.Maximum)
                        nudPort.Value = port;
                    else if (multiSet)
                        nudPort.Text = string.Empty;
                    // A null printer and a null string both show as empty text.
                    tbStartJob.Text = value == null ? string.Empty : value.StartJobString ?? string.Empty;
                    tbEndJob.Text = value == null ? string.Empty : value.EndJobString ?? string.Empty;
                }
                finally
                {
                    rendering = false;
                }
            }
        }

        /// <summary>
        /// The printer as the boxes hold it.
        /// </summary>
        public LogicalPrinter GetSaveValue()
        {
            // A fresh object is built on each call, leaving the assigned printer unchanged.
            LogicalPrinter result = new LogicalPrinter();
            result.BidirectionalPrinting = cbBidirectional.Checked ? On : Off;
            // Port goes back as text. An empty box in multi-set style gives an empty string;
            // otherwise the spin value is used, so 9100 gives 9100.
            result.Port = multiSet && string.IsNullOrEmpty(nudPort.Text) ? string.Empty : nudPort.Value.ToString();
            result.StartJobString = tbStartJob.Text;
            result.EndJobString = tbEndJob.Text;
            return result;
        }
    }
}
