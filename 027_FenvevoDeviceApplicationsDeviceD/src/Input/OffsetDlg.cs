/*
 * Dialog for sending a test chart print request, a print offset and a scan offset to every device
 * in the list it is given. The constructor fills the feeder list and picks default selections;
 * setting the unit combo boxes fires their change handlers, which set the ranges and steps of the
 * offset inputs. Each button handler looks up a controller for each device and sends it one
 * property value built from the current controls. Control indices are turned into enum values by
 * position, so item order in the combo boxes must match the enum numbering.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Controllers.DeviceController.Operators;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Input
{
    public partial class OffsetDlg : Form
    {
        /// <summary>
        /// Device identifiers to apply settings to; may be null, in which case every button handler
        /// does nothing.
        /// </summary>
        private readonly List<string> devices;
        private GroupBox groupBoxPrintOffset;
        private ComboBox comboBoxFeeder;
        private Label labelFeeder;
        private Button buttonPrint;
        private GroupBox groupBoxSeparator;
        private ComboBox comboBoxPaperSize;
        private Label labelTestChart;
        private Label labelY;
        private Label labelX;
        private Label labelOffset;
        private NumericUpDown numericUpDownY;
        private NumericUpDown numericUpDownX;
        private Button buttonApplyPrinter;
        private ComboBox comboBoxUnitPrinter;
        private GroupBox groupBoxScanner;
        private RadioButton radioButtonDocumentProcessor;
        private RadioButton radioButtonPlatten;
        private NumericUpDown numericUpDownCenter;
        private NumericUpDown numericUpDownTiming;
        private Label labelTiming;
        private Label labelCenter;
        private Button buttonApplyScanner;
        private ComboBox comboBoxUnitScanner;
        private Button buttonClose;
        private GroupBox groupBox1;

        public OffsetDlg(List<string> devices, List<string> inputNames)
        {
            // Stored before InitializeComponent so the field is set before any handler that could
            // read it runs.
            this.devices = devices;
            InitializeComponent();

            LocalizeManager.Instance.setComboBoxValues(comboBoxFeeder, inputNames, null);
            
            if (comboBoxFeeder.Items.Count > 0)
                comboBoxFeeder.SelectedIndex = 0;

            // Picks the second of the two paper size items as the default.
            comboBoxPaperSize.SelectedIndex = 1;
            // Changing the index from -1 to 0 raises comboBoxUnitPrinter_SelectedIndexChanged,
            // which applies the millimetre ranges and the 0.25 step to X and Y.
            comboBoxUnitPrinter.SelectedIndex = 0;
            // Likewise raises comboBoxUnitScanner_SelectedIndexChanged, so the scanner inputs get
            // the millimetre ranges here rather than only the designer values.
            comboBoxUnitScanner.SelectedIndex = 0;
            radioButtonPlatten.Checked = true;
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            if (devices != null)
            {
                foreach (var device in devices)
                {
                    // The connection and controller are resolved again for every device on every
                    // click; nothing is cached between clicks.
                    ConnectionInfo connection = DeviceConnection.Instance.GetPrimaryConnection(device);
                    IDeviceController controller = DeviceController.GetController(connection.ModelName, connection.GetAdaptorParams());

                    // The feeder and paper size are mapped by list position, so item 0 becomes
                    // enum value 0, item 1 becomes 1, and so on.
                    var feeder = (TestChartValue.Feeder)Enum.ToObject(typeof (TestChartValue.Feeder), comboBoxFeeder.SelectedIndex);
                    var pageSize = (TestChartValue.PageSize)Enum.ToObject(typeof(TestChartValue.PageSize), comboBoxPaperSize.SelectedIndex);

                    // The same test chart value is sent to each device in turn.
                    controller.SetProperty(5414, new TestChartValue(feeder, pageSize));
                }
            }
        }

        private void buttonApplyPrinter_Click(object sender, EventArgs e)
        {
            if (devices != null)
            {
                foreach (var device in devices)
                {
                    ConnectionInfo connection = DeviceConnection.Instance.GetPrimaryConnection(device);
                    IDeviceController controller = DeviceController.GetController(connection.ModelName, connection.GetAdaptorParams());
                    var feeder = (PrinterOffsetValue.Feeder)Enum.ToObject(typeof(PrinterOffsetValue.Feeder), comboBoxFeeder.SelectedIndex);
                    var unit = (PrinterOffsetValue.Unit)Enum.ToObject(typeof(PrinterOffsetValue.Unit), comboBoxUnitPrinter.SelectedIndex);

                    // Decimal inputs are converted to double; the unit index tells the device
                    // whether X and Y are millimetres or inches.
                    controller.SetProperty(UIProperty.OFFSET_PRINT, new PrinterOffsetValue(feeder, (double)numericUpDownX.Value, (double)numericUpDownY.Value, unit));
                }
            }
        }

        private void buttonApplyScanner_Click(object sender, EventArgs e)
        {
            if (devices != null)
            {
                foreach (var device in devices)
                {
                    ConnectionInfo connection = DeviceConnection.Instance.GetPrimaryConnection(device);
                    IDeviceController controller = DeviceController.GetController(connection.ModelName, connection.GetAdaptorParams());
                    // Platten maps to enum value 0 and the document processor to 1.
                    var original = (ScannerOffsetValue.Original)Enum.ToObject(typeof(ScannerOffsetValue.Original), radioButtonPlatten.Checked ? 0 : 1);
                    var unit = (ScannerOffsetValue.Unit)Enum.ToObject(typeof(ScannerOffsetValue.Unit), comboBoxUnitScanner.SelectedIndex);

                    // Timing is passed before center, in the order the value constructor takes
                    // them.
                    controller.SetProperty(UIProperty.OFFSET_SCAN, new ScannerOffsetValue(original, (double)numericUpDownTiming.Value, (double)numericUpDownCenter.Value, unit));
                }
            }
        }

        private void OffsetDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.OffsetDlg);
        }

        /// <summary>
        /// Switching units does not convert the entered numbers; both offsets go back to zero.
        /// </summary>
        private void comboBoxUnitPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Zero lies inside both the millimetre and the inch range, so the reset keeps the
            // value valid before the bounds shrink. For example, X at 3.00 mm would otherwise be
            // clamped to 0.21 when the inch maximum is set, which is not a conversion.
            numericUpDownX.Value = 0;
            numericUpDownY.Value = 0;

            if (comboBoxUnitPrinter.SelectedIndex == 0) //mm
            {
                // Millimetre range is ±5.5 in steps of 0.25, shown with two decimal places from
                // the designer settings.
                numericUpDownX.Maximum = new decimal(5.5); numericUpDownX.Minimum = new decimal(-5.5); numericUpDownX.Increment = (decimal) 0.25;
                numericUpDownY.Maximum = new decimal(5.5); numericUpDownY.Minimum = new decimal(-5.5); numericUpDownY.Increment = (decimal) 0.25;
            }
            else if (comboBoxUnitPrinter.SelectedIndex == 1) //inch
            {
                // Inch range is ±0.21 in steps of 0.01; any other index leaves the bounds
                // unchanged after the reset.
                numericUpDownX.Maximum = new decimal(0.21); numericUpDownX.Minimum = new decimal(-0.21); numericUpDownX.Increment = (decimal) 0.01;
                numericUpDownY.Maximum = new decimal(0.21); numericUpDownY.Minimum = new decimal(-0.21); numericUpDownY.Increment = (decimal) 0.01;
            }
        }

        private void comboBoxUnitScanner_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reset to zero for the same reason as the printer inputs, so a millimetre value is
            // never clamped into the smaller inch range.
            numericUpDownTiming.Value = 0;
            numericUpDownCenter.Value = 0;

            if (comboBoxUnitScanner.SelectedIndex == 0) //mm
            {
                // Timing allows ±8 mm and center ±6.25 mm, both in 0.25 steps.
                numericUpDownTiming.Maximum = new decimal(8.00); numericUpDownTiming.Minimum = new decimal(-8.00); numericUpDownTiming.Increment = (decimal) 0.25;
                numericUpDownCenter.Maximum = new decimal(6.25); numericUpDownCenter.Minimum = new decimal(-6.25); numericUpDownCenter.Increment = (decimal) 0.25;
            }
            else if (comboBoxUnitScanner.SelectedIndex == 1) //inch
            {
                // Inch limits are ±0.32 for timing and ±0.25 for center, in 0.01 steps.
                numericUpDownTiming.Maximum = new decimal(0.32); numericUpDownTiming.Minimum = new decimal(-0.32); numericUpDownTiming.Increment = (decimal) 0.01;
                numericUpDownCenter.Maximum = new decimal(0.25); numericUpDownCenter.Minimum = new decimal(-0.25); numericUpDownCenter.Increment = (decimal) 0.01;
            }
        }
    }
}
