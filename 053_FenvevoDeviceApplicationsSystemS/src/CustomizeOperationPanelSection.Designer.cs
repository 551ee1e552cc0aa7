using System;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    partial class CustomizeOperationPanelSection : PropSectionControl
    {
        #region Fields (27) 

        private const string _sectionId = "Customize operation panel";
        public const string On = "On";
        public const string Off = "Off";

        private System.ComponentModel.IContainer components = null;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel panelStatusJobCancel;
        private RadioButton radioButtonStatusJobCancelOff;
        private RadioButton radioButtonStatusJobCancelOn;
        private Label labelStatusJobCancel;
        private Panel panelWallpaper;
        private ComboBoxExt comboBoxWallpaper;
        private Label labelWallpaper;
        private Panel panelFunctionNames;
        private TableLayoutPanel tableLayoutPanelFunctionNames;
        private ToolStrip toolStrip;
        private ToolStripButton toolStripButtonModify;
        private ToolStripButton toolStripButtonDown;
        private ToolStripButton toolStripButtonUp;
        private ListView listViewFunctionItems;
        private ColumnHeader columnHeaderFunctionName;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabelTotal;
        private ToolStripStatusLabel toolStripStatusLabelTotalValue;
        private ToolStripStatusLabel toolStripStatusLabelItems;
        private Panel panelCustomizeTaskbar;
        private Label labelCustomizeTaskbar;
        private Panel panelHelp;
        private RadioButton radioButtonHelpOff;
        private RadioButton radioButtonHelpOn;
        private Label labelHelp;
        private Panel panelLanguage;
        private RadioButton radioButtonLanguageOff;
        private RadioButton radioButtonLanguageOn;
        private Label labelLanguage;
        private Panel panelAccessibilityStandard;
        private RadioButton radioButtonAccessibilityStandardOff;
        private RadioButton radioButtonAccessibilityStandardOn;
        private Label labelAccessibilityStandard;
        private Panel panelProgram;
        private RadioButton radioButtonProgramOff;
        private RadioButton radioButtonProgramOn;
        private Label labelProgram;
        private Panel panelMessageBoard;
        private RadioButton radioButtonMessageBoardOff;
        private RadioButton radioButtonMessageBoardOn;
        private Label labelMessageBoard;
        private Panel panelSystemMenu;
        private RadioButton radioButtonSystemMenuOff;
        private RadioButton radioButtonSystemMenuOn;
        private Label labelSystemMenu;
        private Panel panelDeviceInformation;
        private RadioButton radioButtonDeviceInformationOff;
        private RadioButton radioButtonDeviceInformationOn;
        private Label labelDeviceInformation;
        private Panel panelFunctionKeySettings;
        private Label labelFunctionKeyUsage;
        private Panel panelFunctionKeyCopy;
        private RadioButton radioButtonFuntionKeyCopyOff;
        private RadioButton radioButtonFunctionKeyCopyOn;
        private Label labelFunctionKeyCopy;
        private Panel panelFunctionKeySend;
        private RadioButton radioButtonFunctionKeySendOff;
        private RadioButton radioButtonFunctionKeySendOn;
        private Label labelFunctionKeySend;
        private Panel panelFunctionKeyFax;
        private RadioButton radioButtonFunctionKeyFaxOff;
        private RadioButton radioButtonFunctionKeyFaxOn;
        private Label labelFunctionKeyFax;
        private Panel panelCustomizeDesktop;
        private Label labelCustomizeDesktop;
        private ColumnHeader columnHeaderOrder;
        private ColumnHeader columnHeaderType;

        #endregion Fields 

        #region Properties (3) 

        public override string SectionId
        {
            get
            {
                return _sectionId;
            }
        }

        public override Panel SectionPanel
        {
            get { return cpnlSection; }

        }

        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }
        #endregion Properties 

        #region Methods (25) 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code 

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(CustomizeOperationPanelSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelCustomizeDesktop = new System.Windows.Forms.Panel();
            this.labelCustomizeDesktop = new System.Windows.Forms.Label();
            this.panelFunctionNames = new System.Windows.Forms.Panel();
            this.tableLayoutPanelFunctionNames = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonModify = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUp = new System.Windows.Forms.ToolStripButton();
            this.listViewFunctionItems = new System.Windows.Forms.ListView();
            this.columnHeaderFunctionName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderType = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderOrder = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelTotal = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelTotalValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelItems = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelCustomizeTaskbar = new System.Windows.Forms.Panel();
            this.labelCustomizeTaskbar = new System.Windows.Forms.Label();
            this.panelStatusJobCancel = new System.Windows.Forms.Panel();
            this.radioButtonStatusJobCancelOff = new System.Windows.Forms.RadioButton();
            this.radioButtonStatusJobCancelOn = new System.Windows.Forms.RadioButton();
            this.labelStatusJobCancel = new System.Windows.Forms.Label();
            this.panelHelp = new System.Windows.Forms.Panel();
            this.radioButtonHelpOff = new System.Windows.Forms.RadioButton();
            this.radioButtonHelpOn = new System.Windows.Forms.RadioButton();
            this.labelHelp = new System.Windows.Forms.Label();
            this.panelLanguage = new System.Windows.Forms.Panel();
            this.radioButtonLanguageOff = new System.Windows.Forms.RadioButton();
            this.radioButtonLanguageOn = new System.Windows.Forms.RadioButton();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.panelAccessibilityStandard = new System.Windows.Forms.Panel();
            this.radioButtonAccessibilityStandardOff = new System.Windows.Forms.RadioButton();
            this.radioButtonAccessibilityStandardOn = new System.Windows.Forms.RadioButton();
            this.labelAccessibilityStandard = new System.Windows.Forms.Label();
            this.panelProgram = new System.Windows.Forms.Panel();
            this.radioButtonProgramOff = new System.Windows.Forms.RadioButton();
            this.radioButtonProgramOn = new System.Windows.Forms.RadioButton();
            this.labelProgram = new System.Windows.Forms.Label();
            this.panelMessageBoard = new System.Windows.Forms.Panel();
            this.radioButtonMessageBoardOff = new System.Windows.Forms.RadioButton();
            this.radioButtonMessageBoardOn = new System.Windows.Forms.RadioButton();
            this.labelMessageBoard = new System.Windows.Forms.Label();
            this.panelSystemMenu = new System.Windows.Forms.Panel();
            this.radioButtonSystemMenuOff = new System.Windows.Forms.RadioButton();
            this.radioButtonSystemMenuOn = new System.Windows.Forms.RadioButton();
            this.labelSystemMenu = new System.Windows.Forms.Label();
            this.panelDeviceInformation = new System.Windows.Forms.Panel();
            this.radioButtonDeviceInformationOff = new System.Windows.Forms.RadioButton();
            this.radioButtonDeviceInformationOn = new System.Windows.Forms.RadioButton();
            this.labelDeviceInformation = new System.Windows.Forms.Label();
            this.panelWallpaper = new System.Windows.Forms.Panel();
            this.comboBoxWallpaper = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.labelWallpaper = new System.Windows.Forms.Label();
            this.panelFunctionKeySettings = new System.Windows.Forms.Panel();
            this.labelFunctionKeyUsage = new System.Windows.Forms.Label();
            this.panelFunctionKeyCopy = new System.Windows.Forms.Panel();
            this.radioButtonFuntionKeyCopyOff = new System.Windows.Forms.RadioButton();
            this.radioButtonFunctionKeyCopyOn = new System.Windows.Forms.RadioButton();
            this.labelFunctionKeyCopy = new System.Windows.Forms.Label();
            this.panelFunctionKeySend = new System.Windows.Forms.Panel();
            this.radioButtonFunctionKeySendOff = new System.Windows.Forms.RadioButton();
            this.radioButtonFunctionKeySendOn = new System.Windows.Forms.RadioButton();
            this.labelFunctionKeySend = new System.Windows.Forms.Label();
            this.panelFunctionKeyFax = new System.Windows.Forms.Panel();
            this.radioButtonFunctionKeyFaxOff = new System.Windows.Forms.RadioButton();
            this.radioButtonFunctionKeyFaxOn = new System.Windows.Forms.RadioButton();
            this.labelFunctionKeyFax = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.panelCustomizeDesktop.SuspendLayout();
            this.panelFunctionNames.SuspendLayout();
            this.tableLayoutPanelFunctionNames.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panelCustomizeTaskbar.SuspendLayout();
            this.panelStatusJobCancel.SuspendLayout();
            this.panelHelp.SuspendLayout();
            this.panelLanguage.SuspendLayout();
            this.panelAccessibilityStandard.SuspendLayout();
            this.panelProgram.SuspendLayout();
            this.panelMessageBoard.SuspendLayout();
            this.panelSystemMenu.SuspendLayout();
            this.panelDeviceInformation.SuspendLayout();
            this.panelWallpaper.SuspendLayout();
            this.panelFunctionKeySettings.SuspendLayout();
            this.panelFunctionKeyCopy.SuspendLayout();
            this.panelFunctionKeySend.SuspendLayout();
            this.panelFunctionKeyFax.SuspendLayout();
            this.SuspendLayout();
            // 
            // cpnlSection
            // 
            resources.ApplyResources(this.cpnlSection, "cpnlSection");
            this.cpnlSection.BackColor = System.Drawing.Color.White;
            this.cpnlSection.Collapsed = false;
            this.cpnlSection.Controls.Add(this.flowPanel);
            this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            this.cpnlSection.Name = "cpnlSection";
            this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.Controls.Add(this.panelCustomizeDesktop);
            this.flowPanel.Controls.Add(this.panelFunctionNames);
            this.flowPanel.Controls.Add(this.panelCustomizeTaskbar);
            this.flowPanel.Controls.Add(this.panelStatusJobCancel);
            this.flowPanel.Controls.Add(this.panelHelp);
            this.flowPanel.Controls.Add(this.panelLanguage);
            this.flowPanel.Controls.Add(this.panelAccessibilityStandard);
            this.flowPanel.Controls.Add(this.panelProgram);
            this.flowPanel.Controls.Add(this.panelMessageBoard);
            this.flowPanel.Controls.Add(this.panelSystemMenu);
            this.flowPanel.Controls.Add(this.panelDeviceInformation);
            this.flowPanel.Controls.Add(this.panelWallpaper);
            this.flowPanel.Controls.Add(this.panelFunctionKeySettings);
            this.flowPanel.Controls.Add(this.panelFunctionKeyCopy);
            this.flowPanel.Controls.Add(this.panelFunctionKeySend);
            this.flowPanel.Controls.Add(this.panelFunctionKeyFax);
            this.flowPanel.Name = "flowPanel";
            // 
            // panelCustomizeDesktop
            // 
            this.panelCustomizeDesktop.BackColor = System.Drawing.Color.Transparent;
            this.panelCustomizeDesktop.Controls.Add(this.labelCustomizeDesktop);
            resources.ApplyResources(this.panelCustomizeDesktop, "panelCustomizeDesktop");
            this.panelCustomizeDesktop.Name = "panelCustomizeDesktop";
            // 
            // labelCustomizeDesktop
            // 
            resources.ApplyResources(this.labelCustomizeDesktop, "labelCustomizeDesktop");
            this.labelCustomizeDesktop.Name = "labelCustomizeDesktop";
            // 
            // panelFunctionNames
            // 
            this.panelFunctionNames.BackColor = System.Drawing.Color.Transparent;
            this.panelFunctionNames.Controls.Add(this.tableLayoutPanelFunctionNames);
            resources.ApplyResources(this.panelFunctionNames, "panelFunctionNames");
            this.panelFunctionNames.Name = "panelFunctionNames";
            // 
            // tableLayoutPanelFunctionNames
            // 
            resources.ApplyResources(this.tableLayoutPanelFunctionNames, "tableLayoutPanelFunctionNames");
            this.tableLayoutPanelFunctionNames.Controls.Add(this.toolStrip, 0, 0);
            this.tableLayoutPanelFunctionNames.Controls.Add(this.listViewFunctionItems, 0, 1);
            this.tableLayoutPanelFunctionNames.Controls.Add(this.statusStrip, 0, 2);
            this.tableLayoutPanelFunctionNames.Name = "tableLayoutPanelFunctionNames";
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonModify,
            this.toolStripButtonDown,
            this.toolStripButtonUp});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // toolStripButtonModify
            // 
            resources.ApplyResources(this.toolStripButtonModify, "toolStripButtonModify");
            this.toolStripButtonModify.AutoToolTip = false;
            this.toolStripButtonModify.Name = "toolStripButtonModify";
            this.toolStripButtonModify.Click += new EventHandler(this.ToolStripButtonModifyClick);
            // 
            // toolStripButtonDown
            // 
            this.toolStripButtonDown.Alignment = ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripButtonDown, "toolStripButtonDown");
            this.toolStripButtonDown.AutoToolTip = false;
            this.toolStripButtonDown.Name = "toolStripButtonDown";
            this.toolStripButtonDown.Click += new EventHandler(this.ToolStripButtonDownClick);
            // 
            // toolStripButtonUp
            // 
            this.toolStripButtonUp.Alignment = ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolStripButtonUp, "toolStripButtonUp");
            this.toolStripButtonUp.AutoToolTip = false;
            this.toolStripButtonUp.Name = "toolStripButtonUp";
            this.toolStripButtonUp.Click += new EventHandler(this.ToolStripButtonUpClick);
            // 
            // listViewFunctionItems
            // 
            this.listViewFunctionItems.Columns.AddRange(new ColumnHeader[] {
            this.columnHeaderFunctionName,
            this.columnHeaderType,
            this.columnHeaderOrder});
            resources.ApplyResources(this.listViewFunctionItems, "listViewFunctionItems");
            this.listViewFunctionItems.FullRowSelect = true;
            this.listViewFunctionItems.HideSelection = false;
            this.listViewFunctionItems.MultiSelect = false;
            this.listViewFunctionItems.Name = "listViewFunctionItems";
            this.listViewFunctionItems.UseCompatibleStateImageBehavior = false;
            this.listViewFunctionItems.View = System.Windows.Forms.View.Details;
            this.listViewFunctionItems.SelectedIndexChanged += new System.EventHandler(this.ListViewFunctionItemsSelectedIndexChanged);
            // 
            // columnHeaderFunctionName
            // 
            resources.ApplyResources(this.columnHeaderFunctionName, "columnHeaderFunctionName");
            // 
            // columnHeaderType
            // 
            resources.ApplyResources(this.columnHeaderType, "columnHeaderType");
            // 
            // columnHeaderOrder
            // 
            resources.ApplyResources(this.columnHeaderOrder, "columnHeaderOrder");
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabelTotal,
            this.toolStripStatusLabelTotalValue,
            this.toolStripStatusLabelItems});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabelTotal
            // 
            this.toolStripStatusLabelTotal.Name = "toolStripStatusLabelTotal";
            resources.ApplyResources(this.toolStripStatusLabelTotal, "toolStripStatusLabelTotal");
            // 
            // toolStripStatusLabelTotalValue
            // 
            this.toolStripStatusLabelTotalValue.Name = "toolStripStatusLabelTotalValue";
            resources.ApplyResources(this.toolStripStatusLabelTotalValue, "toolStripStatusLabelTotalValue");
            // 
            // toolStripStatusLabelItems
            // 
            this.toolStripStatusLabelItems.Name = "toolStripStatusLabelItems";
            resources.ApplyResources(this.toolStripStatusLabelItems, "toolStripStatusLabelItems");
            // 
            // panelCustomizeTaskbar
            // 
            this.panelCustomizeTaskbar.BackColor = System.Drawing.Color.Transparent;
            this.panelCustomizeTaskbar.Controls.Add(this.labelCustomizeTaskbar);
            resources.ApplyResources(this.panelCustomizeTaskbar, "panelCustomizeTaskbar");
            this.panelCustomizeTaskbar.Name = "panelCustomizeTaskbar";
            // 
            // labelCustomizeTaskbar
            // 
            resources.ApplyResources(this.labelCustomizeTaskbar, "labelCustomizeTaskbar");
            this.labelCustomizeTaskbar.Name = "labelCustomizeTaskbar";
            // 
            // panelStatusJobCancel
            // 
            this.panelStatusJobCancel.BackColor = System.Drawing.Color.Transparent;
            this.panelStatusJobCancel.Controls.Add(this.radioButtonStatusJobCancelOff);
            this.panelStatusJobCancel.Controls.Add(this.radioButtonStatusJobCancelOn);
            this.panelStatusJobCancel.Controls.Add(this.labelStatusJobCancel);
            resources.ApplyResources(this.panelStatusJobCancel, "panelStatusJobCancel");
            this.panelStatusJobCancel.Name = "panelStatusJobCancel";
            // 
            // radioButtonStatusJobCancelOff
            // 
            resources.ApplyResources(this.radioButtonStatusJobCancelOff, "radioButtonStatusJobCancelOff");
            this.radioButtonStatusJobCancelOff.Name = "radioButtonStatusJobCancelOff";
            this.radioButtonStatusJobCancelOff.TabStop = true;
            this.radioButtonStatusJobCancelOff.Tag = Off;
            this.radioButtonStatusJobCancelOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonStatusJobCancelOn
            // 
            resources.ApplyResources(this.radioButtonStatusJobCancelOn, "radioButtonStatusJobCancelOn");
            this.radioButtonStatusJobCancelOn.Name = "radioButtonStatusJobCancelOn";
            this.radioButtonStatusJobCancelOn.TabStop = true;
            this.radioButtonStatusJobCancelOn.Tag = On;
            this.radioButtonStatusJobCancelOn.UseVisualStyleBackColor = true;
            // 
            // labelStatusJobCancel
            // 
            resources.ApplyResources(this.labelStatusJobCancel, "labelStatusJobCancel");
            this.labelStatusJobCancel.Name = "labelStatusJobCancel";
            // 
            // panelHelp
            // 
            this.panelHelp.BackColor = System.Drawing.Color.Transparent;
            this.panelHelp.Controls.Add(this.radioButtonHelpOff);
            this.panelHelp.Controls.Add(this.radioButtonHelpOn);
            this.panelHelp.Controls.Add(this.labelHelp);
            resources.ApplyResources(this.panelHelp, "panelHelp");
            this.panelHelp.Name = "panelHelp";
            // 
            // radioButtonHelpOff
            // 
            resources.ApplyResources(this.radioButtonHelpOff, "radioButtonHelpOff");
            this.radioButtonHelpOff.Name = "radioButtonHelpOff";
            this.radioButtonHelpOff.TabStop = true;
            this.radioButtonHelpOff.Tag = Off;
            this.radioButtonHelpOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonHelpOn
            // 
            resources.ApplyResources(this.radioButtonHelpOn, "radioButtonHelpOn");
            this.radioButtonHelpOn.Name = "radioButtonHelpOn";
            this.radioButtonHelpOn.TabStop = true;
            this.radioButtonHelpOn.Tag = On;
            this.radioButtonHelpOn.UseVisualStyleBackColor = true;
            // 
            // labelHelp
            // 
            resources.ApplyResources(this.labelHelp, "labelHelp");
            this.labelHelp.Name = "labelHelp";
            // 
            // panelLanguage
            // 
            this.panelLanguage.BackColor = System.Drawing.Color.Transparent;
            this.panelLanguage.Controls.Add(this.radioButtonLanguageOff);
            this.panelLanguage.Controls.Add(this.radioButtonLanguageOn);
            this.panelLanguage.Controls.Add(this.labelLanguage);
            resources.ApplyResources(this.panelLanguage, "panelLanguage");
            this.panelLanguage.Name = "panelLanguage";
            // 
            // radioButtonLanguageOff
            // 
            resources.ApplyResources(this.radioButtonLanguageOff, "radioButtonLanguageOff");
            this.radioButtonLanguageOff.Name = "radioButtonLanguageOff";
            this.radioButtonLanguageOff.TabStop = true;
            this.radioButtonLanguageOff.Tag = Off;
            this.radioButtonLanguageOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonLanguageOn
            // 
            resources.ApplyResources(this.radioButtonLanguageOn, "radioButtonLanguageOn");
            this.radioButtonLanguageOn.Name = "radioButtonLanguageOn";
            this.radioButtonLanguageOn.TabStop = true;
            this.radioButtonLanguageOn.Tag = On;
            this.radioButtonLanguageOn.UseVisualStyleBackColor = true;
            // 
            // labelLanguage
            // 
            resources.ApplyResources(this.labelLanguage, "labelLanguage");
            this.labelLanguage.Name = "labelLanguage";
            // 
            // panelAccessibilityStandard
            // 
            this.panelAccessibilityStandard.BackColor = System.Drawing.Color.Transparent;
            this.panelAccessibilityStandard.Controls.Add(this.radioButtonAccessibilityStandardOff);
            this.panelAccessibilityStandard.Controls.Add(this.radioButtonAccessibilityStandardOn);
            this.panelAccessibilityStandard.Controls.Add(this.labelAccessibilityStandard);
            resources.ApplyResources(this.panelAccessibilityStandard, "panelAccessibilityStandard");
            this.panelAccessibilityStandard.Name = "panelAccessibilityStandard";
            // 
            // radioButtonAccessibilityStandardOff
            // 
            resources.ApplyResources(this.radioButtonAccessibilityStandardOff, "radioButtonAccessibilityStandardOff");
            this.radioButtonAccessibilityStandardOff.Name = "radioButtonAccessibilityStandardOff";
            this.radioButtonAccessibilityStandardOff.TabStop = true;
            this.radioButtonAccessibilityStandardOff.Tag = Off;
            this.radioButtonAccessibilityStandardOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonAccessibilityStandardOn
            // 
            resources.ApplyResources(this.radioButtonAccessibilityStandardOn, "radioButtonAccessibilityStandardOn");
            this.radioButtonAccessibilityStandardOn.Name = "radioButtonAccessibilityStandardOn";
            this.radioButtonAccessibilityStandardOn.TabStop = true;
            this.radioButtonAccessibilityStandardOn.Tag = On;
            this.radioButtonAccessibilityStandardOn.UseVisualStyleBackColor = true;
            // 
            // labelAccessibilityStandard
            // 
            resources.ApplyResources(this.labelAccessibilityStandard, "labelAccessibilityStandard");
            this.labelAccessibilityStandard.Name = "labelAccessibilityStandard";
            // 
            // panelProgram
            // 
            this.panelProgram.BackColor = System.Drawing.Color.Transparent;
            this.panelProgram.Controls.Add(this.radioButtonProgramOff);
            this.panelProgram.Controls.Add(this.radioButtonProgramOn);
            this.panelProgram.Controls.Add(this.labelProgram);
            resources.ApplyResources(this.panelProgram, "panelProgram");
            this.panelProgram.Name = "panelProgram";
            // 
            // radioButtonProgramOff
            // 
            resources.ApplyResources(this.radioButtonProgramOff, "radioButtonProgramOff");
            this.radioButtonProgramOff.Name = "radioButtonProgramOff";
            this.radioButtonProgramOff.TabStop = true;
            this.radioButtonProgramOff.Tag = Off;
            this.radioButtonProgramOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonProgramOn
            // 
            resources.ApplyResources(this.radioButtonProgramOn, "radioButtonProgramOn");
            this.radioButtonProgramOn.Name = "radioButtonProgramOn";
            this.radioButtonProgramOn.TabStop = true;
            this.radioButtonProgramOn.Tag = On;
            this.radioButtonProgramOn.UseVisualStyleBackColor = true;
            // 
            // labelProgram
            // 
            resources.ApplyResources(this.labelProgram, "labelProgram");
            this.labelProgram.Name = "labelProgram";
            // 
            // panelMessageBoard
            // 
            this.panelMessageBoard.BackColor = System.Drawing.Color.Transparent;
            this.panelMessageBoard.Controls.Add(this.radioButtonMessageBoardOff);
            this.panelMessageBoard.Controls.Add(this.radioButtonMessageBoardOn);
            this.panelMessageBoard.Controls.Add(this.labelMessageBoard);
            resources.ApplyResources(this.panelMessageBoard, "panelMessageBoard");
            this.panelMessageBoard.Name = "panelMessageBoard";
            // 
            // radioButtonMessageBoardOff
            // 
            resources.ApplyResources(this.radioButtonMessageBoardOff, "radioButtonMessageBoardOff");
            this.radioButtonMessageBoardOff.Name = "radioButtonMessageBoardOff";
            this.radioButtonMessageBoardOff.TabStop = true;
            this.radioButtonMessageBoardOff.Tag = Off;
            this.radioButtonMessageBoardOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonMessageBoardOn
            // 
            resources.ApplyResources(this.radioButtonMessageBoardOn, "radioButtonMessageBoardOn");
            this.radioButtonMessageBoardOn.Name = "radioButtonMessageBoardOn";
            this.radioButtonMessageBoardOn.TabStop = true;
            this.radioButtonMessageBoardOn.Tag = On;
            this.radioButtonMessageBoardOn.UseVisualStyleBackColor = true;
            // 
            // labelMessageBoard
            // 
            resources.ApplyResources(this.labelMessageBoard, "labelMessageBoard");
            this.labelMessageBoard.Name = "labelMessageBoard";
            // 
            // panelSystemMenu
            // 
            this.panelSystemMenu.BackColor = System.Drawing.Color.Transparent;
            this.panelSystemMenu.Controls.Add(this.radioButtonSystemMenuOff);
            this.panelSystemMenu.Controls.Add(this.radioButtonSystemMenuOn);
            this.panelSystemMenu.Controls.Add(this.labelSystemMenu);
            resources.ApplyResources(this.panelSystemMenu, "panelSystemMenu");
            this.panelSystemMenu.Name = "panelSystemMenu";
            // 
            // radioButtonSystemMenuOff
            // 
            resources.ApplyResources(this.radioButtonSystemMenuOff, "radioButtonSystemMenuOff");
            this.radioButtonSystemMenuOff.Name = "radioButtonSystemMenuOff";
            this.radioButtonSystemMenuOff.TabStop = true;
            this.radioButtonSystemMenuOff.Tag = Off;
            this.radioButtonSystemMenuOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonSystemMenuOn
            // 
            resources.ApplyResources(this.radioButtonSystemMenuOn, "radioButtonSystemMenuOn");
            this.radioButtonSystemMenuOn.Name = "radioButtonSystemMenuOn";
            this.radioButtonSystemMenuOn.TabStop = true;
            this.radioButtonSystemMenuOn.Tag = On;
            this.radioButtonSystemMenuOn.UseVisualStyleBackColor = true;
            // 
            // labelSystemMenu
            // 
            resources.ApplyResources(this.labelSystemMenu, "labelSystemMenu");
            this.labelSystemMenu.Name = "labelSystemMenu";
            // 
            // panelDeviceInformation
            // 
            this.panelDeviceInformation.BackColor = System.Drawing.Color.Transparent;
            this.panelDeviceInformation.Controls.Add(this.radioButtonDeviceInformationOff);
            this.panelDeviceInformation.Controls.Add(this.radioButtonDeviceInformationOn);
            this.panelDeviceInformation.Controls.Add(this.labelDeviceInformation);
            resources.ApplyResources(this.panelDeviceInformation, "panelDeviceInformation");
            this.panelDeviceInformation.Name = "panelDeviceInformation";
            // 
            // radioButtonDeviceInformationOff
            // 
            resources.ApplyResources(this.radioButtonDeviceInformationOff, "radioButtonDeviceInformationOff");
            this.radioButtonDeviceInformationOff.Name = "radioButtonDeviceInformationOff";
            this.radioButtonDeviceInformationOff.TabStop = true;
            this.radioButtonDeviceInformationOff.Tag = Off;
            this.radioButtonDeviceInformationOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonDeviceInformationOn
            // 
            resources.ApplyResources(this.radioButtonDeviceInformationOn, "radioButtonDeviceInformationOn");
            this.radioButtonDeviceInformationOn.Name = "radioButtonDeviceInformationOn";
            this.radioButtonDeviceInformationOn.TabStop = true;
            this.radioButtonDeviceInformationOn.Tag = On;
            this.radioButtonDeviceInformationOn.UseVisualStyleBackColor = true;
            // 
            // labelDeviceInformation
            // 
            resources.ApplyResources(this.labelDeviceInformation, "labelDeviceInformation");
            this.labelDeviceInformation.Name = "labelDeviceInformation";
            // 
            // panelWallpaper
            // 
            this.panelWallpaper.BackColor = System.Drawing.Color.Transparent;
            this.panelWallpaper.Controls.Add(this.comboBoxWallpaper);
            this.panelWallpaper.Controls.Add(this.labelWallpaper);
            resources.ApplyResources(this.panelWallpaper, "panelWallpaper");
            this.panelWallpaper.Name = "panelWallpaper";
            // 
            // comboBoxWallpaper
            // 
            this.comboBoxWallpaper.DataSourceExt = null;
            this.comboBoxWallpaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWallpaper.FormattingEnabled = true;
            this.comboBoxWallpaper.IsMultiSetStyle = false;
            this.comboBoxWallpaper.Items.AddRange(new object[] {
            resources.GetString("comboBoxWallpaper.Items")});
            resources.ApplyResources(this.comboBoxWallpaper, "comboBoxWallpaper");
            this.comboBoxWallpaper.Name = "comboBoxWallpaper";
            this.comboBoxWallpaper.SelectedIndexExt = -1;
            this.comboBoxWallpaper.SelectedLSItem = null;
            this.comboBoxWallpaper.SelectedLSString = null;
            // 
            // labelWallpaper
            // 
            resources.ApplyResources(this.labelWallpaper, "labelWallpaper");
            this.labelWallpaper.Name = "labelWallpaper";
            // 
            // panelFunctionKeySettings
            // 
            this.panelFunctionKeySettings.BackColor = System.Drawing.Color.Transparent;
            this.panelFunctionKeySettings.Controls.Add(this.labelFunctionKeyUsage);
            resources.ApplyResources(this.panelFunctionKeySettings, "panelFunctionKeySettings");
            this.panelFunctionKeySettings.Name = "panelFunctionKeySettings";
            // 
            // labelFunctionKeyUsage
            // 
            resources.ApplyResources(this.labelFunctionKeyUsage, "labelFunctionKeyUsage");
            this.labelFunctionKeyUsage.Name = "labelFunctionKeyUsage";
            // 
            // panelFunctionKeyCopy
            // 
            this.panelFunctionKeyCopy.BackColor = System.Drawing.Color.Transparent;
            this.panelFunctionKeyCopy.Controls.Add(this.radioButtonFuntionKeyCopyOff);
            this.panelFunctionKeyCopy.Controls.Add(this.radioButtonFunctionKeyCopyOn);
            this.panelFunctionKeyCopy.Controls.Add(this.labelFunctionKeyCopy);
            resources.ApplyResources(this.panelFunctionKeyCopy, "panelFunctionKeyCopy");
            this.panelFunctionKeyCopy.Name = "panelFunctionKeyCopy";
            // 
            // radioButtonFuntionKeyCopyOff
            // 
            resources.ApplyResources(this.radioButtonFuntionKeyCopyOff, "radioButtonFuntionKeyCopyOff");
            this.radioButtonFuntionKeyCopyOff.Name = "radioButtonFuntionKeyCopyOff";
            this.radioButtonFuntionKeyCopyOff.TabStop = true;
            this.radioButtonFuntionKeyCopyOff.Tag = Off;
            this.radioButtonFuntionKeyCopyOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonFunctionKeyCopyOn
            // 
            resources.ApplyResources(this.radioButtonFunctionKeyCopyOn, "radioButtonFunctionKeyCopyOn");
            this.radioButtonFunctionKeyCopyOn.Name = "radioButtonFunctionKeyCopyOn";
            this.radioButtonFunctionKeyCopyOn.TabStop = true;
            this.radioButtonFunctionKeyCopyOn.Tag = On;
            this.radioButtonFunctionKeyCopyOn.UseVisualStyleBackColor = true;
            // 
            // labelFunctionKeyCopy
            // 
            resources.ApplyResources(this.labelFunctionKeyCopy, "labelFunctionKeyCopy");
            this.labelFunctionKeyCopy.Name = "labelFunctionKeyCopy";
            // 
            // panelFunctionKeySend
            // 
            this.panelFunctionKeySend.BackColor = System.Drawing.Color.Transparent;
            this.panelFunctionKeySend.Controls.Add(this.radioButtonFunctionKeySendOff);
            this.panelFunctionKeySend.Controls.Add(this.radioButtonFunctionKeySendOn);
            this.panelFunctionKeySend.Controls.Add(this.labelFunctionKeySend);
            resources.ApplyResources(this.panelFunctionKeySend, "panelFunctionKeySend");
            this.panelFunctionKeySend.Name = "panelFunctionKeySend";
            // 
            // radioButtonFunctionKeySendOff
            // 
            resources.ApplyResources(this.radioButtonFunctionKeySendOff, "radioButtonFunctionKeySendOff");
            this.radioButtonFunctionKeySendOff.Name = "radioButtonFunctionKeySendOff";
            this.radioButtonFunctionKeySendOff.TabStop = true;
            this.radioButtonFunctionKeySendOff.Tag = Off;
            this.radioButtonFunctionKeySendOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonFunctionKeySendOn
            // 
            resources.ApplyResources(this.radioButtonFunctionKeySendOn, "radioButtonFunctionKeySendOn");
            this.radioButtonFunctionKeySendOn.Name = "radioButtonFunctionKeySendOn";
            this.radioButtonFunctionKeySendOn.TabStop = true;
            this.radioButtonFunctionKeySendOn.Tag = On;
            this.radioButtonFunctionKeySendOn.UseVisualStyleBackColor = true;
            // 
            // labelFunctionKeySend
            // 
            resources.ApplyResources(this.labelFunctionKeySend, "labelFunctionKeySend");
            this.labelFunctionKeySend.Name = "labelFunctionKeySend";
            // 
            // panelFunctionKeyFax
            // 
            this.panelFunctionKeyFax.BackColor = System.Drawing.Color.Transparent;
            this.panelFunctionKeyFax.Controls.Add(this.radioButtonFunctionKeyFaxOff);
            this.panelFunctionKeyFax.Controls.Add(this.radioButtonFunctionKeyFaxOn);
            this.panelFunctionKeyFax.Controls.Add(this.labelFunctionKeyFax);
            resources.ApplyResources(this.panelFunctionKeyFax, "panelFunctionKeyFax");
            this.panelFunctionKeyFax.Name = "panelFunctionKeyFax";
            // 
            // radioButtonFunctionKeyFaxOff
            // 
            resources.ApplyResources(this.radioButtonFunctionKeyFaxOff, "radioButtonFunctionKeyFaxOff");
            this.radioButtonFunctionKeyFaxOff.Name = "radioButtonFunctionKeyFaxOff";
            this.radioButtonFunctionKeyFaxOff.TabStop = true;
            this.radioButtonFunctionKeyFaxOff.Tag = Off;
            this.radioButtonFunctionKeyFaxOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonFunctionKeyFaxOn
            // 
            resources.ApplyResources(this.radioButtonFunctionKeyFaxOn, "radioButtonFunctionKeyFaxOn");
            this.radioButtonFunctionKeyFaxOn.Name = "radioButtonFunctionKeyFaxOn";
            this.radioButtonFunctionKeyFaxOn.TabStop = true;
            this.radioButtonFunctionKeyFaxOn.Tag = On;
            this.radioButtonFunctionKeyFaxOn.UseVisualStyleBackColor = true;
            // 
            // labelFunctionKeyFax
            // 
            resources.ApplyResources(this.labelFunctionKeyFax, "labelFunctionKeyFax");
            this.labelFunctionKeyFax.Name = "labelFunctionKeyFax";
            // 
            // CustomizeOperationPanelSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "CustomizeOperationPanelSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.panelCustomizeDesktop.ResumeLayout(false);
            this.panelCustomizeDesktop.PerformLayout();
            this.panelFunctionNames.ResumeLayout(false);
            this.tableLayoutPanelFunctionNames.ResumeLayout(false);
            this.tableLayoutPanelFunctionNames.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelCustomizeTaskbar.ResumeLayout(false);
            this.panelCustomizeTaskbar.PerformLayout();
            this.panelStatusJobCancel.ResumeLayout(false);
            this.panelStatusJobCancel.PerformLayout();
            this.panelHelp.ResumeLayout(false);
            this.panelHelp.PerformLayout();
            this.panelLanguage.ResumeLayout(false);
            this.panelLanguage.PerformLayout();
            this.panelAccessibilityStandard.ResumeLayout(false);
            this.panelAccessibilityStandard.PerformLayout();
            this.panelProgram.ResumeLayout(false);
            this.panelProgram.PerformLayout();
            this.panelMessageBoard.ResumeLayout(false);
            this.panelMessageBoard.PerformLayout();
            this.panelSystemMenu.ResumeLayout(false);
            this.panelSystemMenu.PerformLayout();
            this.panelDeviceInformation.ResumeLayout(false);
            this.panelDeviceInformation.PerformLayout();
            this.panelWallpaper.ResumeLayout(false);
            this.panelWallpaper.PerformLayout();
            this.panelFunctionKeySettings.ResumeLayout(false);
            this.panelFunctionKeySettings.PerformLayout();
            this.panelFunctionKeyCopy.ResumeLayout(false);
            this.panelFunctionKeyCopy.PerformLayout();
            this.panelFunctionKeySend.ResumeLayout(false);
            this.panelFunctionKeySend.PerformLayout();
            this.panelFunctionKeyFax.ResumeLayout(false);
            this.panelFunctionKeyFax.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
        #endregion Methods 
    }
}
