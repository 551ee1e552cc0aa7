/*
 * Shows a device's IPv6 filter list as a table with one row per filter, holding its address,
 * prefix length and an On/Off cell for each protocol column. RenderPropertyValue loads the filter
 * property. It drops the tagged protocol columns that the property's Values list does not name and
 * fills the private list iPv6Filters and the ListView rows in step. A missing ThinPrint port value
 * also drops the ThinPrint column. The Add, Modify and Delete buttons edit that list through
 * IPv6FilterForm, mark the property changed and notify an owning SectionsDialog. Row i of the
 * ListView must always describe iPv6Filters[i], because the handlers map rows to filters by index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.DeviceNetworkSettings.Gui.EditDialogs;
using Fenvevo.Device.Controllers.DeviceController.Types;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    public class IpFiltersIPv6Section : PropSectionControl
    {
        internal static log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");
        #region Fields

        /// <summary>
        /// Returned and replaced through the SectionId override.
        /// </summary>
        private string sectionId = @"IpFiltersIPv6Section" ;
        /// <summary>
        /// Kept parallel to listViewFilters.Items: entry i is the filter shown in row i, and
        /// GetPropertyValue hands out this list.
        /// </summary>
        private List<IPv6Filter> iPv6Filters;
        /// <summary>
        /// Passed to the add dialog as its isNew flag.
        /// </summary>
        bool IsNew = false;

		/// <summary>
		/// Starts true and turns false only when a render finds no ThinPrint port value outside
		/// multi-set style; Add and Modify pass it to the dialog.
		/// </summary>
		private bool thinPrintActivated = true;

        private IpFiltersIPv6SectionEntBuilder sectionEntityBuilder;

        private System.ComponentModel.IContainer components = null;
        private AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlIPv6Filters;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ListView listViewFilters;
        private System.Windows.Forms.ColumnHeader columnAddress;
        private System.Windows.Forms.ColumnHeader columnPrefixLength;
        private System.Windows.Forms.ColumnHeader columnHeaderLDP;
        private System.Windows.Forms.ColumnHeader columnHeaderFTP;
        private System.Windows.Forms.ColumnHeader columnHeaderIPP;
        private System.Windows.Forms.ColumnHeader columnHeaderHTTP;
        private System.Windows.Forms.ColumnHeader columnHeaderSNMP;
        private System.Windows.Forms.ColumnHeader columnHeaderRAW;
        private System.Windows.Forms.ColumnHeader columnHeaderIPPS;
        private System.Windows.Forms.ColumnHeader columnHeaderHTTPS;
        private System.Windows.Forms.ColumnHeader columnHeaderThinPrint;

        #endregion

        #region Constructor
        /// <summary>
        /// The list and builder exist before any render can run.
        /// </summary>
        public IpFiltersIPv6Section()
        {
            iPv6Filters = new List<IPv6Filter>();
            sectionEntityBuilder = new IpFiltersIPv6SectionEntBuilder();

            InitializeComponent();
            // Must follow InitializeComponent, since cpnlSection is created there; subscribing
            // earlier would dereference null.
            cpnlSection.PanelExpanding += new System.EventHandler(this.cpnlSection_OnPanelExpanding);
        }
        #endregion

        #region Overriden members
        public override string SectionId
        {
            get
            {
                return sectionId;
            }
            set
            {
                sectionId = value;
            }
        }

        public override System.Windows.Forms.Panel SectionPanel
        {
            get
            {
                return cpnlSection;
            }
        }

        protected override System.Windows.Forms.Panel FlowPanel
        {
            get
            {
                return flowPanel;
            }
        }

        protected override SectionEntity InitSectionEntity()
        {
            // Tags the filter panel with the filter property's id before the builder creates the
            // section entity in the current MultiSetStyle.
            pnlIPv6Filters.Tag = DeviceIpFiltersIPv6SectionPropertyID.PROP_ID_IPV6_FILTERS;
            return sectionEntityBuilder.InitSectionEntity(this.MultiSetStyle);
        }

        /// <summary>
        /// Разбираем свойство на составляющие и отображаем все значения
        /// </summary>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            // Snapshots every property's IsPropertyRendered flag and clears it for the duration of
            // this render. Afterwards the flags are restored by position, so the section's
            // Properties must keep the same order and count meanwhile.
            SectionEntity section = GetSectionEntity();
            List<bool> propertyRenderedFalgs = new List<bool>();
            foreach (PropertyEntity prop in section.Properties)
            {
                propertyRenderedFalgs.Add(prop.IsPropertyRendered);
                prop.IsPropertyRendered = false;
            }

            if (property.PropertyID == (long)DeviceIpFiltersIPv6SectionPropertyID.PROP_ID_IPV6_FILTERS)
            {
                // Both collections are reset together so row indices and list indices start
                // aligned at zero.
                this.listViewFilters.Items.Clear();
                this.iPv6Filters = new List<IPv6Filter>();

                ListPropertyEntity listoptions = property as ListPropertyEntity;

                if (listoptions !=null && listoptions.Values != null)
                {
                    IEnumerable enumerableGetColumnTag = listoptions.Values;
                    List<string> lstGetColumnTag = new List<string>();

                    // Each entry of Values is cast to string, so a non-string entry would throw
                    // InvalidCastException.
                    foreach (string value in enumerableGetColumnTag)
                        lstGetColumnTag.Add(value);

                    List<ColumnHeader> columnToRemove =
                        new List<ColumnHeader>(); 

                    // Only columns with a string Tag are candidates, so the untagged address and
                    // prefix columns always stay. For example, Values of "FTP" and "HTTP" leave
                    // Address, Prefix, FTP and HTTP.
                    foreach (object item in listViewFilters.Columns)
                    {
                        ColumnHeader columnHeader = (ColumnHeader)item;
                        if (columnHeader.Tag is string)
                            if (!lstGetColumnTag.Contains(
                                columnHeader.Tag.ToString()))
                                columnToRemove.Add(columnHeader);
                  }

                    // Removal happens after the scan so the Columns collection is not altered
                    // while it is being enumerated.
                    foreach (ColumnHeader columnHeader in columnToRemove)
                        listViewFilters.Columns.Remove(columnHeader);
                }

                IEnumerable enumerable = property.Value as IEnumerable;
                if (enumerable != null)
                {
                    // Null entries are skipped, and each row is built from the result of Clone
                    // rather than from the item taken from the property value.
                    foreach (object item in enumerable)
                    {
                        if (item == null)
                            continue;

                        IPv6Filter filter =
                            (IPv6Filter)((IPv6Filter)item).Clone();

                        // The cells come from the columns left after the pruning above, so each
                        // row has exactly one cell per visible column.
                        ListViewItem lvi =
                            new ListViewItem(
                                new List<string>(
                                    GetValuesForProtocolsAccordingToColumnes(
                                        filter)).ToArray());
                        this.iPv6Filters.Add(filter);
                        this.listViewFilters.Items.Add(lvi);
                    }
                }
                // Rendering the filter list always leaves the panels, list and section enabled,
                // whatever state they were in before.
                this.pnlIPv6Filters.Enabled = true;
                this.flowPanel.Enabled = true;
                this.cpnlSection.Enabled = true;
                this.listViewFilters.Enabled = true;


                EnableButtons();
            }
			else if (property.PropertyID == 
				(long)DeviceIpFiltersIPv6SectionPropertyID.PROP_ID_THINPRINT_PORT)
			{
				// In multi-set style a null value does not hide ThinPrint; only a single-device
				// render with no port value does.
				if (property.Value == null && !MultiSetStyle)
				{
					thinPrintActivated = false;
					// remove ThinPrint Column 
					foreach (Object item in listViewFilters.Columns)
					{
						ColumnHeader column = (ColumnHeader)item;
						if (column.Tag != null &&
							column.Tag.ToString().Equals("ThinPrint"))
						{
							// The loop stops right after the removal, so enumeration never
							// continues over the changed collection.
							listViewFilters.Columns.Remove(column);
							break;
						}
					}
				}
			}
            else
            {
                // Every property other than the two handled above is rendered by the base class.
                base.RenderPropertyValue(property);
            }

            for (int i = 0; i < propertyRenderedFalgs.Count; i++)
                section.Properties[i].IsPropertyRendered = propertyRenderedFalgs[i];

            // After the restore, only the property just rendered is additionally marked as
            // rendered.
            property.IsPropertyRendered = true;
        }

        protected override object GetPropertyValue(PropertyEntity property)
        {
            // Returns the live list for any property asked about, so later button edits change the
            // same object the caller received.
            return iPv6Filters;
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            base.SetStandartAdditinalMultiSetPanel();
        }
        #endregion

        /// <summary>
        /// Преобразовывает bool в форматированную строку
        /// </summary>
        private string FormattedValue(bool value)
        {
            // Both strings are looked up on every call, so each protocol cell costs two
            // localization lookups.
            string sOn = LocalizeManager.GetLocalized("On");
            string sOff = LocalizeManager.GetLocalized("Off");
            return value ? sOn : sOff;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The dialog receives a fresh filter with an empty address and prefix 0, plus true as
            // its second argument.
            IPv6Filter filter = new IPv6Filter();
            filter.IPAddress = string.Empty;
            filter.Prefix = 0;
            IPv6FilterForm form = new IPv6FilterForm(filter, true);
            // The dialog gets the same Values list that decided which protocol columns are shown.
            form.SupportedProtocols =
                ((ListPropertyEntity)GetSectionEntity().GetProperty(
                (long)DeviceIpFiltersIPv6SectionPropertyID.PROP_ID_IPV6_FILTERS)).Values;
            form.isNew = IsNew;
			form.isThinPrintActivated = this.thinPrintActivated;
			
            DialogResult result = form.ShowDialog(this);
            if(result == DialogResult.OK)
            {
                // Row and filter are appended at the end of both collections, which keeps index i
                // pointing at the same filter in each.
                ListViewItem lvi =
                    new ListViewItem(
                        new List<string>(
                            GetValuesForProtocolsAccordingToColumnes(
                                filter)).ToArray());
                listViewFilters.Items.Add(lvi);
                iPv6Filters.Add(filter);
                ((ListPropertyEntity)GetSectionEntity().GetProperty(
                    (long)DeviceIpFiltersIPv6SectionPropertyID.PROP_ID_IPV6_FILTERS)).IsChanged = true;
                // IsChanged is set in every OK case, but the owner is notified only when it is a
                // SectionsDialog.
                if(Owner is SectionsDialog)
                    ((SectionsDialog)Owner).NotifyAboutPropertyChanged(
                        (ListPropertyEntity)GetSectionEntity().GetProperty(
                        (long)DeviceIpFiltersIPv6SectionPropertyID.PROP_ID_IPV6_FILTERS));
            }

            EnableButtons();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (listViewFilters.SelectedItems.Count > 0)
            {
                // FullRowSelect with exactly one selection (enforced by EnableButtons) makes item
                // 0 the chosen row, and its Index picks the matching filter.
                ListViewItem lvi = listViewFilters.SelectedItems[0];

                IPv6Filter filter = iPv6Filters[lvi.Index];
                IPv6FilterForm form = new IPv6FilterForm(filter);
                ListPropertyEntity prop =
                    (ListPropertyEntity)GetSectionEntity().GetProperty(
                        (long)DeviceIpFiltersIPv6SectionPropertyID.PROP_ID_IPV6_FILTERS);
                form.SupportedProtocols = prop.Values;
				form.isThinPrintActivated = this.thinPrintActivated;
                DialogResult result = form.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    // The row is rewritten from the same filter instance handed to the dialog, one
                    // value per column. Sub-item j is column j because
                    // GetValuesForProtocolsAccordingToColumnes yields in column order.
                    int j = 0;
                    foreach (string value in
                        GetValuesForProtocolsAccordingToColumnes(filter))
                    {
                        lvi.SubItems[j].Text = value;
                        j++;
                    }
                    ((ListPropertyEntity)GetSectionEntity().
                        GetProperty(
                        (long)DeviceIpFiltersIPv6SectionPropertyID.PROP_ID_IPV6_FILTERS)).IsChanged = true;
                    if (Owner is SectionsDialog)
                        ((SectionsDialog)Owner).NotifyAboutPropertyChanged(
                            (ListPropertyEntity)GetSectionEntity().GetProperty(
                            (long)DeviceIpFiltersIPv6SectionPropertyID.PROP_ID_IPV6_FILTERS));
                }
            }

            EnableButtons();
        }

        /// <summary>
        /// Попробуем не хардкодить версию прошивки, выбрав на какой порт попадает какой протокол,
        /// исходя из того, какие столбцы есть в табличке
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        protected IEnumerable<string> GetValuesForProtocolsAccordingToColumnes(IPv6Filter filter)
        {
            // Yields exactly one value per column, in column order, so callers can line values up
            // with cells or sub-items by position.
            foreach (ColumnHeader C in
                listViewFilters.Columns)
            {
                if (C == columnAddress)
                {

                    yield return filter.IPAddress;
                }
                else if (C == columnPrefixLength)
                {

                    // A prefix with no value yields null for that cell.
                    yield return filter.Prefix.HasValue ?
                        filter.Prefix.ToString() : null;
                }
                else if(C.Tag is String)
                {
                    // The column's Tag string picks the protocol, so the cell follows whichever
                    // columns survived rendering.
                    Boolean isProtocolActive = false;
                    switch ((String)C.Tag)
                    {
                        case "LPD":
                            isProtocolActive = filter.LPD;
                                break;
                        case "FTP":
                            isProtocolActive = filter.FTP;
                                break;
                        case "IPP":
                            isProtocolActive = filter.IPP;
                                break;
                        case "IPPS":
                            isProtocolActive = filter.IPPS;
                                break;
                        case "HTTP":
                            isProtocolActive = filter.HTTP;
                                break;
                        case "HTTPS":
                            isProtocolActive = filter.HTTPS;
                                break;
                        case "SNMP":
                            isProtocolActive = filter.SNMP;
                                break;
                        case "RAW_PORT":
                            isProtocolActive = filter.RAW_PORT;
                                break;
					    case "ThinPrint":
						    isProtocolActive = filter.THINPRINT;
									break;
                        default:
                            // An unknown tag is logged and still yields an empty string, so the
                            // following cells do not shift left.
                            log.Debug("IpFiltersIPv6Section->GetValuesForProtocolsAccordingToColumnes " +
                                "  undefined protocol : " + C.Tag);     
                                yield return "";
                                // Skips the On/Off yield below, so the empty string is the only
                                // value produced for this column.
                                continue;
                    }
                    //Getting value and bools
                    yield return  
                            FormattedValue(isProtocolActive);
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The selection is copied first, because removing items changes SelectedItems while it
            // would be iterated.
            List<ListViewItem> sel = new List<ListViewItem>();
            for (int i = 0; i < listViewFilters.SelectedItems.Count; i++)
                sel.Add(listViewFilters.SelectedItems[i]);
            foreach (ListViewItem lvi in sel)
            {
                // The index is read before the row is removed, so both collections lose the same
                // position. For example, with rows 0 to 3 and rows 1 and 3 selected, removing row
                // 1 shifts the old row 3 to index 2 in both, and lvi.Index then reports 2.
                iPv6Filters.RemoveAt(lvi.Index);
                listViewFilters.Items.Remove(lvi);
            }
            ((ListPropertyEntity)GetSectionEntity().
                GetProperty(
                (long)DeviceIpFiltersIPv6SectionPropertyID.PROP_ID_IPV6_FILTERS)).IsChanged = true;
            // The property is marked changed and the owner notified even when the selection was
            // empty.
            if (Owner is SectionsDialog)
                ((SectionsDialog)Owner).NotifyAboutPropertyChanged(
                    (ListPropertyEntity)GetSectionEntity().GetProperty(
                    (long)DeviceIpFiltersIPv6SectionPropertyID.PROP_ID_IPV6_FILTERS));

            EnableButtons();
        }

        //делает кнопки активными в зависимости от количества фильтров
        private void EnableButtons()
        {
            // Caps the list at 10 filters: with 9 rows Add stays enabled, and after the 10th is
            // added it turns off.
            btnAdd.Enabled = this.listViewFilters.Items.Count < 10; // at most 10 filters
            // Modify needs exactly one selected row; Delete accepts any non-empty selection.
            btnModify.Enabled = this.listViewFilters.SelectedItems.Count == 1;
            btnDelete.Enabled = this.listViewFilters.SelectedItems.Count >= 1;
        }

        /// <summary>
        /// Each change of selection re-evaluates the button states.
        /// </summary>
        private void listViewFilters_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableButtons();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds what was created with the container, including cpnlSection, so
            // disposing it releases them before the base class disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The Tag strings set here must match both the switch cases in
        /// GetValuesForProtocolsAccordingToColumnes and the entries of the filter property's
        /// Values; the address and prefix columns carry no Tag and are never pruned.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IpFiltersIPv6Section));
            this.cpnlSection = new AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlIPv6Filters = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.listViewFilters = new System.Windows.Forms.ListView();
            this.columnAddress = new System.Windows.Forms.ColumnHeader();
            this.columnPrefixLength = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLDP = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFTP = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderIPP = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderIPPS = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderHTTP = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderHTTPS = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSNMP = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRAW = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderThinPrint = new System.Windows.Forms.ColumnHeader();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlIPv6Filters.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.pnlIPv6Filters);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlIPv6Filters
            // 
            this.pnlIPv6Filters.Controls.Add(this.btnDelete);
            this.pnlIPv6Filters.Controls.Add(this.btnModify);
            this.pnlIPv6Filters.Controls.Add(this.btnAdd);
            this.pnlIPv6Filters.Controls.Add(this.listViewFilters);
            resources.ApplyResources(this.pnlIPv6Filters, "pnlIPv6Filters");
            this.pnlIPv6Filters.Name = "pnlIPv6Filters";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnModify
            // 
            this.btnModify.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnModify, "btnModify");
            this.btnModify.Name = "btnModify";
            this.btnModify.UseVisualStyleBackColor = false;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // listViewFilters
            // 
            this.listViewFilters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnAddress,
            this.columnPrefixLength,
            this.columnHeaderLDP,
            this.columnHeaderFTP,
            this.columnHeaderIPP,
            this.columnHeaderIPPS,
            this.columnHeaderHTTP,
            this.columnHeaderHTTPS,
            this.columnHeaderSNMP,
            this.columnHeaderRAW,
            this.columnHeaderThinPrint});
            this.listViewFilters.FullRowSelect = true;
            this.listViewFilters.HideSelection = false;
            resources.ApplyResources(this.listViewFilters, "listViewFilters");
            this.listViewFilters.Name = "listViewFilters";
            this.listViewFilters.UseCompatibleStateImageBehavior = false;
            this.listViewFilters.View = System.Windows.Forms.View.Details;
            this.listViewFilters.SelectedIndexChanged += new System.EventHandler(this.listViewFilters_SelectedIndexChanged);
            // 
            // columnAddress
            // 
            resources.ApplyResources(this.columnAddress, "columnAddress");
            // 
            // columnPrefixLength
            // 
            resources.ApplyResources(this.columnPrefixLength, "columnPrefixLength");
            // 
            // columnHeaderLDP
            // 
            this.columnHeaderLDP.Tag = "LPD";
            resources.ApplyResources(this.columnHeaderLDP, "columnHeaderLDP");
            // 
            // columnHeaderFTP
            // 
            this.columnHeaderFTP.Tag = "FTP";
            resources.ApplyResources(this.columnHeaderFTP, "columnHeaderFTP");
            // 
            // columnHeaderIPP
            // 
            this.columnHeaderIPP.Tag = "IPP";
            resources.ApplyResources(this.columnHeaderIPP, "columnHeaderIPP");
            // 
            // columnHeaderIPPS
            // 
            this.columnHeaderIPPS.Tag = "IPPS";
            resources.ApplyResources(this.columnHeaderIPPS, "columnHeaderIPPS");
            // 
            // columnHeaderHTTP
            // 
            this.columnHeaderHTTP.Tag = "HTTP";
            resources.ApplyResources(this.columnHeaderHTTP, "columnHeaderHTTP");
            // 
            // columnHeaderHTTPS
            // 
            this.columnHeaderHTTPS.Tag = "HTTPS";
            resources.ApplyResources(this.columnHeaderHTTPS, "columnHeaderHTTPS");
            // 
            // columnHeaderSNMP
            // 
            this.columnHeaderSNMP.Tag = "SNMP";
            resources.ApplyResources(this.columnHeaderSNMP, "columnHeaderSNMP");
            // 
            // columnHeaderRAW
            // 
            this.columnHeaderRAW.Tag = "RAW_PORT";
            resources.ApplyResources(this.columnHeaderRAW, "columnHeaderRAW");
            // 
            // columnHeaderThinPrint
            // 
            this.columnHeaderThinPrint.Tag = "ThinPrint";
            resources.ApplyResources(this.columnHeaderThinPrint, "columnHeaderThinPrint");
            // 
            // IpFiltersIPv6Section
            // 
            this.Controls.Add(this.cpnlSection);
            this.Name = "IpFiltersIPv6Section";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlIPv6Filters.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
