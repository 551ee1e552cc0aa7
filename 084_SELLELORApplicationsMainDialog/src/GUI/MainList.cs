/*
 * Runs the main device-list window. The grid is bound to a typed dataset and filled from two
 * sources: the supported model names in an XML file beside the assembly, and the device records
 * held by the persistence class. Users add devices through discovery wizards and progress dialogs.
 * Those dialogs lead to HandleNewDeviceEvent, which queries the device over SNMP, stores it in
 * hashDevices keyed by MAC address, saves it, adds a grid row and queues UpdateRowDataThread on
 * the thread pool. The worker refreshes the record and sends the row update back to the UI thread
 * with BeginInvoke. Edit dialogs read the clones that GetSelectedRows puts in the static
 * hashSelectedDevices. Several methods enter loaderSyncObject around their use of hashDevices,
 * listBusyModels and listSupportedModels.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Services.Messaging;
using SELLELOR.Applications.MainDialog.Application.Discovery;
using SELLELOR.Applications.MainDialog.Controller;
using TargetIpAddress = System.Collections.Generic.List<string>;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using SELLELOR.Applications.MainDialog.Application.model;
using SELLELOR.Applications.DistributionHistory.GUI;
using SELLELOR.Applications.MonitoringFolder.GUI;
using SELLELOR.Applications.DistributionSettings.GUI;
using SELLELOR.Applications.CommunicationSettings.GUI;
using SELLELOR.Applications.FrontPanelTemplate.GUI;
using SELLELOR.Applications.OptionSettings.GUI;
using SELLELOR.Applications.MainDialog.Application.Discovery;

namespace SELLELOR.Applications.MainDialog.GUI
{
    
    public class MainList : Form
    {
        /// <summary>
        /// Form2_Load registers HandleNewDeviceEvent with the global event manager under this name,
        /// so discovery notifications published with it reach this window.
        /// </summary>
        public static string DISCOVERY_NEW_DEVICE_EVENT = "NEW_DEVICE_EVENT";
        public static string DEVICE_INSTALL_FINISH_EVENT = "DEVICE_FINISH_INSTALL_EVENT";
        public static string INSTALL_CANCEL_EVENT = "INSTALL_CANCEL_EVENT";

        /// <summary>
        /// Shared lookup for message-box texts and the help path, read with GetString keys such as
        /// IDS_DISCOVER_NOT_FOUND from the StringResources resource set of this assembly.
        /// </summary>
        public static ResourceManager resmgr = new ResourceManager("SELLELOR.Applications.MainDialog.Resources.StringResources",Assembly.GetExecutingAssembly());
        /// <summary>
        /// Singleton settings source. It supplies the stored target address list that pre-fills the
        /// by-address wizard, and the default SNMP and account values copied into devices found by
        /// automatic discovery.
        /// </summary>
        private WorkspaceSettingsLoader wsl = WorkspaceSettingsLoader.Instance;
        /// <summary>
        /// Enter/Exit pair that guards the shared collections. Each Enter in this class has a
        /// matching Exit in the same method. The delete handler calls Exit before it calls
        /// UpdateDeviceGrid, because that method enters the lock itself.
        /// </summary>
        private UILoaderSyncObject loaderSyncObject = new UILoaderSyncObject();

        /// <summary>
        /// Model names read from Devices.xml. Duplicates are skipped on load. HandleNewDeviceEvent
        /// compares a device's base model name against this list to choose its SupportType.
        /// </summary>
        private List<String> listSupportedModels = new List<String>();
        /// <summary>
        /// Device records keyed by their PhysicalAddress (MAC) string. The same string appears in
        /// the grid's Key column (cell index 4), and the code passes it to Rows.Find to locate a
        /// device's dataset row.
        /// </summary>
        private Hashtable hashDevices = new Hashtable();
        /// <summary>
        /// Static table of cloned records for the currently selected rows, keyed by MAC.
        /// GetSelectedRows clears and refills it. deviceSettings and the delete handler read it
        /// right after that call.
        /// </summary>
        public static Hashtable hashSelectedDevices = new Hashtable();
        /// <summary>
        /// MACs of devices whose refresh is queued or running. A MAC is added before
        /// UpdateRowDataThread is queued and removed in UpdateDeviceGridRow. While the list is
        /// non-empty, the right-click menu items are disabled.
        /// </summary>
        private ArrayList listBusyModels = new ArrayList();
        /// <summary>
        /// A value of -1 means no discovery result is pending. Discovery handlers set it to 0
        /// before showing the progress dialog, and HandleNewDeviceEvent raises it for each device
        /// found. If it is still 0 when the modal dialog returns, the not-found message is shown.
        /// </summary>
        private int   nTotalDiscovered = -1;

        protected const int nPortNum = 8080;
        /// <summary>
        /// These strings are compared with DeviceInfoData.SupportType. Each equals the name of the
        /// SUPPORT_TYPE member it maps to, so values produced by SUPPORT_TYPE.ToString() match them
        /// in the switches and in buttonEnable.
        /// </summary>
        protected const string NONE = "None";
        protected const string HP = "HP";
        protected const string SE = "SE";
        protected const string HPNOTINSTALL = "HPNotInstall";

        /// <summary>
        /// LoadSupportedModels looks for a root element named model-list and reads the name
        /// attribute of its element children. ModelElement itself is not used for that check, so
        /// any child element with a name attribute is counted.
        /// </summary>
        private const string ModelListElement = "model-list";
        private const string ModelElement = "model";
        private const string FieldNameAttibute = "name";

        #region Designer fields
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DataSet1 deviceDataSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn modelNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iPAddressDataGridViewTextBoxColumn;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolStrip_deleteDevice;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenu_editFrontPanel;
        private System.Windows.Forms.Button button_Add_Device;
        private System.Windows.Forms.Button button_edit_receive;
        private System.Windows.Forms.Button button_edit_flont_panel;
        private System.Windows.Forms.Button button_edit_distribution;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_JobLog;
        private System.Windows.Forms.Button button_SELLELOR_Preference;
        private System.Windows.Forms.Button button_Help;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Button button_EditCommunication;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenu_editCommunication;
        private System.Windows.Forms.Button button_DeleteDevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn HostName;
        private System.Windows.Forms.DataGridViewTextBoxColumn displayNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn displayNameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn displayNameDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridView deviceList;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button_About;
        private System.Windows.Forms.DataGridViewTextBoxColumn displayNameDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn hostnameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn Key;
        private System.Windows.Forms.DataGridViewTextBoxColumn SupportType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        #endregion

        /// <summary>
        /// When this thread is alive, the discovery and closing handlers set bStopRefresh and then
        /// join it. UpdateDeviceGrid also reads the flag and stops walking devices once it is set.
        /// </summary>
        private System.Threading.Thread threadRefresh;
        private bool bStopRefresh;
        /// <summary>
        /// Instance is null until InitializeForm runs. The discovery handlers read
        /// Instance.Location and Size to centre the progress dialog, so they expect the shown
        /// window to be this instance.
        /// </summary>
        private static MainList instance;

        #region Logger
        internal static log4net.ILog logger = log4net.LogManager.GetLogger("SELLELOR.log");
        #endregion
        #region Delegate
        /// <summary>
        /// These delegates let UpdateDeviceGrid, UpdateDeviceGridRow and SetGridRowBusy post
        /// themselves to the UI thread with BeginInvoke when they are called from another thread.
        /// </summary>
        private delegate void UpdateDeviceGridDelgate();
        delegate void UpdateDeviceGridRowDelgate(SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData did);
        delegate void SetGridRowBusyDelgate(SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData did);
        #endregion

        /// <summary>
        /// Chooses the operation SaveData performs. SaveData has branches only for ADD_DEVICE,
        /// UPDATE_DEVICE and DELETE_DEVICE; with GET_DEVICE_LIST or DELETE_ALL it builds the
        /// settings value but writes nothing.
        /// </summary>
        public enum devInfoMenues
        {
            ADD_DEVICE,
            GET_DEVICE_LIST,
            UPDATE_DEVICE,
            DELETE_DEVICE,
            DELETE_ALL,
        }; 

        #region Constructor
        /// <summary>
        /// Only builds the controls. Models and devices are loaded later, in Form2_Load, when the
        /// Load event fires.
        /// </summary>
        public MainList()
        {
            logger.Debug("MainList: starting MainList");
            InitializeComponent();
        }
        #endregion

        #region Instance
        public static MainList Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Creates the shared window once. Later calls return without replacing it, so Instance
        /// keeps pointing at the first form.
        /// </summary>
        public static void InitializeForm()
        {
            if (instance != null)
            {
                return;
            }
            instance = new MainList();
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// The grid has AutoGenerateColumns off and six columns bound, in order, to DisplayName,
        /// IpAddress, Hostname, SerialNumber, Key and SupportType. That is why other code reads the
        /// MAC from cell 4 and the support type from cell 5. button_Close returns Cancel and is the
        /// CancelButton, so Escape closes the form. KeyPreview lets F1 reach MainList_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.deviceList = new System.Windows.Forms.DataGridView();
            this.displayNameDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hostnameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Key = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SupportType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.deviceDataSet = new DataSet1();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenu_editFrontPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenu_editCommunication = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStrip_deleteDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.button_Add_Device = new System.Windows.Forms.Button();
            this.button_edit_receive = new System.Windows.Forms.Button();
            this.button_edit_flont_panel = new System.Windows.Forms.Button();
            this.button_edit_distribution = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_DeleteDevice = new System.Windows.Forms.Button();
            this.button_EditCommunication = new System.Windows.Forms.Button();
            this.button_JobLog = new System.Windows.Forms.Button();
            this.button_SELLELOR_Preference = new System.Windows.Forms.Button();
            this.button_Help = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.HostName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.displayNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.displayNameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.displayNameDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button_About = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.deviceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceDataSet)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceList
            // 
            this.deviceList.AllowUserToAddRows = false;
            this.deviceList.AllowUserToDeleteRows = false;
            this.deviceList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.deviceList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.deviceList, "deviceList");
            this.deviceList.AutoGenerateColumns = false;
            this.deviceList.BackgroundColor = System.Drawing.Color.White;
            this.deviceList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.deviceList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.deviceList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.deviceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.deviceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.displayNameDataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn1,
            this.hostnameDataGridViewTextBoxColumn,
            this.SerialNumber,
            this.Key,
            this.SupportType});
            this.deviceList.DataSource = this.bindingSource1;
            this.deviceList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.deviceList.GridColor = System.Drawing.Color.LightGray;
            this.deviceList.Name = "deviceList";
            this.deviceList.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.AliceBlue;
            this.deviceList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.deviceList.RowTemplate.Height = 21;
            this.deviceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.deviceList.ShowCellErrors = false;
            this.deviceList.ShowEditingIcon = false;
            this.deviceList.ShowRowErrors = false;
            this.deviceList.StandardTab = true;
            this.deviceList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.deviceList_CellMouseClick);
            this.deviceList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseClick);
            this.deviceList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.deviceList_MouseDoubleClick);
            this.deviceList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.deviceList_RowsAdded);
            this.deviceList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.deviceList_CellClick);
            this.deviceList.SelectionChanged += new System.EventHandler(this.deviceList_SelectionChanged);
            this.deviceList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.deviceList_CellContentClick);
            // 
            // displayNameDataGridViewTextBoxColumn3
            // 
            this.displayNameDataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.displayNameDataGridViewTextBoxColumn3.DataPropertyName = "DisplayName";
            resources.ApplyResources(this.displayNameDataGridViewTextBoxColumn3, "displayNameDataGridViewTextBoxColumn3");
            this.displayNameDataGridViewTextBoxColumn3.Name = "displayNameDataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "IpAddress";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // hostnameDataGridViewTextBoxColumn
            // 
            this.hostnameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.hostnameDataGridViewTextBoxColumn.DataPropertyName = "Hostname";
            resources.ApplyResources(this.hostnameDataGridViewTextBoxColumn, "hostnameDataGridViewTextBoxColumn");
            this.hostnameDataGridViewTextBoxColumn.Name = "hostnameDataGridViewTextBoxColumn";
            // 
            // SerialNumber
            // 
            this.SerialNumber.DataPropertyName = "SerialNumber";
            resources.ApplyResources(this.SerialNumber, "SerialNumber");
            this.SerialNumber.Name = "SerialNumber";
            // 
            // Key
            // 
            this.Key.DataPropertyName = "Key";
            resources.ApplyResources(this.Key, "Key");
            this.Key.Name = "Key";
            // 
            // SupportType
            // 
            this.SupportType.DataPropertyName = "SupportType";
            resources.ApplyResources(this.SupportType, "SupportType");
            this.SupportType.Name = "SupportType";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataMember = "DataTable1";
            this.bindingSource1.DataSource = this.deviceDataSet;
            // 
            // deviceDataSet
            // 
            this.deviceDataSet.DataSetName = "DeviceDataSet";
            this.deviceDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.deviceDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // contextMenu
            // 
            resources.ApplyResources(this.contextMenu, "contextMenu");
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenu_editFrontPanel,
            this.ToolStripMenu_editCommunication,
            this.toolStripSeparator1,
            this.ToolStrip_deleteDevice});
            this.contextMenu.Name = "contextMenuStrip1";
            // 
            // ToolStripMenu_editFrontPanel
            // 
            this.ToolStripMenu_editFrontPanel.Name = "ToolStripMenu_editFrontPanel";
            resources.ApplyResources(this.ToolStripMenu_editFrontPanel, "ToolStripMenu_editFrontPanel");
            this.ToolStripMenu_editFrontPanel.Click += new System.EventHandler(this.ToolStripMenu_editFrontPanel_Click);
            // 
            // ToolStripMenu_editCommunication
            // 
            this.ToolStripMenu_editCommunication.Name = "ToolStripMenu_editCommunication";
            resources.ApplyResources(this.ToolStripMenu_editCommunication, "ToolStripMenu_editCommunication");
            this.ToolStripMenu_editCommunication.Click += new System.EventHandler(this.button_EditCommunication_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // ToolStrip_deleteDevice
            // 
            this.ToolStrip_deleteDevice.Name = "ToolStrip_deleteDevice";
            resources.ApplyResources(this.ToolStrip_deleteDevice, "ToolStrip_deleteDevice");
            this.ToolStrip_deleteDevice.Click += new System.EventHandler(this.ToolStrip_deleteDevice_Click);
            // 
            // button_Add_Device
            // 
            resources.ApplyResources(this.button_Add_Device, "button_Add_Device");
            this.button_Add_Device.Name = "button_Add_Device";
            this.button_Add_Device.UseVisualStyleBackColor = true;
            this.button_Add_Device.Click += new System.EventHandler(this.button_Add_Device_Click);
            // 
            // button_edit_receive
            // 
            resources.ApplyResources(this.button_edit_receive, "button_edit_receive");
            this.button_edit_receive.Name = "button_edit_receive";
            this.button_edit_receive.UseVisualStyleBackColor = true;
            this.button_edit_receive.Click += new System.EventHandler(this.button2_Click);
            // 
            // button_edit_flont_panel
            // 
            resources.ApplyResources(this.button_edit_flont_panel, "button_edit_flont_panel");
            this.button_edit_flont_panel.Name = "button_edit_flont_panel";
            this.button_edit_flont_panel.UseVisualStyleBackColor = true;
            this.button_edit_flont_panel.Click += new System.EventHandler(this.button3_Click);
            // 
            // button_edit_distribution
            // 
            resources.ApplyResources(this.button_edit_distribution, "button_edit_distribution");
            this.button_edit_distribution.Name = "button_edit_distribution";
            this.button_edit_distribution.UseVisualStyleBackColor = true;
            this.button_edit_distribution.Click += new System.EventHandler(this.button4_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_DeleteDevice);
            this.groupBox1.Controls.Add(this.button_edit_flont_panel);
            this.groupBox1.Controls.Add(this.button_EditCommunication);
            this.groupBox1.Controls.Add(this.deviceList);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // button_DeleteDevice
            // 
            resources.ApplyResources(this.button_DeleteDevice, "button_DeleteDevice");
            this.button_DeleteDevice.Name = "button_DeleteDevice";
            this.button_DeleteDevice.UseVisualStyleBackColor = true;
            this.button_DeleteDevice.Click += new System.EventHandler(this.button_DeleteDevice_Click);
            // 
            // button_EditCommunication
            // 
            resources.ApplyResources(this.button_EditCommunication, "button_EditCommunication");
            this.button_EditCommunication.Name = "button_EditCommunication";
            this.button_EditCommunication.UseVisualStyleBackColor = true;
            this.button_EditCommunication.Click += new System.EventHandler(this.button_EditCommunication_Click);
            // 
            // button_JobLog
            // 
            resources.ApplyResources(this.button_JobLog, "button_JobLog");
            this.button_JobLog.Name = "button_JobLog";
            this.button_JobLog.UseVisualStyleBackColor = true;
            this.button_JobLog.Click += new System.EventHandler(this.button5_Click);
            // 
            // button_SELLELOR_Preference
            // 
            resources.ApplyResources(this.button_SELLELOR_Preference, "button_SELLELOR_Preference");
            this.button_SELLELOR_Preference.Name = "button_SELLELOR_Preference";
            this.button_SELLELOR_Preference.UseVisualStyleBackColor = true;
            this.button_SELLELOR_Preference.Click += new System.EventHandler(this.button6_Click);
            // 
            // button_Help
            // 
            this.button_Help.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.button_Help, "button_Help");
            this.button_Help.Name = "button_Help";
            this.button_Help.UseVisualStyleBackColor = false;
            this.button_Help.Click += new System.EventHandler(this.button_Help_Click);
            // 
            // button_Close
            // 
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // HostName
            // 
            this.HostName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.HostName.DataPropertyName = "HostName";
            resources.ApplyResources(this.HostName, "HostName");
            this.HostName.Name = "HostName";
            // 
            // displayNameDataGridViewTextBoxColumn
            // 
            this.displayNameDataGridViewTextBoxColumn.DataPropertyName = "DisplayName";
            resources.ApplyResources(this.displayNameDataGridViewTextBoxColumn, "displayNameDataGridViewTextBoxColumn");
            this.displayNameDataGridViewTextBoxColumn.Name = "displayNameDataGridViewTextBoxColumn";
            // 
            // displayNameDataGridViewTextBoxColumn1
            // 
            this.displayNameDataGridViewTextBoxColumn1.DataPropertyName = "DisplayName";
            resources.ApplyResources(this.displayNameDataGridViewTextBoxColumn1, "displayNameDataGridViewTextBoxColumn1");
            this.displayNameDataGridViewTextBoxColumn1.Name = "displayNameDataGridViewTextBoxColumn1";
            // 
            // displayNameDataGridViewTextBoxColumn2
            // 
            this.displayNameDataGridViewTextBoxColumn2.DataPropertyName = "DisplayName";
            resources.ApplyResources(this.displayNameDataGridViewTextBoxColumn2, "displayNameDataGridViewTextBoxColumn2");
            this.displayNameDataGridViewTextBoxColumn2.Name = "displayNameDataGridViewTextBoxColumn2";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // button_About
            // 
            resources.ApplyResources(this.button_About, "button_About");
            this.button_About.Name = "button_About";
            this.button_About.UseVisualStyleBackColor = true;
            this.button_About.Click += new System.EventHandler(this.button_About_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.Controls.Add(this.button_Add_Device);
            this.panel1.Controls.Add(this.button_edit_distribution);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.button_edit_receive);
            this.panel1.Controls.Add(this.button_Help);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.MaximumSize = new System.Drawing.Size(616, 425);
            this.panel1.MinimumSize = new System.Drawing.Size(616, 217);
            this.panel1.Name = "panel1";
            this.panel1.TabStop = true;
            // 
            // MainList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.CancelButton = this.button_Close;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button_JobLog);
            this.Controls.Add(this.button_About);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_SELLELOR_Preference);
            this.KeyPreview = true;
            this.Name = "MainList";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainList_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.deviceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceDataSet)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Runs express automatic discovery. Any live refresh thread is stopped first with an
        /// untimed Join. The counter is reset to 0 and the progress dialog is shown modally; the
        /// not-found message appears if no device raised the counter. Exceptions are only logged,
        /// and focus returns to the window afterwards.
        /// </summary>
        private void autoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            logger.Debug("MainList: autoToolStripMenuItem_Click Called...");
            try
            {
                if (this.threadRefresh != null)
                {
                    if (this.threadRefresh.IsAlive)
                    {
                        this.bStopRefresh = true;
                        this.threadRefresh.Join();
                    }
                }
                this.bStopRefresh = false;
                DiscoveryParameters discoveryParameters = DiscoveryParameters.Default;
		        discoveryParameters.Mode = DiscoveryMode.Auto;
		        discoveryParameters.IsExpress = true;
		        this.nTotalDiscovered = 0;

                DiscoveryProgressDlg pd = new DiscoveryProgressDlg();
                pd.parameters = discoveryParameters;
                pd.FormClosed += new FormClosedEventHandler(DiscoveryProgressDlg_FormClosed);
                // Centres the dialog over this window. For example, a window at X=100 with width
                // 640 and a dialog 300 wide gives X = 100 + 320 - 150 = 270; Y is computed the
                // same way from heights.
                pd.Location = new System.Drawing.Point(MainList.Instance.Location.X + (MainList.Instance.Size.Width / 2) - (pd.Size.Width / 2), MainList.Instance.Location.Y + (MainList.Instance.Size.Height / 2) - (pd.Size.Height / 2));
                pd.ShowDialog(this); //We use instance of MainForm intentionally
                // This check runs only after the modal dialog has closed, by which time
                // HandleNewDeviceEvent has raised the counter for every device reported during the
                // run.
                if (nTotalDiscovered == 0)
                {
                    logger.Error("MainList: autoToolStripMenuItem_Click : Can not Found");
                    MessageBox.Show(this,resmgr.GetString("IDS_DISCOVER_NOT_FOUND"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                logger.Debug("MainList: autoToolStripMenuItem_Click Finish");
            }
            catch
            {
                logger.Error("MainList: autoToolStripMenuItem_Click");
            }
            this.Focus();
        }

        /// <summary>
        /// Runs before the window closes. If no monitoring folder is stored, or the error folder
        /// path is null or empty, it warns and lets the user cancel by answering No. It then asks a
        /// live refresh thread to stop. Exceptions from these steps are swallowed so closing can
        /// continue.
        /// </summary>
        private void Form1Closing(object sender, FormClosingEventArgs e)
        {
            logger.Debug("MainList: Form1Closing Called...");
            try
            {
                SELLELOR.Data.EnvironmentData.MonitoringFolderSettings monitoringFolderSettings = new SELLELOR.Data.EnvironmentData.MonitoringFolderSettings();
                List<SELLELOR.Data.EnvironmentData.ValueObject.MonitoringFolderValue> monitoringFolderList = monitoringFolderSettings.GetMonitoringFolderList();
                SELLELOR.Data.EnvironmentData.ErrorFolderSettings errorFolderSettings = new SELLELOR.Data.EnvironmentData.ErrorFolderSettings();
                SELLELOR.Data.EnvironmentData.ValueObject.ErrorFolderSettingValue errorFolderSettingValue = errorFolderSettings.GetErrorFolderSettings();

                // Example: one monitoring folder but an ErrorFolderPath of "" still shows the
                // warning, because either half of the condition is enough.
                if ((monitoringFolderList == null || monitoringFolderList.Count <= 0) ||
                    (errorFolderSettingValue == null || errorFolderSettingValue.ErrorFolderPath == null || errorFolderSettingValue.ErrorFolderPath == ""))
                {
                    if (MessageBox.Show(this, resmgr.GetString("IDS_NOTSET_NECESSARY_SETTINGS") + "\r\n" + resmgr.GetString("IDS_CONFIRM_CLOSE_DIALOG"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }

                if (this.threadRefresh != null)
                {
                    if (this.threadRefresh.IsAlive)
                    {
                        this.bStopRefresh = true;
                        // Waits up to 5000 ms for the thread to notice bStopRefresh before forcing
                        // it down with Abort.
                        if (!this.threadRefresh.Join(5000))
                        {
                            logger.Debug("Threadrefresh failed to stop within 5 sec, Force stop thread");
                            this.threadRefresh.Abort();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            logger.Debug("MainList: Form1Closing Finish");
        }

        /// <summary>
        /// Attached to each progress dialog. When the dialog closes, it brings this window back to
        /// the front and re-enables it.
        /// </summary>
        private void DiscoveryProgressDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            logger.Debug("MainList: DiscoveryProgressDlg_FormClosed Called...");
            this.Activate();
            this.Enabled = true;
            logger.Debug("MainList: DiscoveryProgressDlg_FormClosed Finish");
        }

        #region Method menuItemAutoDiscovery_Click
        /// <summary>
        /// Local-network discovery: the wizard is shown first, and the progress dialog runs only if
        /// the wizard returns OK. Unlike the by-address paths, this handler never shows the
        /// not-found message afterwards.
        /// </summary>
        private void localNetworkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            logger.Debug("MainList: localNetworkToolStripMenuItem_Click Called...");
            try
            {
                if (this.threadRefresh != null)
                {
                    if (this.threadRefresh.IsAlive)
                    {
                        this.bStopRefresh = true;
                        this.threadRefresh.Join();
                    }
                }
                this.bStopRefresh = false;
                DiscoveryParameters discoveryParameters = DiscoveryParameters.Default;
		        discoveryParameters.Mode = DiscoveryMode.LocalNetwork;
                WizardDialog wizardDialog = new WizardDialog();
                wizardDialog.parameters = discoveryParameters;
		        DialogResult dr = wizardDialog.ShowDialog(this);
                if (dr == DialogResult.OK)
                {

                    this.nTotalDiscovered = 0;
                    DiscoveryProgressDlg pd = new DiscoveryProgressDlg();
                    pd.parameters = wizardDialog.parameters;
                    pd.FormClosed += new FormClosedEventHandler(DiscoveryProgressDlg_FormClosed);
                    pd.Location = new System.Drawing.Point(MainList.Instance.Location.X + (MainList.Instance.Size.Width / 2) - (pd.Size.Width / 2), MainList.Instance.Location.Y + (MainList.Instance.Size.Height / 2) - (pd.Size.Height / 2));
                    pd.ShowDialog(this); //We use instance of MainForm intentionally
                }
            }
            catch
            {
                logger.Error("MainList: localNetworkToolStripMenuItem_Click");
            }
            logger.Debug("MainList: localNetworkToolStripMenuItem_Click Finish");
        }
        #endregion

        #region Method menuItemIPAddressDiscovery_Click
        /// <summary>
        /// By-address discovery. The wizard is pre-filled with the stored target list, and the list
        /// obtained from wsl.Targets is then cleared and refilled with the wizard's addresses,
        /// whether the user pressed OK or not. Cancelling sets the counter to -1 so the not-found
        /// message is skipped.
        /// </summary>
        private void iPAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            logger.Debug("MainList: iPAddressToolStripMenuItem_Click Called...");
            try
            {
                if (this.threadRefresh != null)
                {
                    if (this.threadRefresh.IsAlive)
                    {
                        this.bStopRefresh = true;
                        this.threadRefresh.Join();
                    }
                }
                this.bStopRefresh = false;
                DiscoveryParameters discoveryParameters = DiscoveryParameters.Default;

                // The loop copies each stored address into the default parameters. An empty list
                // leaves the wizard with no pre-filled targets.
                ArrayList al = wsl.Targets;
                foreach (string t in al)
                {
                    discoveryParameters.Addresses.Add(t);
                }

                discoveryParameters.Mode = DiscoveryMode.ByAddress;
                WizardDialog wizardDialog = new WizardDialog();
                wizardDialog.parameters = discoveryParameters;

                DialogResult dr = wizardDialog.ShowDialog(this);
                discoveryParameters = wizardDialog.parameters;
                al.Clear();

                foreach (string t in discoveryParameters.Addresses)
                {
                    al.Add(t);
                }

                if (dr == DialogResult.OK)
                {
                    this.nTotalDiscovered = 0;
                    DiscoveryProgressDlg pd = new DiscoveryProgressDlg();
                    pd.parameters = wizardDialog.parameters;
                    pd.FormClosed += new FormClosedEventHandler(DiscoveryProgressDlg_FormClosed);
                    pd.Location = new System.Drawing.Point(MainList.Instance.Location.X + (MainList.Instance.Size.Width / 2) - (pd.Size.Width / 2), MainList.Instance.Location.Y + (MainList.Instance.Size.Height / 2) - (pd.Size.Height / 2));
                    pd.ShowDialog(this); //We use instance of MainForm intentionally

                }
                else
                {
                    this.nTotalDiscovered = -1;
                }
                if (this.nTotalDiscovered == 0)
                {
                    logger.Error("MainList: iPAddressToolStripMenuItem_Click : Can not Found");
					MessageBox.Show(this, resmgr.GetString("IDS_DISCOVER_NOT_FOUND"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                this.Focus();
            }
            catch
            {
                logger.Error("MainList: iPAddressToolStripMenuItem_Click");
            }
            logger.Debug("MainList: iPAddressToolStripMenuItem_Click Finish");
        }
        #endregion

        #region Method deviceListView_MouseClick
        /// <summary>
        /// Right-click anywhere in the grid body opens the context menu. If the grid has no rows,
        /// every item is disabled. If any device refresh is still busy, every item is disabled too;
        /// otherwise the items are enabled and buttonEnable then narrows the edit items.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            logger.Debug("MainList: dataGridView1_MouseClick Called...");
            if (e.Button == MouseButtons.Right)
            {
                // Clicks on the header band are ignored. For example, with a header height of 23,
                // a right-click at Y=10 opens nothing, while one at Y=40 does.
                if (e.Location.Y > this.deviceList.ColumnHeadersHeight)
                {
                    bool bEnable = true;

					this.loaderSyncObject.Enter();
                    if (this.listBusyModels.Count > 0)
                    {
                        bEnable = false;
                    }

					this.loaderSyncObject.Exit();
                    // The menu is shown first and its item states are set while it is already
                    // open.
                    this.contextMenu.Show(Cursor.Position);

                    if (this.deviceList.RowCount == 0)
                    {
                        for (int n = 0; n < this.contextMenu.Items.Count; n++)
                        {
                            this.contextMenu.Items[n].Enabled = false;
                        }
                    }
                    else
                    {
                        for (int n = 0; n < this.contextMenu.Items.Count; n++)
                        {
                            this.contextMenu.Items[n].Enabled = bEnable;
                        }
                        // The edit items keep buttonEnable's rule: exactly one selected row.
                        if (bEnable)
                        {
                            this.buttonEnable();
                        }
                    }
                                        
                }
            }
            logger.Debug("MainList: dataGridView1_MouseClick Finish");
        }
        #endregion

        /// <summary>
        /// Wired to button_JobLog; opens the distribution history dialog modally.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            DistributionHistoryDlg frm = new DistributionHistoryDlg();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Wired to button_edit_flont_panel. It goes through showFPT, which needs a selected row.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            showFPT();
        }


        /// <summary>
        /// Wired to button_edit_receive; opens the monitoring-folder settings dialog modally.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            MonitoringFolderDlg frm = new MonitoringFolderDlg();
            frm.ShowDialog(this);

        }

        /// <summary>
        /// Wired to button_edit_distribution; opens the distribution settings dialog modally.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            DistributionSettingsDlg frm = new DistributionSettingsDlg();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Shared by the button and the context-menu item. It passes the selected device's settings
        /// to the dialog. On OK it reloads supported models, clears and reloads hashDevices from
        /// stored data (clearing first avoids duplicate-key failures), then syncs the grid.
        /// </summary>
        private void button_EditCommunication_Click(object sender, EventArgs e)
        {
            logger.Debug("MainList: communicationSettingsToolStripMenuItem_Click Called...");
            CommunicationSettingsDlg regUserDlg = new CommunicationSettingsDlg(deviceSettings());

            if (regUserDlg.ShowDialog(this) == DialogResult.OK)
            {
                this.LoadSupportedModels();
                this.hashDevices.Clear();
                this.LoadDataFile();
                this.UpdateDeviceGrid();
            }
            logger.Debug("MainList: communicationSettingsToolStripMenuItem_Click Finish");
        }

        /// <summary>
        /// Builds the settings value for the selected device. GetSelectedRows refreshes the clones,
        /// then the first entry of SelectedRows gives the MAC in cell 4, which finds the record in
        /// hashDevices and then its clone in hashSelectedDevices. At least one row must be
        /// selected, because SelectedRows[0] throws on an empty collection; the edit buttons are
        /// enabled only with exactly one row.
        /// </summary>
        private DeviceSettingsValue deviceSettings()
        {
			Boolean TRUE_CONTROL = true;
            DeviceSettingsValue ds = new DeviceSettingsValue();
            DeviceSettingsValue.CommunicationSettings pCommunicationSettings = new DeviceSettingsValue.CommunicationSettings();
            GetSelectedRows();
            DataGridViewRow row = this.deviceList.SelectedRows[0];
            SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData did = (SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData)this.hashDevices[row.Cells[4].Value.ToString()];
            SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData infoData = (SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData)(MainList.hashSelectedDevices[did.PhysicalAddress]);
            bool bIsUseLocalSettings = infoData.UseLocalSettings;
            // UseLocalSettings true maps to Local authentication; false maps to Network.
            if (bIsUseLocalSettings == false)
            {
                pCommunicationSettings.authtype = DeviceSettingsValue.AUTHENTICATION_TYPE.Network;
            }
            else if (bIsUseLocalSettings == TRUE_CONTROL)
            {
                pCommunicationSettings.authtype = DeviceSettingsValue.AUTHENTICATION_TYPE.Local;
            }
            else
            {
                pCommunicationSettings.authtype = DeviceSettingsValue.AUTHENTICATION_TYPE.Network;
            }
            pCommunicationSettings.strUserName = infoData.UserAccountUsername;
            pCommunicationSettings.strPassword = infoData.UserAccountPassword;
            ds.CommunicationData = pCommunicationSettings;

            ds.IPAddress = infoData.IPAddress;

            ds.MacAddress = infoData.PhysicalAddress;

            ds.ModelName = infoData.ModelName;

            ds.SerialNumber = infoData.SerialNumber;
            ds.HostName = infoData.Hostname;

            // The string stored in SupportType picks the enum value. A string matching none of the
            // four constants leaves ds.SupportType at the default DeviceSettingsValue gives it.
            switch (infoData.SupportType)
			{
                case NONE:
                    ds.SupportType = DeviceSettingsValue.SUPPORT_TYPE.None;
                    break;
                case HP:
                    ds.SupportType = DeviceSettingsValue.SUPPORT_TYPE.HP;
                    break;
                case SE:
                    ds.SupportType = DeviceSettingsValue.SUPPORT_TYPE.SE;
                    break;
					
                case HPNOTINSTALL:
                    ds.SupportType = DeviceSettingsValue.SUPPORT_TYPE.HPNotInstall;
                    break;
            }

            return ds;
        }

        /// <summary>
        /// Wired to button_SELLELOR_Preference; opens the option settings dialog modally.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            OptionSettingsDlg frm = new OptionSettingsDlg();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Add Device runs the same by-address flow as iPAddressToolStripMenuItem_Click, including
        /// writing the wizard's addresses back into the target list. It logs each target address
        /// but does not stop a refresh thread first.
        /// </summary>
        private void button_Add_Device_Click(object sender, EventArgs e)
        {
            logger.Debug("MainList: button_Add_Device_Click Called...");
            try
            {
                DiscoveryParameters discoveryParameters = DiscoveryParameters.Default;
                
                ArrayList al = wsl.Targets;
                foreach (string t in al)
                {
                    discoveryParameters.Addresses.Add(t);
                }

                discoveryParameters.Mode = DiscoveryMode.ByAddress;
                WizardDialog wizardDialog = new WizardDialog();
                wizardDialog.parameters = discoveryParameters;
                DialogResult dr = wizardDialog.ShowDialog(this);
                discoveryParameters = wizardDialog.parameters;
                al.Clear();

                foreach (string t in discoveryParameters.Addresses)
                {
                    logger.Debug("MainList: button_Add_Device_Click : TargetIP = " + t);
                    al.Add(t);
                }

                if (dr == DialogResult.OK)
                {
                    this.nTotalDiscovered = 0;
                    DiscoveryProgressDlg pd = new DiscoveryProgressDlg();
                    pd.parameters = wizardDialog.parameters;
                    pd.FormClosed += new FormClosedEventHandler(DiscoveryProgressDlg_FormClosed);
                    pd.Location = new System.Drawing.Point(MainList.Instance.Location.X + (MainList.Instance.Size.Width / 2) - (pd.Size.Width / 2), MainList.Instance.Location.Y + (MainList.Instance.Size.Height / 2) - (pd.Size.Height / 2));
                    pd.ShowDialog(this); //We use instance of MainForm intentionally

                }
                else
                {
                    this.nTotalDiscovered = -1;
                }
                if (this.nTotalDiscovered == 0)
                {
                    logger.Error("MainList: button_Add_Device_Click : Can not Found");
                    MessageBox.Show(this, resmgr.GetString("IDS_DISCOVER_NOT_FOUND"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {
                logger.Error("MainList: button_Add_Device_Click");
            }
            logger.Debug("MainList: button_Add_Device_Click Finish");
        }

        #region Method LoadSupportedModels
        /// <summary>
        /// Fills listSupportedModels from conf\Devices.xml in the assembly's directory. If the file
        /// is missing, the FileNotFoundException thrown here is caught, logged and leaves the list
        /// unchanged. Names are appended without clearing, so repeated calls keep earlier names and
        /// skip ones already present.
        /// </summary>
        private void LoadSupportedModels()
        {
            logger.Debug("MainList: LoadSupportedModels Called...");
            try
            {
                string relativePath = String.Empty;

                relativePath = @"conf\\Devices.xml";

                String absoluteAssemblyWay = System.Reflection.Assembly.GetExecutingAssembly().Location;
                FileInfo assemblyLocation = new FileInfo(absoluteAssemblyWay);
                FileInfo supportedFile = new FileInfo(assemblyLocation.Directory.FullName + @"\" + relativePath);

                if (!supportedFile.Exists)
                {
                    logger.Error("MainList: LoadSupportedModels : Device support file not found.");
                    throw new FileNotFoundException("Device support file not found." + supportedFile.FullName);
                }

                XmlDocument xdoc = new XmlDocument();
                xdoc.Load(supportedFile.FullName);

                if (xdoc != null)
                {
                    // SelectSingleNode on the document only matches when the root element is
                    // model-list. Any other root returns null and adds nothing.
                    XmlNode nodeRoot = xdoc.SelectSingleNode(ModelListElement);
                    if (nodeRoot != null)
                    {
                        foreach (XmlNode node in nodeRoot.ChildNodes)
                        {
                            if (node.NodeType == XmlNodeType.Element)
                            {
                                XmlAttribute nodeNameAttribute = node.Attributes[FieldNameAttibute];
                                if (nodeNameAttribute != null)
                                {
                                    string modelName = nodeNameAttribute.Value;
                                    if (!this.listSupportedModels.Contains(modelName))
                                    {
                                        this.listSupportedModels.Add(modelName);
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch
            {
                logger.Error("MainList: LoadSupportedModels");
            }

            logger.Debug("MainList: LoadSupportedModels Finish");
        }
        #endregion

        #region Method HandleNewDeviceEvent
        /// <summary>
        /// Handles one discovery notification, reading the ipaddress, modelname, basemodelname,
        /// mode and parameters entries of its property table. The device is queried over SNMP. A
        /// new non-empty MAC becomes a record with credentials chosen by the discovery mode, which
        /// is saved, added to the grid, marked busy and queued for a refresh; known MACs create
        /// nothing new.
        /// </summary>
        private void HandleNewDeviceEvent(object sender, GlobalEventArgs e)
        {
            logger.Debug("MainList: HandleNewDeviceEvent Called...");
            logger.Debug("HandleNewDeviceEvent");

            if (e != null && e.GetProperties() != null)
            {
                Hashtable h = (Hashtable)e.GetProperties();

                string sIp = (string)h["ipaddress"];
                string sModel = (string)h["modelname"];
                string sBaseModel = (string)h["basemodelname"];
                string sHost = "";
                string sMac = "";
                string sSerial = "";
                logger.Debug("sIp: " + sIp);
                logger.Debug("MODEL: " + sModel);

                DiscoveryMode mode = (DiscoveryMode)h["mode"];
                logger.Debug("mode :" + mode);

				bool bAdd = false;
                if (!string.IsNullOrEmpty(sBaseModel))
                {
                    this.loaderSyncObject.Enter();
                    if (this.listSupportedModels.Contains(sBaseModel))
                    {
                        logger.Debug("MainList: HandleNewDeviceEvent listSupportedModels.Contains");
						bAdd = true;
					}
                    this.loaderSyncObject.Exit();
				}
				
				//for future, SELLELOR doesn't need a certain model which is installed the Cylarel Management Solution.
				bAdd = true;

                // With bAdd set to true just above, the SNMP query block runs for each event that
                // carries properties; the supported-model lookup before it only affects logging.
                if (bAdd)
                {
                    DiscoveryParameters parameters = (DiscoveryParameters)h["parameters"];

                    AdaptorFactory af = AdaptorFactory.Instance;
                    SnmpAdaptor sa = (SnmpAdaptor)af.GetAdaptor("Snmp");
                    Hashtable snmpParams = new Hashtable();
                    snmpParams.Add("snmp-timeout", parameters.SnmpTimeout);
                    snmpParams.Add("snmp-retry", parameters.SnmpRetries);
                    snmpParams.Add("snmp-readcomm", parameters.ReadCommunity);
                    snmpParams.Add("snmp-writecomm", parameters.WriteCommunity);
					
					// Automatic discovery always uses SnmpV1V2 here, whatever version the
					// parameters carry. The other modes pass on the version chosen in the wizard.
					if(mode == DiscoveryMode.Auto)
					{
						snmpParams.Add("snmp-version", (int)SnmpProtocolVersion.SnmpV1V2);
					}
					else
					{
						snmpParams.Add("snmp-version", (int)parameters.SnmpVersion);
					}

                    // Example: authentication and encryption both on gives AUTH_PRIV;
                    // authentication only gives AUTH_NOPRIV. Encryption without authentication
                    // falls through to NOAUTH_NOPRIV.
                    if (parameters.EncryptionEnabled && parameters.AuthenticationEnabled)
                        snmpParams.Add("snmp-v3-level", SnmpWrapper.SecLevel.SNMP_3_AUTH_PRIV);
                    else if (parameters.AuthenticationEnabled)
                        snmpParams.Add("snmp-v3-level", SnmpWrapper.SecLevel.SNMP_3_AUTH_NOPRIV);
                    else
                        snmpParams.Add("snmp-v3-level", SnmpWrapper.SecLevel.SNMP_3_NOAUTH_NOPRIV);

                    snmpParams.Add("snmp-v3-usr", parameters.UserName);
                    snmpParams.Add("snmp-v3-pwd", parameters.Password);
                    snmpParams.Add("snmp-v3-hash", parameters.AuthenticationMethod);
                    snmpParams.Add("snmp-v3-encryption", parameters.EncryptionMode);

                    SnmpTarget st = null;
                    if (sa != null)
                    {
	                    	// The same parameter table is reused for the target, with the notified
	                    	// IP added as its address.
	                    	snmpParams["address"] = sIp;
	                    	try
	                    	{	                        
								
								st = (SnmpTarget)af.GetTarget("Snmp", snmpParams);
								DeviceController dc = new DeviceController(sa, st);

								logger.Debug("Getting info");
								sModel = dc.SnmpGetModelname();
								logger.Debug("sIp : "+sIp);
								logger.Debug(sIp+" sModel :" + sModel);
	                            sBaseModel = dc.SnmpGetBaseModelname();
	                            logger.Debug(sIp+" sBaseModel : " + sBaseModel);
	                            sHost = dc.SnmpGetHostname();
	                            logger.Debug(sIp+" sHost : " + sHost);
	                            sMac = dc.SnmpGetIfPhysAddr();
	                            logger.Debug(sIp+" sMac : " + sMac);
								sSerial = dc.SnmpGetSerialNumber();
	                            logger.Debug(sIp+" sSerial : " + sSerial);
	                        }
                                catch (Exception exp)
                                {
                                    logger.Error("MainList: HandleNewDeviceEvent : Can not found device.");
                                    logger.Debug(exp.ToString());
                                }
                                // The adaptor is released after the query attempt, whether the
                                // queries succeeded or failed, since the catch sits inside this
                                // block.
                                af.FreeAdaptor(sa);
                            
                        }
                }
                this.loaderSyncObject.Enter();
                logger.Debug("MainList: HandleNewDeviceEvent listSupportedModels.Contains(sModle) = " + sModel);
                // A record is created only for a non-empty MAC not already in hashDevices. Because
                // the check and the Add below run under the same lock, Hashtable.Add does not meet
                // a duplicate key here.
                if (sMac != "" && !this.hashDevices.ContainsKey(sMac))
                {
                    logger.Debug("MainList: HandleNewDeviceEvent hashDevices.ContainsKey(sKey) = " + sMac);
                    SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData pData = new SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData();
                    pData.IPAddress = sIp;
                    pData.ModelName = sModel;
                    pData.BaseModelName = sBaseModel;
                    pData.Hostname = sHost;
                    pData.PhysicalAddress = sMac;
                    pData.SerialNumber = sSerial;

                    // Automatically found devices take the workspace defaults, since the express
                    // run has no wizard values of its own.
                    if (mode == DiscoveryMode.Auto)
                    {

                        logger.Debug("MainList: HandleNewDeviceEvent mode == DiscoveryMode.Auto");
                        pData.SnmpRetries = wsl.SnmpRetries;
                        pData.SnmpTimeout = wsl.SnmpTimeout;
                        pData.ReadCommunity = wsl.ReadCommunity;
                        pData.WriteCommunity = wsl.WriteCommunity;
                        pData.UseSnmpV3 = wsl.UseSnmpV3;
                        pData.UserAccountUsername = wsl.UserAccountUsername;
                        pData.UserAccountPassword = wsl.UserAccountPassword;
                        pData.V3Username = wsl.V3Username;
                        pData.V3Password = wsl.V3Password;
                        pData.V3Authentication = wsl.V3Authentication;
                        pData.V3Privacy = wsl.V3Privacy;
                        pData.V3Hash = wsl.V3Hash;
                        pData.V3Encryption = wsl.V3Encryption;
                    }

                    // By-address and local-network devices take the wizard's values instead.
                    // SNMPv3 is turned on only when the chosen version is SnmpV3.
                    if (mode == DiscoveryMode.ByAddress || mode == DiscoveryMode.LocalNetwork)
                    {
                        logger.Debug("MainList: HandleNewDeviceEvent : mode == DiscoveryMode.ByAddress || mode == DiscoveryMode.LocalNetwork");
                        DiscoveryParameters parameter = (DiscoveryParameters)h["parameters"];
                        
						if (parameter != null)
                        {
                            pData.SnmpRetries = parameter.SnmpRetries;
                            // The stored timeout is the wizard value divided by 1000; for example
                            // 3000 becomes 3.
                            pData.SnmpTimeout = parameter.SnmpTimeout / 1000;
                            pData.ReadCommunity = parameter.ReadCommunity;
                            pData.WriteCommunity = parameter.WriteCommunity;
                            pData.UseSnmpV3 = false;
                            if (parameter.SnmpVersion.Equals(SnmpProtocolVersion.SnmpV3))
                            {
                                pData.UseSnmpV3 = true;
                            }

                            pData.UserAccountUsername = parameter.UserListLogin;
                            pData.UserAccountPassword = parameter.UserListPassword;
                            pData.V3Username = parameter.UserName;
                            pData.V3Password = parameter.Password;
                            pData.UseLocalSettings = parameter.UseLocalSettings;
                            pData.V3Authentication = parameter.AuthenticationEnabled;
                            pData.V3Privacy = parameter.EncryptionEnabled;
							// MD5 maps to "MD5" and any other method to "SHA-1". AES maps to "AES"
							// and any other mode to "DES".
							if (parameter.AuthenticationMethod == AuthenticationType.MD5)
								pData.V3Hash = "MD5";
							else
								pData.V3Hash = "SHA-1";
							if (parameter.EncryptionMode == EncryptionType.AES)
								pData.V3Encryption = "AES";
							else
								pData.V3Encryption = "DES";						
                        }

                    }

                    generateSettingsValueforSupportType(pData);

                    // The support type depends on the base model name the SNMP query returned: a
                    // name in listSupportedModels gives the HP member, anything else gives None.
                    if (this.listSupportedModels.Contains(sBaseModel))
					{
                        pData.SupportType = DeviceSettingsValue.SUPPORT_TYPE.HP.ToString();
                    }
                    else
					{
                        pData.SupportType = DeviceSettingsValue.SUPPORT_TYPE.None.ToString();
                    }

                    // The record goes into memory first, is then saved through SaveData as an
                    // addition, and then gets its grid row, so the grid's Key matches the
                    // hashtable key.
                    this.hashDevices.Add(sMac, pData);
                    SaveData(pData, MainList.devInfoMenues.ADD_DEVICE);

                    DataSet1.DataTable1DataTable dataGridTable = (DataSet1.DataTable1DataTable)this.deviceDataSet.Tables[0];
                    dataGridTable.AddDataTable1Row(pData.ModelName, pData.IPAddress, pData.Hostname, pData.PhysicalAddress, pData.SerialNumber, pData.SupportType);

                    // Marking the MAC busy before queueing keeps the context-menu items disabled
                    // until UpdateDeviceGridRow clears the mark.
                    if (!this.listBusyModels.Contains(pData.PhysicalAddress))
                    {
                        this.listBusyModels.Add(pData.PhysicalAddress);
                    }
                    this.nTotalDiscovered++;
                    System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(UpdateRowDataThread), pData);
                }

                if (sMac != null && sMac.Length > 0)
                {
                    this.nTotalDiscovered++; //We have found a device
                }
                this.loaderSyncObject.Exit();
            }
            logger.Debug("MainList: HandleNewDeviceEvent Finish");
        }

        /// <summary>
        /// Builds a settings value from a record the same way deviceSettings does, except that
        /// SupportType is not copied.
        /// </summary>
        private DeviceSettingsValue generateSettingsValueforSupportType(SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData infoData)
        {
            bool TRUE_CONTROL = true;
            DeviceSettingsValue ds = new DeviceSettingsValue();
            DeviceSettingsValue.CommunicationSettings pCommunicationSettings = new DeviceSettingsValue.CommunicationSettings();

            bool bIsUseLocalSettings = infoData.UseLocalSettings;
            if (bIsUseLocalSettings == false)
            {
                pCommunicationSettings.authtype = DeviceSettingsValue.AUTHENTICATION_TYPE.Network;
            }
            else if (bIsUseLocalSettings == TRUE_CONTROL)
            {
                pCommunicationSettings.authtype = DeviceSettingsValue.AUTHENTICATION_TYPE.Local;
            }
            else
            {
                pCommunicationSettings.authtype = DeviceSettingsValue.AUTHENTICATION_TYPE.Network;
            }
            pCommunicationSettings.strUserName = infoData.UserAccountUsername;
            pCommunicationSettings.strPassword = infoData.UserAccountPassword;
            ds.CommunicationData = pCommunicationSettings;

            ds.IPAddress = infoData.IPAddress;
            ds.MacAddress = infoData.PhysicalAddress;
            ds.ModelName = infoData.ModelName;
            ds.SerialNumber = infoData.SerialNumber;
            ds.HostName = infoData.Hostname;

            return ds;
        }

        /// <summary>
        /// Converts a record into a DeviceSettingsValue, using the same authentication and
        /// support-type mapping as deviceSettings. It then adds, updates or deletes that value in
        /// the persistent device store according to working. A false result from the store is only
        /// logged.
        /// </summary>
        private void SaveData(SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData _devData, MainList.devInfoMenues working)
        {
			Boolean TRUE_CONTROL = true;
            logger.Debug("MainList: SaveData Called...");
            SELLELOR.Data.DeviceInfoData.DeviceInfoData saveData = new SELLELOR.Data.DeviceInfoData.DeviceInfoData();


            SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData devData = _devData;
            DeviceSettingsValue ds = new DeviceSettingsValue();

            DeviceSettingsValue.CommunicationSettings pCommunicationSettings = new DeviceSettingsValue.CommunicationSettings();

            bool bIsUseLocalSettings = devData.UseLocalSettings;
            if (bIsUseLocalSettings == false)
            {
                pCommunicationSettings.authtype = DeviceSettingsValue.AUTHENTICATION_TYPE.Network;
            }
            else if (bIsUseLocalSettings == TRUE_CONTROL)
            {
                pCommunicationSettings.authtype = DeviceSettingsValue.AUTHENTICATION_TYPE.Local;
            }
            else
            {
                pCommunicationSettings.authtype = DeviceSettingsValue.AUTHENTICATION_TYPE.Network;
            }
            pCommunicationSettings.strUserName = devData.UserAccountUsername;
            pCommunicationSettings.strPassword = devData.UserAccountPassword;
            ds.CommunicationData = pCommunicationSettings;

            ds.IPAddress = devData.IPAddress;
            ds.MacAddress = devData.PhysicalAddress;
            ds.ModelName = devData.ModelName;
            ds.SerialNumber = devData.SerialNumber;
            ds.HostName = devData.Hostname;

            switch (devData.SupportType)
            {
                case "None":
                    ds.SupportType = DeviceSettingsValue.SUPPORT_TYPE.None;
                    break;
				case "HP":
                    ds.SupportType = DeviceSettingsValue.SUPPORT_TYPE.HP;
                    break;
                case "SE":
                    ds.SupportType = DeviceSettingsValue.SUPPORT_TYPE.SE;
                    break;

                case "HPNotInstall":
                    ds.SupportType = DeviceSettingsValue.SUPPORT_TYPE.HPNotInstall;
                    break;
            }

            // Each branch calls the matching store operation; the logged text is the same in all
            // three.
            if (working == MainList.devInfoMenues.ADD_DEVICE)
            {
                if (!saveData.AddDeviceInfo(ds))
                {
                    logger.Error("SaveData() saveData.AddDeviceInfo(): IPAddress = " + ds.IPAddress + "ModelName = " + ds.ModelName);
                }
            }
            else if (working == MainList.devInfoMenues.UPDATE_DEVICE)
            {
                if (!saveData.UpdateDeviceInfoData(ds))
                {
                    logger.Error("SaveData() saveData.AddDeviceInfo(): IPAddress = " + ds.IPAddress + "ModelName = " + ds.ModelName);
                }

            }
            else if (working == MainList.devInfoMenues.DELETE_DEVICE)
            {
                if (!saveData.DeleteDeviceInfoData(ds))
                {
                    logger.Error("SaveData() saveData.AddDeviceInfo(): IPAddress = " + ds.IPAddress + "ModelName = " + ds.ModelName);
                }
            }
            logger.Debug("MainList: SaveData Finish");
        }
        #endregion

        #region Method RefreshData
        /// <summary>
        /// Queues a background refresh for every device not already marked busy. The busy check and
        /// the Add happen together under the lock, so this method queues at most one refresh per
        /// MAC until UpdateDeviceGridRow clears the mark.
        /// </summary>
        private void RefreshData()
        {
            logger.Debug("MainList: RefreshData Called...");

            SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData pData;
            foreach (DictionaryEntry de in hashDevices)
            {
                pData = (SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData)de.Value;
                this.loaderSyncObject.Enter();
                if (!this.listBusyModels.Contains(pData.PhysicalAddress))
                {
                    this.listBusyModels.Add(pData.PhysicalAddress);
                    System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(UpdateRowDataThread), pData);
                }
                this.loaderSyncObject.Exit();
            }
            logger.Debug("MainList: RefreshData Finish");
        }
        #endregion

        #region Method LoadDataFile
        /// <summary>
        /// Adds a record to hashDevices for each stored settings value. Local authentication
        /// becomes UseLocalSettings true. SupportType is stored via ToString so it matches the
        /// NONE/HP/SE constants. A second record with the same MAC makes Hashtable.Add throw and
        /// ends the load there, which is why callers clear hashDevices first. A null list is only
        /// logged.
        /// </summary>
        private void LoadDataFile()
        {
            logger.Debug("MainList: LoadDataFile Called...");
            List<DeviceSettingsValue> dataList;
            SELLELOR.Data.DeviceInfoData.DeviceInfoData loadData = new SELLELOR.Data.DeviceInfoData.DeviceInfoData();
            dataList = loadData.GetDeviceInfoList();

            if (dataList != null)
            {
                SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData pData;

                foreach (DeviceSettingsValue ds in dataList)
                {
                    pData = new SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData();

                    DeviceSettingsValue.AUTHENTICATION_TYPE authtype = ds.CommunicationData.authtype;
                    if (authtype == DeviceSettingsValue.AUTHENTICATION_TYPE.Local)
                    {
                        pData.UseLocalSettings = true;
                    }
                    else
                    {
                        pData.UseLocalSettings = false;
                    }
                    pData.UserAccountUsername = ds.CommunicationData.strUserName;
                    pData.UserAccountPassword = ds.CommunicationData.strPassword;
                    pData.IPAddress = ds.IPAddress;
                    pData.PhysicalAddress = ds.MacAddress;
                    pData.ModelName = ds.ModelName;
                    pData.SerialNumber = ds.SerialNumber;
                    pData.Hostname = ds.HostName;
					pData.SupportType = ds.SupportType.ToString();
                    logger.Debug("LoadDataFile() in data File IPAddress = " + pData.IPAddress + "ModelName = " + pData.ModelName);
                    this.hashDevices.Add(pData.PhysicalAddress, pData);
                }
            }
            else
            {
                logger.Error("Can't load the data file by GetDeviceInfoList()");
            }
            logger.Debug("MainList: LoadDataFile Finish");
        }
        #endregion

        #region Method UpdateDeviceGrid
        /// <summary>
        /// Syncs the grid with hashDevices on the UI thread. For each device it overwrites the row
        /// whose Key equals the MAC, or appends a row when none matches. Rows with no matching
        /// device are left in place, so removal is done by the delete handler. Button states are
        /// recomputed at the end.
        /// </summary>
        private void UpdateDeviceGrid()
        {
            logger.Debug("MainList: UpdateDeviceGrid Called...");
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UpdateDeviceGridDelgate(this.UpdateDeviceGrid));
                return;
            }

            this.loaderSyncObject.Enter();
            foreach (DictionaryEntry de in this.hashDevices)
            {
                // Once bStopRefresh is set, the remaining devices are left unsynced, but
                // buttonEnable and the lock release still run.
                if (this.bStopRefresh)
                {
                    break;
                }

                SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData pData = (SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData)de.Value;
                
                bool bExists = false;
                foreach (DataSet1.DataTable1Row row in deviceDataSet.Tables[0].Rows)
                {
                    if (row.Key == pData.PhysicalAddress)
                    {
                        row.IpAddress = pData.IPAddress;
                        row.DisplayName = pData.ModelName;
                        row.Hostname = pData.Hostname;
                        row.Key = pData.PhysicalAddress;
                        row.SerialNumber = pData.SerialNumber;
                        row.SupportType = pData.SupportType;
                        bExists = true;
                    }
                }

                if (!bExists)
                {
                    DataSet1.DataTable1DataTable dataGridTable = (DataSet1.DataTable1DataTable)this.deviceDataSet.Tables[0];
                    dataGridTable.AddDataTable1Row(pData.ModelName, pData.IPAddress, pData.Hostname, pData.PhysicalAddress, pData.SerialNumber, pData.SupportType);
                }
            }
            buttonEnable();
            this.loaderSyncObject.Exit();
            logger.Debug("MainList: UpdateDeviceGrid Finish");
        }
        #endregion


        #region Method SetGridRowBusy
        private void SetGridRowBusy(SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData did)
        {
            logger.Debug("MainList: SetGridRowBusy Called...");
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetGridRowBusyDelgate(this.SetGridRowBusy), new object[] { did });
                return;
            }

            this.loaderSyncObject.Enter();
            this.loaderSyncObject.Exit();

            logger.Debug("MainList: SetGridRowBusy Finish");
        }
        #endregion

        #region Method UpdateDeviceGridRow
        /// <summary>
        /// Copies a refreshed record into its dataset row on the UI thread. The row is found by MAC
        /// with Rows.Find, and every field except SupportType is updated. The busy mark is cleared
        /// only when the row exists.
        /// </summary>
        private void UpdateDeviceGridRow(SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData did)
        {
            logger.Debug("MainList: UpdateDeviceGridRow Called...");
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UpdateDeviceGridRowDelgate(this.UpdateDeviceGridRow), new object[] { did }); //We use instance of MainForm intentionally
                return;
            }

            SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData pData = did;
            DataSet1.DataTable1Row row = (DataSet1.DataTable1Row)this.deviceDataSet.Tables[0].Rows.Find(pData.PhysicalAddress);
            if (row != null)
            {
                row.IpAddress = pData.IPAddress;
                row.DisplayName = pData.ModelName;
                row.Hostname = pData.Hostname;
                row.Key = pData.PhysicalAddress;
                row.SerialNumber = pData.SerialNumber;
                logger.Debug("UpdateDeviceGridRow() IPAddress = " + row.IpAddress + " ModelName = " + row.DisplayName);
                this.loaderSyncObject.Enter();
                if (this.listBusyModels.Contains(pData.PhysicalAddress))
                {
                    this.listBusyModels.Remove(pData.PhysicalAddress);
                }
                this.loaderSyncObject.Exit();
            }
            logger.Debug("MainList: UpdateDeviceGridRow Finish");
        }
        #endregion

        #region Method UpdateRowDataThread

        /// <summary>
        /// Thread-pool worker for one record. A failed authentication check marks the device
        /// offline. On success it reads the MAC over SNMP and, only if that MAC still matches the
        /// stored one, marks the device ready and refreshes the model, base model and host name.
        /// Finally a clone replaces the hashtable entry under the lock, and the grid row is
        /// updated.
        /// </summary>
        private void UpdateRowDataThread(object data)
        {
            logger.Debug("MainList: UpdateRowDataThread Called...");
            SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData pData = (SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData)data;

            if (pData != null)
            {
                string sIp = pData.IPAddress;
                SetGridRowBusy(pData);
                string sModel = "";
                string sBaseModel = "";
                string sHost = "";
                bool error = false;

                logger.Debug("Get data for " + sIp);
                CheckDeviceAuthentication CheckAuthen = new CheckDeviceAuthentication();
                CheckDeviceAuthentication.EStatus Estatus = CheckAuthen.IsAuthenticated(pData);
                
                if (Estatus != CheckDeviceAuthentication.EStatus.SUCCESS)
                {
                    error = true;
                }

                if (error)
                {
                    pData.Status = SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData.EStatus.eOffline;
                }
                logger.Debug(" Status is " + pData.Status);

                if (!error)
                {
                    DeviceController dc = new DeviceController(CheckAuthen.GetSnmpParameters(pData));
                    string checkMacAddress = dc.SnmpGetIfPhysAddr();

                    // If a different device now answers at this IP, its MAC differs from the
                    // stored one, so the stored names and status are kept.
                    if (checkMacAddress == pData.PhysicalAddress) {
                        pData.Status = SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData.EStatus.eReady;
                        sModel = dc.SnmpGetModelname();
                        pData.ModelName = sModel;
                        logger.Debug(" Model Name " + sModel);
                        sBaseModel = dc.SnmpGetBaseModelname();
                        pData.BaseModelName = sBaseModel;
                        logger.Debug(" Base Model Name " + sBaseModel);
                        sHost = dc.SnmpGetHostname();
                        pData.Hostname = sHost;
                        logger.Debug(" Hostname " + sHost);
                        pData.IPAddress = sIp;
                    }
                    logger.Debug("MainList: UpdateRowDataThread connect");
                }

                this.loaderSyncObject.Enter();
                SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData tempData = (SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData)hashDevices[pData.PhysicalAddress];
                // Storing a clone means later changes to pData by this thread do not reach the
                // record kept in hashDevices.
                tempData = (SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData)pData.Clone();
                hashDevices[pData.PhysicalAddress] = tempData;
                this.loaderSyncObject.Exit();
                UpdateDeviceGridRow(pData);
                logger.Debug("MainList: UpdateRowDataThread Finish");
            }
        }
        #endregion

        #region Method Form2_Load
        /// <summary>
        /// The order matters. Models load first, hashDevices is cleared and refilled from stored
        /// data, and the grid is filled; the edit buttons are then disabled and the selection
        /// cleared. The discovery handler is registered last, so HandleNewDeviceEvent's ContainsKey
        /// check already sees the stored devices. If an earlier step throws, the handler is never
        /// registered.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            logger.Debug("MainList: Form2_Load Called...");
            try
            {
                this.LoadSupportedModels();
                this.hashDevices.Clear();
                this.LoadDataFile();
                this.UpdateDeviceGrid();
                this.button_edit_flont_panel.Enabled = this.button_EditCommunication.Enabled = this.button_DeleteDevice.Enabled = false;
                this.deviceList.ClearSelection();

                EventManagerFactory.GetEventManager().AddHandler(DISCOVERY_NEW_DEVICE_EVENT, new GlobalEventHandler(HandleNewDeviceEvent));
                
            }
            catch (Exception ex)
            {
                logger.Error("Adding event, somehow failed");
                logger.Debug(ex.ToString());
            }
            logger.Debug("MainList: Form2_Load Finish");
        }
        #endregion

        #region Method ToolStrip_deleteDevice_Click
        /// <summary>
        /// After confirmation, under the lock, each selected row's MAC is removed from hashDevices
        /// and from the store; a failure on one row is ignored. The grid rows for the devices in
        /// hashSelectedDevices are then deleted. Removing the devices from hashDevices first keeps
        /// the UpdateDeviceGrid call at the end from adding those rows back.
        /// </summary>
        private void ToolStrip_deleteDevice_Click(object sender, EventArgs e)
        {
            logger.Debug("MainList: ToolStrip_deleteDevice_Click Called...");

            if (MessageBox.Show(this, resmgr.GetString("IDS_REMOVE_SURE"), this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                SELLELOR.Data.DeviceInfoData.DeviceInfoData removeData = new SELLELOR.Data.DeviceInfoData.DeviceInfoData();

                this.loaderSyncObject.Enter();
                GetSelectedRows();
                DataGridViewSelectedRowCollection rows = this.deviceList.SelectedRows;

                foreach (DataGridViewRow row in rows)
				{
					try
					{
						string sMac = row.Cells[4].Value.ToString();
						hashDevices.Remove(sMac);
						
						DeviceSettingsValue ds = new DeviceSettingsValue();
						ds.MacAddress = sMac; 
						removeData.DeleteDeviceInfoData(ds);
					}
					catch (Exception ex2)
					{
					}
                }
                SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData pData;
                foreach (DictionaryEntry de in hashSelectedDevices)
                {
                    pData = (SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData)de.Value;
                    DataSet1.DataTable1Row row = (DataSet1.DataTable1Row)this.deviceDataSet.Tables[0].Rows.Find(pData.PhysicalAddress);
                    if (row != null)
                    {
                        row.Delete();
                    }
                }

                // row.Delete only marks rows as deleted; AcceptChanges removes them from the table
                // and so from the bound grid.
                deviceDataSet.AcceptChanges();

                this.loaderSyncObject.Exit();
                UpdateDeviceGrid();
            }
            logger.Debug("MainList: ToolStrip_deleteDevice_Click Finish");
        }
        #endregion

        #region Method GetSelectedRows
        /// <summary>
        /// Rebuilds the static selection table with one clone per selected row, keyed by MAC. If a
        /// row's key has no record, the null record makes Clone throw; the row is then deselected
        /// instead of added, which also fires SelectionChanged and buttonEnable.
        /// </summary>
        private void GetSelectedRows()
        {
            logger.Debug("MainList: GetSelectedRows Called...");
            hashSelectedDevices.Clear();
            DataGridViewSelectedRowCollection rows = this.deviceList.SelectedRows;
            foreach (DataGridViewRow row in rows)
            {
                try
                {
                    SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData pData = (SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData)this.hashDevices[row.Cells[4].Value.ToString()];
                    SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData pData2 = (SELLELOR.Applications.MainDialog.Application.model.DeviceInfoData)pData.Clone();
                    hashSelectedDevices.Add(pData.PhysicalAddress, pData2);
                }
                catch (Exception e)
                {
                    row.Selected = false;
                }
            }
            logger.Debug("MainList: GetSelectedRows Finish");
        }
        #endregion

        #region Method deviceList_CellMouseClick
        /// <summary>
        /// Right-click on a data row (RowIndex -1 is the header). If the clicked row is already
        /// part of the selection, the multi-row selection is kept. Otherwise the selection is
        /// replaced by the clicked row alone, so the context menu acts on the row under the cursor.
        /// </summary>
        private void deviceList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            logger.Debug("MainList: deviceList_CellMouseClick Called...");
            if (e.RowIndex == -1 || e.Button != MouseButtons.Right)
            {
                return;
            }

            this.buttonEnable();

            foreach (DataGridViewRow row in this.deviceList.SelectedRows)
            {
                if (row.Index == e.RowIndex)
                {
                    return;
                }
            }

            foreach (DataGridViewRow row in this.deviceList.SelectedRows)
            {
                row.Selected = false;
            }

            this.deviceList.Rows[e.RowIndex].Selected = true;
            logger.Debug("MainList: deviceList_CellMouseClick Finish");
        }
        #endregion

        /// <summary>
        /// The menu item reuses the button's handler, so both paths open the same front-panel
        /// editor.
        /// </summary>
        private void ToolStripMenu_editFrontPanel_Click(object sender, EventArgs e)
        {
            button3_Click(sender, e);
        }

        /// <summary>
        /// The Delete button reuses the menu handler, including its confirmation prompt.
        /// </summary>
        private void button_DeleteDevice_Click(object sender, EventArgs e)
        {
            this.ToolStrip_deleteDevice_Click(sender, e);
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            MessageBox.Show(this, "I will display About dialog.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void deviceList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            this.buttonEnable();
        }

        /// <summary>
        /// Sets edit and delete states from the selection. With exactly one row, a cell-5
        /// SupportType of "None" disables the edit items and any other value enables them; with
        /// another count the edit items are off. Delete is on whenever at least one row is
        /// selected. Example: two rows selected gives edit off and delete on; zero rows turns
        /// everything off, because the last block overrides the earlier true.
        /// </summary>
        private void buttonEnable()
        {
            DataGridViewSelectedRowCollection row = deviceList.SelectedRows;
            if (row.Count == 1) {
                switch (row[0].Cells[5].Value.ToString())
			    {
                    case SELLELOR.Applications.MainDialog.GUI.MainList.NONE:
				        button_edit_flont_panel.Enabled = false;
					    button_EditCommunication.Enabled = false;
					    ToolStripMenu_editFrontPanel.Enabled = false;
					    ToolStripMenu_editCommunication.Enabled = false;
					    break;
				    default:
					    button_edit_flont_panel.Enabled = true;
					    button_EditCommunication.Enabled = true;
					    ToolStripMenu_editFrontPanel.Enabled = true;
					    ToolStripMenu_editCommunication.Enabled = true;
					    break;
				}

            }

            if (deviceList.SelectedRows.Count != 1) {
                button_edit_flont_panel.Enabled = false;
				button_EditCommunication.Enabled = false;
				button_DeleteDevice.Enabled = true;
				button_edit_flont_panel.Enabled = false;
				ToolStripMenu_editFrontPanel.Enabled = false;
				ToolStripMenu_editCommunication.Enabled = false;
			}

            if (deviceList.SelectedRows.Count > 0) {
			    button_DeleteDevice.Enabled = true;
			}
            else
            {
                button_DeleteDevice.Enabled = false;
            }
        }

        private void deviceList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.buttonEnable();

        }

        private void button_About_Click(object sender, EventArgs e)
        {
            AboutSELLELOR SELLELORAbout = new AboutSELLELOR();
            SELLELORAbout.ShowDialog(this);
        }

        /// <summary>
        /// Selection changes, cell clicks and added rows all re-run buttonEnable, so rows added by
        /// discovery also update the button states.
        /// </summary>
        private void deviceList_SelectionChanged(object sender, EventArgs e)
        {
            this.buttonEnable();
        }

        private void deviceList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            this.buttonEnable();
        }

        private void button_Help_Click(object sender, EventArgs e)
        {
            ShowHELP();
        }

        /// <summary>
        /// KeyPreview is on, so F1 opens help here even when a child control has focus.
        /// </summary>
        private void MainList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ShowHELP();
            }
        }

        /// <summary>
        /// Builds the help file path from the application base directory plus the help_path
        /// resource, then opens a fixed topic page in it. A missing resource or file error is
        /// logged instead of being shown to the user.
        /// </summary>
        private void ShowHELP()
        {
            try
            {
                string filename = System.AppDomain.CurrentDomain.BaseDirectory + resmgr.GetString("help_path");
                Help.ShowHelp(this, filename, HelpNavigator.Topic, "72105.html");

            }
            catch (Exception help_ex)
            {
                logger.Error("MainList: button_Help_Click : ex = " + help_ex.Message);
            }
        }

        /// <summary>
        /// Double-click opens the front-panel editor only when that button is enabled, which
        /// buttonEnable allows only for exactly one selected row whose SupportType is not "None".
        /// </summary>
        private void deviceList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (deviceList.SelectedRows.Count <= 0)
            {
                return;
            }
            if (this.button_edit_flont_panel.Enabled) {
                showFPT();
            }
        }

        /// <summary>
        /// Passes the selected device's settings to the editor. deviceSettings needs a selected
        /// row, so callers check the selection or the button state first.
        /// </summary>
        private void showFPT()
        {
            FrontPanelTemplateDlg frm = new FrontPanelTemplateDlg(this.deviceSettings());
            frm.ShowDialog(this);
        }
    }
}
