/*
 * A settings panel for a device's management timers: auto reset, form feed timeout, auto sleep,
 * low power, error clear, interrupt, error job skip, job reception window and unlock code. The
 * constructor binds each timer's checkbox, trackbar and numeric box by property ID.
 * InitSectionEntity must run first: it decides fax support, tags each panel with its property ID
 * and builds the section entity. RenderPropertyValue then loads device values into the controls,
 * and in single-device mode it also asks the device for sleep and low power ranges.
 * GetPropertyValue reads values back; is_FAXBOARD, set during init, decides whether the job
 * reception controls are ever enabled.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Fenvevo.Core.Common.Gui;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;


using System.Collections;
#endregion

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    /// <summary>
    /// Management Timer Settings Panel
    /// </summary>
    public class MngmTimer : PropSectionControl
    {
        /// <summary>
        /// Lets FinishLoading marshal RbnPrintOnCheckedChanged onto the UI thread through Invoke.
        /// </summary>
        private delegate void CheckedDelegate(object o, EventArgs e);
        /// <summary>
        /// Default section identifier, returned and replaced through the SectionId property.
        /// </summary>
        private string sectionId = "Management Timer";
        /// <summary>
        /// Indicates whether this device is a FAX Board Model or not
        /// </summary>
        private bool is_FAXBOARD = true;

        /// <summary>
        /// List of control pairs
        /// Key - property ID
        /// </summary>
        private Dictionary<int, TrackNumericPair> trackNumericPairs = null;
        /// <summary>
        /// Stores autoslep timer access
        /// </summary>
        private PropertyEntity.PropertyAccess autoSleepAccess =
            PropertyEntity.PropertyAccess.Unknown;
        /// <summary>
        /// Builds section entity
        /// </summary>
        private readonly MngmTimerSectEntBuilder sectionEntityBuilder =
            new MngmTimerSectEntBuilder();

        #region Controls

        private IContainer components = null;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel pnlFormFeed;
        private Label lblSec2;
        private TrackBar trackFeedTimeout;
        private CheckBox chkFeedTimeout;
        private Panel pnlInterruptTimer;
        private Label lblInterruptCopyTimer;
        private TrackBar trackInterruptCopyTimer;
        private Label lblSec4;
        private Panel panel1;
        private Panel pnlAutoResetEnable;
        private CheckBox chkAutoResetTimer;
        private Panel pnlAutoResetValue;
        private Label lblSec;
        private Panel panel2;
        private Panel pnlAutoSleepEnabled;
        private CheckBox chkAutoSleep;
        private Panel pnlAutoSleepValue;
        private Label lblMinute;
        private Panel panel3;
        private Panel pnlLowPowerTimerValue;
        private Label lblMinute2;
        private TrackBar trackLowPowerTimer;
        private Panel panel4;
        private TrackBar trackAutoReset;
        private TrackBar trackAutoSleep;
        private Panel pnlAutoClearEnable;
        private CheckBox chkAutoErrorClear;
        private Panel pnlAutoClearValue;
        private TrackBar trackErrorClear;
        private Label lblSec3;
        private Panel panelJobRecTimer;
        private Label labelJobRecTimer;
        private Panel panelJobRecTimerStart;
        private Label labelStart;
        private Panel panelJobRecTimerEnd;
        private Label labelEnd;
        private Label labelLowPowerTimer;
        private Label lblDoubleDot;
        private NumericUpDownExt nmrStartMinutes;
        private Label lblDoubleDot2;
        private NumericUpDownExt nmrEndMinutes;
        private Label labelAutomaticSleepTimer;
        private Button buttonSetAutosleepTimer;
        private Panel pnlUnlockCode;
        private Label lblUnlockCode;
        private RadioButton rbnPrintOff;
        private RadioButton rbnPrintOn;
        private TextBox tbUnlockCode;
        private NumericUpDownExt numFeedTimeout;
        private NumericUpDownExt numInterruptCopyTimer;
        private NumericUpDownExt numAutoResetTimer;
        private NumericUpDownExt numAutoSleep;
        private NumericUpDownExt numLowPowerTimer;
        private NumericUpDownExt numErrorClearTimer;
        private NumericUpDownExt nmrStartHours;
        private NumericUpDownExt nmrEndHours;
        private Panel pnlSkipTimerMain;
        private Panel pnlErrorJobSkip;
        private CheckBox chkErrorJobSkip;
        private Panel pnlSkipTimer;
        private TrackBar trackSkipTimer;
        private NumericUpDownExt numSkipTimer;
        private Label lblSkipTimer;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private Panel panel8;
        private Panel panel9;
        private Panel panel12;

        #endregion

        /// <summary>
        /// Wires the collapse event and registers one binding per timer. Each binding starts
        /// disabled and is enabled only when RenderPropertyValue receives its property in
        /// single-device mode.
        /// </summary>
        public MngmTimer()
        {
            InitializeComponent();
            cpnlSection.PanelExpanding += new EventHandler(cpnlSection_OnPanelExpanding);

            // Bindings live in a dictionary keyed by property ID, so each ID can be bound only
            // once; a second Add with the same ID throws ArgumentException.
            AddBinding(UIProperty.SYS_AUTOCLEAR_PANEL_TIME, chkAutoResetTimer, trackAutoReset, numAutoResetTimer);
            AddBinding(UIProperty.SYS_FORM_FEED_TIMEOUT, chkFeedTimeout, trackFeedTimeout, numFeedTimeout);
            AddBinding(UIProperty.SYS_SLEEP_TIMER, chkAutoSleep, trackAutoSleep, numAutoSleep);
            // The low power and interrupt timers have no enable checkbox, so their pairs get null
            // for it.
            AddBinding(UIProperty.SYS_LOW_POWER_TIMER, null, trackLowPowerTimer, numLowPowerTimer);
            AddBinding(UIProperty.SYS_AUTO_ERROR_CLEAR_TIMEOUT, chkAutoErrorClear, trackErrorClear, numErrorClearTimer);
            AddBinding(UIProperty.SYS_INTERRUPT_TIMER, null, trackInterruptCopyTimer, numInterruptCopyTimer);
            AddBinding(UIProperty.SYS_SKIPTIMER, chkErrorJobSkip, trackSkipTimer, numSkipTimer);

            // The unlock code text box is checked against the N1 character pattern through the
            // base class value checker list.
            TextBoxValueCharSetChecker unlockCodeChecker =
                new TextBoxValueCharSetChecker(CharPatterns.N1);
            unlockCodeChecker.RegisterTextBox(tbUnlockCode);
            AddValueChecker(unlockCodeChecker);
        }

        /// <summary>
        /// Disposes the designer container's components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout: ten subsection panels stacked in flowPanel inside the collapsible
        /// cpnlSection. The Minimum and Maximum values set here are only starting ranges; the auto
        /// sleep and low power ranges are replaced in RenderPropertyValue when the device reports
        /// its own.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MngmTimer));
            cpnlSection = new AutoSizeCollapsible(components);
            flowPanel = new FlowLayoutPanel();
            panel2 = new Panel();
            pnlAutoSleepValue = new Panel();
            buttonSetAutosleepTimer = new Button();
            trackAutoSleep = new TrackBar();
            lblMinute = new Label();
            numAutoSleep = new NumericUpDownExt();
            pnlAutoSleepEnabled = new Panel();
            labelAutomaticSleepTimer = new Label();
            chkAutoSleep = new CheckBox();
            panel1 = new Panel();
            pnlAutoResetEnable = new Panel();
            chkAutoResetTimer = new CheckBox();
            pnlAutoResetValue = new Panel();
            trackAutoReset = new TrackBar();
            lblSec = new Label();
            numAutoResetTimer = new NumericUpDownExt();
            panel6 = new Panel();
            pnlFormFeed = new Panel();
            lblSec2 = new Label();
            numFeedTimeout = new NumericUpDownExt();
            trackFeedTimeout = new TrackBar();
            chkFeedTimeout = new CheckBox();
            panel3 = new Panel();
            pnlLowPowerTimerValue = new Panel();
            labelLowPowerTimer = new Label();
            lblMinute2 = new Label();
            numLowPowerTimer = new NumericUpDownExt();
            trackLowPowerTimer = new TrackBar();
            panel4 = new Panel();
            pnlAutoClearEnable = new Panel();
            chkAutoErrorClear = new CheckBox();
            pnlAutoClearValue = new Panel();
            trackErrorClear = new TrackBar();
            numErrorClearTimer = new NumericUpDownExt();
            lblSec3 = new Label();
            panel5 = new Panel();
            pnlInterruptTimer = new Panel();
            lblInterruptCopyTimer = new Label();
            trackInterruptCopyTimer = new TrackBar();
            numInterruptCopyTimer = new NumericUpDownExt();
            lblSec4 = new Label();
            pnlSkipTimerMain = new Panel();
            pnlErrorJobSkip = new Panel();
            chkErrorJobSkip = new CheckBox();
            pnlSkipTimer = new Panel();
            trackSkipTimer = new TrackBar();
            numSkipTimer = new NumericUpDownExt();
            lblSkipTimer = new Label();
            panel7 = new Panel();
            panelJobRecTimer = new Panel();
            rbnPrintOff = new RadioButton();
            rbnPrintOn = new RadioButton();
            labelJobRecTimer = new Label();
            panel8 = new Panel();
            panelJobRecTimerStart = new Panel();
            lblDoubleDot = new Label();
            nmrStartMinutes = new NumericUpDownExt();
            nmrStartHours = new NumericUpDownExt();
            labelStart = new Label();
            panel9 = new Panel();
            panelJobRecTimerEnd = new Panel();
            lblDoubleDot2 = new Label();
            nmrEndMinutes = new NumericUpDownExt();
            nmrEndHours = new NumericUpDownExt();
            labelEnd = new Label();
            panel12 = new Panel();
            pnlUnlockCode = new Panel();
            tbUnlockCode = new TextBox();
            lblUnlockCode = new Label();
            cpnlSection.SuspendLayout();
            flowPanel.SuspendLayout();
            panel2.SuspendLayout();
            pnlAutoSleepValue.SuspendLayout();
            ((ISupportInitialize)trackAutoSleep).BeginInit();
            ((ISupportInitialize)numAutoSleep).BeginInit();
            pnlAutoSleepEnabled.SuspendLayout();
            panel1.SuspendLayout();
            pnlAutoResetEnable.SuspendLayout();
            pnlAutoResetValue.SuspendLayout();
            ((ISupportInitialize)trackAutoReset).BeginInit();
            ((ISupportInitialize)numAutoResetTimer).BeginInit();
            panel6.SuspendLayout();
            pnlFormFeed.SuspendLayout();
            ((ISupportInitialize)numFeedTimeout).BeginInit();
            ((ISupportInitialize)trackFeedTimeout).BeginInit();
            panel3.SuspendLayout();
            pnlLowPowerTimerValue.SuspendLayout();
            ((ISupportInitialize)numLowPowerTimer).BeginInit();
            ((ISupportInitialize)trackLowPowerTimer).BeginInit();
            panel4.SuspendLayout();
            pnlAutoClearEnable.SuspendLayout();
            pnlAutoClearValue.SuspendLayout();
            ((ISupportInitialize)trackErrorClear).BeginInit();
            ((ISupportInitialize)numErrorClearTimer).BeginInit();
            panel5.SuspendLayout();
            pnlInterruptTimer.SuspendLayout();
            ((ISupportInitialize)trackInterruptCopyTimer).BeginInit();
            ((ISupportInitialize)numInterruptCopyTimer).BeginInit();
            pnlSkipTimerMain.SuspendLayout();
            pnlErrorJobSkip.SuspendLayout();
            pnlSkipTimer.SuspendLayout();
            ((ISupportInitialize)trackSkipTimer).BeginInit();
            ((ISupportInitialize)numSkipTimer).BeginInit();
            panel7.SuspendLayout();
            panelJobRecTimer.SuspendLayout();
            panel8.SuspendLayout();
            panelJobRecTimerStart.SuspendLayout();
            ((ISupportInitialize)nmrStartMinutes).BeginInit();
            ((ISupportInitialize)nmrStartHours).BeginInit();
            panel9.SuspendLayout();
            panelJobRecTimerEnd.SuspendLayout();
            ((ISupportInitialize)nmrEndMinutes).BeginInit();
            ((ISupportInitialize)nmrEndHours).BeginInit();
            panel12.SuspendLayout();
            pnlUnlockCode.SuspendLayout();
            SuspendLayout();
            // 
            // cpnlSection
            // 
            resources.ApplyResources(cpnlSection, "cpnlSection");
            cpnlSection.BackColor = Color.White;
            cpnlSection.Collapsed = false;
            cpnlSection.Controls.Add(flowPanel);
            cpnlSection.FocusedTitleColor = Color.DeepSkyBlue;
            cpnlSection.Name = "cpnlSection";
            cpnlSection.TitleBackColor = Color.AliceBlue;
            cpnlSection.TitleForeColor = SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(flowPanel, "flowPanel");
            flowPanel.Controls.Add(panel2);
            flowPanel.Controls.Add(panel1);
            flowPanel.Controls.Add(panel6);
            flowPanel.Controls.Add(panel3);
            flowPanel.Controls.Add(panel4);
            flowPanel.Controls.Add(panel5);
            flowPanel.Controls.Add(panel7);
            flowPanel.Controls.Add(panel8);
            flowPanel.Controls.Add(panel9);
            flowPanel.Controls.Add(panel12);
            flowPanel.Name = "flowPanel";
            // 
            // panel2
            // 
            resources.ApplyResources(panel2, "panel2");
            panel2.BackColor = Color.Transparent;
            panel2.Controls.Add(pnlAutoSleepValue);
            panel2.Controls.Add(pnlAutoSleepEnabled);
            panel2.Name = "panel2";
            panel2.Tag = "Subsection";
            // 
            // pnlAutoSleepValue
            // 
            pnlAutoSleepValue.Controls.Add(buttonSetAutosleepTimer);
            pnlAutoSleepValue.Controls.Add(trackAutoSleep);
            pnlAutoSleepValue.Controls.Add(lblMinute);
            pnlAutoSleepValue.Controls.Add(numAutoSleep);
            resources.ApplyResources(pnlAutoSleepValue, "pnlAutoSleepValue");
            pnlAutoSleepValue.Name = "pnlAutoSleepValue";
            // 
            // buttonSetAutosleepTimer
            // 
            buttonSetAutosleepTimer.BackColor = SystemColors.ButtonFace;
            resources.ApplyResources(buttonSetAutosleepTimer, "buttonSetAutosleepTimer");
            buttonSetAutosleepTimer.Name = "buttonSetAutosleepTimer";
            buttonSetAutosleepTimer.UseVisualStyleBackColor = false;
            buttonSetAutosleepTimer.Click += new EventHandler(ButtonSetAutosleepTimerClick);
            // 
            // trackAutoSleep
            // 
            resources.ApplyResources(trackAutoSleep, "trackAutoSleep");
            trackAutoSleep.BackColor = Color.White;
            trackAutoSleep.Maximum = 240;
            trackAutoSleep.Minimum = 1;
            trackAutoSleep.Name = "trackAutoSleep";
            trackAutoSleep.TickStyle = TickStyle.None;
            trackAutoSleep.Value = 1;
            // 
            // lblMinute
            // 
            resources.ApplyResources(lblMinute, "lblMinute");
            lblMinute.Name = "lblMinute";
            lblMinute.UseMnemonic = false;
            // 
            // numAutoSleep
            // 
            numAutoSleep.Format = null;
            resources.ApplyResources(numAutoSleep, "numAutoSleep");
            numAutoSleep.Maximum = new decimal(new int[] { 240, 0, 0, 0 });
            numAutoSleep.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            numAutoSleep.Name = "numAutoSleep";
            numAutoSleep.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // pnlAutoSleepEnabled
            // 
            pnlAutoSleepEnabled.Controls.Add(labelAutomaticSleepTimer);
            pnlAutoSleepEnabled.Controls.Add(chkAutoSleep);
            resources.ApplyResources(pnlAutoSleepEnabled, "pnlAutoSleepEnabled");
            pnlAutoSleepEnabled.Name = "pnlAutoSleepEnabled";
            // 
            // labelAutomaticSleepTimer
            // 
            resources.ApplyResources(labelAutomaticSleepTimer, "labelAutomaticSleepTimer");
            labelAutomaticSleepTimer.Name = "labelAutomaticSleepTimer";
            // 
            // chkAutoSleep
            // 
            resources.ApplyResources(chkAutoSleep, "chkAutoSleep");
            chkAutoSleep.Checked = true;
            chkAutoSleep.CheckState = CheckState.Indeterminate;
            chkAutoSleep.Name = "chkAutoSleep";
            chkAutoSleep.UseVisualStyleBackColor = true;
            chkAutoSleep.CheckStateChanged += new EventHandler(ChkAutoSleepCheckStateChanged);
            chkAutoSleep.CheckedChanged += new EventHandler(ChkAutoSleepCheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            panel1.BackColor = Color.Transparent;
            panel1.Controls.Add(pnlAutoResetEnable);
            panel1.Controls.Add(pnlAutoResetValue);
            panel1.Name = "panel1";
            panel1.Tag = "Subsection";
            // 
            // pnlAutoResetEnable
            // 
            pnlAutoResetEnable.Controls.Add(chkAutoResetTimer);
            resources.ApplyResources(pnlAutoResetEnable, "pnlAutoResetEnable");
            pnlAutoResetEnable.Name = "pnlAutoResetEnable";
            // 
            // chkAutoResetTimer
            // 
            resources.ApplyResources(chkAutoResetTimer, "chkAutoResetTimer");
            chkAutoResetTimer.Name = "chkAutoResetTimer";
            chkAutoResetTimer.UseVisualStyleBackColor = true;
            // 
            // pnlAutoResetValue
            // 
            pnlAutoResetValue.Controls.Add(trackAutoReset);
            pnlAutoResetValue.Controls.Add(lblSec);
            pnlAutoResetValue.Controls.Add(numAutoResetTimer);
            resources.ApplyResources(pnlAutoResetValue, "pnlAutoResetValue");
            pnlAutoResetValue.Name = "pnlAutoResetValue";
            // 
            // trackAutoReset
            // 
            resources.ApplyResources(trackAutoReset, "trackAutoReset");
            trackAutoReset.BackColor = Color.White;
            trackAutoReset.Maximum = 240;
            trackAutoReset.Minimum = 1;
            trackAutoReset.Name = "trackAutoReset";
            trackAutoReset.TickStyle = TickStyle.None;
            trackAutoReset.Value = 1;
            // 
            // lblSec
            // 
            resources.ApplyResources(lblSec, "lblSec");
            lblSec.Name = "lblSec";
            // 
            // numAutoResetTimer
            // 
            numAutoResetTimer.Format = null;
            numAutoResetTimer.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            resources.ApplyResources(numAutoResetTimer, "numAutoResetTimer");
            numAutoResetTimer.Maximum = new decimal(new int[] { 495, 0, 0, 0 });
            numAutoResetTimer.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            numAutoResetTimer.Name = "numAutoResetTimer";
            numAutoResetTimer.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // panel6
            // 
            resources.ApplyResources(panel6, "panel6");
            panel6.BackColor = Color.Transparent;
            panel6.Controls.Add(pnlFormFeed);
            panel6.Name = "panel6";
            panel6.Tag = "Subsection";
            // 
            // pnlFormFeed
            // 
            pnlFormFeed.Controls.Add(lblSec2);
            pnlFormFeed.Controls.Add(numFeedTimeout);
            pnlFormFeed.Controls.Add(trackFeedTimeout);
            pnlFormFeed.Controls.Add(chkFeedTimeout);
            resources.ApplyResources(pnlFormFeed, "pnlFormFeed");
            pnlFormFeed.Name = "pnlFormFeed";
            // 
            // lblSec2
            // 
            resources.ApplyResources(lblSec2, "lblSec2");
            lblSec2.Name = "lblSec2";
            // 
            // numFeedTimeout
            // 
            numFeedTimeout.Format = null;
            resources.ApplyResources(numFeedTimeout, "numFeedTimeout");
            numFeedTimeout.Maximum = new decimal(new int[] { 495, 0, 0, 0 });
            numFeedTimeout.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            numFeedTimeout.Name = "numFeedTimeout";
            numFeedTimeout.Value = new decimal(new int[] { 5, 0, 0, 0 });
            numFeedTimeout.ValueChanged += new EventHandler(TrackFeedTimeoutValueChanged);
            // 
            // trackFeedTimeout
            // 
            resources.ApplyResources(trackFeedTimeout, "trackFeedTimeout");
            trackFeedTimeout.BackColor = Color.White;
            trackFeedTimeout.Maximum = 495;
            trackFeedTimeout.Minimum = 5;
            trackFeedTimeout.Name = "trackFeedTimeout";
            trackFeedTimeout.TickStyle = TickStyle.None;
            trackFeedTimeout.Value = 5;
            trackFeedTimeout.ValueChanged += new EventHandler(TrackFeedTimeoutValueChanged);
            // 
            // chkFeedTimeout
            // 
            resources.ApplyResources(chkFeedTimeout, "chkFeedTimeout");
            chkFeedTimeout.BackColor = Color.Transparent;
            chkFeedTimeout.Name = "chkFeedTimeout";
            chkFeedTimeout.UseVisualStyleBackColor = false;
            // 
            // panel3
            // 
            resources.ApplyResources(panel3, "panel3");
            panel3.BackColor = Color.Transparent;
            panel3.Controls.Add(pnlLowPowerTimerValue);
            panel3.Name = "panel3";
            panel3.Tag = "Subsection";
            // 
            // pnlLowPowerTimerValue
            // 
            pnlLowPowerTimerValue.BackColor = Color.Transparent;
            pnlLowPowerTimerValue.Controls.Add(labelLowPowerTimer);
            pnlLowPowerTimerValue.Controls.Add(lblMinute2);
            pnlLowPowerTimerValue.Controls.Add(numLowPowerTimer);
            pnlLowPowerTimerValue.Controls.Add(trackLowPowerTimer);
            resources.ApplyResources(pnlLowPowerTimerValue, "pnlLowPowerTimerValue");
            pnlLowPowerTimerValue.Name = "pnlLowPowerTimerValue";
            // 
            // labelLowPowerTimer
            // 
            resources.ApplyResources(labelLowPowerTimer, "labelLowPowerTimer");
            labelLowPowerTimer.Name = "labelLowPowerTimer";
            // 
            // lblMinute2
            // 
            resources.ApplyResources(lblMinute2, "lblMinute2");
            lblMinute2.Name = "lblMinute2";
            // 
            // numLowPowerTimer
            // 
            numLowPowerTimer.Format = null;
            resources.ApplyResources(numLowPowerTimer, "numLowPowerTimer");
            numLowPowerTimer.Maximum = new decimal(new int[] { 240, 0, 0, 0 });
            numLowPowerTimer.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numLowPowerTimer.Name = "numLowPowerTimer";
            numLowPowerTimer.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // trackLowPowerTimer
            // 
            resources.ApplyResources(trackLowPowerTimer, "trackLowPowerTimer");
            trackLowPowerTimer.BackColor = Color.White;
            trackLowPowerTimer.Maximum = 240;
            trackLowPowerTimer.Minimum = 1;
            trackLowPowerTimer.Name = "trackLowPowerTimer";
            trackLowPowerTimer.TickStyle = TickStyle.None;
            trackLowPowerTimer.Value = 1;
            // 
            // panel4
            // 
            resources.ApplyResources(panel4, "panel4");
            panel4.BackColor = Color.Transparent;
            panel4.Controls.Add(pnlAutoClearEnable);
            panel4.Controls.Add(pnlAutoClearValue);
            panel4.Name = "panel4";
            panel4.Tag = "Subsection";
            // 
            // pnlAutoClearEnable
            // 
            pnlAutoClearEnable.BackColor = Color.Transparent;
            pnlAutoClearEnable.Controls.Add(chkAutoErrorClear);
            resources.ApplyResources(pnlAutoClearEnable, "pnlAutoClearEnable");
            pnlAutoClearEnable.Name = "pnlAutoClearEnable";
            // 
            // chkAutoErrorClear
            // 
            resources.ApplyResources(chkAutoErrorClear, "chkAutoErrorClear");
            chkAutoErrorClear.Name = "chkAutoErrorClear";
            chkAutoErrorClear.UseVisualStyleBackColor = true;
            // 
            // pnlAutoClearValue
            // 
            pnlAutoClearValue.Controls.Add(trackErrorClear);
            pnlAutoClearValue.Controls.Add(numErrorClearTimer);
            pnlAutoClearValue.Controls.Add(lblSec3);
            resources.ApplyResources(pnlAutoClearValue, "pnlAutoClearValue");
            pnlAutoClearValue.Name = "pnlAutoClearValue";
            // 
            // trackErrorClear
            // 
            resources.ApplyResources(trackErrorClear, "trackErrorClear");
            trackErrorClear.BackColor = Color.White;
            trackErrorClear.Maximum = 240;
            trackErrorClear.Minimum = 1;
            trackErrorClear.Name = "trackErrorClear";
            trackErrorClear.TickStyle = TickStyle.None;
            trackErrorClear.Value = 1;
            // 
            // numErrorClearTimer
            // 
            numErrorClearTimer.Format = null;
            numErrorClearTimer.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            resources.ApplyResources(numErrorClearTimer, "numErrorClearTimer");
            numErrorClearTimer.Maximum = new decimal(new int[] { 495, 0, 0, 0 });
            numErrorClearTimer.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            numErrorClearTimer.Name = "numErrorClearTimer";
            numErrorClearTimer.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // lblSec3
            // 
            resources.ApplyResources(lblSec3, "lblSec3");
            lblSec3.Name = "lblSec3";
            // 
            // panel5
            // 
            resources.ApplyResources(panel5, "panel5");
            panel5.BackColor = Color.Transparent;
            panel5.Controls.Add(pnlInterruptTimer);
            panel5.Controls.Add(pnlSkipTimerMain);
            panel5.Name = "panel5";
            panel5.Tag = "Subsection";
            // 
            // pnlInterruptTimer
            // 
            pnlInterruptTimer.BackColor = Color.Transparent;
            pnlInterruptTimer.Controls.Add(lblInterruptCopyTimer);
            pnlInterruptTimer.Controls.Add(trackInterruptCopyTimer);
            pnlInterruptTimer.Controls.Add(numInterruptCopyTimer);
            pnlInterruptTimer.Controls.Add(lblSec4);
            resources.ApplyResources(pnlInterruptTimer, "pnlInterruptTimer");
            pnlInterruptTimer.Name = "pnlInterruptTimer";
            // 
            // lblInterruptCopyTimer
            // 
            resources.ApplyResources(lblInterruptCopyTimer, "lblInterruptCopyTimer");
            lblInterruptCopyTimer.Name = "lblInterruptCopyTimer";
            // 
            // trackInterruptCopyTimer
            // 
            resources.ApplyResources(trackInterruptCopyTimer, "trackInterruptCopyTimer");
            trackInterruptCopyTimer.BackColor = Color.White;
            trackInterruptCopyTimer.Maximum = 495;
            trackInterruptCopyTimer.Minimum = 5;
            trackInterruptCopyTimer.Name = "trackInterruptCopyTimer";
            trackInterruptCopyTimer.TickFrequency = 5;
            trackInterruptCopyTimer.TickStyle = TickStyle.None;
            trackInterruptCopyTimer.Value = 5;
            // 
            // numInterruptCopyTimer
            // 
            numInterruptCopyTimer.Format = null;
            numInterruptCopyTimer.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            resources.ApplyResources(numInterruptCopyTimer, "numInterruptCopyTimer");
            numInterruptCopyTimer.Maximum = new decimal(new int[] { 495, 0, 0, 0 });
            numInterruptCopyTimer.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            numInterruptCopyTimer.Name = "numInterruptCopyTimer";
            numInterruptCopyTimer.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // lblSec4
            // 
            resources.ApplyResources(lblSec4, "lblSec4");
            lblSec4.Name = "lblSec4";
            // 
            // pnlSkipTimerMain
            // 
            resources.ApplyResources(pnlSkipTimerMain, "pnlSkipTimerMain");
            pnlSkipTimerMain.BackColor = Color.Transparent;
            pnlSkipTimerMain.Controls.Add(pnlErrorJobSkip);
            pnlSkipTimerMain.Controls.Add(pnlSkipTimer);
            pnlSkipTimerMain.Name = "pnlSkipTimerMain";
            pnlSkipTimerMain.Tag = "Subsection";
            // 
            // pnlErrorJobSkip
            // 
            pnlErrorJobSkip.BackColor = Color.Transparent;
            pnlErrorJobSkip.Controls.Add(chkErrorJobSkip);
            resources.ApplyResources(pnlErrorJobSkip, "pnlErrorJobSkip");
            pnlErrorJobSkip.Name = "pnlErrorJobSkip";
            // 
            // chkErrorJobSkip
            // 
            resources.ApplyResources(chkErrorJobSkip, "chkErrorJobSkip");
            chkErrorJobSkip.Name = "chkErrorJobSkip";
            chkErrorJobSkip.UseVisualStyleBackColor = true;
            // 
            // pnlSkipTimer
            // 
            pnlSkipTimer.Controls.Add(trackSkipTimer);
            pnlSkipTimer.Controls.Add(numSkipTimer);
            pnlSkipTimer.Controls.Add(lblSkipTimer);
            resources.ApplyResources(pnlSkipTimer, "pnlSkipTimer");
            pnlSkipTimer.Name = "pnlSkipTimer";
            // 
            // trackSkipTimer
            // 
            resources.ApplyResources(trackSkipTimer, "trackSkipTimer");
            trackSkipTimer.BackColor = Color.White;
            trackSkipTimer.Maximum = 240;
            trackSkipTimer.Minimum = 1;
            trackSkipTimer.Name = "trackSkipTimer";
            trackSkipTimer.TickStyle = TickStyle.None;
            trackSkipTimer.Value = 1;
            // 
            // numSkipTimer
            // 
            numSkipTimer.Format = null;
            numSkipTimer.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            resources.ApplyResources(numSkipTimer, "numSkipTimer");
            numSkipTimer.Maximum = new decimal(new int[] { 495, 0, 0, 0 });
            numSkipTimer.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            numSkipTimer.Name = "numSkipTimer";
            numSkipTimer.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // lblSkipTimer
            // 
            resources.ApplyResources(lblSkipTimer, "lblSkipTimer");
            lblSkipTimer.Name = "lblSkipTimer";
            // 
            // panel7
            // 
            resources.ApplyResources(panel7, "panel7");
            panel7.BackColor = Color.Transparent;
            panel7.Controls.Add(panelJobRecTimer);
            panel7.Name = "panel7";
            panel7.Tag = "Subsection";
            // 
            // panelJobRecTimer
            // 
            panelJobRecTimer.BackColor = Color.Transparent;
            panelJobRecTimer.Controls.Add(rbnPrintOff);
            panelJobRecTimer.Controls.Add(rbnPrintOn);
            panelJobRecTimer.Controls.Add(labelJobRecTimer);
            resources.ApplyResources(panelJobRecTimer, "panelJobRecTimer");
            panelJobRecTimer.Name = "panelJobRecTimer";
            // 
            // rbnPrintOff
            // 
            resources.ApplyResources(rbnPrintOff, "rbnPrintOff");
            rbnPrintOff.Name = "rbnPrintOff";
            rbnPrintOff.TabStop = true;
            rbnPrintOff.Tag = "Off";
            rbnPrintOff.UseVisualStyleBackColor = true;
            rbnPrintOff.CheckedChanged += new EventHandler(RbnPrintOnCheckedChanged);
            // 
            // rbnPrintOn
            // 
            resources.ApplyResources(rbnPrintOn, "rbnPrintOn");
            rbnPrintOn.Name = "rbnPrintOn";
            rbnPrintOn.Tag = "On";
            rbnPrintOn.UseVisualStyleBackColor = true;
            rbnPrintOn.CheckedChanged += new EventHandler(RbnPrintOnCheckedChanged);
            // 
            // labelJobRecTimer
            // 
            resources.ApplyResources(labelJobRecTimer, "labelJobRecTimer");
            labelJobRecTimer.Name = "labelJobRecTimer";
            // 
            // panel8
            // 
            resources.ApplyResources(panel8, "panel8");
            panel8.BackColor = Color.Transparent;
            panel8.Controls.Add(panelJobRecTimerStart);
            panel8.Name = "panel8";
            panel8.Tag = "Subsection";
            // 
            // panelJobRecTimerStart
            // 
            panelJobRecTimerStart.BackColor = Color.Transparent;
            panelJobRecTimerStart.Controls.Add(lblDoubleDot);
            panelJobRecTimerStart.Controls.Add(nmrStartMinutes);
            panelJobRecTimerStart.Controls.Add(nmrStartHours);
            panelJobRecTimerStart.Controls.Add(labelStart);
            resources.ApplyResources(panelJobRecTimerStart, "panelJobRecTimerStart");
            panelJobRecTimerStart.Name = "panelJobRecTimerStart";
            // 
            // lblDoubleDot
            // 
            resources.ApplyResources(lblDoubleDot, "lblDoubleDot");
            lblDoubleDot.Name = "lblDoubleDot";
            // 
            // nmrStartMinutes
            // 
            nmrStartMinutes.Format = null;
            resources.ApplyResources(nmrStartMinutes, "nmrStartMinutes");
            nmrStartMinutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            nmrStartMinutes.Name = "nmrStartMinutes";
            // 
            // nmrStartHours
            // 
            nmrStartHours.Format = null;
            resources.ApplyResources(nmrStartHours, "nmrStartHours");
            nmrStartHours.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            nmrStartHours.Name = "nmrStartHours";
            // 
            // labelStart
            // 
            resources.ApplyResources(labelStart, "labelStart");
            labelStart.Name = "labelStart";
            // 
            // panel9
            // 
            resources.ApplyResources(panel9, "panel9");
            panel9.BackColor = Color.Transparent;
            panel9.Controls.Add(panelJobRecTimerEnd);
            panel9.Name = "panel9";
            panel9.Tag = "Subsection";
            // 
            // panelJobRecTimerEnd
            // 
            panelJobRecTimerEnd.BackColor = Color.Transparent;
            panelJobRecTimerEnd.Controls.Add(lblDoubleDot2);
            panelJobRecTimerEnd.Controls.Add(nmrEndMinutes);
            panelJobRecTimerEnd.Controls.Add(nmrEndHours);
            panelJobRecTimerEnd.Controls.Add(labelEnd);
            resources.ApplyResources(panelJobRecTimerEnd, "panelJobRecTimerEnd");
            panelJobRecTimerEnd.Name = "panelJobRecTimerEnd";
            // 
            // lblDoubleDot2
            // 
            resources.ApplyResources(lblDoubleDot2, "lblDoubleDot2");
            lblDoubleDot2.Name = "lblDoubleDot2";
            // 
            // nmrEndMinutes
            // 
            nmrEndMinutes.Format = null;
            resources.ApplyResources(nmrEndMinutes, "nmrEndMinutes");
            nmrEndMinutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            nmrEndMinutes.Name = "nmrEndMinutes";
            // 
            // nmrEndHours
            // 
            nmrEndHours.Format = null;
            resources.ApplyResources(nmrEndHours, "nmrEndHours");
            nmrEndHours.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            nmrEndHours.Name = "nmrEndHours";
            // 
            // labelEnd
            // 
            resources.ApplyResources(labelEnd, "labelEnd");
            labelEnd.Name = "labelEnd";
            // 
            // panel12
            // 
            resources.ApplyResources(panel12, "panel12");
            panel12.BackColor = Color.Transparent;
            panel12.Controls.Add(pnlUnlockCode);
            panel12.Name = "panel12";
            panel12.Tag = "Subsection";
            // 
            // pnlUnlockCode
            // 
            pnlUnlockCode.BackColor = Color.Transparent;
            pnlUnlockCode.Controls.Add(tbUnlockCode);
            pnlUnlockCode.Controls.Add(lblUnlockCode);
            resources.ApplyResources(pnlUnlockCode, "pnlUnlockCode");
            pnlUnlockCode.Name = "pnlUnlockCode";
            // 
            // tbUnlockCode
            // 
            resources.ApplyResources(tbUnlockCode, "tbUnlockCode");
            tbUnlockCode.Name = "tbUnlockCode";
            // 
            // lblUnlockCode
            // 
            resources.ApplyResources(lblUnlockCode, "lblUnlockCode");
            lblUnlockCode.Name = "lblUnlockCode";
            // 
            // MngmTimer
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(cpnlSection);
            Name = "MngmTimer";
            resources.ApplyResources(this, "$this");
            cpnlSection.ResumeLayout(false);
            cpnlSection.PerformLayout();
            flowPanel.ResumeLayout(false);
            flowPanel.PerformLayout();
            panel2.ResumeLayout(false);
            pnlAutoSleepValue.ResumeLayout(false);
            pnlAutoSleepValue.PerformLayout();
            ((ISupportInitialize)trackAutoSleep).EndInit();
            ((ISupportInitialize)numAutoSleep).EndInit();
            pnlAutoSleepEnabled.ResumeLayout(false);
            pnlAutoSleepEnabled.PerformLayout();
            panel1.ResumeLayout(false);
            pnlAutoResetEnable.ResumeLayout(false);
            pnlAutoResetEnable.PerformLayout();
            pnlAutoResetValue.ResumeLayout(false);
            pnlAutoResetValue.PerformLayout();
            ((ISupportInitialize)trackAutoReset).EndInit();
            ((ISupportInitialize)numAutoResetTimer).EndInit();
            panel6.ResumeLayout(false);
            pnlFormFeed.ResumeLayout(false);
            pnlFormFeed.PerformLayout();
            ((ISupportInitialize)numFeedTimeout).EndInit();
            ((ISupportInitialize)trackFeedTimeout).EndInit();
            panel3.ResumeLayout(false);
            pnlLowPowerTimerValue.ResumeLayout(false);
            pnlLowPowerTimerValue.PerformLayout();
            ((ISupportInitialize)numLowPowerTimer).EndInit();
            ((ISupportInitialize)trackLowPowerTimer).EndInit();
            panel4.ResumeLayout(false);
            pnlAutoClearEnable.ResumeLayout(false);
            pnlAutoClearEnable.PerformLayout();
            pnlAutoClearValue.ResumeLayout(false);
            pnlAutoClearValue.PerformLayout();
            ((ISupportInitialize)trackErrorClear).EndInit();
            ((ISupportInitialize)numErrorClearTimer).EndInit();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            pnlInterruptTimer.ResumeLayout(false);
            pnlInterruptTimer.PerformLayout();
            ((ISupportInitialize)trackInterruptCopyTimer).EndInit();
            ((ISupportInitialize)numInterruptCopyTimer).EndInit();
            pnlSkipTimerMain.ResumeLayout(false);
            pnlErrorJobSkip.ResumeLayout(false);
            pnlErrorJobSkip.PerformLayout();
            pnlSkipTimer.ResumeLayout(false);
            pnlSkipTimer.PerformLayout();
            ((ISupportInitialize)trackSkipTimer).EndInit();
            ((ISupportInitialize)numSkipTimer).EndInit();
            panel7.ResumeLayout(false);
            panelJobRecTimer.ResumeLayout(false);
            panelJobRecTimer.PerformLayout();
            panel8.ResumeLayout(false);
            panelJobRecTimerStart.ResumeLayout(false);
            panelJobRecTimerStart.PerformLayout();
            ((ISupportInitialize)nmrStartMinutes).EndInit();
            ((ISupportInitialize)nmrStartHours).EndInit();
            panel9.ResumeLayout(false);
            panelJobRecTimerEnd.ResumeLayout(false);
            panelJobRecTimerEnd.PerformLayout();
            ((ISupportInitialize)nmrEndMinutes).EndInit();
            ((ISupportInitialize)nmrEndHours).EndInit();
            panel12.ResumeLayout(false);
            pnlUnlockCode.ResumeLayout(false);
            pnlUnlockCode.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion


        public override string SectionId
        {
            get { return sectionId; }
            set { sectionId = value; }
        }

        /// <summary>
        /// The collapsible panel is handed out as the section's container.
        /// </summary>
        public override Panel SectionPanel
        {
            get
            {
                return cpnlSection;
            }
        }



        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }
        /// <summary>
        /// Collapses or expands the section by toggling the collapsible panel.
        /// </summary>
        public override void Collapse(bool isCollapsed)
        {
            cpnlSection.Collapsed = isCollapsed;
        }
        /// <summary>
        /// Create initial SectionEntity
        /// staff by MngmTimerSectEntBuilder class
        /// </summary>
        /// <returns></returns>
        protected override SectionEntity InitSectionEntity()
        {
            // In single-device mode fax support comes from the device info column SUPPORT_FAX,
            // matched case-insensitively on "yes": "Yes" gives true, while null, "" or "No" give
            // false. If Owner is not a SectionsDialog, the flag keeps its previous value,
            // initially true. Multi-set mode always treats the target as fax-capable.
            if (!MultiSetStyle)
            {
                var device = Owner as SectionsDialog;
                if (device != null)
                {
                    string deviceId = device.DeviceId;
                    string value = DeviceInfoMemoryDB.GetPropertyByColumnName(deviceId, "SUPPORT_FAX") as string;
                    is_FAXBOARD = !string.IsNullOrEmpty(value) && value.ToLower().Contains("yes");
                }
            }
            else
            {
                is_FAXBOARD = true;
            }

            // Here the set button shows only in multi-set mode; for a single device,
            // RenderPropertyValue may show it again when property 0x13A7 arrives.
            buttonSetAutosleepTimer.Visible = MultiSetStyle;

            // Each panel's Tag carries the property ID it displays. 0x13A7 is the ID that
            // RenderPropertyValue and GetPropertyValue handle through chkAutoSleep.
            pnlAutoResetEnable.Tag = UIProperty.SYS_AUTOCLEAR_PANEL_SWITCH;
            pnlAutoResetValue.Tag = UIProperty.SYS_AUTOCLEAR_PANEL_TIME;
            pnlFormFeed.Tag = UIProperty.SYS_FORM_FEED_TIMEOUT;
            pnlAutoSleepEnabled.Tag = 0x13A7;
            pnlAutoSleepValue.Tag = UIProperty.SYS_SLEEP_TIMER;
            pnlLowPowerTimerValue.Tag = UIProperty.SYS_LOW_POWER_TIMER;
            pnlAutoClearEnable.Tag = UIProperty.SYS_AUTO_ERROR_CLEAR_SWITCH;
            pnlAutoClearValue.Tag = UIProperty.SYS_AUTO_ERROR_CLEAR_TIMEOUT;
            pnlInterruptTimer.Tag = UIProperty.SYS_INTERRUPT_TIMER;
            pnlErrorJobSkip.Tag = UIProperty.SYS_ERRORJOBSKIP;
            pnlSkipTimer.Tag = UIProperty.SYS_SKIPTIMER;

            // Job reception and unlock code panels get property tags only with a fax board;
            // otherwise they stay untagged and disabled.
            if (is_FAXBOARD)
            {
                panelJobRecTimer.Tag = UIProperty.SYS_JOB_RECEPTION_TIMER;
                panelJobRecTimerStart.Tag = UIProperty.SYS_JOB_RECEPTION_START;
                panelJobRecTimerEnd.Tag = UIProperty.SYS_JOB_RECEPTION_END;
                pnlUnlockCode.Tag = UIProperty.SYS_UNLOCK_CODE;
            }
            else // N/A on models without fax board
            {
                panelJobRecTimer.Enabled = panelJobRecTimerStart.Enabled =
                panelJobRecTimerEnd.Enabled = pnlUnlockCode.Enabled = false;
            }
            // Passes the mode and the fax flag to the builder, which produces the section entity
            // returned to the base class.
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle, is_FAXBOARD);
        }

        /// <summary>
        /// Unlike InitSectionEntity, this casts Owner directly, so it needs a SectionsDialog owner.
        /// The controller is built from the model name and adaptor parameters of the device's
        /// primary connection.
        /// </summary>
        private IDeviceController GetConnection()
        {
            string deviceId = ((SectionsDialog)Owner).DeviceId;
            String modelName = DeviceInfoMemoryDB.GetCorrectModelName(deviceId);
            ConnectionInfo converterFrom = DeviceConnection.Instance.GetPrimaryConnection(deviceId);
            //get a controller ...
            return DeviceController.GetController(converterFrom.ModelName,
                converterFrom.GetAdaptorParams());
        }

        /// <summary>
        /// Queries the device for the low power timer property; RenderPropertyValue reads range
        /// data out of the result's Index.
        /// </summary>
        public RequestResult SetLowPowerRange()
        {
            IDeviceController controller = GetConnection();
            return (RequestResult)controller.GetProperty(UIProperty.SYS_LOW_POWER_TIMER);
        }

        /// <summary>
        /// Queries the device for the sleep timer property; RenderPropertyValue parses its Index
        /// for min, max and step.
        /// </summary>
        public RequestResult SetSLeepTimerRange()
        {
            IDeviceController controller = GetConnection();
            return (RequestResult)controller.GetProperty(UIProperty.SYS_SLEEP_TIMER);
        }

        /// <summary>
        /// Visualizes property value on a device settings panel
        /// </summary>
        /// <param name="property">Property value</param>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            // Snapshots every section property's IsPropertyRendered flag and clears it. Handlers
            // fired while controls change then see properties as not rendered;
            // TrackFeedTimeoutValueChanged relies on this. The flags are restored by index at the
            // end.
            SectionEntity section = GetSectionEntity();
            List<bool> properties = new List<bool>();
            foreach (PropertyEntity next in section.Properties)
            {
                properties.Add(next.IsPropertyRendered);
                next.IsPropertyRendered = false;
            }

            // Enables a bound pair when its property arrives, only for a single device; in
            // multi-set mode the pairs keep the disabled state AddBinding gave them.
            if (trackNumericPairs.ContainsKey(property.PropertyID) && !MultiSetStyle)
            trackNumericPairs[property.PropertyID].Enable = true;

            switch (property.PropertyID)
            {
                case UIProperty.SYS_SLEEP_TIMER:
                    // Remembered so the dialog opened by the set button can reflect the sleep
                    // timer's access.
                    autoSleepAccess = property.Access;
                    base.DefaultRenderPropertyValue(property);
                    UpdateButtonState();
                    try
                    {
                        if (!MultiSetStyle)
                        {
                            // Expected layout: Index[1] equals 3, then Index[2], [3] and [4] are
                            // min, max and step. For example, [x, 3, 1, 240, 1] gives a range of 1
                            // to 240 in steps of 1, applied to both trackbar and numeric box. Any
                            // exception is swallowed and the designer range stays.
                            RequestResult sleepRange = SetSLeepTimerRange();
                            if (sleepRange != null && !sleepRange.isError() &&
                                sleepRange.Index != null && sleepRange.Index.Count > 1)
                            {
                                int i = 0;
                                int minValue = 0;
                                int maxValue = 0;
                                int incValue = 0;
                                if ((int)sleepRange.Index[++i] == 3)
                                {
                                    if (i < sleepRange.Index.Count)
                                    {
                                        minValue = Convert.ToInt32(sleepRange.Index[++i]);
                                    }
                                    if (i < sleepRange.Index.Count)
                                    {
                                        maxValue = Convert.ToInt32(sleepRange.Index[++i]);
                                    }
                                    if (i < sleepRange.Index.Count)
                                    {
                                        incValue = Convert.ToInt32(sleepRange.Index[++i]);
                                    }
                                    trackAutoSleep.Minimum = minValue;
                                    trackAutoSleep.Maximum = maxValue;
                                    trackAutoSleep.SmallChange = incValue;
                                    trackAutoSleep.TickFrequency = incValue;
                                    trackAutoSleep.LargeChange = incValue;
                                    numAutoSleep.Minimum = minValue;
                                    numAutoSleep.Maximum = maxValue;
                                    numAutoSleep.Increment = incValue;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    break;
                case 0x13A7:
                    // After the default render, Checked is collapsed into a plain Checked or
                    // Unchecked state, replacing the Indeterminate state set in the designer.
                    base.DefaultRenderPropertyValue(property);
                    if (property.Value != null)
                    {
                        property.IsPropertyRendered = false;
                        if (chkAutoSleep.Checked) chkAutoSleep.CheckState = CheckState.Checked;
                        else chkAutoSleep.CheckState = CheckState.Unchecked;
                        // For a single device the set button stays visible unless the property's
                        // DependantValue equals "Hidden".
                        if (!MultiSetStyle)
                        {
                            buttonSetAutosleepTimer.Visible = property.DependantValue == null ||
                            !property.DependantValue.Equals("Hidden");
                        }
                    }
                    // Refreshes button and panel availability now that the checkbox state is
                    // final.
                    UpdateButtonState();
                    break;
                case UIProperty.SYS_JOB_RECEPTION_START:
                    // The value is an "HH:MM" string split by SetText. IsChanged is cleared after
                    // the boxes are filled, then the base class applies the enabled state.
                    SetText(nmrStartHours, nmrStartMinutes, property.Value);
                    property.IsChanged = false;
                    base.SetPropertyEnabled(property);
                    break;
                case UIProperty.SYS_JOB_RECEPTION_END:
                    SetText(nmrEndHours, nmrEndMinutes, property.Value);
                    property.IsChanged = false;
                    base.SetPropertyEnabled(property);
                    break;
                // This property renders no value of its own; it only enables chkFeedTimeout on the
                // form feed panel when its access is ReadWrite.
                case UIProperty.SYS_FORM_FEED_TIMEOUT_MODE:
                    {
                        PropertyPanelDescription feedPanelDescription = GetPropertyPanelDescription(UIProperty.SYS_FORM_FEED_TIMEOUT);
                        if (feedPanelDescription != null)
                        {
                            feedPanelDescription.SetControlEnabled(chkFeedTimeout,
                            property.Access == PropertyEntity.PropertyAccess.ReadWrite);
                        }
                    }
                    break;
                case UIProperty.SYS_FORM_FEED_TIMEOUT:
                    // A positive timeout checks the box and 0 unchecks it: 30 gives checked, 0
                    // gives unchecked. This mirrors GetPropertyValue, which sends 0 when the box
                    // is unchecked. A null value in multi-set mode leaves the box indeterminate.
                    if (property.Value != null)
                    {
                        int feedTimeout = (int)property.Value;
                        chkFeedTimeout.Checked = feedTimeout > 0;
                    }
                    else if (MultiSetStyle) chkFeedTimeout.CheckState = CheckState.Indeterminate;
                    base.DefaultRenderPropertyValue(property);
                    property.IsPropertyRendered = false;
                    // In multi-set mode, a ReadWrite property whose checkbox is disabled forces
                    // the box checked; otherwise the checked state set above is kept.
                    chkFeedTimeout.Checked = chkFeedTimeout.Checked || (MultiSetStyle && 
                        property.Access == PropertyEntity.PropertyAccess.ReadWrite && !chkFeedTimeout.Enabled);
                    property.IsPropertyRendered = true;
                    property.IsChanged = false;
                    break;
                case UIProperty.SYS_LOW_POWER_TIMER:
                    // Expected layout: Index[1] is an ArrayList whose item 0 equals 2, followed by
                    // min, max and step. For example, [2, 1, 240, 1] gives 1 to 240 in steps of 1.
                    // Any exception is swallowed and the designer range stays.
                    base.DefaultRenderPropertyValue(property);
                    try
                    {
                        if (!MultiSetStyle)
                        {
                            RequestResult lowPowerRange = SetLowPowerRange();
                            if (lowPowerRange != null && !lowPowerRange.isError() && 
                                lowPowerRange.Index != null && lowPowerRange.Index.Count > 0)
                            {
                                ArrayList parameters = (ArrayList)lowPowerRange.Index[1];
                                if (Convert.ToInt32(parameters[0]) == 2)
                                {
                                    int minValue = Convert.ToInt32(parameters[1]);
                                    int maxValue = Convert.ToInt32(parameters[2]);
                                    int incValue = Convert.ToInt32(parameters[3]);
                                    trackLowPowerTimer.Minimum = minValue;
                                    trackLowPowerTimer.Maximum = maxValue;
                                    trackLowPowerTimer.SmallChange = incValue;
                                    trackLowPowerTimer.TickFrequency = incValue;
                                    trackLowPowerTimer.LargeChange = incValue;
                                    numLowPowerTimer.Minimum = minValue;
                                    numLowPowerTimer.Maximum = maxValue;
                                    numLowPowerTimer.Increment = incValue;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    break;
                default:
                    base.DefaultRenderPropertyValue(property);
                    break;
            }

            // Keeps this property marked not rendered while UpdateControlsState runs, clears
            // IsChanged and restores the snapshot. The restore assumes section.Properties still
            // has the same count and order as at the start.
            property.IsPropertyRendered = false;
            UpdateControlsState();
            property.IsChanged = false;
            for (int i = 0; i < properties.Count; i++)
            {
                section.Properties[i].IsPropertyRendered = properties[i];
            }
            property.IsPropertyRendered = true;
        }

        /// <summary>
        /// Runs the radio handler once so the start, end and unlock controls match the radio state
        /// before base loading finishes; Invoke is used when called off the UI thread.
        /// </summary>
        public override void FinishLoading()
        {
            if (InvokeRequired)
            {
                CheckedDelegate rbnOnDelegate =
                    new CheckedDelegate(RbnPrintOnCheckedChanged);

                this.Invoke(rbnOnDelegate,
                    new object[] { rbnPrintOn, new EventArgs() });
            }
            else
            {
                RbnPrintOnCheckedChanged(rbnPrintOn, new EventArgs());
            }
            base.FinishLoading();
        }


        /// <summary>
        /// Gets value from a control based on property
        /// </summary>
        /// <param name="property">Property</param>
        /// <returns>Control value</returns>
        protected override object GetPropertyValue(PropertyEntity property)
        {
            // Form feed timeout returns 0 when its checkbox is unchecked. Property 0x13A7 returns
            // the checkbox bool, or null when the checkbox is disabled. The reception times return
            // "HH:MM" strings, and everything else uses the default.
            switch (property.PropertyID)
            {
                case UIProperty.SYS_FORM_FEED_TIMEOUT:
                    if (chkFeedTimeout.Checked)
                    {
                        return DefaultReturnPropertyValue(property);
                    }
                    return 0;
                case UIProperty.SYS_SLEEP_TIMER: return DefaultReturnPropertyValue(property);
                case 0x13A7:
                    if (chkAutoSleep.Enabled) return chkAutoSleep.Checked;
                    else return null;
                case UIProperty.SYS_JOB_RECEPTION_START: return GetText(nmrStartHours, nmrStartMinutes);
                case UIProperty.SYS_JOB_RECEPTION_END: return GetText(nmrEndHours, nmrEndMinutes);
            }
            return DefaultReturnPropertyValue(property);
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            base.SetStandartAdditinalMultiSetPanel();
        }

        /// <summary>
        /// Creates the dictionary on first use; each binding starts disabled.
        /// </summary>
        private void AddBinding(int propertyID, CheckBox cb,
            TrackBar tb, NumericUpDown nud)
        {
            if (trackNumericPairs == null)
                trackNumericPairs = new Dictionary<int, TrackNumericPair>();
            TrackNumericPair trackNumericPair =
                new TrackNumericPair(cb, tb, nud);
            trackNumericPair.Enable = false;
            trackNumericPairs.Add(propertyID, trackNumericPair);
        }

        /// <summary>
        /// Lets every pair update itself first, then overrides the auto sleep value controls. When
        /// the set button is visible they follow chkAutoSleep; when it is hidden only access
        /// counts. They are enabled only if the sleep property exists with ReadWrite access, so a
        /// visible button with an unchecked box always disables them.
        /// </summary>
        private void UpdateControlsState()
        {
            foreach (TrackNumericPair pair in trackNumericPairs.Values)
                pair.UpdateState();
            PropertyEntity pr = GetPropertyById(UIProperty.SYS_SLEEP_TIMER);
            bool preenable = buttonSetAutosleepTimer.Visible;
            if (preenable) preenable = chkAutoSleep.Checked; else preenable = true;
            bool enable = (pr != null && preenable != false &&
                           pr.Access == PropertyEntity.PropertyAccess.ReadWrite);
            trackAutoSleep.Enabled = enable;
            numAutoSleep.Enabled = enable;
            lblMinute.Enabled = enable;
        }

        /// <summary>
        /// The sleep property counts as available when it exists with ReadWrite or ReadOnly access.
        /// The button sits inside pnlAutoSleepValue, so a disabled panel is re-enabled with its
        /// value controls turned off, leaving only the button usable.
        /// </summary>
        private void UpdateButtonState()
        {
            PropertyEntity pr = GetPropertyById(UIProperty.SYS_SLEEP_TIMER);
            bool prop_avil = pr != null &&
                 (pr.Access == PropertyEntity.PropertyAccess.ReadWrite ||
                  pr.Access == PropertyEntity.PropertyAccess.ReadOnly);
            if (!pnlAutoSleepValue.Enabled && prop_avil)
            {
                pnlAutoSleepValue.Enabled = true;
                trackAutoSleep.Enabled = false;
                numAutoSleep.Enabled = false;
                lblMinute.Enabled = false;
            }
            buttonSetAutosleepTimer.Enabled = prop_avil;
        }

        private void AddCustomEnableCheckBox(int[] properties)
        {
            Control parentPanel = null;
            PropertyPanelDescription[] panelDescriptions =
                new PropertyPanelDescription[properties.Length];
            for (int i = 0; i < properties.Length; i++)
            {
                panelDescriptions[i] =
                    GetPropertyPanelDescription(properties[i]);
                if (panelDescriptions[i] != null)
                    parentPanel = panelDescriptions[i].PropPanel.Parent;
            }
            CheckBox cb = null;
            if (parentPanel != null)
                cb = PropertyPanelDescription.CreateEnableCheckBox(parentPanel);

            foreach (PropertyPanelDescription panelDescription
                in panelDescriptions)
            {
                panelDescription.RegisterCustomEnableCheckBox(cb);
                panelDescription.ResizePanelForEnableCheckBox(false);
            }
        }

        private void ChkAutoSleepCheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the auto sleep dialog seeded with the checkbox state and the stored sleep access.
        /// On OK with the dialog's checkbox enabled, Checked is copied back; CheckState is copied
        /// only in multi-set mode, where it may be Indeterminate.
        /// </summary>
        private void ButtonSetAutosleepTimerClick(object sender, EventArgs e)
        {
            using (AutoSleepTimer Ast = new AutoSleepTimer(autoSleepAccess))
            {
                Ast.chkAutoSleep.Checked = chkAutoSleep.Checked;
                Ast.chkAutoSleep.CheckState = chkAutoSleep.CheckState;
                Ast.chkAutoSleep.Enabled = chkAutoSleep.Enabled;
                DialogResult result = Ast.ShowDialog(this);
                if (result == DialogResult.OK && Ast.chkAutoSleep.Enabled)
                { chkAutoSleep.Checked = Ast.chkAutoSleep.Checked;
                  if (MultiSetStyle) chkAutoSleep.CheckState = Ast.chkAutoSleep.CheckState;}
            }
        }

        /// <summary>
        /// Both radio buttons share this handler. Start, end and unlock code controls are enabled
        /// only while "On" is selected, and on models without a fax board nothing is done, since
        /// InitSectionEntity disabled those panels.
        /// </summary>
        private void RbnPrintOnCheckedChanged(object sender, EventArgs e)
        {
            if (is_FAXBOARD)
            {
                bool enable = rbnPrintOn.Checked;

                PropertyPanelDescription panelDescription =
                    GetPropertyPanelDescription(UIProperty.SYS_JOB_RECEPTION_START);

                panelDescription.SetControlEnabled(nmrStartMinutes, enable);
                panelDescription.SetControlEnabled(nmrStartHours, enable);

                PropertyPanelDescription panelDescription2 =
                    GetPropertyPanelDescription(UIProperty.SYS_JOB_RECEPTION_END);

                panelDescription2.SetControlEnabled(nmrEndMinutes, enable);
                panelDescription2.SetControlEnabled(nmrEndHours, enable);

                PropertyPanelDescription panelDescription3 =
                    GetPropertyPanelDescription(UIProperty.SYS_UNLOCK_CODE);
                panelDescription3.SetControlEnabled(tbUnlockCode, enable);
            }
        }

        /// <summary>
        /// Splits on ':' and needs exactly two parts: "7:05" gives hours "7" and minutes "05",
        /// while "12:30:00" or "730" fall back to "00" and "00". Minutes display as two digits, and
        /// a null value leaves both boxes untouched.
        /// </summary>
        private static void SetText(NumericUpDown hoursBox,
            NumericUpDown minutesBox, Object val)
        {
            if (val != null)
            {
                if (minutesBox is NumericUpDownExt)
                    ((NumericUpDownExt)minutesBox).Format = "{0:d2}";
                string[] time = val.ToString().Split(':');
                if (time.Length != 2)
                    time = new string[] { "00", "00" };
                hoursBox.Text = time[0];
                minutesBox.Text = time[1];
            }
        }

        /// <summary>
        /// Pads each part to two digits: hours "7" and minutes "5" give "07:05". A single empty box
        /// becomes "00", so "" with "30" gives "00:30".
        /// </summary>
        private string GetText(NumericUpDown hoursBox, NumericUpDown minutesBox)
        {
            // If this is MultiSet we need to exclude submission of
            // time when both hours and minutes are cleared.
            if (MultiSetStyle && string.Empty.Equals(hoursBox.Text + minutesBox.Text))
                return null;

            // Padding required for the printer
            string hours = hoursBox.Text;
            while (hours.Length < 2) hours = '0' + hours;
            String minutes = minutesBox.Text;
            while (minutes.Length < 2) minutes = '0' + minutes;
            return hours + ':' + minutes;
        }

        /// <summary>
        /// Any checkbox state change refreshes the set button's availability.
        /// </summary>
        private void ChkAutoSleepCheckStateChanged(object sender, EventArgs e)
        {
            UpdateButtonState();
        }

        /// <summary>
        /// Wired to both the trackbar and the numeric box. In multi-set mode with an indeterminate
        /// checkbox, changing the value checks the box, but only once both the timeout and mode
        /// properties are marked rendered. Values loaded during RenderPropertyValue, while the
        /// flags are cleared, therefore leave the checkbox alone.
        /// </summary>
        private void TrackFeedTimeoutValueChanged(object sender, EventArgs e)
        {
            if (MultiSetStyle && chkFeedTimeout.CheckState == CheckState.Indeterminate)
            {
                PropertyEntity prop = GetPropertyById(UIProperty.SYS_FORM_FEED_TIMEOUT);
                PropertyEntity propDef = GetPropertyById(UIProperty.SYS_FORM_FEED_TIMEOUT_MODE);

                if(prop != null && prop.IsPropertyRendered &&
                    propDef != null && propDef.IsPropertyRendered)
                    chkFeedTimeout.CheckState = CheckState.Checked;
            }
        }
    }
}
