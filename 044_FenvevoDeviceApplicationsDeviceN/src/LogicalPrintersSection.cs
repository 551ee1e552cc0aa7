/*
 * Shows a collapsible section of logical printer editors, one LogicalPrinterControl per slot
 * numbered from 1, kept in a dictionary keyed by slot number and laid out in a flow panel.
 * InitSectionEntity creates four empty slots before the entity is built. RenderPropertyValue then
 * fills slots in order from the printers property value, and applies a port range read from a
 * separate property to every control. GetPropertyValue reads the controls back as an array in
 * flow-panel order. An edit in any control marks the printers property changed and, when the owner
 * is a SectionsDialog, notifies that dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Services.DeviceSettings;
using log4net;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    public partial class LogicalPrintersSection : PropSectionControl
    {
        #region Private fields
        private const int LogicalPrintersPropertyId = 10061;
        private const int PrinterPortPropertyId = 2107214;
        private string _sectionId = "LogicalPrintersSection";
        /// <summary>
        /// Keyed by 1-based slot number, so AddLogicPrinter can reuse an existing control instead
        /// of adding a duplicate; rendering again only rebinds printers to the slots.
        /// </summary>
        private readonly Dictionary<int, LogicalPrinterControl> logicalPrinterControls = new Dictionary<int, LogicalPrinterControl>();
        readonly LogicalPrintersSectionEntBuilder _sectionEntityBuilder = new LogicalPrintersSectionEntBuilder();
        private readonly ILog _logger = LogManager.GetLogger("fenvevo.log");
        #endregion
        public LogicalPrintersSection()
        {
            components = null;
            InitializeComponent();
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }

        #region Public properties

        public override string SectionId
        {
            get
            {
                return _sectionId;
            }
            set
            {
                _sectionId = value;
            }
        }
        public override Panel SectionPanel
        {
            get
            {
                return cpnlSection;
            }
        }

        protected override Panel FlowPanel
        {
            get
            {
                return flowPanel;
            }
        }
        #endregion

        #region Protected methods

        protected override SectionEntity InitSectionEntity()
        {
            this.flowPanel.Tag = LogicalPrintersPropertyId;
            // Four slots exist before any value arrives, so a rendered list of up to four printers
            // only rebinds them, while a fifth item creates slot 5.
            AddLogicPrinter(null, 1);
            AddLogicPrinter(null, 2);
            AddLogicPrinter(null, 3);
            AddLogicPrinter(null, 4);
            return _sectionEntityBuilder.InitSectionEntity(this.MultiSetStyle);
        }

        protected override void RenderPropertyValue(PropertyEntity property)
        {
            switch (property.PropertyID)
            {
                case LogicalPrintersPropertyId:
                    RenderLogicalPrinters(property);
                    break;
                case PrinterPortPropertyId:
                    ApplyLogicalPrinterPortNumberRange();
                    break;
            }
            return;
        }

        private void RenderLogicalPrinters(PropertyEntity property)
        {
            int entityNumber = 0;
            // A value that is not enumerable, including null, becomes null here; outside multi-set
            // style the method then returns and leaves the property marked as not rendered.
            var items = property.Value as IEnumerable;

            if (items == null)
            {
                if (MultiSetStyle)
                {
                    ClearLogicPrinters();
                    property.IsPropertyRendered = true;
                    property.IsChanged = false;
                }
                return;
            }

            // Items are numbered from 1 in list order, and each must be a LogicalPrinter or the
            // cast throws; for example, a three-item list rebinds slots 1 to 3 and leaves slot 4
            // holding its previous printer.
            foreach (LogicalPrinter logicalPrinter in items)
            {
                entityNumber++;
                this.AddLogicPrinter(logicalPrinter, entityNumber);
            }
            property.IsPropertyRendered = true;
            property.IsChanged = false;
        }

        protected override object GetPropertyValue(PropertyEntity property)
        {
            if (property.PropertyID == LogicalPrintersPropertyId)
            {
                List<LogicalPrinter> result = new List<LogicalPrinter>();
                // Controls are appended in slot order as they are created, so the array follows
                // slot order; non-printer children, such as the multi-set panel, are skipped.
                foreach (Control item in flowPanel.Controls)
                {
                    var control = item as LogicalPrinterControl;
                    if (control == null) continue;
                    result.Add(control.GetSaveValue());
                }
                return result.ToArray();
            }
            return base.GetPropertyValue(property);
        }

        private void ApplyLogicalPrinterPortNumberRange()
        {
            SectionEntity sectionEntity = GetSectionEntity();
            try
            {
                // Expects a two-element list whose items parse as decimals, for example "1" and
                // "10" giving min 1 and max 10; any other shape, a negative bound, or min not
                // below max returns without changing any range.
                var range = sectionEntity.GetProperty(PrinterPortPropertyId).Value as IList;
                if ((range == null) || (range.Count != 2) || (range[0] == null) || (range[1] == null)) return;
                decimal min, max;
                if (!decimal.TryParse(range[0].ToString(), out min) || !decimal.TryParse(range[1].ToString(), out max)) return;
                if ((min < 0) || (max < 0) || (min >= max)) return;
                foreach (LogicalPrinterControl control in flowPanel.Controls.OfType<LogicalPrinterControl>())
                {
                    control.PortNumberControl.Minimum = min;
                    control.PortNumberControl.Maximum = max;
                }
            }
            catch(Exception ex)
            {
                // Any exception is only logged at debug level; a failure partway through the loop
                // leaves the earlier controls already updated.
                _logger.Debug("LogicalPrintersSection.ApplyLogicalPrinterPortNumberRange: Exception has been thrown. Details: {0}", ex);
            }

            return;
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }
        #endregion

        #region Private methods

        private void AddLogicPrinter(LogicalPrinter logicalPrinter, int number)
        {
            LogicalPrinterControl control;
            if (!this.logicalPrinterControls.ContainsKey(number))
            {
                // A new control is wired to the section's change handler, the focus-loss handler
                // and the value checker before it is shown.
                control = new LogicalPrinterControl(logicalPrinter, number, this.MultiSetStyle);
                control.ValueChanged += ValueChanged;
                control.PortLostFocus += base.NumericUpDownLostFocus;
                base.AddValueChecker(control.Checker);
                flowPanel.Controls.Add(control);
                // In multi-set style the additional multi-set panel is moved back to the last
                // position so it stays after every printer slot.
                if (this.MultiSetStyle && (this.additionalMultiSetPanel != null))
                    if (flowPanel.Controls.Contains(additionalMultiSetPanel)) flowPanel.Controls.SetChildIndex(additionalMultiSetPanel, flowPanel.Controls.Count - 1);
                this.logicalPrinterControls[number] = control;
                NormalizeSize();
                return;
            }
            // For an existing slot only the bound printer is replaced; handlers and checkers are
            // not attached a second time.
            control = this.logicalPrinterControls[number];
            control.LogicalPrinter = logicalPrinter;
        }

        private void ClearLogicPrinters()
        {
            // Relies on slot numbers running from 1 to the count with no gaps, which holds because
            // slots 1 to 4 are created first and later ones are added one by one; each slot
            // receives a printer whose string fields are empty.
            for (int entityNumber = 1; entityNumber <= this.logicalPrinterControls.Count; entityNumber++)
            {
                LogicalPrinter dummyLprinter = new LogicalPrinter();
                dummyLprinter.BidirectionalPrinting = string.Empty;
                dummyLprinter.EndJobString = string.Empty;
                dummyLprinter.Port = string.Empty;
                dummyLprinter.StartJobString = string.Empty;
                AddLogicPrinter(dummyLprinter, entityNumber);
            }
            return;
        }

        private void ValueChanged(object sender, EventArgs e)
        {
            // If the section has no printers property, the edit is not recorded.
            PropertyEntity saveProperty = base.GetPropertyById(LogicalPrintersPropertyId);
            if (saveProperty != null)
            {
                saveProperty.IsChanged = true;
                if (base.Owner is SectionsDialog)
                {
                    ((SectionsDialog)base.Owner).NotifyAboutPropertyChanged(saveProperty);
                }
            }
            return;
        }
        #endregion
    }
}
