/*
 * Shows and edits a device's basic settings in a collapsible properties section: display name,
 * description and system location, plus read-only model, status, address, host name, panel
 * message, toner levels with container names, and a rendered device picture. RefreshPane first
 * fills the section from data the dialog already holds, then, when the device is reachable, starts
 * two asynchronous fetches, one through the device controller and one through device polling,
 * whose callbacks hand results to the UI thread through Invoke. The controller result starts
 * bgwRefresh, which pauses five seconds, re-polls status, panel message and alert tables, and is
 * restarted by its completion handler. Save writes edited fields to the device and the in-memory
 * device database and collects error ids for GetErrorMessage. The background fetches take the
 * dialog's refreshSyncObject lock around their polling and controller queries.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Text;

using ICSharpCode.Core;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Common;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceInfoPolling;
using Fenvevo.Device.Services.DeviceInfoPolling.Api;
using Fenvevo.Device.Services.DeviceConnection;

using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceProperties.Gui {
    public sealed class BasicSettingSection : UserControl, IPropertiesSection {
        /// <summary>
        /// Property ids used both as request ids and as hashtable keys; UpdateUI looks them up as
        /// boxed ints, so a table keyed by their string form does not match them.
        /// </summary>
        private const int PROP_LOCATION_CONTROL = 1053578;
        private const int PROP_TONER_LEVEL_BLACK = 5117;
        private const int PROP_MODEL_NAME = 5003;
        private const int PROP_DEVICE_STATUS = 5004;
        private const int PROP_IP_ADDRESS = 5070;
        private const int PROP_HOST_NAME = 5021;
        private const int PROP_COLOR = 5006;
        private const int PROP_DEVICE_MODEL = 8005;
        private const int PROP_LOCATION = 5550;
        /// <summary>
        /// Extra ids appended to the polling request only on the reachable-device branch of
        /// RefreshPane.
        /// </summary>
        private static readonly int[] ONLINE_PROPERTIES = { 6000, 5043, 5009, 5400, 5450 };

        private System.ComponentModel.IContainer components = null;
        private CollapsiblePanel cpnlSection;
        private String sId = "BasicSetting";
        /// <summary>
        /// Set by the first SetProperties call made while the dialog exists and is not connecting;
        /// until then Save returns true without writing anything.
        /// </summary>
        private bool bInitExpanded = false;
        private Label lblSysLocation;
        private Label lblDescription;
        private Label lblName;
        private TextBox tbxName;
        private TextBox tbxSysLocation;
        private TextBox tbxDescription;
        private Label lblModelName;
        private Label lblPanelMessage;
        private Label lblHostName1;
        private Label lblHostName;
        private Label lblIPAddress;
        private Label lblIPAddress1;
        private Label lblBlack;
        private PictureBox picYellow;
        private PictureBox picMagenta;
        private PictureBox picCyan;
        private PictureBox picBlack;
        private PictureBox picDevice3D;
        private Label lblBlackLevel;
        private Label lblYellow;
        private Label lblMegenta;
        private Label lblCyan;
        private Label lblCyanLevel;
        private Label lblYellowLevel;
        private Label lblMegentaLevel;
        private Label lblModel;
        private ImageList imglstToner;
        private TextBox txtPanelMessage;
        private Label lblStatus;
        private Label lblStatus1;
        private ErrorProvider errorProvider1;
        private BackgroundWorker bgwRefresh;
        /// <summary>
        /// Semicolon-terminated error ids collected by Save, e.g.
        /// "sys_location_full:dev;display_name:db;"; reset to empty at the start of each Save and
        /// returned by GetErrorMessage.
        /// </summary>
        private string sErrorStringId = null;
        private ImageList imglstDevice3D;
        private Label lblYellowContainer;
        private Label lblMegentaContainer;
        private Label lblCyanContainer;
        private Label lblBlackContainer;
        private Panel pnlContent;
        private ToolTip toolTipTonerName;

        /// <summary>
        /// Dirty flags for the three editable boxes: set by their TextChanged, KeyPress and
        /// right-button MouseUp handlers and cleared by UpdateUI when it loads a value; Save skips
        /// any field whose flag is false.
        /// </summary>
        private bool bNameChanged = false;
        private bool bSysLocationChanged = false;
        private bool bDescriptionChanged = false;
        private SingleDevicePropDlg frmDeviceProp;
        private IDeviceController dc;
        /// <summary>
        /// Last bitmap produced for picDevice3D; it survives between RenderDeviceImage calls, so a
        /// later failed render can show it again, and ResetPicDevice repaints only while it is
        /// non-null.
        /// </summary>
        Bitmap deviceBitmap = null;
        bool bNeedToReDraw = false;
        /// <summary>
        /// Section title captured from the designer text; RefreshPane and SetProperties format the
        /// loading title from it, and Enable and the offline path restore it.
        /// </summary>
        private String sDefTitle;
        TextBoxValueCharSetChecker locationChecker = null;
        /// <summary>
        /// Last device status, compared by bgwRefresh_RunWorkerCompleted to decide whether the
        /// device picture has to be rendered again.
        /// </summary>
        private string oldStatus = string.Empty;

        /// <summary>
        /// Disposes the designer container, which owns the two image lists, the error provider and
        /// the tool tip created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. The order of imglstToner matters to UpdateToner: index 0 is
        /// the not-supported icon, then six images per colour at 0, 5, 25, 50, 75 and 100, with the
        /// toner_k keys at 1 to 6 (used with picBlack), toner_c at 7 to 12 (picCyan), toner_m at 13
        /// to 18 (picMagenta) and toner_y at 19 to 24 (picYellow), so a base index plus 1 to 6
        /// picks the image. bgwRefresh is wired here to its DoWork and completion handlers with
        /// cancellation enabled.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasicSettingSection));
            this.imglstToner = new System.Windows.Forms.ImageList(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.bgwRefresh = new System.ComponentModel.BackgroundWorker();
            this.imglstDevice3D = new System.Windows.Forms.ImageList(this.components);
            this.toolTipTonerName = new System.Windows.Forms.ToolTip(this.components);
            this.cpnlSection = new Fenvevo.Core.Common.Gui.CollapsiblePanel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.txtPanelMessage = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCyanLevel = new System.Windows.Forms.Label();
            this.tbxDescription = new System.Windows.Forms.TextBox();
            this.picYellow = new System.Windows.Forms.PictureBox();
            this.lblYellowContainer = new System.Windows.Forms.Label();
            this.lblBlackLevel = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblCyan = new System.Windows.Forms.Label();
            this.lblMegentaContainer = new System.Windows.Forms.Label();
            this.lblMegentaLevel = new System.Windows.Forms.Label();
            this.lblModelName = new System.Windows.Forms.Label();
            this.lblBlack = new System.Windows.Forms.Label();
            this.lblCyanContainer = new System.Windows.Forms.Label();
            this.lblYellow = new System.Windows.Forms.Label();
            this.tbxName = new System.Windows.Forms.TextBox();
            this.picBlack = new System.Windows.Forms.PictureBox();
            this.lblBlackContainer = new System.Windows.Forms.Label();
            this.lblMegenta = new System.Windows.Forms.Label();
            this.lblIPAddress1 = new System.Windows.Forms.Label();
            this.picMagenta = new System.Windows.Forms.PictureBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.lblSysLocation = new System.Windows.Forms.Label();
            this.lblYellowLevel = new System.Windows.Forms.Label();
            this.picDevice3D = new System.Windows.Forms.PictureBox();
            this.lblHostName = new System.Windows.Forms.Label();
            this.tbxSysLocation = new System.Windows.Forms.TextBox();
            this.lblStatus1 = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblPanelMessage = new System.Windows.Forms.Label();
            this.lblHostName1 = new System.Windows.Forms.Label();
            this.picCyan = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.cpnlSection.SuspendLayout();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picYellow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBlack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMagenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice3D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCyan)).BeginInit();
            this.SuspendLayout();
            // 
            // imglstToner
            // 
            this.imglstToner.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstToner.ImageStream")));
            this.imglstToner.TransparentColor = System.Drawing.Color.Transparent;
            this.imglstToner.Images.SetKeyName(0, "toner_lev-not-supp.png");
            this.imglstToner.Images.SetKeyName(1, "toner_k_0.png");
            this.imglstToner.Images.SetKeyName(2, "toner_k_5.png");
            this.imglstToner.Images.SetKeyName(3, "toner_k_25.png");
            this.imglstToner.Images.SetKeyName(4, "toner_k_50.png");
            this.imglstToner.Images.SetKeyName(5, "toner_k_75.png");
            this.imglstToner.Images.SetKeyName(6, "toner_k_100.png");
            this.imglstToner.Images.SetKeyName(7, "toner_c_0.png");
            this.imglstToner.Images.SetKeyName(8, "toner_c_5.png");
            this.imglstToner.Images.SetKeyName(9, "toner_c_25.png");
            this.imglstToner.Images.SetKeyName(10, "toner_c_50.png");
            this.imglstToner.Images.SetKeyName(11, "toner_c_75.png");
            this.imglstToner.Images.SetKeyName(12, "toner_c_100.png");
            this.imglstToner.Images.SetKeyName(13, "toner_m_0.png");
            this.imglstToner.Images.SetKeyName(14, "toner_m_5.png");
            this.imglstToner.Images.SetKeyName(15, "toner_m_25.png");
            this.imglstToner.Images.SetKeyName(16, "toner_m_50.png");
            this.imglstToner.Images.SetKeyName(17, "toner_m_75.png");
            this.imglstToner.Images.SetKeyName(18, "toner_m_100.png");
            this.imglstToner.Images.SetKeyName(19, "toner_y_0.png");
            this.imglstToner.Images.SetKeyName(20, "toner_y_5.png");
            this.imglstToner.Images.SetKeyName(21, "toner_y_25.png");
            this.imglstToner.Images.SetKeyName(22, "toner_y_50.png");
            this.imglstToner.Images.SetKeyName(23, "toner_y_75.png");
            this.imglstToner.Images.SetKeyName(24, "toner_y_100.png");
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // bgwRefresh
            // 
            this.bgwRefresh.WorkerSupportsCancellation = true;
            this.bgwRefresh.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwRefresh_DoWork);
            this.bgwRefresh.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwRefresh_RunWorkerCompleted);
            // 
            // imglstDevice3D
            // 
            this.imglstDevice3D.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imglstDevice3D, "imglstDevice3D");
            this.imglstDevice3D.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // cpnlSection
            // 
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.pnlContent);
            this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            this.cpnlSection.LocationChanged += new System.EventHandler(this.cpnlSection_LocationChanged);
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Controls.Add(this.txtPanelMessage);
            this.pnlContent.Controls.Add(this.lblName);
            this.pnlContent.Controls.Add(this.lblCyanLevel);
            this.pnlContent.Controls.Add(this.tbxDescription);
            this.pnlContent.Controls.Add(this.picYellow);
            this.pnlContent.Controls.Add(this.lblYellowContainer);
            this.pnlContent.Controls.Add(this.lblBlackLevel);
            this.pnlContent.Controls.Add(this.lblDescription);
            this.pnlContent.Controls.Add(this.lblCyan);
            this.pnlContent.Controls.Add(this.lblMegentaContainer);
            this.pnlContent.Controls.Add(this.lblMegentaLevel);
            this.pnlContent.Controls.Add(this.lblModelName);
            this.pnlContent.Controls.Add(this.lblBlack);
            this.pnlContent.Controls.Add(this.lblCyanContainer);
            this.pnlContent.Controls.Add(this.lblYellow);
            this.pnlContent.Controls.Add(this.tbxName);
            this.pnlContent.Controls.Add(this.picBlack);
            this.pnlContent.Controls.Add(this.lblBlackContainer);
            this.pnlContent.Controls.Add(this.lblMegenta);
            this.pnlContent.Controls.Add(this.lblIPAddress1);
            this.pnlContent.Controls.Add(this.picMagenta);
            this.pnlContent.Controls.Add(this.lblStatus);
            this.pnlContent.Controls.Add(this.lblIPAddress);
            this.pnlContent.Controls.Add(this.lblSysLocation);
            this.pnlContent.Controls.Add(this.lblYellowLevel);
            this.pnlContent.Controls.Add(this.picDevice3D);
            this.pnlContent.Controls.Add(this.lblHostName);
            this.pnlContent.Controls.Add(this.tbxSysLocation);
            this.pnlContent.Controls.Add(this.lblStatus1);
            this.pnlContent.Controls.Add(this.lblModel);
            this.pnlContent.Controls.Add(this.lblPanelMessage);
            this.pnlContent.Controls.Add(this.lblHostName1);
            this.pnlContent.Controls.Add(this.picCyan);
            this.pnlContent.Name = "pnlContent";
            // 
            // txtPanelMessage
            // 
            resources.ApplyResources(this.txtPanelMessage, "txtPanelMessage");
            this.txtPanelMessage.BackColor = System.Drawing.Color.White;
            this.txtPanelMessage.Name = "txtPanelMessage";
            this.txtPanelMessage.ReadOnly = true;
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblName.Name = "lblName";
            // 
            // lblCyanLevel
            // 
            resources.ApplyResources(this.lblCyanLevel, "lblCyanLevel");
            this.lblCyanLevel.Name = "lblCyanLevel";
            // 
            // tbxDescription
            // 
            resources.ApplyResources(this.tbxDescription, "tbxDescription");
            this.tbxDescription.Name = "tbxDescription";
            this.tbxDescription.TextChanged += new System.EventHandler(this.tbxDescription_TextChanged);
            this.tbxDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxDescription_KeyPress);
            this.tbxDescription.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbxDescription_MouseUp);
            // 
            // picYellow
            // 
            resources.ApplyResources(this.picYellow, "picYellow");
            this.picYellow.Name = "picYellow";
            this.picYellow.TabStop = false;
            // 
            // lblYellowContainer
            // 
            resources.ApplyResources(this.lblYellowContainer, "lblYellowContainer");
            this.lblYellowContainer.AutoEllipsis = true;
            this.lblYellowContainer.BackColor = System.Drawing.Color.Transparent;
            this.lblYellowContainer.ForeColor = System.Drawing.Color.FromArgb(((byte)(119)), ((byte)(119)), ((byte)(119)));
            this.lblYellowContainer.Name = "lblYellowContainer";
            // 
            // lblBlackLevel
            // 
            resources.ApplyResources(this.lblBlackLevel, "lblBlackLevel");
            this.lblBlackLevel.Name = "lblBlackLevel";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDescription.Name = "lblDescription";
            // 
            // lblCyan
            // 
            resources.ApplyResources(this.lblCyan, "lblCyan");
            this.lblCyan.ForeColor = System.Drawing.Color.FromArgb(((byte)(119)), ((byte)(119)), ((byte)(119)));
            this.lblCyan.Name = "lblCyan";
            // 
            // lblMegentaContainer
            // 
            resources.ApplyResources(this.lblMegentaContainer, "lblMegentaContainer");
            this.lblMegentaContainer.AutoEllipsis = true;
            this.lblMegentaContainer.BackColor = System.Drawing.Color.Transparent;
            this.lblMegentaContainer.ForeColor = System.Drawing.Color.FromArgb(((byte)(119)), ((byte)(119)), ((byte)(119)));
            this.lblMegentaContainer.Name = "lblMegentaContainer";
            // 
            // lblMegentaLevel
            // 
            resources.ApplyResources(this.lblMegentaLevel, "lblMegentaLevel");
            this.lblMegentaLevel.Name = "lblMegentaLevel";
            // 
            // lblModelName
            // 
            resources.ApplyResources(this.lblModelName, "lblModelName");
            this.lblModelName.Name = "lblModelName";
            // 
            // lblBlack
            // 
            resources.ApplyResources(this.lblBlack, "lblBlack");
            this.lblBlack.BackColor = System.Drawing.Color.Transparent;
            this.lblBlack.ForeColor = System.Drawing.Color.FromArgb(((byte)(119)), ((byte)(119)), ((byte)(119)));
            this.lblBlack.Name = "lblBlack";
            // 
            // lblCyanContainer
            // 
            resources.ApplyResources(this.lblCyanContainer, "lblCyanContainer");
            this.lblCyanContainer.AutoEllipsis = true;
            this.lblCyanContainer.BackColor = System.Drawing.Color.Transparent;
            this.lblCyanContainer.ForeColor = System.Drawing.Color.FromArgb(((byte)(119)), ((byte)(119)), ((byte)(119)));
            this.lblCyanContainer.Name = "lblCyanContainer";
            // 
            // lblYellow
            // 
            resources.ApplyResources(this.lblYellow, "lblYellow");
            this.lblYellow.ForeColor = System.Drawing.Color.FromArgb(((byte)(119)), ((byte)(119)), ((byte)(119)));
            this.lblYellow.Name = "lblYellow";
            // 
            // tbxName
            // 
            resources.ApplyResources(this.tbxName, "tbxName");
            this.tbxName.Name = "tbxName";
            this.tbxName.TextChanged += new System.EventHandler(this.tbxName_TextChanged);
            this.tbxName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxName_KeyPress);
            this.tbxName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbxName_MouseUp);
            // 
            // picBlack
            // 
            resources.ApplyResources(this.picBlack, "picBlack");
            this.picBlack.Name = "picBlack";
            this.picBlack.TabStop = false;
            // 
            // lblBlackContainer
            // 
            resources.ApplyResources(this.lblBlackContainer, "lblBlackContainer");
            this.lblBlackContainer.AutoEllipsis = true;
            this.lblBlackContainer.BackColor = System.Drawing.Color.Transparent;
            this.lblBlackContainer.ForeColor = System.Drawing.Color.FromArgb(((byte)(119)), ((byte)(119)), ((byte)(119)));
            this.lblBlackContainer.Name = "lblBlackContainer";
            // 
            // lblMegenta
            // 
            resources.ApplyResources(this.lblMegenta, "lblMegenta");
            this.lblMegenta.ForeColor = System.Drawing.Color.FromArgb(((byte)(119)), ((byte)(119)), ((byte)(119)));
            this.lblMegenta.Name = "lblMegenta";
            // 
            // lblIPAddress1
            // 
            resources.ApplyResources(this.lblIPAddress1, "lblIPAddress1");
            this.lblIPAddress1.Name = "lblIPAddress1";
            // 
            // picMagenta
            // 
            resources.ApplyResources(this.picMagenta, "picMagenta");
            this.picMagenta.Name = "picMagenta";
            this.picMagenta.TabStop = false;
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblStatus.Name = "lblStatus";
            // 
            // lblIPAddress
            // 
            resources.ApplyResources(this.lblIPAddress, "lblIPAddress");
            this.lblIPAddress.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblIPAddress.Name = "lblIPAddress";
            // 
            // lblSysLocation
            // 
            this.lblSysLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblSysLocation, "lblSysLocation");
            this.lblSysLocation.Name = "lblSysLocation";
            // 
            // lblYellowLevel
            // 
            resources.ApplyResources(this.lblYellowLevel, "lblYellowLevel");
            this.lblYellowLevel.Name = "lblYellowLevel";
            // 
            // picDevice3D
            // 
            resources.ApplyResources(this.picDevice3D, "picDevice3D");
            this.picDevice3D.BackColor = System.Drawing.Color.Transparent;
            this.picDevice3D.Name = "picDevice3D";
            this.picDevice3D.TabStop = false;
            // 
            // lblHostName
            // 
            resources.ApplyResources(this.lblHostName, "lblHostName");
            this.lblHostName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblHostName.Name = "lblHostName";
            // 
            // tbxSysLocation
            // 
            resources.ApplyResources(this.tbxSysLocation, "tbxSysLocation");
            this.tbxSysLocation.Name = "tbxSysLocation";
            this.tbxSysLocation.TextChanged += new System.EventHandler(this.tbxSysLocation_TextChanged);
            this.tbxSysLocation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxSysLocation_KeyPress);
            this.tbxSysLocation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbxSysLocation_MouseUp);
            // 
            // lblStatus1
            // 
            resources.ApplyResources(this.lblStatus1, "lblStatus1");
            this.lblStatus1.Name = "lblStatus1";
            // 
            // lblModel
            // 
            resources.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblModel.Name = "lblModel";
            // 
            // lblPanelMessage
            // 
            resources.ApplyResources(this.lblPanelMessage, "lblPanelMessage");
            this.lblPanelMessage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPanelMessage.Name = "lblPanelMessage";
            // 
            // lblHostName1
            // 
            resources.ApplyResources(this.lblHostName1, "lblHostName1");
            this.lblHostName1.Name = "lblHostName1";
            // 
            // picCyan
            // 
            resources.ApplyResources(this.picCyan, "picCyan");
            this.picCyan.Name = "picCyan";
            this.picCyan.TabStop = false;
            // 
            // BasicSettingSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.DoubleBuffered = true;
            this.Name = "BasicSettingSection";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picYellow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBlack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMagenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice3D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCyan)).EndInit();
            this.ResumeLayout(false);
        }

        #region Construction
        /// <summary>
        /// Builds the controls and puts every data field into an empty or placeholder state so
        /// nothing from the designer shows before data arrives.
        /// </summary>
        public BasicSettingSection() {
            InitializeComponent();

            // Taken before any loading text is applied, so later restores bring back the designer
            // title.
            sDefTitle = cpnlSection.Text.ToString();
            // Kept as fields because each EndInvoke in the callbacks must be called on the same
            // delegate instance that started the call.
            dcControllerDelegate = new DeviceControllerDelegate(GetPropsByDC);
            dpPollingDelegate = new DevicePollingDelegate(GetPropsByPolling);
            txtPanelMessage.Text = string.Empty;
            // Placeholder picture shown until RenderDeviceImage produces the device image.
            picDevice3D.Image = ResourceService.GetBitmap("loading_device84_140");
            tbxName.Text = string.Empty;
            lblModelName.Text = string.Empty;
            lblStatus1.Text = string.Empty;
            lblIPAddress1.Text = string.Empty;
            lblHostName1.Text = string.Empty;
            tbxSysLocation.Text = string.Empty;
            tbxDescription.Text = string.Empty;
            // All toner icons, levels and container labels start hidden; UpdateUI shows a colour's
            // row only when its level key arrives.
            picBlack.Hide();
            lblBlack.Hide();
            lblBlackLevel.Hide();
            lblBlackContainer.Hide();
            picCyan.Hide();
            lblCyan.Hide();
            lblCyanLevel.Hide();
            lblCyanContainer.Hide();
            picMagenta.Hide();
            lblMegenta.Hide();
            lblMegentaLevel.Hide();
            lblMegentaContainer.Hide();
            picYellow.Hide();
            lblYellow.Hide();
            lblYellowLevel.Hide();
            lblYellowContainer.Hide();

            lblBlackContainer.Text = lblCyanContainer.Text = lblMegentaContainer.Text = lblYellowContainer.Text = "";
            // Character-set checker for the location box; ValidateSection uses it, while Save does
            // its own IsUSASCIIString check.
            locationChecker =
             new TextBoxValueCharSetChecker(CharSets.CharPatterns.A1);

            locationChecker.RegisterTextBox(tbxSysLocation);
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Enable, Save and the fetch methods use frmDeviceProp and dc without null checks, so this
        /// must be set first; the setter casts to SingleDevicePropDlg, so any other type throws
        /// InvalidCastException, and takes the dialog's device controller once.
        /// </summary>
        public object Owner {
            set {
                frmDeviceProp = (SingleDevicePropDlg)value;
                dc = frmDeviceProp.DeviceController;
            }
            get {
                return frmDeviceProp;
            }
        }

        /// <summary>
        /// The returned id also names the PollingRecord built by GetPropsByPolling.
        /// </summary>
        public String SectionId {
            set {
                
            }
            get {
                return sId;
            }
        }

        /// <summary>
        /// Returns the collapsible panel rather than this control; RefreshPane reads its Parent's
        /// DisplayRectangle.Y into iSectionY.
        /// </summary>
        public Panel SectionPanel {
            get {
                return cpnlSection;
            }
        }

        /// <summary>
        /// Re-enables editing at the end of a polling refresh, on the UI thread when reached from
        /// BasicSettingSection_UpdateByPolling. The controller query for PROP_LOCATION_CONTROL runs
        /// synchronously here.
        /// </summary>
        public void Enable() {
            tbxName.Enabled = true;
            tbxDescription.Enabled = true;
            // for NotSupported/ReadOnly, Location Text Box is grayed out
            RequestResult locationResult = dc.GetProperty(PROP_LOCATION_CONTROL) as RequestResult;
            // Location is enabled only for the exact string "ReadWrite" and disabled for any other
            // value; a null or error result leaves the box as it is, which after Disable means
            // off.
            if(null!=locationResult && !locationResult.isError())
            {
                if (locationResult.StringValue.Equals(@"ReadWrite")) tbxSysLocation.Enabled = true;
                else tbxSysLocation.Enabled = false;
            }
            
            cpnlSection.Text = sDefTitle;
            txtPanelMessage.Enabled = true;
            // Closes one of the two refreshes RefreshPane opens with panelRefreshStart, the
            // polling one.
            frmDeviceProp.panelRefreshFinish();
        }

        /// <summary>
        /// Locks all four text boxes, including the read-only panel message; RefreshPane and
        /// SetProperties call this while data is loading.
        /// </summary>
        public void Disable() {
            tbxName.Enabled = false;
            tbxDescription.Enabled = false;
            tbxSysLocation.Enabled = false;
            txtPanelMessage.Enabled = false;
        }

        /// <summary>
        /// Loads the section in two stages. First it shows what the dialog already holds: the five
        /// ids in thread1PropList plus display name, base model and description from DeviceDataRow,
        /// passed together to UpdateUI. Then a device in CONNECT_FAILURE mode gets its cached
        /// polling values and the method returns false; otherwise two asynchronous fetches start
        /// and it returns true while they run. With no owning dialog it returns false after
        /// disabling the boxes.
        /// </summary>
        public bool RefreshPane() {
            // Recorded for RenderDeviceImage, which skips 3D rendering when this value is -196 or
            // lower.
            iSectionY = SectionPanel.Parent.DisplayRectangle.Y;
            cpnlSection.Text = string.Format(ResourceService.GetString("loading_wait"), sDefTitle);
            Disable();

            lblBlackContainer.Text = lblCyanContainer.Text = lblMegentaContainer.Text = lblYellowContainer.Text = "";

            if (frmDeviceProp == null) {
                return false;
            }

            #region Gettjng device level and localizejng device status
            List<int> thread1PropList = new List<int>();
            thread1PropList.Add(PROP_TONER_LEVEL_BLACK);
            thread1PropList.Add(PROP_MODEL_NAME);
            thread1PropList.Add(PROP_DEVICE_STATUS);
            thread1PropList.Add(PROP_IP_ADDRESS);
            thread1PropList.Add(PROP_HOST_NAME);
            Hashtable thread1PropData = frmDeviceProp.GenerateDataHashtable(thread1PropList);
            // A DBNull column value is not null, so it passes this check and ToString() turns it
            // into an empty string.
            string sDisplayName = (frmDeviceProp.DeviceDataRow[@"DISPLAY_NAME"] == null) ? string.Empty : frmDeviceProp.DeviceDataRow[@"DISPLAY_NAME"].ToString();
            // Hashtable.Add throws on an existing key, so the table from GenerateDataHashtable
            // must not already contain these string keys.
            thread1PropData.Add(@"DISPLAY_NAME", sDisplayName);
            string sBaseModel = (frmDeviceProp.DeviceDataRow[@"BASE_MODEL_NAME"] == null) ? string.Empty : frmDeviceProp.DeviceDataRow[@"BASE_MODEL_NAME"].ToString();
            thread1PropData.Add(@"BASE_MODEL_NAME", sBaseModel);
            string sDescription = (frmDeviceProp.DeviceDataRow[@"DESCRIPTION"] == null) ? string.Empty : frmDeviceProp.DeviceDataRow[@"DESCRIPTION"].ToString(); 
            thread1PropData.Add(@"DESCRIPTION", sDescription);
			
            // Runs on the UI thread with data already in memory, so the fields fill before any
            // device call returns; UpdateUI also clears the name and description dirty flags for
            // the values it loads.
            UpdateUI(thread1PropData);
            #endregion

            // Properties requested through device polling; the same list, without the online
            // extras, also drives the offline display below.
            List<int> pollingPropList = new List<int>();
            pollingPropList.Add(DeviceProperty.DEV_STATUS);
            pollingPropList.Add(PROP_DEVICE_MODEL);
            pollingPropList.Add(PROP_HOST_NAME);
            pollingPropList.Add(DeviceProperty.DEV_SYSLOCATION);
            pollingPropList.Add(PROP_LOCATION);

            #region Display proper messages if current acccess mode is OffLine
            // Offline path with no device calls. Name and description, which Save writes only to
            // the in-memory database, stay editable; location, which Save sends to the device
            // first, is disabled.
            if (frmDeviceProp.AccessMode == AccessMode.CONNECT_FAILURE) {
                UpdateUI(frmDeviceProp.GenerateDataHashtable(pollingPropList));

                if (frmDeviceProp.Connected) txtPanelMessage.Text = string.Empty;
                else txtPanelMessage.Text = frmDeviceProp.CommonResources.GetString("not_connected");

                RenderDeviceImage();

                tbxName.Enabled = true;
                tbxDescription.Enabled = true;
                tbxSysLocation.Enabled = false;

                cpnlSection.Text = sDefTitle;
                return false;
            }
            #endregion
            #region Controlling of device via both DeviceController (DC) and DevicePolling
            else {
                #region Calling of second thread for getting additional device information via DevicePolling
                // Each BeginInvoke below is paired with a panelRefreshStart. The polling refresh
                // is closed by Enable or by the polling callback's error handling, the controller
                // refresh by the finally in BasicSettingSection_UpdateByDC or by
                // panelRefreshFailed; if BeginInvoke itself throws, the catch closes it at once
                // unless the dialog is disposed.
                pollingPropList.AddRange(ONLINE_PROPERTIES);
                try {
                    frmDeviceProp.panelRefreshStart();
                    // Delegate.BeginInvoke runs GetPropsByPolling on a thread-pool thread and
                    // calls GetPropsByPollingCallback on that thread when it ends; this
                    // asynchronous delegate pattern works only on .NET Framework and throws
                    // PlatformNotSupportedException on .NET Core and later.
                    IAsyncResult ar = dpPollingDelegate.BeginInvoke(pollingPropList, new AsyncCallback(GetPropsByPollingCallback), null);
                }
                catch (Exception e) {
                    if (!frmDeviceProp.IsDisposed) frmDeviceProp.panelRefreshFinish();
                    if (SingleDevicePropDlg.logger.IsDebugEnabled) {
                        SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.RefreshPane()", e);
                    }
                }
                #endregion
                #region Calling of second thread for getting additional device information via DeviceController
                // The controller fetch asks only for the panel message and toner container names;
                // GetPropsByDC also loads the 3D model and alert data whatever this list holds.
                List<int> dcPropList = new List<int>();
                dcPropList.Add(DeviceProperty.DEV_PANELMESSAGE);
                dcPropList.Add(DeviceProperty.DEV_TONERCONTAINERNAME);
                try {
                    frmDeviceProp.panelRefreshStart();
                    IAsyncResult ar = dcControllerDelegate.BeginInvoke(dcPropList, new AsyncCallback(GetPropsByDCCallback), null);
                }
                catch (Exception e) {
                    if (!frmDeviceProp.IsDisposed) frmDeviceProp.panelRefreshFinish();
                    if (SingleDevicePropDlg.logger.IsDebugEnabled) {
                        SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.RefreshPane()", e);
                    }
                }
                #endregion
                // True means the fetches were started, not that they succeeded.
                return true;
            }
            #endregion
        }

        /// <summary>
        /// Saves the edited fields in a fixed order: system location to the device and then to the
        /// database, display name to the database, description to the database. Error marks and
        /// section expansion go through Invoke, and cancellation is read from the dialog's
        /// BackgroundWorkerSave. Returns false if any step failed, with the failed steps named in
        /// sErrorStringId.
        /// </summary>
        public bool Save() {
            if (SingleDevicePropDlg.logger.IsDebugEnabled) {
                SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.Save()");
            }
            sErrorStringId = String.Empty;
            // Before the first refresh nothing was loaded into the boxes, so there is nothing to
            // save and this counts as success.
            if (!bInitExpanded) return true;
            bool succeeded = true;

            // A cancellation at this or either later checkpoint returns true, leaving the
            // remaining fields unsaved with their dirty flags still set.
            if (frmDeviceProp.BackgroundWorkerSave.CancellationPending == true) {
                if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection() cancel save sysLocation to device");
                return true;
            }

            #region Save System Location
            // The location must pass the dialog's IsUSASCIIString check; on failure the box gets
            // the charset_A1 error text, the section is expanded to show it, and Save returns
            // false at once without touching name or description.
            if (bSysLocationChanged) {
                bool isSysLocationValid = false;
                bool isSavedSysLocation = false;
                try {
                    if (frmDeviceProp.IsUSASCIIString(tbxSysLocation.Text)) isSysLocationValid = true;
                    else {
                        succeeded = false;
                        tbxSysLocation.Invoke(
                            new SetErrorMsgDelegate(SetErrorMsg),
                                new object[] { tbxSysLocation, frmDeviceProp.CommonResources.GetString("charset_A1") });
                        sErrorStringId = "msg_invalid_inputs;";
                        cpnlSection.Invoke(new MethodInvoker(ExpandSection));
                    }
                }
                catch (Exception e) {
                    // An exception from the check clears the box's error mark and records
                    // msg_invalid_inputs; isSysLocationValid stays false, so Save also returns
                    // false here.
                    succeeded = false;
                    SingleDevicePropDlg.logger.Error("DeviceProp.BasicSettingSection.Save()", e);
                    tbxSysLocation.Invoke(
                        new SetErrorMsgDelegate(SetErrorMsg),
                            new object[] { tbxSysLocation, String.Empty });
                    sErrorStringId = "msg_invalid_inputs;";
                    cpnlSection.Invoke(new MethodInvoker(ExpandSection));
                }
                if (!isSysLocationValid) return succeeded;

                if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug(@"DeviceProp.BasicSettingSection.Save() save sysLocation to device (" + tbxSysLocation.Text + ")...");
                try {
                    if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceController.SetProperty(" +
                        frmDeviceProp.DeviceId + ", DeviceProperty.DEV_SYSLOCATION, " +
                        tbxSysLocation.Text + ")...");
                    // Only an ErrorResult counts as failure; any other result, including null, is
                    // taken as success. The dirty flag is cleared whatever the outcome, so a
                    // rejected location is not sent again by a later Save unless the box is
                    // edited.
                    ErrorResult error = dc.SetProperty(DeviceProperty.DEV_SYSLOCATION, tbxSysLocation.Text) as ErrorResult;
                    tbxSysLocation.Invoke(
                        new SetErrorMsgDelegate(SetErrorMsg),
                            new object[] { tbxSysLocation, String.Empty });
                    bSysLocationChanged = false;
                    if (error != null) {
                        succeeded = false;
                        sErrorStringId += "sys_location_full:dev;";
                        if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.Save() save sysLocation to device error: "
                            + error.getError() + " - " + error.ErrorString);
                    } else {
                        isSavedSysLocation = true;
                        if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.Save() sysLocation is saved to device");
                    }
                }
                catch (Exception e) {
                    succeeded = false;
                    sErrorStringId += "sys_location_full:dev;";
                    if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.Save()", e);
                }

                // The database copy is written only after the device accepted the value, so a
                // device failure leaves the database unchanged.
                if (isSavedSysLocation) {
                    #region Save System Location to database
                    try {
                        ObjectEntry oe = new ObjectEntry(frmDeviceProp.DeviceId);
                        oe.Properties.Add(DeviceInfoDBConstant.GetPropertyName("SYS_LOCATION"), tbxSysLocation.Text);
                        if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceInfoMemoryDB.UpdateDeviceInfoEntry(" +
                            frmDeviceProp.DeviceId + ", DeviceInfoDBConstant.DEV_SYSLOCATION, " +
                            tbxSysLocation.Text + ")...");
                        DeviceInfoMemoryDB.UpdateDeviceInfoEntry(oe);

                    }
                    catch (Exception e) {
                        succeeded = false;
                        sErrorStringId += "sys_location_full:db;";
                        if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.Save()", e);
                    }
                    #endregion
                }
            } else {
                if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.Save() sysLocation is not changed");
            }
            #endregion


            if (frmDeviceProp.BackgroundWorkerSave.CancellationPending == true) {
                if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection() cancel save Name to database");
                return true;
            }

            #region Save display name
            // Display name and description are stored only in DeviceInfoMemoryDB, each as a
            // one-property ObjectEntry for the device id; their flags are cleared only on success,
            // so a failed write is tried again by the next Save.
            if (bNameChanged) {
                if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug(@"DeviceProp.BasicSettingSection.Save() save Name to database (" + tbxName.Text + ")...");
                try {
                    ObjectEntry oe = new ObjectEntry(frmDeviceProp.DeviceId);
                    oe.Properties.Add(DeviceInfoDBConstant.GetPropertyName("DISPLAY_NAME"), tbxName.Text);
                    if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceInfoMemoryDB.UpdateDeviceInfoEntry(" +
                        frmDeviceProp.DeviceId + ", DeviceInfoDBConstant.DB_DISPLAY_NAME, " +
                        tbxName.Text + ")...");
                    DeviceInfoMemoryDB.UpdateDeviceInfoEntry(oe);
                    bNameChanged = false;
                    if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.Save() Name saved");
                }
                catch (Exception e) {
                    succeeded = false;
                    sErrorStringId += "display_name:db;";
                    SingleDevicePropDlg.logger.Error("DeviceProp.BasicSettingSection.Save()", e);
                    // A database failure opens the section so the user sees which part failed.
                    cpnlSection.Invoke(new MethodInvoker(ExpandSection));
                }
            } else {
                if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.Save() Name is not changed");
            }
            #endregion



            if (frmDeviceProp.BackgroundWorkerSave.CancellationPending == true) {
                if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection() cancel save Description to device");
                return true;
            }

            #region Save description
            // Same single-property database update as the display name, with its own error id
            // description:db.
            if (bDescriptionChanged) {
                if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug(@"DeviceProp.BasicSettingSection.Save() save Description to database (" + tbxDescription.Text + ")...");
                try {
                    ObjectEntry oe = new ObjectEntry(frmDeviceProp.DeviceId);
                    oe.Properties.Add(DeviceInfoDBConstant.GetPropertyName("DESCRIPTION"), tbxDescription.Text);
                    if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceInfoMemoryDB.UpdateDeviceInfoEntry(" +
                        frmDeviceProp.DeviceId + ", DeviceInfoDBConstant.DB_DESCRIPTION, " +
                        tbxDescription.Text + ")...");
                    DeviceInfoMemoryDB.UpdateDeviceInfoEntry(oe);
                    bDescriptionChanged = false;
                    if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.Save() Description saved");
                }
                catch (Exception e) {
                    succeeded = false;
                    sErrorStringId += "description:db;";
                    SingleDevicePropDlg.logger.Error("DeviceProp.BasicSettingSection.Save()", e);
                    cpnlSection.Invoke(new MethodInvoker(ExpandSection));
                }
            } else {
                if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.Save() Description is not changed");
            }
            #endregion

            return succeeded;
        }

        /// <summary>
        /// Returns the ids from the last Save, or null before any Save has run.
        /// </summary>
        public string GetErrorMessage() {
            return sErrorStringId;
        }

        /// <summary>
        /// While the dialog is missing or still connecting, shows the loading title and, given a
        /// Hashtable, applies it through UpdateUI and locks the boxes; any other dictionary type is
        /// ignored. Once connected, the first call runs RefreshPane and later calls do nothing, so
        /// repeated notifications do not restart the fetches.
        /// </summary>
        public void SetProperties(IDictionary prop) {
            if (frmDeviceProp == null || frmDeviceProp.Connecting) {
                cpnlSection.Text = string.Format(ResourceService.GetString("loading_wait"), sDefTitle);
                if (prop != null) {
                    Hashtable ht = prop as Hashtable;
                    if (ht != null) UpdateUI(ht);
                    Disable();
                }
            }
            else if(!bInitExpanded) {
                bInitExpanded = true;
                RefreshPane();
            }
        }

        /// <summary>
        /// Always returns null; the section offers no properties to its caller.
        /// </summary>
        public System.Collections.IDictionary GetProperties() {
            return null;
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// TextChanged also fires when code assigns Text, which is why UpdateUI clears the flag
        /// after each assignment.
        /// </summary>
        private void tbxName_TextChanged(object sender, EventArgs e) {
            bNameChanged = true;
        }

        private void tbxName_KeyPress(object sender, KeyPressEventArgs e) {
            bNameChanged = true;
        }

        /// <summary>
        /// A right-button release marks the name as changed even if no edit follows, so Save then
        /// writes the value back.
        /// </summary>
        private void tbxName_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) bNameChanged = true;
        }

        private void tbxSysLocation_TextChanged(object sender, EventArgs e) {
            bSysLocationChanged = true;
        }

        private void tbxSysLocation_KeyPress(object sender, KeyPressEventArgs e) {
            bSysLocationChanged = true;
        }

        /// <summary>
        /// Same right-button rule as for the name box.
        /// </summary>
        private void tbxSysLocation_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) bSysLocationChanged = true;
        }

        private void tbxDescription_TextChanged(object sender, EventArgs e) {
            bDescriptionChanged = true;
        }

        private void tbxDescription_KeyPress(object sender, KeyPressEventArgs e) {
            bDescriptionChanged = true;
        }

        /// <summary>
        /// Same right-button rule as for the name box.
        /// </summary>
        private void tbxDescription_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) bDescriptionChanged = true;
        }
        #endregion

        #region Asynchronous thread operation

        /// <summary>
        /// Runs on the UI thread through frmDeviceProp.Invoke from GetPropsByDCCallback. It shows
        /// the joined panel message, fills the toner container labels and, when 3D data is present,
        /// validates the alert tables against the picture's window handle, renders the picture and
        /// refreshes the alert section. It then starts the bgwRefresh loop; the finally always
        /// closes the controller refresh with panelRefreshFinish.
        /// </summary>
        private void BasicSettingSection_UpdateByDC(object sender, GlobalEventArgs e) {
            try {
                if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.BasicSettingSection_UpdateByDC(" + frmDeviceProp.DeviceId + ") start --- ");

                try {

                    if (e.GetProperties().Contains(DeviceProperty.DEV_PANELMESSAGE.ToString()))
                        txtPanelMessage.Text = e[DeviceProperty.DEV_PANELMESSAGE.ToString()].ToString();

                    if (e.GetProperties().Contains(DeviceProperty.DEV_TONERCONTAINERNAME.ToString())) {

                        ArrayList containerNames = (ArrayList)e.GetProperties()[DeviceProperty.DEV_TONERCONTAINERNAME.ToString()];

                        // One or two names: the first goes to the black label and the colour
                        // labels are cleared, so ["A"] and ["A", "B"] both show only "A". Three or
                        // more: names are dealt in cyan, magenta, yellow, black order, so [C, M,
                        // Y, K] fills all four while [C, M, Y] leaves black empty through a null.
                        if (containerNames.Count <= 2)
                        {
                            if (containerNames.Count > 0 && containerNames[0] != null)
                                UpdateTonerContainer(containerNames[0], lblBlackContainer);
                            else 
                                UpdateTonerContainer("", lblBlackContainer);

                            UpdateTonerContainer("", lblCyanContainer);
                            UpdateTonerContainer("", lblMegentaContainer);
                            UpdateTonerContainer("", lblYellowContainer);
                            
                        }
                        else
                        {
                            Label[] containerLblArray = { lblCyanContainer, lblMegentaContainer, lblYellowContainer, lblBlackContainer };
                            int i = 0;

                            foreach (Label containerLbl in containerLblArray)
                            {
                                UpdateTonerContainer(i < containerNames.Count ? containerNames[i] : null, containerLbl);
                                i++;
                            }
                             
                        }
                    }
                    

                    // update 3D Alert only
                    if (e.GetProperties().Contains("Device3DData")) {
                        if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.BasicSettingSection_UpdateByDC() Device3DData = " + frmDeviceProp.Device3DData);
                        string oldAlert;
                        if (e.GetProperties().Contains("AlertOld")) oldAlert = (string)e["AlertOld"];
                        else oldAlert = string.Empty;

                        // Reading Handle can create the window handle, which has to happen on the
                        // UI thread that owns the control.
                        int deviceDisplayWnd3DHandle = picDevice3D.Handle.ToInt32();

                        frmDeviceProp.ObjectQuaroRen.ValidateAlertTables(deviceDisplayWnd3DHandle, frmDeviceProp.Device3DData);

                        string newAlert = frmDeviceProp.Device3DData.AlertString;

                        if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.BasicSettingSection_UpdateByDC() Alert = " + newAlert);

                        RenderDeviceImage();
                        frmDeviceProp.DeviceAlertSection.SetProperties(null);
                    }
                    
                    if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.BasicSettingSection_UpdateByDC(" + frmDeviceProp.DeviceId + ") end --- ");
                    // Starts the polling loop that bgwRefresh_RunWorkerCompleted restarts after
                    // each round; if the worker is already running, RunWorkerAsync throws
                    // InvalidOperationException and the catch below only logs it.
                    bgwRefresh.RunWorkerAsync(frmDeviceProp);

                }
                catch (Exception exc) {
                    if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.BasicSettingSection_UpdateByDC()", exc);
                }

            }
            finally {
                frmDeviceProp.panelRefreshFinish();
            }
        }


        /// <summary>
        /// Applies polled values on the UI thread, then Enable re-enables editing and finishes the
        /// polling refresh.
        /// </summary>
        private void BasicSettingSection_UpdateByPolling(object sender, GlobalEventArgs e) {
            UpdateUI(e["DataHashtable"] as Hashtable);
            Enable();
        }

        private  delegate int Device3DWndHandleDelegate();

        /// <summary>
        /// Gives the rest of the assembly the refresh worker; a pending cancellation makes
        /// bgwRefresh_DoWork stop at its next checkpoint and the completion handler return without
        /// restarting it.
        /// </summary>
        internal BackgroundWorker BackgroundWorkerRefresh
        {
            get { return bgwRefresh; }
        }

        /// <summary>
        /// Must be read on the UI thread; GetDevice3DWndHandle is the form that can be called from
        /// other threads.
        /// </summary>
        internal int Device3DWndHandle
        {
            get { return picDevice3D.Handle.ToInt32(); }
        }

        /// <summary>
        /// Off the UI thread it calls itself again through Invoke, which blocks until the UI thread
        /// answers; returns 0 once the picture box is disposed.
        /// </summary>
        public int GetDevice3DWndHandle()
        {
            if (this.InvokeRequired)
            {
                return (int)this.Invoke(new Device3DWndHandleDelegate(this.GetDevice3DWndHandle));
            }
            else
            {
                if (picDevice3D.IsDisposed)
                    return Convert.ToInt32(0);
                else
                    return picDevice3D.Handle.ToInt32();
            }
        }

        /// <summary>
        /// Runs on a worker thread. After five seconds it fires a separate asynchronous polling
        /// fetch for status and device model, whose callback updates the UI and calls Enable, then
        /// synchronously polls the panel message and both alert tables under refreshSyncObject.
        /// Status and joined panel message go into the result table; new alert tables are applied
        /// to Device3DData here, with the previous alert string stored under "AlertOld".
        /// </summary>
        private void bgwRefresh_DoWork(object sender, DoWorkEventArgs e) {

            Thread.Sleep(5000);
            // CancellationPending is checked after each step, so a cancelled worker ends with
            // Cancel set and no result.
            if (bgwRefresh.CancellationPending) {
                e.Cancel = true;//Indicate that the thread was cancelled.
                return;
            }

            SingleDevicePropDlg deviceProperty = e.Argument as SingleDevicePropDlg;

            Console.WriteLine("DeviceProp.BasicSettingSection.bgwRefresh_DoWork() " + System.DateTime.Now.ToString("T"));
            List<int> lstPollingPropId = new List<int>();
            lstPollingPropId.Add(DeviceProperty.DEV_STATUS);
            lstPollingPropId.Add(PROP_DEVICE_MODEL);
            try {
                IAsyncResult ar = dpPollingDelegate.BeginInvoke(lstPollingPropId, new AsyncCallback(GetPropsByPollingCallback), null);
            }
            catch (Exception exc) {
                if (SingleDevicePropDlg.logger.IsDebugEnabled) {
                    SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.RefreshPane()", exc);
                }
            }

            // Result table for bgwRefresh_RunWorkerCompleted, keyed by integer property ids plus
            // "AlertOld".
            Hashtable lstPollingPropList = new Hashtable();
            PollingRecord record = new PollingRecord(@"BasicSettingSectionRefresh");
            record.AddProperty(DeviceProperty.DEV_PANELMESSAGE, null);

            record.AddProperty(DeviceProperty.DEV_ALERTTABLENEW, null);
            record.AddProperty(DeviceProperty.DEV_ALERTTABLEOLD, null);

            try {
                Hashtable lstHashtable = null;
                lock (frmDeviceProp.refreshSyncObject) {
                    lstHashtable =
                            DevicePolling.Manager.PollProperties(deviceProperty.DeviceId, record);
                }

                if (bgwRefresh.CancellationPending) {
                    e.Cancel = true;//Indicate that the thread was cancelled.
                    return;
                }

                // A missing or null value is only logged and its key left out of the result, so
                // the completion handler leaves that field as it is.
                if (!lstHashtable.Contains(DeviceProperty.DEV_STATUS)) {
                    if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DevicePolling.PollProperties() doesn't contain DeviceProperty.DEV_STATUS");
                }
                else {
                    if (lstHashtable[DeviceProperty.DEV_STATUS] == null) {
                        if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DevicePolling.PollProperties() DeviceProperty.DEV_STATUS == null");
                    }
                    else lstPollingPropList[DeviceProperty.DEV_STATUS] = (string)lstHashtable[DeviceProperty.DEV_STATUS];
                }

                if (bgwRefresh.CancellationPending) {
                    e.Cancel = true;//Indicate that the thread was cancelled.
                    return;
                }

                if (!lstHashtable.Contains(DeviceProperty.DEV_PANELMESSAGE)) {
                    if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DevicePolling.PollProperties() doesn't contain DeviceProperty.DEV_PANELMESSAGE");
                }
                else {
                    if (lstHashtable[DeviceProperty.DEV_PANELMESSAGE] == null) {
                        if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DevicePolling.PollProperties() DeviceProperty.DEV_PANELMESSAGE == null");
                    }
                    else {
                        ArrayList lstMsgs = lstHashtable[DeviceProperty.DEV_PANELMESSAGE] as ArrayList;
                        if (lstMsgs == null) {
                            if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DevicePolling.PollProperties() DeviceProperty.DEV_PANELMESSAGE is not an ArrayList");
                        }
                        else lstPollingPropList[DeviceProperty.DEV_PANELMESSAGE] = GeneratePanelMsg(lstMsgs);
                    }
                }

                if (bgwRefresh.CancellationPending) {
                    e.Cancel = true;//Indicate that the thread was cancelled.
                    return;
                }

                if (!lstHashtable.Contains(DeviceProperty.DEV_ALERTTABLENEW)) {
                    if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DevicePolling.PollProperties() doesn't contain DeviceProperty.DEV_ALERTTABLENEW");
                }
                else {
                    if (lstHashtable[DeviceProperty.DEV_ALERTTABLENEW] == null) {
                        if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DevicePolling.PollProperties() DeviceProperty.DEV_ALERTTABLENEW == null");
                    }
                    else {
                        ArrayList lstAlerts = lstHashtable[DeviceProperty.DEV_ALERTTABLENEW] as ArrayList;
                        ArrayList lstStatusCode = lstHashtable[DeviceProperty.DEV_ALERTTABLEOLD] as ArrayList;
                        if (lstAlerts == null) {
                            if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DevicePolling.PollProperties() DeviceProperty.DEV_ALERTTABLENEW is not an ArrayList");
                        }
                        // Captured before the alert and status code tables are updated, so the
                        // completion handler can tell whether the alert string changed.
                        lstPollingPropList["AlertOld"] = deviceProperty.Device3DData.AlertString;

                        deviceProperty.ObjectQuaroRen.UpdateAlertTable(deviceProperty.Device3DData, lstAlerts);
                        deviceProperty.ObjectQuaroRen.UpdateStatusCodeTable(deviceProperty.Device3DData, lstStatusCode);
                        if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.bgwRefresh_DoWork() Device3DData = " + deviceProperty.Device3DData);
                    }
                }

                if (bgwRefresh.CancellationPending) {
                    e.Cancel = true;//Indicate that the thread was cancelled.
                    return;
                }
            }
            catch (Exception exc) {
                // On an exception the round still hands over whatever was gathered, unless
                // cancellation is pending.
                if (bgwRefresh.CancellationPending) {
                    e.Cancel = true;//Indicate that the thread was cancelled.
                    return;
                }
                if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.bgwRefresh_DoWork()", exc);
            }

            if (bgwRefresh.CancellationPending) {
                e.Cancel = true;//Indicate that the thread was cancelled.
            }
            else e.Result = lstPollingPropList;

        }

        private DeviceControllerDelegate dcControllerDelegate;
        private DevicePollingDelegate dpPollingDelegate;
        /// <summary>
        /// Y of the section parent's DisplayRectangle, recorded by RefreshPane and checked by
        /// RenderDeviceImage.
        /// </summary>
        private int iSectionY = 0;
        /// <summary>
        /// Runs on the UI thread after each bgwRefresh round. Updates the localized status and
        /// panel message and, when "AlertOld" is present, validates the alert tables; if the alert
        /// string changed it renders the 3D alert, renders the picture unless the status branch
        /// already did, and refreshes the alert section. It then restarts the worker; a cancelled
        /// round, or an exception outside the alert block, ends the loop.
        /// </summary>
        private void bgwRefresh_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            try {
                Console.WriteLine("DeviceProp.BasicSettingSection.bgwRefresh_RunWorkerCompleted() " + System.DateTime.Now.ToString("T"));
                if (e.Cancelled) {
                    return;
                }
                bool needToUpdateImage = false;
                Hashtable lst = e.Result as Hashtable;
                if (lst != null) {
                    if (lst.Contains(DeviceProperty.DEV_STATUS)) {
                        //treeviewdevices should be refreshed again with the state updated, update UI by current workspace
                        lblStatus1.Text = LocalizeManager.GetLocalized(lst[DeviceProperty.DEV_STATUS].ToString());
                        // The raw status value is compared here; a different value renders the
                        // picture again and is stored as the new oldStatus.
                        if (!oldStatus.Equals(lst[DeviceProperty.DEV_STATUS])) {

                            RenderDeviceImage();
                            oldStatus = lst[DeviceProperty.DEV_STATUS].ToString();
                            needToUpdateImage = true;
                        }
                        
                        // The workbench is asked to refresh the current workspace after every
                        // status report, changed or not.
                        WorkbenchForm.Instance.UpdateUIByCurWorkspace();
                    }
                    if (lst.Contains(DeviceProperty.DEV_PANELMESSAGE))
                        txtPanelMessage.Text = lst[DeviceProperty.DEV_PANELMESSAGE].ToString();

                    try {
                        if (lst.Contains("AlertOld") && picDevice3D.Handle != IntPtr.Zero) {
                            string oldAlert = (string)lst["AlertOld"];
                            int deviceDisplayWnd3DHandle = picDevice3D.Handle.ToInt32();

                            frmDeviceProp.ObjectQuaroRen.ValidateAlertTables(deviceDisplayWnd3DHandle, frmDeviceProp.Device3DData);
                            string newAlert = frmDeviceProp.Device3DData.AlertString;

                            SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.bgwRefresh_RunWorkerCompleted() Alert = " + newAlert);

                            if (!newAlert.Equals(oldAlert)) {
                                frmDeviceProp.ObjectQuaroRen.Render3DAlert(frmDeviceProp.Device3DData);
                                if (!needToUpdateImage) RenderDeviceImage();
                                frmDeviceProp.DeviceAlertSection.SetProperties(null);
                            }
                        }
                    }
                    catch (Exception exc) {
                        SingleDevicePropDlg.logger.Debug(@"DeviceProp.BasicSettingSection.bgwRefresh_RunWorkerCompleted() 1", exc);
                    }

                }
                try {
                    bgwRefresh.RunWorkerAsync(frmDeviceProp);
                }
                catch (Exception exc) {
                    SingleDevicePropDlg.logger.Error("DeviceProp.BasicSettingSection.bgwRefresh_RunWorkerCompleted() 2", exc);
                }
            }
            catch (Exception exc) {
                SingleDevicePropDlg.logger.Error("DeviceProp.BasicSettingSection.bgwRefresh_RunWorkerCompleted() 3", exc);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread through dcControllerDelegate. Each requested id is queried
        /// under refreshSyncObject, and its result is stored under the id's decimal string (id 42
        /// becomes key "42") as a RequestResult, or null when the call returned anything else; an
        /// id whose call threw gets no entry. Errors are only logged, so one failing id does not
        /// stop the rest.
        /// </summary>
        private Hashtable GetPropsByDC(List<int> lstPropId) {
            Console.WriteLine("DeviceProp.BasicSettingSection.GetPropsByDC(" + frmDeviceProp.DeviceId + ") ----- ");

            Hashtable retValue = new Hashtable();
            lock (frmDeviceProp.refreshSyncObject) {
                for (int i = 0; i < lstPropId.Count; i++) {
                    try {
                        object objResult = dc.GetProperty(lstPropId[i]);
                        RequestResult result = objResult as RequestResult;
                        retValue[lstPropId[i].ToString()] = result;
                        if (result != null) {
                            if (result.isError()) {
                                if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC(" +
                                    frmDeviceProp.DeviceId + " - " + lstPropId[i] + ") RequestResult error : " +
                                        result.ErrorString);

                            }
                        }
                        else {
                            ErrorResult error = objResult as ErrorResult;
                            if (error != null) {
                                if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC(" +
                                    frmDeviceProp.DeviceId + " - " + lstPropId[i] + ") ErrorResult " +
                                        error.ErrorString);
                            }
                        }
                    }
                    catch (DeviceControllerSystemErrorException e) {
                        if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC(" +
                            frmDeviceProp.DeviceId + " - " + lstPropId[i] + ")", e);
                    }
                    catch (DeviceControllerTimeoutException e) {
                        if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC(" +
                            frmDeviceProp.DeviceId + " - " + lstPropId[i] + ")", e);
                    }
                    catch (Exception e) {
                        if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC(" +
                            frmDeviceProp.DeviceId + " - " + lstPropId[i] + ")", e);
                    }
                }
            }

            //while update 3d alert , please also update SingleDevicePropDlg.cs
            string alertOld = frmDeviceProp.Device3DData.AlertString;
            // Taken before Load3DAlertData changes Device3DData, so it holds the alert string from
            // before this refresh.
            retValue["AlertOld"] = alertOld;
            if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC() Alert = " + alertOld);

            if (SingleDevicePropDlg.logger.IsDebugEnabled) {
                SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC(): Start Load3DBasicData()");
                SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC(): ModelName: " + frmDeviceProp.ModelName.ToString());
                SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC(): frmDeviceProp.Device3DData: " + (frmDeviceProp.Device3DData == null));
                if (frmDeviceProp.Device3DData != null) {
                    SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC(): frmDeviceProp.Device3DData: " + frmDeviceProp.Device3DData);
                    SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC(): frmDeviceProp.Device3DData.nVenderId: " + frmDeviceProp.Device3DData.nVenderId);
                    SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC(): frmDeviceProp.Device3DData.nPrinterId: " + frmDeviceProp.Device3DData.nPrinterId);
                }
            }

            // The basic and alert loads each take the lock on their own, so other holders of
            // refreshSyncObject can run between them; the colour set is assigned in between,
            // outside the lock.
            lock (frmDeviceProp.refreshSyncObject) {
                frmDeviceProp.ObjectQuaroRen.Load3DBasicData(frmDeviceProp.DeviceId, frmDeviceProp.ModelName, dc, frmDeviceProp.Device3DData, null);
            }
            if (SingleDevicePropDlg.logger.IsDebugEnabled) {
                SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC(): End Load3DBasicData()");
                SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC(): Start Load3DAlertData()");
                SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC(): ModelName: " + frmDeviceProp.ModelName.ToString());
                SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC(): frmDeviceProp.Device3DData: " + (frmDeviceProp.Device3DData == null));
                if (frmDeviceProp.Device3DData != null) {
                    SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC(): frmDeviceProp.Device3DData: " + frmDeviceProp.Device3DData);
                    SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC(): frmDeviceProp.Device3DData.nVenderId: " + frmDeviceProp.Device3DData.nVenderId);
                    SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC(): frmDeviceProp.Device3DData.nPrinterId: " + frmDeviceProp.Device3DData.nPrinterId);
                }
            }
            frmDeviceProp.Device3DData.nColorSet = frmDeviceProp.ObjectQuaroRen.GetColorValue(frmDeviceProp.ModelName);
            
            
            lock (frmDeviceProp.refreshSyncObject) {
                frmDeviceProp.ObjectQuaroRen.Load3DAlertData(frmDeviceProp.DeviceId, dc, frmDeviceProp.Device3DData, frmDeviceProp.ModelName);
            }
            if (SingleDevicePropDlg.logger.IsDebugEnabled) {
                SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC(): End Load3DAlertData()");
            }


            if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByDC() Device3DData = " + frmDeviceProp.Device3DData);

            // The shared Device3DData object itself is returned, and its presence makes
            // BasicSettingSection_UpdateByDC render the picture.
            retValue["Device3DData"] = frmDeviceProp.Device3DData;

            return retValue;
        }

        /// <summary>
        /// Runs on the thread-pool thread when GetPropsByDC ends. EndInvoke rethrows any exception
        /// from GetPropsByDC, which is reported through panelRefreshFailed. The raw RequestResults
        /// are unwrapped here, the panel message vector joined into one string and the container
        /// name vector passed as is, each only when present and non-null, so the UI handler
        /// receives plain values.
        /// </summary>
        private void GetPropsByDCCallback(IAsyncResult async) {
            Console.WriteLine("DeviceProp.BasicSettingSection.GetPropsByDCCallback(" + frmDeviceProp.DeviceId + ") ----- ");
            Hashtable lstHasTable = null;
            try {
                lstHasTable = dcControllerDelegate.EndInvoke(async);
            }
            catch (Exception e) {
                frmDeviceProp.panelRefreshFailed("DeviceProp.BasicSettingSection.GetPropsByDCCallback()", e);
                return;
            }
            if (lstHasTable != null) {
                try {
                    GlobalEventArgs ge = new GlobalEventArgs(@"DevicePropBasicSetting");
                    if (lstHasTable.Contains(DeviceProperty.DEV_PANELMESSAGE.ToString())) {
                        RequestResult messageResult = lstHasTable[DeviceProperty.DEV_PANELMESSAGE.ToString()] as RequestResult;
                        if (messageResult == null) {
                            if (SingleDevicePropDlg.logger.IsDebugEnabled)
                                SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_PANELMESSAGE is null");

                        }
                        else {
                            if (messageResult.VectorValue == null) {
                                if (SingleDevicePropDlg.logger.IsDebugEnabled)
                                    SingleDevicePropDlg.logger.Debug("DeviceController RequestResult.VectorValue for DeviceProperty.DEV_PANELMESSAGE is null");

                            }
                            else
                                ge[DeviceProperty.DEV_PANELMESSAGE.ToString()] = GeneratePanelMsg(messageResult.VectorValue);
                        }
                    }

                    if (lstHasTable.Contains("Device3DData")) ge["Device3DData"] = lstHasTable["Device3DData"];
                    
                    if (lstHasTable.Contains(DeviceProperty.DEV_TONERCONTAINERNAME.ToString()))
                    {
                        RequestResult containerNameResult = lstHasTable[DeviceProperty.DEV_TONERCONTAINERNAME.ToString()] as RequestResult;
                        if (containerNameResult == null) {
                            if (SingleDevicePropDlg.logger.IsDebugEnabled)
                                SingleDevicePropDlg.logger.Debug("DeviceController RequestResult for DeviceProperty.DEV_TONERCONTAINERNAME is null");

                        }
                        else {
                            if (containerNameResult.VectorValue == null) {
                                if (SingleDevicePropDlg.logger.IsDebugEnabled)
                                    SingleDevicePropDlg.logger.Debug("DeviceController RequestResult.VectorValue for DeviceProperty.DEV_TONERCONTAINERNAME is null");

                            }
                            else
                                ge[DeviceProperty.DEV_TONERCONTAINERNAME.ToString()] = containerNameResult.VectorValue;
                        }
                    }
                    
                    // Invoke blocks this thread until the UI handler has finished.
                    frmDeviceProp.Invoke(new GlobalEventHandler(BasicSettingSection_UpdateByDC), new Object[] { this, ge });
                }
                catch (Exception e) {
                    frmDeviceProp.panelRefreshFailed("DeviceProp.BasicSettingSection.GetPropsByDCCallback()", e);
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Adds every requested id to a PollingRecord named after the
        /// section id, asks DevicePolling to refresh it under refreshSyncObject, then returns the
        /// dialog's GenerateDataHashtable for the same ids.
        /// </summary>
        private Hashtable GetPropsByPolling(List<int> lstPollingPropId) {
            PollingRecord record = new PollingRecord(sId);
            for (int i = 0; i < lstPollingPropId.Count; i++) {
                record.AddProperty(lstPollingPropId[i], null);
            }
            lock (frmDeviceProp.refreshSyncObject) {
                DevicePolling.Manager.Refresh(frmDeviceProp.DeviceId, record);
            }

            return frmDeviceProp.GenerateDataHashtable(lstPollingPropId);
        }

        /// <summary>
        /// On success hands the table to BasicSettingSection_UpdateByPolling on the UI thread. If
        /// that fails, or EndInvoke rethrows a polling error, panelRefreshFinish is still invoked
        /// on the UI thread unless the dialog is disposed, so the polling refresh is closed; a null
        /// table is only logged.
        /// </summary>
        private void GetPropsByPollingCallback(IAsyncResult async) {
            try {
                SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByPollingCallback() start...");
                Hashtable lstHasTable = dpPollingDelegate.EndInvoke(async);
                if (lstHasTable != null) {
                    try {
                        GlobalEventArgs ge = new GlobalEventArgs("DevicePropBasicSetting");
                        ge["DataHashtable"] = lstHasTable;
                        frmDeviceProp.Invoke(new GlobalEventHandler(BasicSettingSection_UpdateByPolling), new Object[] { this, ge });
                    }
                    catch (Exception e) {
                        SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByPollingCallback() 1", e);

                        if (!frmDeviceProp.IsDisposed)
                            frmDeviceProp.Invoke(new RefreshDelegate(frmDeviceProp.panelRefreshFinish));
                    }
                }
                else {
                    SingleDevicePropDlg.logger.Debug("DevicePropBasicSetting : Hashtable data null");
                }
            }
            catch (Exception e) {
                SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByPollingCallback() 2", e);
                try {
                    if (!frmDeviceProp.IsDisposed)
                        frmDeviceProp.Invoke(new RefreshDelegate(frmDeviceProp.panelRefreshFinish));
                }
                catch (Exception ex) {
                    SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GetPropsByPollingCallback() 3", ex);
                }
            }
        }
        #endregion

        #region Other methods
        /// <summary>
        /// Clears the label for null or for any value starting with "Toner Container"; otherwise
        /// shows the name and sets it as the label's tool tip, so text cut off by AutoEllipsis can
        /// be read in full.
        /// </summary>
        private void UpdateTonerContainer(object containerValue, Label containerlbl)
        {

            if (containerValue == null || containerValue.ToString().StartsWith("Toner Container"))
            {
                containerlbl.Text = "";

            }
            else
            {
                containerlbl.Text = containerValue.ToString();
                toolTipTonerName.SetToolTip(containerlbl, containerlbl.Text);
            }
        }

        /// <summary>
        /// Maps a level string to an icon and a percent label. Null or empty, or any negative other
        /// than -3, shows icon 0 and "?"; -3 is treated as 5. A non-numeric string makes
        /// Convert.ToInt32 throw, and UpdateUI's catch stops its remaining updates.
        /// </summary>
        private void UpdateToner(PictureBox picTonreIcon, Label lblTonerLevel, int nImageStartIdx, String sLevel) {
            if (String.IsNullOrEmpty(sLevel)) {
                picTonreIcon.Image = imglstToner.Images[0];
                lblTonerLevel.Text = "?";
            }
            else {
                int iLevel = Convert.ToInt32(sLevel);
                if (iLevel == -3) {
                    iLevel = 5;
                    sLevel = "5";
                }
                if (iLevel < 0) {
                    picTonreIcon.Image = imglstToner.Images[0];
                    lblTonerLevel.Text = "?";
                }
                else {
                    // For black, base 0: "0" picks index 1; "30" is below 37.5 and picks index 3
                    // (toner_k_25.png) with 0.30 shown as a whole percent; "-3" becomes 5, picks
                    // index 2 and shows 5 percent; "90" picks index 6.
                    if (iLevel == 0) picTonreIcon.Image = imglstToner.Images[nImageStartIdx + 1];
                    else if (iLevel < 12.5) picTonreIcon.Image = imglstToner.Images[nImageStartIdx + 2];
                    else if (iLevel < 37.5) picTonreIcon.Image = imglstToner.Images[nImageStartIdx + 3];
                    else if (iLevel < 62.5) picTonreIcon.Image = imglstToner.Images[nImageStartIdx + 4];
                    else if (iLevel < 87.5) picTonreIcon.Image = imglstToner.Images[nImageStartIdx + 5];
                    else picTonreIcon.Image = imglstToner.Images[nImageStartIdx + 6];
                    lblTonerLevel.Text = String.Format("{0:P0}", iLevel / 100.0);
                }
            }
        }
        /// <summary>
        /// Applies whichever known keys the table holds; absent keys leave their controls
        /// unchanged. Property ids are looked up as boxed ints, while name, description and toner
        /// levels use string keys. Any exception stops the remaining updates and is only logged.
        /// </summary>
        private void UpdateUI(Hashtable htData) {

            if (htData == null) {
                return;
            }

            try {
                if (htData.Contains(PROP_MODEL_NAME)) lblModelName.Text = htData[PROP_MODEL_NAME].ToString();
                if (htData.Contains(DeviceProperty.DEV_STATUS)) {
                    lblStatus1.Text = LocalizeManager.GetLocalized(htData[DeviceProperty.DEV_STATUS].ToString());
                    oldStatus = lblStatus1.Text;
                    // Compared case-insensitively; for a disconnected device the alert table is
                    // replaced with an empty list, validated against the picture handle and
                    // rendered, so the picture and alert section show no active alerts.
                    if (htData[DeviceProperty.DEV_STATUS].ToString().ToLower() == "not connected") {
                        txtPanelMessage.Text = frmDeviceProp.CommonResources.GetString("not_connected");
                        if (frmDeviceProp != null && frmDeviceProp.DeviceAlertSection != null) {
                            try {
                                ArrayList lstAlerts = new ArrayList();
                                frmDeviceProp.ObjectQuaroRen.UpdateAlertTable(frmDeviceProp.Device3DData, lstAlerts);

                                int deviceDisplayWnd3DHandle = picDevice3D.Handle.ToInt32();

                                frmDeviceProp.ObjectQuaroRen.ValidateAlertTables(deviceDisplayWnd3DHandle, frmDeviceProp.Device3DData);

                                frmDeviceProp.ObjectQuaroRen.Render3DAlert(frmDeviceProp.Device3DData);
                                RenderDeviceImage();
                                frmDeviceProp.DeviceAlertSection.SetProperties(null);
                            }
                            catch (Exception exc) {
                                SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.UpdateUI() 1:", exc);
                            }
                        }
                    }
                }
                if (htData.Contains(PROP_IP_ADDRESS)) lblIPAddress1.Text = htData[PROP_IP_ADDRESS].ToString();
                if (htData.Contains(PROP_HOST_NAME)) lblHostName1.Text = htData[PROP_HOST_NAME].ToString();
                if (htData.Contains(@"DISPLAY_NAME")) {
                    // Setting Text fires TextChanged, which sets the dirty flag, so the flag has
                    // to be cleared afterwards; swapping the two lines would make every load look
                    // like an edit.
                    tbxName.Text = htData[@"DISPLAY_NAME"].ToString();
                    bNameChanged = false;
                }
                if (htData.Contains(@"DESCRIPTION")) {
                    tbxDescription.Text = htData[@"DESCRIPTION"].ToString();
                    bDescriptionChanged = false;
                }
                if (htData.Contains(DeviceProperty.DEV_SYSLOCATION)) {
                    tbxSysLocation.Text = htData[DeviceProperty.DEV_SYSLOCATION].ToString();
                    bSysLocationChanged = false;
                }
                // Black is shown whenever its level key is present, whatever the colour mode.
                if (htData.Contains(@"TONER_LEVEL_BLACK")) {
                    String dev_TonerLevelBlack = htData[@"TONER_LEVEL_BLACK"].ToString();
                    UpdateToner(picBlack, lblBlackLevel, 0, dev_TonerLevelBlack);
                    picBlack.Show();
                    lblBlack.Show();
                    lblBlackLevel.Show();
                    lblBlackContainer.Show();
                }

                string sColorMono;
                // Without the colour property, the row's COLOR_MONO column is used, or
                // "Monochrome" when it is null; only "color" in any letter case shows the cyan,
                // magenta and yellow rows, and any other value hides them. A null level becomes
                // "-1", which UpdateToner shows as "?".
                if (htData.Contains(PROP_COLOR)) sColorMono = htData[PROP_COLOR].ToString();
                else sColorMono = ((frmDeviceProp.DeviceDataRow[@"COLOR_MONO"] == null) ? "Monochrome" : frmDeviceProp.DeviceDataRow[@"COLOR_MONO"].ToString());
                if (sColorMono.ToLower().Equals("color")) {
                    if (htData.Contains(@"TONER_LEVEL_CYAN")) {
                        string dev_TonerLevelCyan = (htData[@"TONER_LEVEL_CYAN"] == null) ? "-1" : htData[@"TONER_LEVEL_CYAN"].ToString();
                        UpdateToner(picCyan, lblCyanLevel, 6, dev_TonerLevelCyan);
                        picCyan.Show();
                        lblCyan.Show();
                        lblCyanLevel.Show();
                        lblCyanContainer.Show();
                    }
                    if (htData.Contains(@"TONER_LEVEL_MAGENTA")) {
                        string dev_TonerLevelMagenta = (htData[@"TONER_LEVEL_MAGENTA"] == null) ? "-1" : htData[@"TONER_LEVEL_MAGENTA"].ToString();
                        UpdateToner(picMagenta, lblMegentaLevel, 12, dev_TonerLevelMagenta);
                        picMagenta.Show();
                        lblMegenta.Show();
                        lblMegentaLevel.Show();
                        lblMegentaContainer.Show();
                    }
                    if (htData.Contains(@"TONER_LEVEL_YELLOW")) {
                        string dev_TonerLevelYellow = (htData[@"TONER_LEVEL_YELLOW"] == null) ? "-1" : htData[@"TONER_LEVEL_YELLOW"].ToString();
                        UpdateToner(picYellow, lblYellowLevel, 18, dev_TonerLevelYellow);
                        picYellow.Show();
                        lblYellow.Show();
                        lblYellowLevel.Show();
                        lblYellowContainer.Show();
                    }
                }
                else {
                    picCyan.Hide();
                    lblCyan.Hide();
                    lblCyanLevel.Hide();
                    lblCyanContainer.Hide();
                    picMagenta.Hide();
                    lblMegenta.Hide();
                    lblMegentaLevel.Hide();
                    lblMegentaContainer.Hide();
                    picYellow.Hide();
                    lblYellow.Hide();
                    lblYellowLevel.Hide();
                    lblYellowContainer.Hide();
                }
            }
            catch (Exception e) {
                SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.UpdateUI() 2:", e);
            }
        }

        /// <summary>
        /// Replaces picDevice3D with a new PictureBox at the same place, so the control also gets a
        /// new window handle. The old control is removed from the panel and disposed, and its image is not
        /// carried over.
        /// </summary>
        private void CreatePicDeviceControl() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasicSettingSection));
            Point locationPoint = new Point(picDevice3D.Location.X, picDevice3D.Location.Y);
            pnlContent.Controls.Remove(picDevice3D);
            picDevice3D.Dispose();
            picDevice3D = new System.Windows.Forms.PictureBox();
            pnlContent.Controls.Add(picDevice3D);
            ((System.ComponentModel.ISupportInitialize)(this.picDevice3D)).BeginInit();
            resources.ApplyResources(this.picDevice3D, "picDevice3D");
            this.picDevice3D.Location = locationPoint;
            this.picDevice3D.BackColor = System.Drawing.Color.Transparent;
            this.picDevice3D.Name = "picDevice3D";
            this.picDevice3D.TabStop = false;
            pnlContent.Controls.Add(this.picDevice3D);
        }

        /// <summary>
        /// Produces the device picture by one of two routes. Without usable 3D data (no
        /// Device3DData, or a negative vendor or printer id) it loads the basic 3D data itself and
        /// generates a bitmap, falling back to the generic printer bitmap. With 3D data it renders
        /// into the picture box's window handle and copies the result to a bitmap. Each route that
        /// renders recreates picDevice3D first, giving it a new window handle.
        /// </summary>
        private void RenderDeviceImage() {

            #region If 3DData is not loaded
            int vendorId = frmDeviceProp.Device3DData != null ? frmDeviceProp.Device3DData.nVenderId : -1;
            int printerId = frmDeviceProp.Device3DData != null ? frmDeviceProp.Device3DData.nPrinterId : -1;
            if (frmDeviceProp.Device3DData == null || vendorId < 0 || printerId < 0) {
                if (frmDeviceProp.Device3DData != null)
                    SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.RenderDeviceImage(): frmDeviceProp.Device3DData.nVenderId and frmDeviceProp.Device3DData.nPrinterId values are -1");

                CreatePicDeviceControl();

                try {
                    string baseModelName = frmDeviceProp.ModelName;

                    string baseModelLost;
                    lock (frmDeviceProp.DeviceDataRow) {

                        // A BASE_MODEL_NAME containing "LOCALUSBDEVICE" is split on ':' and the
                        // second piece used, so "LOCALUSBDEVICE:ModelX" gives "ModelX"; with no
                        // ':' the index throws and the catch only logs it. An empty value keeps
                        // the dialog's ModelName.
                        baseModelLost = frmDeviceProp.DeviceDataRow[@"BASE_MODEL_NAME"].ToString();
                        if (!String.IsNullOrEmpty(baseModelLost)) {
                            if (baseModelLost.Contains("LOCALUSBDEVICE"))
                                baseModelName = baseModelLost.Split(':')[1];
                            else
                                baseModelName = baseModelLost;
                        }
                    }
                    // When the section has no controller, one is obtained from
                    // DeviceController.GetController for the derived model name.
                    frmDeviceProp.ObjectQuaroRen.Load3DBasicData(frmDeviceProp.DeviceId,
                        frmDeviceProp.ModelName, dc ?? DeviceController.GetController(baseModelName, null), frmDeviceProp.Device3DData, null);
                    frmDeviceProp.Device3DData.nColorSet = frmDeviceProp.ObjectQuaroRen.GetColorValue(baseModelName);

                    int retval = frmDeviceProp.ObjectQuaroRen.Generate3DBmp(picDevice3D.Handle.ToInt32(), 
                        frmDeviceProp.Device3DData, 0xffffff, 0, 0, null);
                    deviceBitmap = frmDeviceProp.ObjectQuaroRen.MV3Da_GetBitmap(picDevice3D.Width, picDevice3D.Height);
               
                }
                catch (Exception e) {
                    if (frmDeviceProp.Device3DData != null) { SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.RenderDeviceImage(): frmDeviceProp.Device3DData object is: " + frmDeviceProp.Device3DData); }
                    SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.RenderDeviceImage():", e);
                }

                // deviceBitmap is not cleared before this route, so a failed generation shows the
                // bitmap from an earlier render if there was one.
                if (deviceBitmap == null) deviceBitmap = ResourceService.GetBitmap("genericPrinter84_140");
                picDevice3D.Image = deviceBitmap;

            }
            #endregion
            else {

                // No rendering while the section has no parent or while iSectionY is -196 or
                // lower; the picture box and its image are left as they are.
                if (SectionPanel == null || SectionPanel.Parent == null) return;

                if (iSectionY <= -196) return;

                // The new control gives Render3DImg a fresh window handle; clearing the image,
                // invalidating and pumping messages with Application.DoEvents lets pending paints
                // finish before the renderer draws into that handle. DoEvents can also run other
                // queued UI events, including input and timers, at this point.
                CreatePicDeviceControl();
                int hWnd3D = picDevice3D.Handle.ToInt32();
                Rectangle rect = new Rectangle(0, 0, picDevice3D.Width, picDevice3D.Height);
                picDevice3D.Image = null;
                this.Invalidate();
                Application.DoEvents();

                if (SingleDevicePropDlg.logger.IsDebugEnabled) {
                    SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.RenderDeviceImage(): Start Render3DImg()");
                    SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.RenderDeviceImage(): " + hWnd3D);
                    SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.RenderDeviceImage(): frmDeviceProp.Device3DData: " + (frmDeviceProp.Device3DData == null));
                    if (frmDeviceProp.Device3DData != null) {
                        SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.RenderDeviceImage(): frmDeviceProp.Device3DData: " + frmDeviceProp.Device3DData);
                        SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.RenderDeviceImage(): frmDeviceProp.Device3DData.nVenderId: " + frmDeviceProp.Device3DData.nVenderId);
                        SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.RenderDeviceImage(): frmDeviceProp.Device3DData.nPrinterId: " + frmDeviceProp.Device3DData.nPrinterId);
                    }
                }
                int retValue = frmDeviceProp.ObjectQuaroRen.Render3DImg(hWnd3D, frmDeviceProp.Device3DData, 0xffffff, rect);
                if (SingleDevicePropDlg.logger.IsDebugEnabled) {
                    SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.RenderDeviceImage(): End Render3DImg()");
                }
                // A positive return means the render succeeded; the picture is then generated as a
                // bitmap with the colour set for the dialog's ModelName and shown, and a null
                // bitmap is only logged, leaving the box empty.
                if (retValue > 0) {
                    deviceBitmap = null;
                    frmDeviceProp.Device3DData.nColorSet = frmDeviceProp.ObjectQuaroRen.GetColorValue(frmDeviceProp.ModelName);
                    int retval = frmDeviceProp.ObjectQuaroRen.Generate3DBmp(hWnd3D, frmDeviceProp.Device3DData, 0xffffff, 0, 0, null);

                    deviceBitmap = frmDeviceProp.ObjectQuaroRen.MV3Da_GetBitmap(picDevice3D.Width, picDevice3D.Height);

                    picDevice3D.Image = deviceBitmap;
                    if (SingleDevicePropDlg.logger.IsDebugEnabled) {
                        if (deviceBitmap == null)
                            SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.RenderDeviceImage() Exception happen in frmDeviceProp.ObjectQuaroRen.Generate3DBmp(), picDevice3D.Image=null");
                        else
                            SingleDevicePropDlg.logger.Debug(string.Format("DeviceProp.BasicSettingSection.RenderDeviceImage() The image frmDeviceProp.ObjectQuaroRen.Generate3DBmp() with size: "
                                +"height-{0}, with-{1} was generated", deviceBitmap.Size.Height, deviceBitmap.Size.Width));
                    }
                    bNeedToReDraw = false;
                }
                else //if 3DData is loaded and other conditions met, but the object returned is null, we have to create a new one
                {
                    // The picture box is recreated again, then shows the previous bitmap if one
                    // exists, otherwise the generic printer bitmap.
                    CreatePicDeviceControl();

                    if (deviceBitmap != null) {
                        picDevice3D.Image = deviceBitmap;
                        if (SingleDevicePropDlg.logger.IsDebugEnabled) {
                            SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.RenderDeviceImage(): hWnd3D= " + retValue);
                            SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.RenderDeviceImage(): Return old deviceBitmap=" + deviceBitmap);
                        }
                    }
                    else {
                        deviceBitmap = ResourceService.GetBitmap("genericPrinter84_140");
                        picDevice3D.Image = deviceBitmap;
                    }
                    
                    if (SingleDevicePropDlg.logger.IsDebugEnabled)
                        SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.RenderDeviceImage() exception happen in frmDeviceProp.ObjectQuaroRen.Generate3DBmp(), set image to generatic");
                }
            }
        }

        /// <summary>
        /// Joins message lines with CRLF, so ["line one", "line two"] becomes "line one\r\nline
        /// two"; an empty list gives an empty string and a null list null. Each element is cast to
        /// string, so a non-string entry throws InvalidCastException to the caller.
        /// </summary>
        private String GeneratePanelMsg(ArrayList lstMsgs) {
            if (lstMsgs == null) return null;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < lstMsgs.Count; i++) {
                if (sb.Length > 0) sb.Append("\r\n");
                sb.Append((string)lstMsgs[i]);
            }
            Console.WriteLine("DeviceProp.BasicSettingSection.GeneratePanelMsg() panelMsg = " + sb.ToString());
            if (SingleDevicePropDlg.logger.IsDebugEnabled) SingleDevicePropDlg.logger.Debug("DeviceProp.BasicSettingSection.GeneratePanelMsg() panelMsg = " + sb.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Reached through Invoke from Save; an empty message clears the control's error mark.
        /// </summary>
        private void SetErrorMsg(Control ctrl, String sErrorMsg) {
            errorProvider1.SetError(ctrl, sErrorMsg);
        }

        /// <summary>
        /// Invoked from Save so a section with a failed field opens to show it.
        /// </summary>
        private void ExpandSection() {
            if (cpnlSection.Collapsed) cpnlSection.Collapsed = false;
        }

        /// <summary>
        /// Runs the location box through the checker registered in the constructor and returns its
        /// verdict.
        /// </summary>
        internal bool ValidateSection()
        {
            bool bRet = true;
            bRet &= locationChecker.CheckAllAndAlarm(false);
            return bRet;
        }

        #endregion

        /// <summary>
        /// Moving the panel repaints the device picture through ResetPicDevice.
        /// </summary>
        private void cpnlSection_LocationChanged(object sender, EventArgs e) {
            ResetPicDevice();
        }


        /// <summary>
        /// Refresh forces an immediate repaint of the picture box, done only after a bitmap has
        /// been produced.
        /// </summary>
        internal void ResetPicDevice()
        {
            if (deviceBitmap != null)
            {
                picDevice3D.Refresh();
            }
        }
    }
}
