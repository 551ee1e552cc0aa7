/*
 * A modal dialog for adding or editing one one-touch key: it shows the key's number, name and
 * destination, lets the user pick a new destination through DestinationChoice, and on OK writes
 * the address type, address id, number and trimmed name back into the passed-in key object. An Id
 * of 0 marks a new key everywhere in the form. The constructor sets the title and labels, Load
 * fills the details grid and number list and then hooks the change handlers, and OK checks that a
 * destination was chosen. Edits are tracked in a flag that reaches the controller only when OK is
 * pressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
    public class PropertiesOneTouchKey : Form
    {
        /// <summary>
        /// Maximum name length applied by GetTruncatedOneTouchKeyName; a 30-character destination
        /// name is cut to its first 24 characters.
        /// </summary>
        private const int OneTouchKeyNameLength = 24;
        private IDeviceIndvAddressBookController controller;
        private IndvOneTouchKeyValue oneTouchKey;
        private Destination destination;
        private EmptyStringEditBoxChecker emptyChecker;
        private bool isMultiset;
        private bool isFaxInstalled;
        private bool _isDataChanged;

        private IContainer components;
        private Label lblNumber;
        private Label lblName;
        private TextBox txtName;
        private ComboBox cmbNumber;
        private Button btnChangeDestination;
        private Button btnCancel;
        private Button btnOK;
        private BindingSource bsOTKDestinations;
        private GroupMembersDataSet dsOTKDestinations;
        private Label lblDestination;
        private Label lblDestinationValue;
        private ToolTip toolTip;
        private FlowLayoutPanel flowPanel;
        private Panel pnlKeyName;
        private Panel pnlKeyNumber;
        private Panel pnlKeyDestination;
        private Panel pnlKyeDetails;
        private DataGridView dgvDetails;
        private DataGridViewTextBoxColumn cf;
        private DataGridViewTextBoxColumn cs;
        private Panel panel1;

        /// <summary>
        /// Sticky change flag: the setter ORs, so once true it stays true and assigning false has
        /// no effect.
        /// </summary>
        public bool isDataChanged
        {
            get
            {
                return _isDataChanged;
            }
            set
            {
                _isDataChanged |= value;
            }
        }

        public PropertiesOneTouchKey(IDeviceIndvAddressBookController controller,
            IndvOneTouchKeyValue oneTouchKey, Destination destination, bool isMultiset,
            bool isFaxInstalled)
        {
            InitializeComponent();

            this.controller = controller;
            this.oneTouchKey = oneTouchKey;
            this.destination = destination;
            this.isMultiset = isMultiset;
            this.isFaxInstalled = isFaxInstalled;

            this.emptyChecker = new EmptyStringEditBoxChecker(true);
            this.emptyChecker.RegisterTextBox(this.txtName);

            // Id 0 means a new key; with no destination yet, the change button is relabelled for
            // adding one.
            if (this.oneTouchKey.Id == 0)
            {
                this.Text = LocalizeManager.GetLocalized("otk_add_otk_header");
                if (this.destination == null)
                {
                    this.btnChangeDestination.Text = LocalizeManager.GetLocalized("otk_add_destination");
                }
            }

            this.SetLabelValues();

            this.cmbNumber.Text = oneTouchKey.Id.ToString();
            this.txtName.Text = oneTouchKey.DisplayName;

            // set tooltip text for lblDestinationValue
            this.toolTip.SetToolTip(lblDestinationValue, lblDestinationValue.Text);
        }

        /// <summary>
        /// The TextChanged handlers are attached only after the name and number list have their
        /// initial values, so filling the form does not mark it as changed.
        /// </summary>
        private void PropertiesOneTouchKey_Load(object sender, EventArgs e)
        {
            this.btnOK.Focus();

            if (destination != null)
            {
                FillGrid();
                if (oneTouchKey.Id == 0)
                {
                    // new key
                    this.txtName.Text = GetTruncatedOneTouchKeyName(destination.Name);
                }
            }
            else
            {
                // btnOK_Click and btnChangeDestination_Click read this field, so it must not stay
                // null after Load.
                destination = new Destination();
            }

            this.FillNumberComboBox();
            this.txtName.DeselectAll();
            cmbNumber.TextChanged += new EventHandler(cmb_Edit_TextChanged);
            txtName.TextChanged += new EventHandler(cmb_Edit_TextChanged);
            // When the model hides key names, the name panel is hidden and the dialog is shortened
            // by 31 pixels to close the gap.
            if (!this.controller.GetModel().KmwsdlModel.ShowOneTouchKeyName)
            {
                pnlKeyName.Visible = false;
                this.Size = new Size(this.Size.Width, this.Size.Height - 31);
            }
        }

        private void cmb_Edit_TextChanged(object sender, EventArgs e)
        {
            bool isChanged = true;
            isDataChanged = isChanged;
        }

        /// <summary>
        /// The child dialog receives this form's destination object, and FillGrid reloads from that
        /// field after OK.
        /// </summary>
        private void btnChangeDestination_Click(object sender, EventArgs e)
        {
            DestinationChoice form =
                new DestinationChoice(controller, destination, this.isMultiset, this.isFaxInstalled,
                this.oneTouchKey.IndvID);
            // The controller flag is saved and restored around the child dialog, so changes it
            // reports are copied into this form's flag and reach the controller only through
            // btnOK_Click.
            bool oldIsChanged = controller.isDataChanged;
            if (form.ShowDialog() == DialogResult.OK)
            {
                FillGrid();
                // The name is filled from the destination only when it is empty or whitespace, so
                // a name the user typed is kept.
                if (string.IsNullOrEmpty(this.txtName.Text.Trim()))
                {
                    this.txtName.Text = GetTruncatedOneTouchKeyName(destination.Name);
                }

                isDataChanged |= controller.isDataChanged;
            }

            controller.isDataChanged = oldIsChanged;
            this.Focus();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A destination Number of 0 counts as none chosen; a message is shown and the dialog
            // stays open. Right-to-left cultures get right-aligned RTL reading options.
            if (destination.Number == 0)
            {
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(this, LocalizeManager.GetLocalized("otk_empty_destiation_message"),
                        LocalizeManager.GetLocalized("one_touch_key_message"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(this, LocalizeManager.GetLocalized("otk_empty_destiation_message"),
                        LocalizeManager.GetLocalized("one_touch_key_message"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                return;
            }

            oneTouchKey.AddressType = destination.Type;
            oneTouchKey.AddressId = destination.Number;
            // Only a new key takes its number from the list: the Auto entry becomes Id -1, any
            // other entry is parsed as the number. Existing keys keep their Id because the list is
            // disabled.
            if (oneTouchKey.Id == 0)
            {
                // new oneTouchKey
                if (cmbNumber.SelectedItem.ToString() == IndvAddressBookPropertyController.AutoString)
                {
                    // auto numbering
                    oneTouchKey.Id = -1;
                }
                else
                {
                    // manual numbering
                    oneTouchKey.Id = int.Parse(cmbNumber.SelectedItem.ToString());
                }
            }

            oneTouchKey.DisplayName = this.txtName.Text.Trim();
            // ORed, so a false local flag never clears a change already recorded on the
            // controller.
            this.controller.isDataChanged |= this.isDataChanged;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void lblDestinationValue_MouseEnter(object sender, EventArgs e)
        {
            toolTip.Active = false;
            toolTip.Active = true;
        }

        /// <summary>
        /// When truncating, also stores the shortened name in oneTouchKey.DisplayName; names of 24
        /// characters or fewer are returned unchanged.
        /// </summary>
        private string GetTruncatedOneTouchKeyName(string name)
        {
            if (name.Length > OneTouchKeyNameLength)
            {
                return oneTouchKey.DisplayName = name.Substring(0, OneTouchKeyNameLength);
            }

            return name;
        }
        
        private void ClearGrid()
        {
            dsOTKDestinations.GroupMembersTable.Clear();
            dgvDetails.Rows.Clear();
        }

        /// <summary>
        /// Rebuilds the details grid from the destination field. A group lists one name/detail row
        /// per member, sorted by name. Any other type is looked up again and shown as three rows:
        /// detail, job type and number. The destination label is then refreshed.
        /// </summary>
        private void FillGrid()
        {
            ClearGrid();

            DestinationHandler dh = new DestinationHandler(controller);

            if (destination.Type == OneTouchAddressType.GROUP)
            {
                // fill with group members
                List<Destination> destinations = dh.GetAllDestinationsForGroup(destination.Number, oneTouchKey.IndvID);
                foreach (Destination member in destinations)
                {
                    // Members that are themselves groups are left out of the list.
                    if (member.Type != OneTouchAddressType.GROUP)
                    {
                        dgvDetails.Rows.Add(new object[] { member.Name, member.Detail });
                    }
                }
                
                dgvDetails.Sort(dgvDetails.Columns[0], ListSortDirection.Ascending);
            }
            else
            {
                // The field is replaced by the looked-up destination, so the label and btnOK_Click
                // use the refreshed values.
                destination = dh.GetDestinationByAddressType(destination.Number, destination.Type, oneTouchKey.IndvID);
                dgvDetails.Rows.Add(new object[] { LocalizeManager.GetLocalized("otk_destination"), destination.Detail });
                dgvDetails.Rows.Add(new object[] { LocalizeManager.GetLocalized("otk_job_type"),
                                            AddressBookTypesConverter.ConvertOTKAddressTypeToLocString(destination.Type) });
                dgvDetails.Rows.Add(new object[] { LocalizeManager.GetLocalized("otk_id"), destination.Number.ToString() });
            }

            SetLabelValues();
            dgvDetails.Invalidate();
            this.Invalidate();
            dgvDetails.PerformLayout();
        }

        /// <summary>
        /// A new key gets the Auto entry first, then the numbers the controller reports as unused,
        /// with Auto selected. An existing key gets only its own number, with the list disabled so
        /// the number cannot change.
        /// </summary>
        private void FillNumberComboBox()
        {
            List<int> items = new List<int>();
            string coboBoxInitialValue = null; 
            if (oneTouchKey.Id == 0)
            {
                // new key
                items = this.controller.GetUnusedNumbersForOneTouchKey(oneTouchKey.IndvID);
                cmbNumber.Items.Add(IndvAddressBookPropertyController.AutoString);
                coboBoxInitialValue = IndvAddressBookPropertyController.AutoString;
            }
            else
            {
                // exist key
                items.Insert(0, oneTouchKey.Id);
                cmbNumber.Enabled = false;
                int keyId = oneTouchKey.Id;
                coboBoxInitialValue =  keyId.ToString();
            }

            foreach (int item in items)
            {
                cmbNumber.Items.Add(item.ToString());
            }

            cmbNumber.SelectedItem = coboBoxInitialValue;
        }

        /// <summary>
        /// With no destination the label is left as it is; otherwise the localized group or user
        /// format string is filled with the destination name.
        /// </summary>
        private void SetLabelValues()
        {
            if (destination == null)
            {
                return;
            }

            if (destination.Type == OneTouchAddressType.GROUP)
            {
                lblDestinationValue.Text = string.Format(LocalizeManager.GetLocalized("otk_group_destination"), destination.Name);
            }
            else
            {
                lblDestinationValue.Text = string.Format(LocalizeManager.GetLocalized("otk_user_destination"), destination.Name);
            }
        }

        /// <summary>
        /// Disposes the container holding the binding source and tooltip before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a flow panel of name, number, destination, details and button panels.
        /// The number list is a drop-down list, so only listed entries can be picked. The details
        /// grid is read-only with no headers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PropertiesOneTouchKey));
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.lblNumber = new Label();
            this.txtName = new TextBox();
            this.cmbNumber = new ComboBox();
            this.lblName = new Label();
            this.bsOTKDestinations = new BindingSource(this.components);
            this.dsOTKDestinations = new GroupMembersDataSet();
            this.btnOK = new Button();
            this.btnChangeDestination = new Button();
            this.btnCancel = new Button();
            this.lblDestination = new Label();
            this.lblDestinationValue = new Label();
            this.toolTip = new ToolTip(this.components);
            this.flowPanel = new FlowLayoutPanel();
            this.pnlKeyName = new Panel();
            this.pnlKeyNumber = new Panel();
            this.pnlKeyDestination = new Panel();
            this.dgvDetails = new DataGridView();
            this.cs = new DataGridViewTextBoxColumn();
            this.cf = new DataGridViewTextBoxColumn();
            this.pnlKyeDetails = new Panel();
            this.panel1 = new Panel();
            ((ISupportInitialize)(this.bsOTKDestinations)).BeginInit();
            ((ISupportInitialize)(this.dsOTKDestinations)).BeginInit();
            this.flowPanel.SuspendLayout();
            this.pnlKeyName.SuspendLayout();
            this.pnlKeyNumber.SuspendLayout();
            this.pnlKeyDestination.SuspendLayout();
            ((ISupportInitialize)(this.dgvDetails)).BeginInit();
            this.pnlKyeDetails.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNumber
            // 
            resources.ApplyResources(this.lblNumber, "lblNumber");
            this.lblNumber.BackColor = Color.Transparent;
            this.lblNumber.Name = "lblNumber";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // cmbNumber
            // 
            this.cmbNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbNumber.FormattingEnabled = true;
            resources.ApplyResources(this.cmbNumber, "cmbNumber");
            this.cmbNumber.Name = "cmbNumber";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.BackColor = Color.Transparent;
            this.lblName.Name = "lblName";
            // 
            // bsOTKDestinations
            // 
            this.bsOTKDestinations.DataMember = "GroupMembersTable";
            this.bsOTKDestinations.DataSource = this.dsOTKDestinations;
            // 
            // dsOTKDestinations
            // 
            this.dsOTKDestinations.DataSetName = "GroupMembersDataSet";
            this.dsOTKDestinations.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnChangeDestination
            // 
            resources.ApplyResources(this.btnChangeDestination, "btnChangeDestination");
            this.btnChangeDestination.Name = "btnChangeDestination";
            this.btnChangeDestination.UseVisualStyleBackColor = true;
            this.btnChangeDestination.Click += new EventHandler(this.btnChangeDestination_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lblDestination
            // 
            resources.ApplyResources(this.lblDestination, "lblDestination");
            this.lblDestination.Name = "lblDestination";
            // 
            // lblDestinationValue
            // 
            resources.ApplyResources(this.lblDestinationValue, "lblDestinationValue");
            this.lblDestinationValue.AutoEllipsis = true;
            this.lblDestinationValue.Name = "lblDestinationValue";
            this.lblDestinationValue.UseMnemonic = false;
            this.lblDestinationValue.MouseEnter += new EventHandler(this.lblDestinationValue_MouseEnter);
            // 
            // flowPanel
            // 
            this.flowPanel.Controls.Add(this.pnlKeyName);
            this.flowPanel.Controls.Add(this.pnlKeyNumber);
            this.flowPanel.Controls.Add(this.pnlKeyDestination);
            this.flowPanel.Controls.Add(this.pnlKyeDetails);
            this.flowPanel.Controls.Add(this.panel1);
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlKeyName
            // 
            this.pnlKeyName.Controls.Add(this.txtName);
            this.pnlKeyName.Controls.Add(this.lblName);
            resources.ApplyResources(this.pnlKeyName, "pnlKeyName");
            this.pnlKeyName.Name = "pnlKeyName";
            // 
            // pnlKeyNumber
            // 
            this.pnlKeyNumber.Controls.Add(this.cmbNumber);
            this.pnlKeyNumber.Controls.Add(this.lblNumber);
            resources.ApplyResources(this.pnlKeyNumber, "pnlKeyNumber");
            this.pnlKeyNumber.Name = "pnlKeyNumber";
            // 
            // pnlKeyDestination
            // 
            this.pnlKeyDestination.Controls.Add(this.lblDestinationValue);
            this.pnlKeyDestination.Controls.Add(this.lblDestination);
            resources.ApplyResources(this.pnlKeyDestination, "pnlKeyDestination");
            this.pnlKeyDestination.Name = "pnlKeyDestination";
            // 
            // dgvDetails
            // 
            this.dgvDetails.AllowUserToAddRows = false;
            this.dgvDetails.AllowUserToDeleteRows = false;
            this.dgvDetails.AllowUserToOrderColumns = true;
            this.dgvDetails.AllowUserToResizeRows = false;
            alternatingRowsStyle.BackColor = Color.White;
            alternatingRowsStyle.Padding = new Padding(2, 1, 2, 2);
            this.dgvDetails.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dgvDetails.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvDetails.BackgroundColor = Color.White;
            this.dgvDetails.BorderStyle = BorderStyle.Fixed3D;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = Color.Gainsboro;
            columnHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.False;
            this.dgvDetails.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dgvDetails.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvDetails.ColumnHeadersVisible = false;
            this.dgvDetails.Columns.AddRange(new DataGridViewColumn[] {
            this.cf,
            this.cs});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            defaultCellStyle.ForeColor = Color.Black;
            defaultCellStyle.SelectionBackColor = Color.White;
            defaultCellStyle.SelectionForeColor = Color.Black;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvDetails.DefaultCellStyle = defaultCellStyle;
            this.dgvDetails.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dgvDetails.GridColor = Color.White;
            resources.ApplyResources(this.dgvDetails, "dgvDetails");
            this.dgvDetails.MultiSelect = false;
            this.dgvDetails.Name = "dgvDetails";
            this.dgvDetails.ReadOnly = true;
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = Color.FromArgb(((byte)(225)), ((byte)(225)), ((byte)(225)));
            rowHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            rowHeadersStyle.ForeColor = Color.Black;
            rowHeadersStyle.SelectionBackColor = Color.FromArgb(((byte)(225)), ((byte)(225)), ((byte)(225)));
            rowHeadersStyle.SelectionForeColor = Color.Black;
            rowHeadersStyle.WrapMode = DataGridViewTriState.False;
            this.dgvDetails.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dgvDetails.RowHeadersVisible = false;
            rowsStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            rowsStyle.BackColor = Color.White;
            rowsStyle.Padding = new Padding(2, 1, 2, 2);
            this.dgvDetails.RowsDefaultCellStyle = rowsStyle;
            this.dgvDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetails.ShowCellErrors = false;
            this.dgvDetails.ShowEditingIcon = false;
            this.dgvDetails.ShowRowErrors = false;
            this.dgvDetails.StandardTab = true;
            // 
            // cs
            // 
            this.cs.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            resources.ApplyResources(this.cs, "cs");
            this.cs.Name = "cs";
            this.cs.ReadOnly = true;
            // 
            // cf
            // 
            this.cf.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            resources.ApplyResources(this.cf, "cf");
            this.cf.Name = "cf";
            this.cf.ReadOnly = true;
            // 
            // pnlKyeDetails
            // 
            this.pnlKyeDetails.Controls.Add(this.dgvDetails);
            resources.ApplyResources(this.pnlKyeDetails, "pnlKyeDetails");
            this.pnlKyeDetails.Name = "pnlKyeDetails";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnChangeDestination);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // PropertiesOneTouchKey
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.flowPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertiesOneTouchKey";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.PropertiesOneTouchKey_Load);
            ((ISupportInitialize)(this.bsOTKDestinations)).EndInit();
            ((ISupportInitialize)(this.dsOTKDestinations)).EndInit();
            this.flowPanel.ResumeLayout(false);
            this.pnlKeyName.ResumeLayout(false);
            this.pnlKeyName.PerformLayout();
            this.pnlKeyNumber.ResumeLayout(false);
            this.pnlKeyNumber.PerformLayout();
            this.pnlKeyDestination.ResumeLayout(false);
            this.pnlKeyDestination.PerformLayout();
            ((ISupportInitialize)(this.dgvDetails)).EndInit();
            this.pnlKyeDetails.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
