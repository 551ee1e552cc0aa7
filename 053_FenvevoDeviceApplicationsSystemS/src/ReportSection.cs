/*
 * Builds a collapsible settings section with four groups of log rows (job log, login history,
 * device log and secure-communication error log), each with recipient, subject, auto-sending and
 * record-count rows. The constructor creates checker objects and, once the designer code has built
 * the controls, registers the recipient and subject text boxes with them and hands each checker to
 * the base class through AddValueChecker. InitSectionEntity tags every row panel with a UIProperty
 * key and gets the entity from a ReportEntityBuilder. StartLoading detaches the radio-button
 * handlers and FinishLoading reattaches them, then recomputes which row panels are enabled from
 * the Off radio buttons.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
	/// <summary>
	/// レポートパネルクラス	
	/// </summary>
	public class ReportSection : PropSectionControl
	{
		/// <summary>
		/// セクションの管理ID
		/// </summary>
		private const string _sectionId = "Report";

		/// <summary>
		/// セクションエンティティビルダー
		/// </summary>
		private readonly ReportEntityBuilder _sectionEntityBuilder;


		/// <summary>
		/// Character-set checker for the four recipient text boxes; it is created in the
		/// constructor, but its boxes are registered only in InitValueCheckers.
		/// </summary>
		private readonly TextBoxValueCharSetChecker _a1Checker;
		/// <summary>
		/// Character-set checker for the four subject text boxes, built from pattern U1.
		/// </summary>
		private readonly TextBoxValueCharSetChecker _u3Checker;
		/// <summary>
		/// Length checker shared by the four recipient text boxes; it is constructed with 128.
		/// </summary>
		private readonly RawUTF8MaxLengthCheker _emailAddressLengthChecker;
		/// <summary>
		/// Length checker shared by the four subject text boxes; it is constructed with 60.
		/// </summary>
		private readonly RawUTF8MaxLengthCheker _subjectLengthChecker;


		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <remarks>
		/// イベントハンドラの設定はここで行います。
		/// </remarks>
		public ReportSection()
		{
			// InitializeComponent later replaces this with a new Container, and Dispose only
			// disposes components when it is non-null.
			this.components = null;
			// The builder is kept for the life of the control, and InitSectionEntity asks it for
			// the entity each time that method is called.
			_sectionEntityBuilder = new ReportEntityBuilder();
			// The recipient boxes are checked against character pattern A1 and the subject boxes
			// against U1. Each pattern has its own checker instance.
			_a1Checker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.A1);
			_u3Checker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.U1);
			// Recipient boxes are passed 128 and subject boxes 60 (next line), so the two kinds of
			// field get different limits from the same checker type.
			_emailAddressLengthChecker = new RawUTF8MaxLengthCheker(128);
			_subjectLengthChecker = new RawUTF8MaxLengthCheker(60);

			// Every text box, panel and radio button used below is created here, so any code that
			// touches those fields has to run after this call.
			InitializeComponent();

			// Expanding the collapsible panel is routed to the base class handler; this class adds
			// no expansion logic of its own.
			cpnlSection.PanelExpanding += new EventHandler(base.cpnlSection_OnPanelExpanding);

			// This must stay after InitializeComponent, because the text box fields are still null
			// before it runs.
			InitValueCheckers();
		}
		#endregion

		#region オーバーライドプロパティ

		/// <summary>
		/// セクションの管理ID
		/// </summary>
		public override string SectionId
		{
			get
			{
				// The fixed key "Report" that identifies this section to the base class.
				return _sectionId;
			}
		}

		/// <summary>
		/// セクションパネル
		/// </summary>
		public override System.Windows.Forms.Panel SectionPanel
		{
			get
			{
				// Exposes the designer-built collapsible panel as the section's outer panel;
				// Collapse toggles the same object.
				return this.cpnlSection;
			}
		}

		/// <summary>
		/// FlowLayoutPanel
		/// </summary>
		protected override System.Windows.Forms.Panel FlowPanel
		{
			get
			{
				// The flow panel that holds every row panel in display order, header panels
				// included.
				return this.flowPanel;
			}
		}

		#endregion

		#region ValueChecker登録

		/// <summary>
		/// ValueChecker登録
		/// </summary>
		private void InitValueCheckers()
		{
			// Each recipient box ends up with three checkers: this character-set check, the 128
			// length check and the mail checker further down.
			_a1Checker.RegisterTextBox(this.textBoxJobLogHistoryRecipient);
			_a1Checker.RegisterTextBox(this.textBoxLoginHistorySettingsRecipient);
			_a1Checker.RegisterTextBox(this.textBoxDeviceLogHistorySettingsRecipient);
			_a1Checker.RegisterTextBox(this.textBoxSecureCommunicationErrorLogHistorySettingsRecipient);
			// The checker goes to the base class only after all four boxes are registered, so one
			// AddValueChecker call covers the whole group.
			AddValueChecker(_a1Checker);


			// Each subject box gets two checks, this character-set check and the 60 length check
			// below.
			_u3Checker.RegisterTextBox(this.textBoxJobLogHistorySubject);
			_u3Checker.RegisterTextBox(this.textBoxLoginHistorySettingsSubject);
			_u3Checker.RegisterTextBox(this.textBoxDeviceLogHistorySettingsSubject);
			_u3Checker.RegisterTextBox(this.textBoxSecureCommunicationErrorLogHistorySettingsSubject);
			AddValueChecker(_u3Checker);

			// The same four recipient boxes as above are registered again, this time with the
			// length checker.
			_emailAddressLengthChecker.RegisterTextBox(this.textBoxJobLogHistoryRecipient);
			_emailAddressLengthChecker.RegisterTextBox(this.textBoxLoginHistorySettingsRecipient);
			_emailAddressLengthChecker.RegisterTextBox(this.textBoxDeviceLogHistorySettingsRecipient);
			_emailAddressLengthChecker.RegisterTextBox(this.textBoxSecureCommunicationErrorLogHistorySettingsRecipient);
			AddValueChecker(_emailAddressLengthChecker);


			// Uses the same four subject boxes as the U1 group, so both subject checks always
			// cover the same set of fields.
			_subjectLengthChecker.RegisterTextBox(this.textBoxJobLogHistorySubject);
			_subjectLengthChecker.RegisterTextBox(this.textBoxLoginHistorySettingsSubject);
			_subjectLengthChecker.RegisterTextBox(this.textBoxDeviceLogHistorySettingsSubject);
			_subjectLengthChecker.RegisterTextBox(this.textBoxSecureCommunicationErrorLogHistorySettingsSubject);
			AddValueChecker(_subjectLengthChecker);

			// Unlike the other checkers, this one is local, so nothing in the class can reach it
			// after registration apart from the base class that receives it.
			var mailTextBoxChecker = new MailTextBoxCheker();
			mailTextBoxChecker.RegisterTextBox(this.textBoxJobLogHistoryRecipient);
			mailTextBoxChecker.RegisterTextBox(this.textBoxLoginHistorySettingsRecipient);
			mailTextBoxChecker.RegisterTextBox(this.textBoxDeviceLogHistorySettingsRecipient);
			mailTextBoxChecker.RegisterTextBox(this.textBoxSecureCommunicationErrorLogHistorySettingsRecipient);
			// Five checkers are added in total: two character-set, two length and one mail
			// checker.
			AddValueChecker(mailTextBoxChecker);
		}
		#endregion

		#region 読み込み前の処理
		/// <summary>
		/// 読込開始時処理
		/// </summary>
		public override void StartLoading()
		{
			// The base class runs its own loading steps first, and the detach and header logic
			// follow it.
			base.StartLoading();

			// Removes the CheckedChanged handlers so radio changes made while loading do not keep
			// re-running the enable logic; FinishLoading reattaches them.
			DettachHandlers();

			// Header rows are adjusted only in multi-set style; in the normal style every header
			// keeps its designer visibility.
			if (this.MultiSetStyle == true)
			{
				// Hides each group header whose rows are all hidden, so no empty heading is left
				// on screen.
				this.HideHeadersForUnsopporterProperties();
			}
		}
		#endregion

		#region 読み込み後の処理
		/// <summary>
		/// 読み込み終了時の処理
		/// </summary>
		public override void FinishLoading()
		{
			// The base loading finishes first, so the radio buttons hold their loaded state when
			// the enable state is computed below.
			base.FinishLoading();

			// Reattaches the handlers removed in StartLoading; each call adds one subscription per
			// button, so it depends on that earlier detach to avoid duplicates.
			AttachHandlers();

			// Applies the enable state once for the loaded values, since changes made while the
			// handlers were detached produced no events.
			this.EnableControls();
			this.EnableAutoSendingControls();
		}

		/// <summary>
		/// プロパティのサポート / アンサポート状況に合わせて
		/// コントロール可視性を設定します。
		/// </summary>
		private void HideHeadersForUnsopporterProperties()
		{
			// A header stays visible if at least one of its rows is visible. For example, if only
			// the Contents row of the job group is visible, the job header still shows; if all
			// five rows are hidden, it is hidden.
			this.panelSendingLogHistory.Visible =
				this.panelJobLogHistoryRecipient.Visible ||
				this.panelJobLogHistorySubject.Visible ||
				this.panelJobLogHistoryAutoSending.Visible ||
				this.panelJobLogHistoryNumberOfRecords.Visible ||
				this.panelJobLogHistoryContents.Visible;

			// The login header also counts the on/off row (panelLoginHistory) among its rows, not
			// only the four detail rows.
			this.panelLoginHistorySettings.Visible =
				this.panelLoginHistory.Visible ||
				this.panelLoginHistorySettingsRecipient.Visible ||
				this.panelLoginHistorySettingsSubject.Visible ||
				this.panelLoginHistorySettingsAutoSending.Visible ||
				this.panelLoginHistorySettingsNumberOfRecords.Visible;

			// Same rule for the device-log group, with the on/off row counted.
			this.panelDeviceLogHistorySettings.Visible =
				this.panelDeviceLogHistorySettingsDeviceLogHistory.Visible ||
				this.panelDeviceLogHistorySettingsRecipient.Visible ||
				this.panelDeviceLogHistorySettingsSubject.Visible ||
				this.panelDeviceLogHistorySettingsAutoSending.Visible ||
				this.panelDeviceLogHistorySettingsNumberOfRecords.Visible;

			// Same rule for the secure-communication group, with its on/off row counted.
			this.panelSecureCommunicationErrorLogHistorySettings.Visible =
				this.panelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog.Visible ||
				this.panelSecureCommunicationErrorLogHistorySettingsRecipient.Visible ||
				this.panelSecureCommunicationErrorLogHistorySettingsSubject.Visible ||
				this.panelSecureCommunicationErrorLogHistorySettingsAutoSending.Visible ||
				this.panelSecureCommunicationErrorLogHistorySettingsNumberOfRecords.Visible;
		}
		#endregion

		#region イベントハンドラ関連
		#region イベントハンドラのアタッチ・デタッチ処理

		/// <summary>
		/// Only the three on/off pairs and the job log auto-sending pair are subscribed; the
		/// auto-sending radios of the other three groups get no handler in this class.
		/// </summary>
		private void AttachHandlers()
		{
			// Both buttons of a pair share one handler, so a single switch raises CheckedChanged
			// on both and the enable logic runs twice; the outcome is the same each time.
			this.radioButtonLoginHistoryOn.CheckedChanged += new EventHandler(this.RadioButtonCheckedChanged);
			this.radioButtonLoginHistoryOff.CheckedChanged += new EventHandler(this.RadioButtonCheckedChanged);

			this.radioButtonDeviceLogHistorySettingsDeviceLogHistoryOn.CheckedChanged += new EventHandler(this.RadioButtonCheckedChanged);
			this.radioButtonDeviceLogHistorySettingsDeviceLogHistoryOff.CheckedChanged += new EventHandler(this.RadioButtonCheckedChanged);

			this.radioButtonSecureCommunicationErrorLogHistorySettingsOn.CheckedChanged += new EventHandler(this.RadioButtonCheckedChanged);
			this.radioButtonSecureCommunicationErrorLogHistorySettingsOff.CheckedChanged += new EventHandler(this.RadioButtonCheckedChanged);

			// Job log auto-sending changes need only the record-count row updated, so they use the
			// narrower handler.
			this.radioButtonJobLogHistoryAutoSendingOn.CheckedChanged += new EventHandler(this.RadioButtonAutoSendingCheckedChanged);
			this.radioButtonJobLogHistoryAutoSendingOff.CheckedChanged += new EventHandler(this.RadioButtonAutoSendingCheckedChanged);
		}


		/// <summary>
		/// Must remove exactly the handlers added in AttachHandlers; delegates built from the same
		/// method and target compare equal, so the -= calls find them.
		/// </summary>
		private void DettachHandlers()
		{
			// Subscriptions are removed pair by pair in the same order as AttachHandlers.
			this.radioButtonLoginHistoryOn.CheckedChanged -= new EventHandler(this.RadioButtonCheckedChanged);
			this.radioButtonLoginHistoryOff.CheckedChanged -= new EventHandler(this.RadioButtonCheckedChanged);

			this.radioButtonDeviceLogHistorySettingsDeviceLogHistoryOn.CheckedChanged -= new EventHandler(this.RadioButtonCheckedChanged);
			this.radioButtonDeviceLogHistorySettingsDeviceLogHistoryOff.CheckedChanged -= new EventHandler(this.RadioButtonCheckedChanged);

			this.radioButtonSecureCommunicationErrorLogHistorySettingsOn.CheckedChanged -= new EventHandler(this.RadioButtonCheckedChanged);
			this.radioButtonSecureCommunicationErrorLogHistorySettingsOff.CheckedChanged -= new EventHandler(this.RadioButtonCheckedChanged);

			this.radioButtonJobLogHistoryAutoSendingOn.CheckedChanged -= new EventHandler(this.RadioButtonAutoSendingCheckedChanged);
			this.radioButtonJobLogHistoryAutoSendingOff.CheckedChanged -= new EventHandler(this.RadioButtonAutoSendingCheckedChanged);
		}
		#endregion

		#region コントロールの有効・無効
		/// <summary>
		/// コントロールを有効・無効にします。
		/// </summary>
		public void EnableControls()
		{
			// Each group is enabled unless its Off button is checked, so when neither On nor Off
			// is checked the rows stay enabled. For example, with LoginHistoryOff checked, false
			// is passed and the four login detail panels are disabled.
			this.EnableSendingLogHistoryControls(!this.radioButtonJobLogHistoryAutoSendingOff.Checked);
			// The job group is gated by its auto-sending radio, while the other three groups are
			// gated by their on/off radio.
			this.EnableLoginHistorySettingsControls(!this.radioButtonLoginHistoryOff.Checked);
			this.EnableDeviceLogHistorySettingsControls(!this.radioButtonDeviceLogHistorySettingsDeviceLogHistoryOff.Checked);
			this.EnableSecureCommunicationErrorLogHistorySettingsControls(!this.radioButtonSecureCommunicationErrorLogHistorySettingsOff.Checked);
		}


		private void EnableSendingLogHistoryControls(bool enabled)
		{
			// In the job group only the record-count row depends on the radio state; the
			// recipient, subject and contents rows stay enabled.
			this.panelJobLogHistoryNumberOfRecords.Enabled = enabled;
		}

		private void EnableLoginHistorySettingsControls(bool enabled)
		{
			// Disabling a panel disables its child controls in WinForms, so the text boxes and
			// radio buttons inside are covered as well.
			this.panelLoginHistorySettingsRecipient.Enabled = enabled;
			this.panelLoginHistorySettingsSubject.Enabled = enabled;
			this.panelLoginHistorySettingsAutoSending.Enabled = enabled;
			this.panelLoginHistorySettingsNumberOfRecords.Enabled = enabled;
		}

		/// <summary>
		/// The device-log on/off row itself is never disabled here, so the user can always switch
		/// the group back on.
		/// </summary>
		private void EnableDeviceLogHistorySettingsControls(bool enabled)
		{
			this.panelDeviceLogHistorySettingsRecipient.Enabled = enabled;
			this.panelDeviceLogHistorySettingsSubject.Enabled = enabled;
			this.panelDeviceLogHistorySettingsAutoSending.Enabled = enabled;
			this.panelDeviceLogHistorySettingsNumberOfRecords.Enabled = enabled;
		}

		/// <summary>
		/// Same pattern as the login and device groups, keyed on the secure-communication Off
		/// button.
		/// </summary>
		private void EnableSecureCommunicationErrorLogHistorySettingsControls(bool enabled)
		{
			this.panelSecureCommunicationErrorLogHistorySettingsRecipient.Enabled = enabled;
			this.panelSecureCommunicationErrorLogHistorySettingsSubject.Enabled = enabled;
			this.panelSecureCommunicationErrorLogHistorySettingsAutoSending.Enabled = enabled;
			this.panelSecureCommunicationErrorLogHistorySettingsNumberOfRecords.Enabled = enabled;
		}

		private void EnableAutoSendingControls()
		{
			// Sets the same panel from the same radio as EnableSendingLogHistoryControls, so
			// running both leaves one consistent result.
			this.panelJobLogHistoryNumberOfRecords.Enabled = !this.radioButtonJobLogHistoryAutoSendingOff.Checked;
		}
		#endregion

		#region 開閉状態の変更
		/// <summary>
		/// 開閉状態の変更
		/// isCollapsedが<c>true</c>ならば閉じる。<c>false</c>ならば開く。
		/// </summary>
		public override void Collapse(bool isCollapsed)
		{
			// true collapses the panel and false expands it.
			this.cpnlSection.Collapsed = isCollapsed;
		}
		#endregion
		#endregion

		#region セクションエンティティ作成
		/// <summary>
		/// SectionEntityの作成
		/// </summary>
		/// <remarks>
		/// SectionEntityの作成は、このメソッドを実装します。
		/// </remarks>
		protected override SectionEntity InitSectionEntity()
		{
			// Set before the entity is built so that building runs with empty values not skipped
			// in multi-set mode.
			this.SkipEmptyValueInMultiSet = false;

			// Each row panel, not its input control, carries the UIProperty key; the header panels
			// and the labels get no key.
			this.panelJobLogHistoryRecipient.Tag = UIProperty.KMWS_AUDIT_LOG_JOB_LOG_HISTORY_RECIPIENT_E_MAIL_ADDRESS;
			this.panelJobLogHistorySubject.Tag = UIProperty.KMWS_AUDIT_LOG_JOB_LOG_HISTORY_SUBJECT;
			this.panelJobLogHistoryAutoSending.Tag = UIProperty.KMWS_AUDIT_LOG_JOB_LOG_HISTORY_AUTO_SENDING;
			this.panelJobLogHistoryNumberOfRecords.Tag = UIProperty.KMWS_AUDIT_LOG_JOB_LOG_HISTORY_JOBS;
			this.panelJobLogHistoryContents.Tag = UIProperty.KMWS_AUDIT_LOG_JOB_LOG_HISTORY_CONTENTS;
			// The on/off rows of the login, device and secure-communication groups are tagged as
			// well, so they are bound like any other row.
			this.panelLoginHistory.Tag = UIProperty.KMWS_AUDIT_LOG_ACCESS_LOG;
			this.panelLoginHistorySettingsRecipient.Tag = UIProperty.KMWS_AUDIT_LOG_ACCESS_LOG_RECIPIENT_E_MAIL_ADDRESS;
			this.panelLoginHistorySettingsSubject.Tag = UIProperty.KMWS_AUDIT_LOG_ACCESS_LOG_SUBJECT;
			this.panelLoginHistorySettingsAutoSending.Tag = UIProperty.KMWS_AUDIT_LOG_ACCESS_LOG_AUTO_SENDING;
			this.panelLoginHistorySettingsNumberOfRecords.Tag = UIProperty.KMWS_AUDIT_LOG_ACCESS_LOG_LOGS;
			this.panelDeviceLogHistorySettingsDeviceLogHistory.Tag = UIProperty.KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG;
			this.panelDeviceLogHistorySettingsRecipient.Tag = UIProperty.KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_RECIPIENT_E_MAIL_ADDRESS;
			this.panelDeviceLogHistorySettingsSubject.Tag = UIProperty.KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_SUBJECT;
			this.panelDeviceLogHistorySettingsAutoSending.Tag = UIProperty.KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_AUTO_SENDING;
			this.panelDeviceLogHistorySettingsNumberOfRecords.Tag = UIProperty.KMWS_AUDIT_LOG_DEVICE_OPERATION_LOG_LOGS;
			this.panelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog.Tag = UIProperty.KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG;
			this.panelSecureCommunicationErrorLogHistorySettingsRecipient.Tag = UIProperty.KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_RECIPIENT_E_MAIL_ADDRESS;
			this.panelSecureCommunicationErrorLogHistorySettingsSubject.Tag = UIProperty.KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_SUBJECT;
			this.panelSecureCommunicationErrorLogHistorySettingsAutoSending.Tag = UIProperty.KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_AUTO_SENDING;
			this.panelSecureCommunicationErrorLogHistorySettingsNumberOfRecords.Tag = UIProperty.KMWS_AUDIT_LOG_SECURITY_COMMUNICATION_LOG_LOGS;


			// The returned entity depends on MultiSetStyle, which is read at the moment this
			// method is called.
			return this._sectionEntityBuilder.InitSectionEntity(this.MultiSetStyle);
		}
		#endregion

		#region 多重設定パネルの表示処理

		/// <summary>
		/// 多重設定専用の表示項目を表示する場合は
		/// オーバーライドして設定してください。
		/// </summary>
		protected override void SetAdditinalMultiSetPanel()
		{
			// Uses the base class's standard extra multi-set panel and adds nothing of its own.
			base.SetStandartAdditinalMultiSetPanel();
		}
		#endregion

		#region イベントハンドラ関連
		/// <summary>
		/// ラジオボタンのチェック状態が変化したときのイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RadioButtonCheckedChanged(object sender, EventArgs e)
		{
			// A change to any on/off radio refreshes every group, not just the group whose button
			// changed.
			this.EnableControls();
			this.EnableAutoSendingControls();
		}

		/// <summary>
		/// 自動送信ラジオボタンのチェック状態が変化したときのイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RadioButtonAutoSendingCheckedChanged(object sender, EventArgs e)
		{
			// Refreshes only the job log record-count row.
			this.EnableAutoSendingControls();
		}
		#endregion

		#region デザイナで生成されたコード

		/// <summary>
		/// Owns the designer components that are created with a container; it is disposed in
		/// Dispose when non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The collapsible outer panel, created with the components container and holding flowPanel
		/// as its only child.
		/// </summary>
		private AutoSizeCollapsible cpnlSection;
		/// <summary>
		/// Its Controls order, set in InitializeComponent, is the row order the user sees.
		/// </summary>
		private System.Windows.Forms.FlowLayoutPanel flowPanel;
		/// <summary>
		/// Header panel of the job group; it holds only a label and gets no UIProperty tag.
		/// </summary>
		private System.Windows.Forms.Panel panelSendingLogHistory;
		private System.Windows.Forms.Label labelSendingLogHistory;
		private System.Windows.Forms.Panel panelJobLogHistoryRecipient;
		private System.Windows.Forms.Label labelJobLogHistoryRecipient;
		private System.Windows.Forms.Panel panelJobLogHistorySubject;
		private System.Windows.Forms.Label labelJobLogHistorySubject;
		private System.Windows.Forms.Panel panelJobLogHistoryNumberOfRecords;
		private System.Windows.Forms.Label labelJobLogHistoryNumberOfRecords;
		private System.Windows.Forms.Panel panelJobLogHistoryContents;
		private System.Windows.Forms.Label labelJobLogHistoryContents;
		private System.Windows.Forms.Panel panelLoginHistorySettings;
		private System.Windows.Forms.Label labelLoginHistorySettings;
		private System.Windows.Forms.Panel panelLoginHistorySettingsRecipient;
		private System.Windows.Forms.Label labelLoginHistorySettingsRecipient;
		private System.Windows.Forms.Panel panelLoginHistorySettingsSubject;
		private System.Windows.Forms.Label labelLoginHistorySettingsSubject;
		private System.Windows.Forms.Panel panelLoginHistorySettingsAutoSending;
		private System.Windows.Forms.Label labelLoginHistorySettingsAutoSending;
		private System.Windows.Forms.Panel panelLoginHistorySettingsNumberOfRecords;
		private System.Windows.Forms.Label labelLoginHistorySettingsNumberOfRecords;
		private System.Windows.Forms.Panel panelDeviceLogHistorySettings;
		private System.Windows.Forms.Label labelDeviceLogHistorySettings;
		private System.Windows.Forms.Panel panelDeviceLogHistorySettingsDeviceLogHistory;
		private System.Windows.Forms.Label labelDeviceLogHistorySettingsDeviceLogHistory;
		private System.Windows.Forms.Panel panelDeviceLogHistorySettingsRecipient;
		private System.Windows.Forms.Label labelDeviceLogHistorySettingsRecipient;
		private System.Windows.Forms.Panel panelDeviceLogHistorySettingsSubject;
		private System.Windows.Forms.Label labelDeviceLogHistorySettingsSubject;
		private System.Windows.Forms.Panel panelDeviceLogHistorySettingsAutoSending;
		private System.Windows.Forms.Label labelDeviceLogHistorySettingsAutoSending;
		private System.Windows.Forms.Panel panelDeviceLogHistorySettingsNumberOfRecords;
		private System.Windows.Forms.Label labelDeviceLogHistorySettingsNumberOfRecords;
		private System.Windows.Forms.Panel panelSecureCommunicationErrorLogHistorySettings;
		private System.Windows.Forms.Label labelSecureCommunicationErrorLogHistorySettings;
		private System.Windows.Forms.Panel panelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog;
		private System.Windows.Forms.Label labelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog;
		private System.Windows.Forms.Panel panelSecureCommunicationErrorLogHistorySettingsRecipient;
		private System.Windows.Forms.Label labelSecureCommunicationErrorLogHistorySettingsRecipient;
		private System.Windows.Forms.Panel panelSecureCommunicationErrorLogHistorySettingsSubject;
		private System.Windows.Forms.Label labelSecureCommunicationErrorLogHistorySettingsSubject;
		private System.Windows.Forms.Panel panelSecureCommunicationErrorLogHistorySettingsAutoSending;
		private System.Windows.Forms.Label labelSecureCommunicationErrorLogHistorySettingsAutoSending;
		private System.Windows.Forms.Panel panelSecureCommunicationErrorLogHistorySettingsNumberOfRecords;
		private System.Windows.Forms.Label labelSecureCommunicationErrorLogHistorySettingsNumberOfRecords;
		/// <summary>
		/// Registered with the A1, 128-length and mail checkers.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxJobLogHistoryRecipient;
		private System.Windows.Forms.TextBox textBoxJobLogHistorySubject;
		private System.Windows.Forms.Panel panelJobLogHistoryAutoSending;
		private System.Windows.Forms.RadioButton radioButtonJobLogHistoryAutoSendingOff;
		private System.Windows.Forms.RadioButton radioButtonJobLogHistoryAutoSendingOn;
		private System.Windows.Forms.Label labelJobLogHistoryAutoSending;
		private System.Windows.Forms.NumericUpDown numericUpDownJobLogHistoryNumberOfRecords;
		/// <summary>
		/// Set in the designer to a drop-down list, so only listed items can be chosen.
		/// </summary>
		private ComboBoxExt comboBoxJobLogHistoryContents;
		private System.Windows.Forms.Panel panelLoginHistory;
		private System.Windows.Forms.Label labelLoginHistory;
		private System.Windows.Forms.RadioButton radioButtonLoginHistoryOff;
		private System.Windows.Forms.RadioButton radioButtonLoginHistoryOn;
		private System.Windows.Forms.TextBox textBoxLoginHistorySettingsRecipient;
		private System.Windows.Forms.TextBox textBoxLoginHistorySettingsSubject;
		private System.Windows.Forms.RadioButton radioButtonLoginHistorySettingsAutoSendingOff;
		private System.Windows.Forms.RadioButton radioButtonLoginHistorySettingsAutoSendingOn;
		private System.Windows.Forms.NumericUpDown numericUpDownLoginHistorySettingsNumberOfRecords;
		private System.Windows.Forms.RadioButton radioButtonDeviceLogHistorySettingsDeviceLogHistoryOff;
		private System.Windows.Forms.RadioButton radioButtonDeviceLogHistorySettingsDeviceLogHistoryOn;
		private System.Windows.Forms.RadioButton radioButtonSecureCommunicationErrorLogHistorySettingsOff;
		private System.Windows.Forms.RadioButton radioButtonSecureCommunicationErrorLogHistorySettingsOn;
		private System.Windows.Forms.TextBox textBoxDeviceLogHistorySettingsRecipient;
		private System.Windows.Forms.TextBox textBoxDeviceLogHistorySettingsSubject;
		private System.Windows.Forms.RadioButton radioButtonDeviceLogHistorySettingsAutoSendingOff;
		private System.Windows.Forms.RadioButton radioButtonDeviceLogHistorySettingsAutoSendingOn;
		private System.Windows.Forms.NumericUpDown numericUpDeviceLogHistorySettingsNumberOfRecords;
		private System.Windows.Forms.TextBox textBoxSecureCommunicationErrorLogHistorySettingsRecipient;
		private System.Windows.Forms.TextBox textBoxSecureCommunicationErrorLogHistorySettingsSubject;
		private System.Windows.Forms.RadioButton radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOff;
		private System.Windows.Forms.RadioButton radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOn;
		private System.Windows.Forms.NumericUpDown numericUpDownSecureCommunicationErrorLogHistorySettingsNumberOfRecords;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// components is null if InitializeComponent has not run, and this guard skips it in
			// that case.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base Dispose always runs, whether or not components were disposed.
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportSection));
			this.cpnlSection = new AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.panelSendingLogHistory = new System.Windows.Forms.Panel();
			this.labelSendingLogHistory = new System.Windows.Forms.Label();
			this.panelJobLogHistoryRecipient = new System.Windows.Forms.Panel();
			this.textBoxJobLogHistoryRecipient = new System.Windows.Forms.TextBox();
			this.labelJobLogHistoryRecipient = new System.Windows.Forms.Label();
			this.panelJobLogHistorySubject = new System.Windows.Forms.Panel();
			this.textBoxJobLogHistorySubject = new System.Windows.Forms.TextBox();
			this.labelJobLogHistorySubject = new System.Windows.Forms.Label();
			this.panelJobLogHistoryAutoSending = new System.Windows.Forms.Panel();
			this.radioButtonJobLogHistoryAutoSendingOff = new System.Windows.Forms.RadioButton();
			this.radioButtonJobLogHistoryAutoSendingOn = new System.Windows.Forms.RadioButton();
			this.labelJobLogHistoryAutoSending = new System.Windows.Forms.Label();
			this.panelJobLogHistoryNumberOfRecords = new System.Windows.Forms.Panel();
			this.numericUpDownJobLogHistoryNumberOfRecords = new System.Windows.Forms.NumericUpDown();
			this.labelJobLogHistoryNumberOfRecords = new System.Windows.Forms.Label();
			this.panelJobLogHistoryContents = new System.Windows.Forms.Panel();
			this.comboBoxJobLogHistoryContents = new ComboBoxExt();
			this.labelJobLogHistoryContents = new System.Windows.Forms.Label();
			this.panelLoginHistorySettings = new System.Windows.Forms.Panel();
			this.labelLoginHistorySettings = new System.Windows.Forms.Label();
			this.panelLoginHistory = new System.Windows.Forms.Panel();
			this.radioButtonLoginHistoryOff = new System.Windows.Forms.RadioButton();
			this.labelLoginHistory = new System.Windows.Forms.Label();
			this.radioButtonLoginHistoryOn = new System.Windows.Forms.RadioButton();
			this.panelLoginHistorySettingsRecipient = new System.Windows.Forms.Panel();
			this.textBoxLoginHistorySettingsRecipient = new System.Windows.Forms.TextBox();
			this.labelLoginHistorySettingsRecipient = new System.Windows.Forms.Label();
			this.panelLoginHistorySettingsSubject = new System.Windows.Forms.Panel();
			this.textBoxLoginHistorySettingsSubject = new System.Windows.Forms.TextBox();
			this.labelLoginHistorySettingsSubject = new System.Windows.Forms.Label();
			this.panelLoginHistorySettingsAutoSending = new System.Windows.Forms.Panel();
			this.radioButtonLoginHistorySettingsAutoSendingOff = new System.Windows.Forms.RadioButton();
			this.labelLoginHistorySettingsAutoSending = new System.Windows.Forms.Label();
			this.radioButtonLoginHistorySettingsAutoSendingOn = new System.Windows.Forms.RadioButton();
			this.panelLoginHistorySettingsNumberOfRecords = new System.Windows.Forms.Panel();
			this.numericUpDownLoginHistorySettingsNumberOfRecords = new System.Windows.Forms.NumericUpDown();
			this.labelLoginHistorySettingsNumberOfRecords = new System.Windows.Forms.Label();
			this.panelDeviceLogHistorySettings = new System.Windows.Forms.Panel();
			this.labelDeviceLogHistorySettings = new System.Windows.Forms.Label();
			this.panelDeviceLogHistorySettingsDeviceLogHistory = new System.Windows.Forms.Panel();
			this.radioButtonDeviceLogHistorySettingsDeviceLogHistoryOff = new System.Windows.Forms.RadioButton();
			this.labelDeviceLogHistorySettingsDeviceLogHistory = new System.Windows.Forms.Label();
			this.radioButtonDeviceLogHistorySettingsDeviceLogHistoryOn = new System.Windows.Forms.RadioButton();
			this.panelDeviceLogHistorySettingsRecipient = new System.Windows.Forms.Panel();
			this.textBoxDeviceLogHistorySettingsRecipient = new System.Windows.Forms.TextBox();
			this.labelDeviceLogHistorySettingsRecipient = new System.Windows.Forms.Label();
			this.panelDeviceLogHistorySettingsSubject = new System.Windows.Forms.Panel();
			this.textBoxDeviceLogHistorySettingsSubject = new System.Windows.Forms.TextBox();
			this.labelDeviceLogHistorySettingsSubject = new System.Windows.Forms.Label();
			this.panelDeviceLogHistorySettingsAutoSending = new System.Windows.Forms.Panel();
			this.radioButtonDeviceLogHistorySettingsAutoSendingOff = new System.Windows.Forms.RadioButton();
			this.labelDeviceLogHistorySettingsAutoSending = new System.Windows.Forms.Label();
			this.radioButtonDeviceLogHistorySettingsAutoSendingOn = new System.Windows.Forms.RadioButton();
			this.panelDeviceLogHistorySettingsNumberOfRecords = new System.Windows.Forms.Panel();
			this.numericUpDeviceLogHistorySettingsNumberOfRecords = new System.Windows.Forms.NumericUpDown();
			this.labelDeviceLogHistorySettingsNumberOfRecords = new System.Windows.Forms.Label();
			this.panelSecureCommunicationErrorLogHistorySettings = new System.Windows.Forms.Panel();
			this.labelSecureCommunicationErrorLogHistorySettings = new System.Windows.Forms.Label();
			this.panelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog = new System.Windows.Forms.Panel();
			this.radioButtonSecureCommunicationErrorLogHistorySettingsOff = new System.Windows.Forms.RadioButton();
			this.labelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog = new System.Windows.Forms.Label();
			this.radioButtonSecureCommunicationErrorLogHistorySettingsOn = new System.Windows.Forms.RadioButton();
			this.panelSecureCommunicationErrorLogHistorySettingsRecipient = new System.Windows.Forms.Panel();
			this.textBoxSecureCommunicationErrorLogHistorySettingsRecipient = new System.Windows.Forms.TextBox();
			this.labelSecureCommunicationErrorLogHistorySettingsRecipient = new System.Windows.Forms.Label();
			this.panelSecureCommunicationErrorLogHistorySettingsSubject = new System.Windows.Forms.Panel();
			this.textBoxSecureCommunicationErrorLogHistorySettingsSubject = new System.Windows.Forms.TextBox();
			this.labelSecureCommunicationErrorLogHistorySettingsSubject = new System.Windows.Forms.Label();
			this.panelSecureCommunicationErrorLogHistorySettingsAutoSending = new System.Windows.Forms.Panel();
			this.radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOff = new System.Windows.Forms.RadioButton();
			this.labelSecureCommunicationErrorLogHistorySettingsAutoSending = new System.Windows.Forms.Label();
			this.radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOn = new System.Windows.Forms.RadioButton();
			this.panelSecureCommunicationErrorLogHistorySettingsNumberOfRecords = new System.Windows.Forms.Panel();
			this.numericUpDownSecureCommunicationErrorLogHistorySettingsNumberOfRecords = new System.Windows.Forms.NumericUpDown();
			this.labelSecureCommunicationErrorLogHistorySettingsNumberOfRecords = new System.Windows.Forms.Label();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.panelSendingLogHistory.SuspendLayout();
			this.panelJobLogHistoryRecipient.SuspendLayout();
			this.panelJobLogHistorySubject.SuspendLayout();
			this.panelJobLogHistoryAutoSending.SuspendLayout();
			this.panelJobLogHistoryNumberOfRecords.SuspendLayout();
			this.numericUpDownJobLogHistoryNumberOfRecords.BeginInit();
			this.panelJobLogHistoryContents.SuspendLayout();
			this.panelLoginHistorySettings.SuspendLayout();
			this.panelLoginHistory.SuspendLayout();
			this.panelLoginHistorySettingsRecipient.SuspendLayout();
			this.panelLoginHistorySettingsSubject.SuspendLayout();
			this.panelLoginHistorySettingsAutoSending.SuspendLayout();
			this.panelLoginHistorySettingsNumberOfRecords.SuspendLayout();
			this.numericUpDownLoginHistorySettingsNumberOfRecords.BeginInit();
			this.panelDeviceLogHistorySettings.SuspendLayout();
			this.panelDeviceLogHistorySettingsDeviceLogHistory.SuspendLayout();
			this.panelDeviceLogHistorySettingsRecipient.SuspendLayout();
			this.panelDeviceLogHistorySettingsSubject.SuspendLayout();
			this.panelDeviceLogHistorySettingsAutoSending.SuspendLayout();
			this.panelDeviceLogHistorySettingsNumberOfRecords.SuspendLayout();
			this.numericUpDeviceLogHistorySettingsNumberOfRecords.BeginInit();
			this.panelSecureCommunicationErrorLogHistorySettings.SuspendLayout();
			this.panelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog.SuspendLayout();
			this.panelSecureCommunicationErrorLogHistorySettingsRecipient.SuspendLayout();
			this.panelSecureCommunicationErrorLogHistorySettingsSubject.SuspendLayout();
			this.panelSecureCommunicationErrorLogHistorySettingsAutoSending.SuspendLayout();
			this.panelSecureCommunicationErrorLogHistorySettingsNumberOfRecords.SuspendLayout();
			this.numericUpDownSecureCommunicationErrorLogHistorySettingsNumberOfRecords.BeginInit();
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
			this.flowPanel.Controls.Add(this.panelSendingLogHistory);
			this.flowPanel.Controls.Add(this.panelJobLogHistoryRecipient);
			this.flowPanel.Controls.Add(this.panelJobLogHistorySubject);
			this.flowPanel.Controls.Add(this.panelJobLogHistoryAutoSending);
			this.flowPanel.Controls.Add(this.panelJobLogHistoryNumberOfRecords);
			this.flowPanel.Controls.Add(this.panelJobLogHistoryContents);
			this.flowPanel.Controls.Add(this.panelLoginHistorySettings);
			this.flowPanel.Controls.Add(this.panelLoginHistory);
			this.flowPanel.Controls.Add(this.panelLoginHistorySettingsRecipient);
			this.flowPanel.Controls.Add(this.panelLoginHistorySettingsSubject);
			this.flowPanel.Controls.Add(this.panelLoginHistorySettingsAutoSending);
			this.flowPanel.Controls.Add(this.panelLoginHistorySettingsNumberOfRecords);
			this.flowPanel.Controls.Add(this.panelDeviceLogHistorySettings);
			this.flowPanel.Controls.Add(this.panelDeviceLogHistorySettingsDeviceLogHistory);
			this.flowPanel.Controls.Add(this.panelDeviceLogHistorySettingsRecipient);
			this.flowPanel.Controls.Add(this.panelDeviceLogHistorySettingsSubject);
			this.flowPanel.Controls.Add(this.panelDeviceLogHistorySettingsAutoSending);
			this.flowPanel.Controls.Add(this.panelDeviceLogHistorySettingsNumberOfRecords);
			this.flowPanel.Controls.Add(this.panelSecureCommunicationErrorLogHistorySettings);
			this.flowPanel.Controls.Add(this.panelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog);
			this.flowPanel.Controls.Add(this.panelSecureCommunicationErrorLogHistorySettingsRecipient);
			this.flowPanel.Controls.Add(this.panelSecureCommunicationErrorLogHistorySettingsSubject);
			this.flowPanel.Controls.Add(this.panelSecureCommunicationErrorLogHistorySettingsAutoSending);
			this.flowPanel.Controls.Add(this.panelSecureCommunicationErrorLogHistorySettingsNumberOfRecords);
			this.flowPanel.Name = "flowPanel";
			// 
			// panelSendingLogHistory
			// 
			this.panelSendingLogHistory.BackColor = System.Drawing.Color.Transparent;
			this.panelSendingLogHistory.Controls.Add(this.labelSendingLogHistory);
			resources.ApplyResources(this.panelSendingLogHistory, "panelSendingLogHistory");
			this.panelSendingLogHistory.Name = "panelSendingLogHistory";
			// 
			// labelSendingLogHistory
			// 
			resources.ApplyResources(this.labelSendingLogHistory, "labelSendingLogHistory");
			this.labelSendingLogHistory.Name = "labelSendingLogHistory";
			// 
			// panelJobLogHistoryRecipient
			// 
			this.panelJobLogHistoryRecipient.BackColor = System.Drawing.Color.Transparent;
			this.panelJobLogHistoryRecipient.Controls.Add(this.textBoxJobLogHistoryRecipient);
			this.panelJobLogHistoryRecipient.Controls.Add(this.labelJobLogHistoryRecipient);
			resources.ApplyResources(this.panelJobLogHistoryRecipient, "panelJobLogHistoryRecipient");
			this.panelJobLogHistoryRecipient.Name = "panelJobLogHistoryRecipient";
			// 
			// textBoxJobLogHistoryRecipient
			// 
			resources.ApplyResources(this.textBoxJobLogHistoryRecipient, "textBoxJobLogHistoryRecipient");
			this.textBoxJobLogHistoryRecipient.Name = "textBoxJobLogHistoryRecipient";
			// 
			// labelJobLogHistoryRecipient
			// 
			resources.ApplyResources(this.labelJobLogHistoryRecipient, "labelJobLogHistoryRecipient");
			this.labelJobLogHistoryRecipient.Name = "labelJobLogHistoryRecipient";
			// 
			// panelJobLogHistorySubject
			// 
			this.panelJobLogHistorySubject.BackColor = System.Drawing.Color.Transparent;
			this.panelJobLogHistorySubject.Controls.Add(this.textBoxJobLogHistorySubject);
			this.panelJobLogHistorySubject.Controls.Add(this.labelJobLogHistorySubject);
			resources.ApplyResources(this.panelJobLogHistorySubject, "panelJobLogHistorySubject");
			this.panelJobLogHistorySubject.Name = "panelJobLogHistorySubject";
			// 
			// textBoxJobLogHistorySubject
			// 
			resources.ApplyResources(this.textBoxJobLogHistorySubject, "textBoxJobLogHistorySubject");
			this.textBoxJobLogHistorySubject.Name = "textBoxJobLogHistorySubject";
			// 
			// labelJobLogHistorySubject
			// 
			resources.ApplyResources(this.labelJobLogHistorySubject, "labelJobLogHistorySubject");
			this.labelJobLogHistorySubject.Name = "labelJobLogHistorySubject";
			// 
			// panelJobLogHistoryAutoSending
			// 
			this.panelJobLogHistoryAutoSending.BackColor = System.Drawing.Color.Transparent;
			this.panelJobLogHistoryAutoSending.Controls.Add(this.radioButtonJobLogHistoryAutoSendingOff);
			this.panelJobLogHistoryAutoSending.Controls.Add(this.radioButtonJobLogHistoryAutoSendingOn);
			this.panelJobLogHistoryAutoSending.Controls.Add(this.labelJobLogHistoryAutoSending);
			resources.ApplyResources(this.panelJobLogHistoryAutoSending, "panelJobLogHistoryAutoSending");
			this.panelJobLogHistoryAutoSending.Name = "panelJobLogHistoryAutoSending";
			// 
			// radioButtonJobLogHistoryAutoSendingOff
			// 
			resources.ApplyResources(this.radioButtonJobLogHistoryAutoSendingOff, "radioButtonJobLogHistoryAutoSendingOff");
			this.radioButtonJobLogHistoryAutoSendingOff.Name = "radioButtonJobLogHistoryAutoSendingOff";
			this.radioButtonJobLogHistoryAutoSendingOff.TabStop = true;
			this.radioButtonJobLogHistoryAutoSendingOff.Tag = "Off";
			this.radioButtonJobLogHistoryAutoSendingOff.UseVisualStyleBackColor = true;
			// 
			// radioButtonJobLogHistoryAutoSendingOn
			// 
			resources.ApplyResources(this.radioButtonJobLogHistoryAutoSendingOn, "radioButtonJobLogHistoryAutoSendingOn");
			this.radioButtonJobLogHistoryAutoSendingOn.Name = "radioButtonJobLogHistoryAutoSendingOn";
			this.radioButtonJobLogHistoryAutoSendingOn.TabStop = true;
			this.radioButtonJobLogHistoryAutoSendingOn.Tag = "On";
			this.radioButtonJobLogHistoryAutoSendingOn.UseVisualStyleBackColor = true;
			// 
			// labelJobLogHistoryAutoSending
			// 
			resources.ApplyResources(this.labelJobLogHistoryAutoSending, "labelJobLogHistoryAutoSending");
			this.labelJobLogHistoryAutoSending.Name = "labelJobLogHistoryAutoSending";
			// 
			// panelJobLogHistoryNumberOfRecords
			// 
			this.panelJobLogHistoryNumberOfRecords.BackColor = System.Drawing.Color.Transparent;
			this.panelJobLogHistoryNumberOfRecords.Controls.Add(this.numericUpDownJobLogHistoryNumberOfRecords);
			this.panelJobLogHistoryNumberOfRecords.Controls.Add(this.labelJobLogHistoryNumberOfRecords);
			resources.ApplyResources(this.panelJobLogHistoryNumberOfRecords, "panelJobLogHistoryNumberOfRecords");
			this.panelJobLogHistoryNumberOfRecords.Name = "panelJobLogHistoryNumberOfRecords";
			// 
			// numericUpDownJobLogHistoryNumberOfRecords
			// 
			resources.ApplyResources(this.numericUpDownJobLogHistoryNumberOfRecords, "numericUpDownJobLogHistoryNumberOfRecords");
			this.numericUpDownJobLogHistoryNumberOfRecords.Name = "numericUpDownJobLogHistoryNumberOfRecords";
			// 
			// labelJobLogHistoryNumberOfRecords
			// 
			resources.ApplyResources(this.labelJobLogHistoryNumberOfRecords, "labelJobLogHistoryNumberOfRecords");
			this.labelJobLogHistoryNumberOfRecords.Name = "labelJobLogHistoryNumberOfRecords";
			// 
			// panelJobLogHistoryContents
			// 
			this.panelJobLogHistoryContents.BackColor = System.Drawing.Color.Transparent;
			this.panelJobLogHistoryContents.Controls.Add(this.comboBoxJobLogHistoryContents);
			this.panelJobLogHistoryContents.Controls.Add(this.labelJobLogHistoryContents);
			resources.ApplyResources(this.panelJobLogHistoryContents, "panelJobLogHistoryContents");
			this.panelJobLogHistoryContents.Name = "panelJobLogHistoryContents";
			// 
			// comboBoxJobLogHistoryContents
			// 
			this.comboBoxJobLogHistoryContents.DataSourceExt = null;
			this.comboBoxJobLogHistoryContents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxJobLogHistoryContents.FormattingEnabled = true;
			this.comboBoxJobLogHistoryContents.IsMultiSetStyle = false;
			resources.ApplyResources(this.comboBoxJobLogHistoryContents, "comboBoxJobLogHistoryContents");
			this.comboBoxJobLogHistoryContents.Name = "comboBoxJobLogHistoryContents";
			this.comboBoxJobLogHistoryContents.SelectedIndexExt = -1;
			this.comboBoxJobLogHistoryContents.SelectedLSItem = null;
			this.comboBoxJobLogHistoryContents.SelectedLSString = null;
			// 
			// labelJobLogHistoryContents
			// 
			resources.ApplyResources(this.labelJobLogHistoryContents, "labelJobLogHistoryContents");
			this.labelJobLogHistoryContents.Name = "labelJobLogHistoryContents";
			// 
			// panelLoginHistorySettings
			// 
			this.panelLoginHistorySettings.BackColor = System.Drawing.Color.Transparent;
			this.panelLoginHistorySettings.Controls.Add(this.labelLoginHistorySettings);
			resources.ApplyResources(this.panelLoginHistorySettings, "panelLoginHistorySettings");
			this.panelLoginHistorySettings.Name = "panelLoginHistorySettings";
			// 
			// labelLoginHistorySettings
			// 
			resources.ApplyResources(this.labelLoginHistorySettings, "labelLoginHistorySettings");
			this.labelLoginHistorySettings.Name = "labelLoginHistorySettings";
			// 
			// panelLoginHistory
			// 
			this.panelLoginHistory.BackColor = System.Drawing.Color.Transparent;
			this.panelLoginHistory.Controls.Add(this.radioButtonLoginHistoryOff);
			this.panelLoginHistory.Controls.Add(this.labelLoginHistory);
			this.panelLoginHistory.Controls.Add(this.radioButtonLoginHistoryOn);
			resources.ApplyResources(this.panelLoginHistory, "panelLoginHistory");
			this.panelLoginHistory.Name = "panelLoginHistory";
			// 
			// radioButtonLoginHistoryOff
			// 
			resources.ApplyResources(this.radioButtonLoginHistoryOff, "radioButtonLoginHistoryOff");
			this.radioButtonLoginHistoryOff.Name = "radioButtonLoginHistoryOff";
			this.radioButtonLoginHistoryOff.TabStop = true;
			this.radioButtonLoginHistoryOff.Tag = "Off";
			this.radioButtonLoginHistoryOff.UseVisualStyleBackColor = true;
			// 
			// labelLoginHistory
			// 
			resources.ApplyResources(this.labelLoginHistory, "labelLoginHistory");
			this.labelLoginHistory.Name = "labelLoginHistory";
			// 
			// radioButtonLoginHistoryOn
			// 
			resources.ApplyResources(this.radioButtonLoginHistoryOn, "radioButtonLoginHistoryOn");
			this.radioButtonLoginHistoryOn.Name = "radioButtonLoginHistoryOn";
			this.radioButtonLoginHistoryOn.TabStop = true;
			this.radioButtonLoginHistoryOn.Tag = "On";
			this.radioButtonLoginHistoryOn.UseVisualStyleBackColor = true;
			// 
			// panelLoginHistorySettingsRecipient
			// 
			this.panelLoginHistorySettingsRecipient.BackColor = System.Drawing.Color.Transparent;
			this.panelLoginHistorySettingsRecipient.Controls.Add(this.textBoxLoginHistorySettingsRecipient);
			this.panelLoginHistorySettingsRecipient.Controls.Add(this.labelLoginHistorySettingsRecipient);
			resources.ApplyResources(this.panelLoginHistorySettingsRecipient, "panelLoginHistorySettingsRecipient");
			this.panelLoginHistorySettingsRecipient.Name = "panelLoginHistorySettingsRecipient";
			// 
			// textBoxLoginHistorySettingsRecipient
			// 
			resources.ApplyResources(this.textBoxLoginHistorySettingsRecipient, "textBoxLoginHistorySettingsRecipient");
			this.textBoxLoginHistorySettingsRecipient.Name = "textBoxLoginHistorySettingsRecipient";
			// 
			// labelLoginHistorySettingsRecipient
			// 
			resources.ApplyResources(this.labelLoginHistorySettingsRecipient, "labelLoginHistorySettingsRecipient");
			this.labelLoginHistorySettingsRecipient.Name = "labelLoginHistorySettingsRecipient";
			// 
			// panelLoginHistorySettingsSubject
			// 
			this.panelLoginHistorySettingsSubject.BackColor = System.Drawing.Color.Transparent;
			this.panelLoginHistorySettingsSubject.Controls.Add(this.textBoxLoginHistorySettingsSubject);
			this.panelLoginHistorySettingsSubject.Controls.Add(this.labelLoginHistorySettingsSubject);
			resources.ApplyResources(this.panelLoginHistorySettingsSubject, "panelLoginHistorySettingsSubject");
			this.panelLoginHistorySettingsSubject.Name = "panelLoginHistorySettingsSubject";
			// 
			// textBoxLoginHistorySettingsSubject
			// 
			resources.ApplyResources(this.textBoxLoginHistorySettingsSubject, "textBoxLoginHistorySettingsSubject");
			this.textBoxLoginHistorySettingsSubject.Name = "textBoxLoginHistorySettingsSubject";
			// 
			// labelLoginHistorySettingsSubject
			// 
			resources.ApplyResources(this.labelLoginHistorySettingsSubject, "labelLoginHistorySettingsSubject");
			this.labelLoginHistorySettingsSubject.Name = "labelLoginHistorySettingsSubject";
			// 
			// panelLoginHistorySettingsAutoSending
			// 
			this.panelLoginHistorySettingsAutoSending.BackColor = System.Drawing.Color.Transparent;
			this.panelLoginHistorySettingsAutoSending.Controls.Add(this.radioButtonLoginHistorySettingsAutoSendingOff);
			this.panelLoginHistorySettingsAutoSending.Controls.Add(this.labelLoginHistorySettingsAutoSending);
			this.panelLoginHistorySettingsAutoSending.Controls.Add(this.radioButtonLoginHistorySettingsAutoSendingOn);
			resources.ApplyResources(this.panelLoginHistorySettingsAutoSending, "panelLoginHistorySettingsAutoSending");
			this.panelLoginHistorySettingsAutoSending.Name = "panelLoginHistorySettingsAutoSending";
			// 
			// radioButtonLoginHistorySettingsAutoSendingOff
			// 
			resources.ApplyResources(this.radioButtonLoginHistorySettingsAutoSendingOff, "radioButtonLoginHistorySettingsAutoSendingOff");
			this.radioButtonLoginHistorySettingsAutoSendingOff.Name = "radioButtonLoginHistorySettingsAutoSendingOff";
			this.radioButtonLoginHistorySettingsAutoSendingOff.TabStop = true;
			this.radioButtonLoginHistorySettingsAutoSendingOff.Tag = "Off";
			this.radioButtonLoginHistorySettingsAutoSendingOff.UseVisualStyleBackColor = true;
			// 
			// labelLoginHistorySettingsAutoSending
			// 
			resources.ApplyResources(this.labelLoginHistorySettingsAutoSending, "labelLoginHistorySettingsAutoSending");
			this.labelLoginHistorySettingsAutoSending.Name = "labelLoginHistorySettingsAutoSending";
			// 
			// radioButtonLoginHistorySettingsAutoSendingOn
			// 
			resources.ApplyResources(this.radioButtonLoginHistorySettingsAutoSendingOn, "radioButtonLoginHistorySettingsAutoSendingOn");
			this.radioButtonLoginHistorySettingsAutoSendingOn.Name = "radioButtonLoginHistorySettingsAutoSendingOn";
			this.radioButtonLoginHistorySettingsAutoSendingOn.TabStop = true;
			this.radioButtonLoginHistorySettingsAutoSendingOn.Tag = "On";
			this.radioButtonLoginHistorySettingsAutoSendingOn.UseVisualStyleBackColor = true;
			// 
			// panelLoginHistorySettingsNumberOfRecords
			// 
			this.panelLoginHistorySettingsNumberOfRecords.BackColor = System.Drawing.Color.Transparent;
			this.panelLoginHistorySettingsNumberOfRecords.Controls.Add(this.numericUpDownLoginHistorySettingsNumberOfRecords);
			this.panelLoginHistorySettingsNumberOfRecords.Controls.Add(this.labelLoginHistorySettingsNumberOfRecords);
			resources.ApplyResources(this.panelLoginHistorySettingsNumberOfRecords, "panelLoginHistorySettingsNumberOfRecords");
			this.panelLoginHistorySettingsNumberOfRecords.Name = "panelLoginHistorySettingsNumberOfRecords";
			// 
			// numericUpDownLoginHistorySettingsNumberOfRecords
			// 
			resources.ApplyResources(this.numericUpDownLoginHistorySettingsNumberOfRecords, "numericUpDownLoginHistorySettingsNumberOfRecords");
			this.numericUpDownLoginHistorySettingsNumberOfRecords.Name = "numericUpDownLoginHistorySettingsNumberOfRecords";
			// 
			// labelLoginHistorySettingsNumberOfRecords
			// 
			resources.ApplyResources(this.labelLoginHistorySettingsNumberOfRecords, "labelLoginHistorySettingsNumberOfRecords");
			this.labelLoginHistorySettingsNumberOfRecords.Name = "labelLoginHistorySettingsNumberOfRecords";
			// 
			// panelDeviceLogHistorySettings
			// 
			this.panelDeviceLogHistorySettings.BackColor = System.Drawing.Color.Transparent;
			this.panelDeviceLogHistorySettings.Controls.Add(this.labelDeviceLogHistorySettings);
			resources.ApplyResources(this.panelDeviceLogHistorySettings, "panelDeviceLogHistorySettings");
			this.panelDeviceLogHistorySettings.Name = "panelDeviceLogHistorySettings";
			// 
			// labelDeviceLogHistorySettings
			// 
			resources.ApplyResources(this.labelDeviceLogHistorySettings, "labelDeviceLogHistorySettings");
			this.labelDeviceLogHistorySettings.Name = "labelDeviceLogHistorySettings";
			// 
			// panelDeviceLogHistorySettingsDeviceLogHistory
			// 
			this.panelDeviceLogHistorySettingsDeviceLogHistory.BackColor = System.Drawing.Color.Transparent;
			this.panelDeviceLogHistorySettingsDeviceLogHistory.Controls.Add(this.radioButtonDeviceLogHistorySettingsDeviceLogHistoryOff);
			this.panelDeviceLogHistorySettingsDeviceLogHistory.Controls.Add(this.labelDeviceLogHistorySettingsDeviceLogHistory);
			this.panelDeviceLogHistorySettingsDeviceLogHistory.Controls.Add(this.radioButtonDeviceLogHistorySettingsDeviceLogHistoryOn);
			resources.ApplyResources(this.panelDeviceLogHistorySettingsDeviceLogHistory, "panelDeviceLogHistorySettingsDeviceLogHistory");
			this.panelDeviceLogHistorySettingsDeviceLogHistory.Name = "panelDeviceLogHistorySettingsDeviceLogHistory";
			// 
			// radioButtonDeviceLogHistorySettingsDeviceLogHistoryOff
			// 
			resources.ApplyResources(this.radioButtonDeviceLogHistorySettingsDeviceLogHistoryOff, "radioButtonDeviceLogHistorySettingsDeviceLogHistoryOff");
			this.radioButtonDeviceLogHistorySettingsDeviceLogHistoryOff.Name = "radioButtonDeviceLogHistorySettingsDeviceLogHistoryOff";
			this.radioButtonDeviceLogHistorySettingsDeviceLogHistoryOff.TabStop = true;
			this.radioButtonDeviceLogHistorySettingsDeviceLogHistoryOff.Tag = "Off";
			this.radioButtonDeviceLogHistorySettingsDeviceLogHistoryOff.UseVisualStyleBackColor = true;
			// 
			// labelDeviceLogHistorySettingsDeviceLogHistory
			// 
			resources.ApplyResources(this.labelDeviceLogHistorySettingsDeviceLogHistory, "labelDeviceLogHistorySettingsDeviceLogHistory");
			this.labelDeviceLogHistorySettingsDeviceLogHistory.Name = "labelDeviceLogHistorySettingsDeviceLogHistory";
			// 
			// radioButtonDeviceLogHistorySettingsDeviceLogHistoryOn
			// 
			resources.ApplyResources(this.radioButtonDeviceLogHistorySettingsDeviceLogHistoryOn, "radioButtonDeviceLogHistorySettingsDeviceLogHistoryOn");
			this.radioButtonDeviceLogHistorySettingsDeviceLogHistoryOn.Name = "radioButtonDeviceLogHistorySettingsDeviceLogHistoryOn";
			this.radioButtonDeviceLogHistorySettingsDeviceLogHistoryOn.TabStop = true;
			this.radioButtonDeviceLogHistorySettingsDeviceLogHistoryOn.Tag = "On";
			this.radioButtonDeviceLogHistorySettingsDeviceLogHistoryOn.UseVisualStyleBackColor = true;
			// 
			// panelDeviceLogHistorySettingsRecipient
			// 
			this.panelDeviceLogHistorySettingsRecipient.BackColor = System.Drawing.Color.Transparent;
			this.panelDeviceLogHistorySettingsRecipient.Controls.Add(this.textBoxDeviceLogHistorySettingsRecipient);
			this.panelDeviceLogHistorySettingsRecipient.Controls.Add(this.labelDeviceLogHistorySettingsRecipient);
			resources.ApplyResources(this.panelDeviceLogHistorySettingsRecipient, "panelDeviceLogHistorySettingsRecipient");
			this.panelDeviceLogHistorySettingsRecipient.Name = "panelDeviceLogHistorySettingsRecipient";
			// 
			// textBoxDeviceLogHistorySettingsRecipient
			// 
			resources.ApplyResources(this.textBoxDeviceLogHistorySettingsRecipient, "textBoxDeviceLogHistorySettingsRecipient");
			this.textBoxDeviceLogHistorySettingsRecipient.Name = "textBoxDeviceLogHistorySettingsRecipient";
			// 
			// labelDeviceLogHistorySettingsRecipient
			// 
			resources.ApplyResources(this.labelDeviceLogHistorySettingsRecipient, "labelDeviceLogHistorySettingsRecipient");
			this.labelDeviceLogHistorySettingsRecipient.Name = "labelDeviceLogHistorySettingsRecipient";
			// 
			// panelDeviceLogHistorySettingsSubject
			// 
			this.panelDeviceLogHistorySettingsSubject.BackColor = System.Drawing.Color.Transparent;
			this.panelDeviceLogHistorySettingsSubject.Controls.Add(this.textBoxDeviceLogHistorySettingsSubject);
			this.panelDeviceLogHistorySettingsSubject.Controls.Add(this.labelDeviceLogHistorySettingsSubject);
			resources.ApplyResources(this.panelDeviceLogHistorySettingsSubject, "panelDeviceLogHistorySettingsSubject");
			this.panelDeviceLogHistorySettingsSubject.Name = "panelDeviceLogHistorySettingsSubject";
			// 
			// textBoxDeviceLogHistorySettingsSubject
			// 
			resources.ApplyResources(this.textBoxDeviceLogHistorySettingsSubject, "textBoxDeviceLogHistorySettingsSubject");
			this.textBoxDeviceLogHistorySettingsSubject.Name = "textBoxDeviceLogHistorySettingsSubject";
			// 
			// labelDeviceLogHistorySettingsSubject
			// 
			resources.ApplyResources(this.labelDeviceLogHistorySettingsSubject, "labelDeviceLogHistorySettingsSubject");
			this.labelDeviceLogHistorySettingsSubject.Name = "labelDeviceLogHistorySettingsSubject";
			// 
			// panelDeviceLogHistorySettingsAutoSending
			// 
			this.panelDeviceLogHistorySettingsAutoSending.BackColor = System.Drawing.Color.Transparent;
			this.panelDeviceLogHistorySettingsAutoSending.Controls.Add(this.radioButtonDeviceLogHistorySettingsAutoSendingOff);
			this.panelDeviceLogHistorySettingsAutoSending.Controls.Add(this.labelDeviceLogHistorySettingsAutoSending);
			this.panelDeviceLogHistorySettingsAutoSending.Controls.Add(this.radioButtonDeviceLogHistorySettingsAutoSendingOn);
			resources.ApplyResources(this.panelDeviceLogHistorySettingsAutoSending, "panelDeviceLogHistorySettingsAutoSending");
			this.panelDeviceLogHistorySettingsAutoSending.Name = "panelDeviceLogHistorySettingsAutoSending";
			// 
			// radioButtonDeviceLogHistorySettingsAutoSendingOff
			// 
			resources.ApplyResources(this.radioButtonDeviceLogHistorySettingsAutoSendingOff, "radioButtonDeviceLogHistorySettingsAutoSendingOff");
			this.radioButtonDeviceLogHistorySettingsAutoSendingOff.Name = "radioButtonDeviceLogHistorySettingsAutoSendingOff";
			this.radioButtonDeviceLogHistorySettingsAutoSendingOff.TabStop = true;
			this.radioButtonDeviceLogHistorySettingsAutoSendingOff.Tag = "Off";
			this.radioButtonDeviceLogHistorySettingsAutoSendingOff.UseVisualStyleBackColor = true;
			// 
			// labelDeviceLogHistorySettingsAutoSending
			// 
			resources.ApplyResources(this.labelDeviceLogHistorySettingsAutoSending, "labelDeviceLogHistorySettingsAutoSending");
			this.labelDeviceLogHistorySettingsAutoSending.Name = "labelDeviceLogHistorySettingsAutoSending";
			// 
			// radioButtonDeviceLogHistorySettingsAutoSendingOn
			// 
			resources.ApplyResources(this.radioButtonDeviceLogHistorySettingsAutoSendingOn, "radioButtonDeviceLogHistorySettingsAutoSendingOn");
			this.radioButtonDeviceLogHistorySettingsAutoSendingOn.Name = "radioButtonDeviceLogHistorySettingsAutoSendingOn";
			this.radioButtonDeviceLogHistorySettingsAutoSendingOn.TabStop = true;
			this.radioButtonDeviceLogHistorySettingsAutoSendingOn.Tag = "On";
			this.radioButtonDeviceLogHistorySettingsAutoSendingOn.UseVisualStyleBackColor = true;
			// 
			// panelDeviceLogHistorySettingsNumberOfRecords
			// 
			this.panelDeviceLogHistorySettingsNumberOfRecords.BackColor = System.Drawing.Color.Transparent;
			this.panelDeviceLogHistorySettingsNumberOfRecords.Controls.Add(this.numericUpDeviceLogHistorySettingsNumberOfRecords);
			this.panelDeviceLogHistorySettingsNumberOfRecords.Controls.Add(this.labelDeviceLogHistorySettingsNumberOfRecords);
			resources.ApplyResources(this.panelDeviceLogHistorySettingsNumberOfRecords, "panelDeviceLogHistorySettingsNumberOfRecords");
			this.panelDeviceLogHistorySettingsNumberOfRecords.Name = "panelDeviceLogHistorySettingsNumberOfRecords";
			// 
			// numericUpDeviceLogHistorySettingsNumberOfRecords
			// 
			resources.ApplyResources(this.numericUpDeviceLogHistorySettingsNumberOfRecords, "numericUpDeviceLogHistorySettingsNumberOfRecords");
			this.numericUpDeviceLogHistorySettingsNumberOfRecords.Name = "numericUpDeviceLogHistorySettingsNumberOfRecords";
			// 
			// labelDeviceLogHistorySettingsNumberOfRecords
			// 
			resources.ApplyResources(this.labelDeviceLogHistorySettingsNumberOfRecords, "labelDeviceLogHistorySettingsNumberOfRecords");
			this.labelDeviceLogHistorySettingsNumberOfRecords.Name = "labelDeviceLogHistorySettingsNumberOfRecords";
			// 
			// panelSecureCommunicationErrorLogHistorySettings
			// 
			this.panelSecureCommunicationErrorLogHistorySettings.BackColor = System.Drawing.Color.Transparent;
			this.panelSecureCommunicationErrorLogHistorySettings.Controls.Add(this.labelSecureCommunicationErrorLogHistorySettings);
			resources.ApplyResources(this.panelSecureCommunicationErrorLogHistorySettings, "panelSecureCommunicationErrorLogHistorySettings");
			this.panelSecureCommunicationErrorLogHistorySettings.Name = "panelSecureCommunicationErrorLogHistorySettings";
			// 
			// labelSecureCommunicationErrorLogHistorySettings
			// 
			resources.ApplyResources(this.labelSecureCommunicationErrorLogHistorySettings, "labelSecureCommunicationErrorLogHistorySettings");
			this.labelSecureCommunicationErrorLogHistorySettings.Name = "labelSecureCommunicationErrorLogHistorySettings";
			// 
			// panelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog
			// 
			this.panelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog.BackColor = System.Drawing.Color.Transparent;
			this.panelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog.Controls.Add(this.radioButtonSecureCommunicationErrorLogHistorySettingsOff);
			this.panelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog.Controls.Add(this.labelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog);
			this.panelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog.Controls.Add(this.radioButtonSecureCommunicationErrorLogHistorySettingsOn);
			resources.ApplyResources(this.panelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog, "panelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog");
			this.panelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog.Name = "panelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog";
			// 
			// radioButtonSecureCommunicationErrorLogHistorySettingsOff
			// 
			resources.ApplyResources(this.radioButtonSecureCommunicationErrorLogHistorySettingsOff, "radioButtonSecureCommunicationErrorLogHistorySettingsOff");
			this.radioButtonSecureCommunicationErrorLogHistorySettingsOff.Name = "radioButtonSecureCommunicationErrorLogHistorySettingsOff";
			this.radioButtonSecureCommunicationErrorLogHistorySettingsOff.TabStop = true;
			this.radioButtonSecureCommunicationErrorLogHistorySettingsOff.Tag = "Off";
			this.radioButtonSecureCommunicationErrorLogHistorySettingsOff.UseVisualStyleBackColor = true;
			// 
			// labelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog
			// 
			resources.ApplyResources(this.labelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog, "labelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog");
			this.labelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog.Name = "labelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog";
			// 
			// radioButtonSecureCommunicationErrorLogHistorySettingsOn
			// 
			resources.ApplyResources(this.radioButtonSecureCommunicationErrorLogHistorySettingsOn, "radioButtonSecureCommunicationErrorLogHistorySettingsOn");
			this.radioButtonSecureCommunicationErrorLogHistorySettingsOn.Name = "radioButtonSecureCommunicationErrorLogHistorySettingsOn";
			this.radioButtonSecureCommunicationErrorLogHistorySettingsOn.TabStop = true;
			this.radioButtonSecureCommunicationErrorLogHistorySettingsOn.Tag = "On";
			this.radioButtonSecureCommunicationErrorLogHistorySettingsOn.UseVisualStyleBackColor = true;
			// 
			// panelSecureCommunicationErrorLogHistorySettingsRecipient
			// 
			this.panelSecureCommunicationErrorLogHistorySettingsRecipient.BackColor = System.Drawing.Color.Transparent;
			this.panelSecureCommunicationErrorLogHistorySettingsRecipient.Controls.Add(this.textBoxSecureCommunicationErrorLogHistorySettingsRecipient);
			this.panelSecureCommunicationErrorLogHistorySettingsRecipient.Controls.Add(this.labelSecureCommunicationErrorLogHistorySettingsRecipient);
			resources.ApplyResources(this.panelSecureCommunicationErrorLogHistorySettingsRecipient, "panelSecureCommunicationErrorLogHistorySettingsRecipient");
			this.panelSecureCommunicationErrorLogHistorySettingsRecipient.Name = "panelSecureCommunicationErrorLogHistorySettingsRecipient";
			// 
			// textBoxSecureCommunicationErrorLogHistorySettingsRecipient
			// 
			resources.ApplyResources(this.textBoxSecureCommunicationErrorLogHistorySettingsRecipient, "textBoxSecureCommunicationErrorLogHistorySettingsRecipient");
			this.textBoxSecureCommunicationErrorLogHistorySettingsRecipient.Name = "textBoxSecureCommunicationErrorLogHistorySettingsRecipient";
			// 
			// labelSecureCommunicationErrorLogHistorySettingsRecipient
			// 
			resources.ApplyResources(this.labelSecureCommunicationErrorLogHistorySettingsRecipient, "labelSecureCommunicationErrorLogHistorySettingsRecipient");
			this.labelSecureCommunicationErrorLogHistorySettingsRecipient.Name = "labelSecureCommunicationErrorLogHistorySettingsRecipient";
			// 
			// panelSecureCommunicationErrorLogHistorySettingsSubject
			// 
			this.panelSecureCommunicationErrorLogHistorySettingsSubject.BackColor = System.Drawing.Color.Transparent;
			this.panelSecureCommunicationErrorLogHistorySettingsSubject.Controls.Add(this.textBoxSecureCommunicationErrorLogHistorySettingsSubject);
			this.panelSecureCommunicationErrorLogHistorySettingsSubject.Controls.Add(this.labelSecureCommunicationErrorLogHistorySettingsSubject);
			resources.ApplyResources(this.panelSecureCommunicationErrorLogHistorySettingsSubject, "panelSecureCommunicationErrorLogHistorySettingsSubject");
			this.panelSecureCommunicationErrorLogHistorySettingsSubject.Name = "panelSecureCommunicationErrorLogHistorySettingsSubject";
			// 
			// textBoxSecureCommunicationErrorLogHistorySettingsSubject
			// 
			resources.ApplyResources(this.textBoxSecureCommunicationErrorLogHistorySettingsSubject, "textBoxSecureCommunicationErrorLogHistorySettingsSubject");
			this.textBoxSecureCommunicationErrorLogHistorySettingsSubject.Name = "textBoxSecureCommunicationErrorLogHistorySettingsSubject";
			// 
			// labelSecureCommunicationErrorLogHistorySettingsSubject
			// 
			resources.ApplyResources(this.labelSecureCommunicationErrorLogHistorySettingsSubject, "labelSecureCommunicationErrorLogHistorySettingsSubject");
			this.labelSecureCommunicationErrorLogHistorySettingsSubject.Name = "labelSecureCommunicationErrorLogHistorySettingsSubject";
			// 
			// panelSecureCommunicationErrorLogHistorySettingsAutoSending
			// 
			this.panelSecureCommunicationErrorLogHistorySettingsAutoSending.BackColor = System.Drawing.Color.Transparent;
			this.panelSecureCommunicationErrorLogHistorySettingsAutoSending.Controls.Add(this.radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOff);
			this.panelSecureCommunicationErrorLogHistorySettingsAutoSending.Controls.Add(this.labelSecureCommunicationErrorLogHistorySettingsAutoSending);
			this.panelSecureCommunicationErrorLogHistorySettingsAutoSending.Controls.Add(this.radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOn);
			resources.ApplyResources(this.panelSecureCommunicationErrorLogHistorySettingsAutoSending, "panelSecureCommunicationErrorLogHistorySettingsAutoSending");
			this.panelSecureCommunicationErrorLogHistorySettingsAutoSending.Name = "panelSecureCommunicationErrorLogHistorySettingsAutoSending";
			// 
			// radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOff
			// 
			resources.ApplyResources(this.radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOff, "radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOff");
			this.radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOff.Name = "radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOff";
			this.radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOff.TabStop = true;
			this.radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOff.Tag = "Off";
			this.radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOff.UseVisualStyleBackColor = true;
			// 
			// labelSecureCommunicationErrorLogHistorySettingsAutoSending
			// 
			resources.ApplyResources(this.labelSecureCommunicationErrorLogHistorySettingsAutoSending, "labelSecureCommunicationErrorLogHistorySettingsAutoSending");
			this.labelSecureCommunicationErrorLogHistorySettingsAutoSending.Name = "labelSecureCommunicationErrorLogHistorySettingsAutoSending";
			// 
			// radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOn
			// 
			resources.ApplyResources(this.radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOn, "radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOn");
			this.radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOn.Name = "radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOn";
			this.radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOn.TabStop = true;
			this.radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOn.Tag = "On";
			this.radioButtonSecureCommunicationErrorLogHistorySettingsAutoSendingOn.UseVisualStyleBackColor = true;
			// 
			// panelSecureCommunicationErrorLogHistorySettingsNumberOfRecords
			// 
			this.panelSecureCommunicationErrorLogHistorySettingsNumberOfRecords.BackColor = System.Drawing.Color.Transparent;
			this.panelSecureCommunicationErrorLogHistorySettingsNumberOfRecords.Controls.Add(this.numericUpDownSecureCommunicationErrorLogHistorySettingsNumberOfRecords);
			this.panelSecureCommunicationErrorLogHistorySettingsNumberOfRecords.Controls.Add(this.labelSecureCommunicationErrorLogHistorySettingsNumberOfRecords);
			resources.ApplyResources(this.panelSecureCommunicationErrorLogHistorySettingsNumberOfRecords, "panelSecureCommunicationErrorLogHistorySettingsNumberOfRecords");
			this.panelSecureCommunicationErrorLogHistorySettingsNumberOfRecords.Name = "panelSecureCommunicationErrorLogHistorySettingsNumberOfRecords";
			// 
			// numericUpDownSecureCommunicationErrorLogHistorySettingsNumberOfRecords
			// 
			resources.ApplyResources(this.numericUpDownSecureCommunicationErrorLogHistorySettingsNumberOfRecords, "numericUpDownSecureCommunicationErrorLogHistorySettingsNumberOfRecords");
			this.numericUpDownSecureCommunicationErrorLogHistorySettingsNumberOfRecords.Name = "numericUpDownSecureCommunicationErrorLogHistorySettingsNumberOfRecords";
			// 
			// labelSecureCommunicationErrorLogHistorySettingsNumberOfRecords
			// 
			resources.ApplyResources(this.labelSecureCommunicationErrorLogHistorySettingsNumberOfRecords, "labelSecureCommunicationErrorLogHistorySettingsNumberOfRecords");
			this.labelSecureCommunicationErrorLogHistorySettingsNumberOfRecords.Name = "labelSecureCommunicationErrorLogHistorySettingsNumberOfRecords";
			// 
			// ReportSection
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlSection);
			this.Name = "ReportSection";
			resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.panelSendingLogHistory.ResumeLayout(false);
			this.panelSendingLogHistory.PerformLayout();
			this.panelJobLogHistoryRecipient.ResumeLayout(false);
			this.panelJobLogHistoryRecipient.PerformLayout();
			this.panelJobLogHistorySubject.ResumeLayout(false);
			this.panelJobLogHistorySubject.PerformLayout();
			this.panelJobLogHistoryAutoSending.ResumeLayout(false);
			this.panelJobLogHistoryAutoSending.PerformLayout();
			this.panelJobLogHistoryNumberOfRecords.ResumeLayout(false);
			this.panelJobLogHistoryNumberOfRecords.PerformLayout();
			this.numericUpDownJobLogHistoryNumberOfRecords.EndInit();
			this.panelJobLogHistoryContents.ResumeLayout(false);
			this.panelJobLogHistoryContents.PerformLayout();
			this.panelLoginHistorySettings.ResumeLayout(false);
			this.panelLoginHistorySettings.PerformLayout();
			this.panelLoginHistory.ResumeLayout(false);
			this.panelLoginHistory.PerformLayout();
			this.panelLoginHistorySettingsRecipient.ResumeLayout(false);
			this.panelLoginHistorySettingsRecipient.PerformLayout();
			this.panelLoginHistorySettingsSubject.ResumeLayout(false);
			this.panelLoginHistorySettingsSubject.PerformLayout();
			this.panelLoginHistorySettingsAutoSending.ResumeLayout(false);
			this.panelLoginHistorySettingsAutoSending.PerformLayout();
			this.panelLoginHistorySettingsNumberOfRecords.ResumeLayout(false);
			this.panelLoginHistorySettingsNumberOfRecords.PerformLayout();
			this.numericUpDownLoginHistorySettingsNumberOfRecords.EndInit();
			this.panelDeviceLogHistorySettings.ResumeLayout(false);
			this.panelDeviceLogHistorySettings.PerformLayout();
			this.panelDeviceLogHistorySettingsDeviceLogHistory.ResumeLayout(false);
			this.panelDeviceLogHistorySettingsDeviceLogHistory.PerformLayout();
			this.panelDeviceLogHistorySettingsRecipient.ResumeLayout(false);
			this.panelDeviceLogHistorySettingsRecipient.PerformLayout();
			this.panelDeviceLogHistorySettingsSubject.ResumeLayout(false);
			this.panelDeviceLogHistorySettingsSubject.PerformLayout();
			this.panelDeviceLogHistorySettingsAutoSending.ResumeLayout(false);
			this.panelDeviceLogHistorySettingsAutoSending.PerformLayout();
			this.panelDeviceLogHistorySettingsNumberOfRecords.ResumeLayout(false);
			this.panelDeviceLogHistorySettingsNumberOfRecords.PerformLayout();
			this.numericUpDeviceLogHistorySettingsNumberOfRecords.EndInit();
			this.panelSecureCommunicationErrorLogHistorySettings.ResumeLayout(false);
			this.panelSecureCommunicationErrorLogHistorySettings.PerformLayout();
			this.panelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog.ResumeLayout(false);
			this.panelSecureCommunicationErrorLogHistorySettingsSecurityCommunicationLog.PerformLayout();
			this.panelSecureCommunicationErrorLogHistorySettingsRecipient.ResumeLayout(false);
			this.panelSecureCommunicationErrorLogHistorySettingsRecipient.PerformLayout();
			this.panelSecureCommunicationErrorLogHistorySettingsSubject.ResumeLayout(false);
			this.panelSecureCommunicationErrorLogHistorySettingsSubject.PerformLayout();
			this.panelSecureCommunicationErrorLogHistorySettingsAutoSending.ResumeLayout(false);
			this.panelSecureCommunicationErrorLogHistorySettingsAutoSending.PerformLayout();
			this.panelSecureCommunicationErrorLogHistorySettingsNumberOfRecords.ResumeLayout(false);
			this.panelSecureCommunicationErrorLogHistorySettingsNumberOfRecords.PerformLayout();
			this.numericUpDownSecureCommunicationErrorLogHistorySettingsNumberOfRecords.EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
