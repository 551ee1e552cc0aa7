/*
 * Shows reception settings as a collapsible section built from seven panels, each bound to a
 * device property ID through its Tag. Initialization also adds numeric character checks to the two
 * number text boxes and hands entity construction to a builder. Before default rendering, some
 * values are normalized: a fax-receive value of "DisabledOff" is shown as a read-only "Off", and
 * numeric dial numbers are padded with zeros to four characters. Both number boxes are enabled
 * only while the dial mode "On" radio button is checked. That state is refreshed when either
 * dial-mode button changes and whenever a dial-related property is rendered.
 */
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;
using System;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    /// <summary>
    /// 【受信設定】
    /// </summary>
    public partial class ReceptionSetting3 : PropSectionControl
    {
        /// <summary>
        /// このセクションコントロールのセクションID
        /// </summary>
        string sectionId;

        /// <summary>
        /// このセクションを構成するセクションエンティティのビルダ
        /// </summary>
        ReceptionSetting3SectEntBuilder sectionEntityBuilder;

        /// <summary>
        /// public constructor
        /// </summary>
        public ReceptionSetting3()
        {
            this.components = null;
            // The section ID defaults to the class name and can be replaced through SectionId.
            this.sectionId = typeof(ReceptionSetting3).Name;

            this.sectionEntityBuilder = new ReceptionSetting3SectEntBuilder();
            InitializeComponent();
            // This is attached after InitializeComponent because cpnlSection is created there.
            this.cpnlSection.PanelExpanding += new EventHandler(base.cpnlSection_OnPanelExpanding);
        }

        /// <summary>
        /// セクションID
        /// </summary>
        public override string SectionId
        {
            get { return this.sectionId; }
            set { this.sectionId = value; }
        }

        /// <summary>
        /// このセクションコントロールのセクションパネルを呼び出し側で取得可能にするため、
        /// Publicメソッドを実装する
        /// </summary>
        public override System.Windows.Forms.Panel SectionPanel
        {
            get { return this.cpnlSection; }
        }

        /// <summary>
        /// パネルを取得する
        /// </summary>
        protected override System.Windows.Forms.Panel FlowPanel
        {
            get { return this.flowPanel; }
        }

        /// <summary>
        /// セクションエンティティを初期化する
        /// </summary>
        /// <returns></returns>
        protected override SectionEntity InitSectionEntity()
        {
            // Each Tag stores the property ID as an int, the same form that RenderPropertyValue
            // switches on and that GetPropertyPanelDescription is queried with.
            this.pnlDuplex.Tag = (int)DevicePropertyId.DuplexPrinting;
            this.pnlReduction.Tag = (int)DevicePropertyId.ReductionOverride;
            this.pnlPort.Tag = (int)DevicePropertyId.FaxReceive;
            this.pnlSilent.Tag = (int)DevicePropertyId.Silent3;
            this.pnlDialNumberMode.Tag = (int)DevicePropertyId.DialNumberMode;
            this.pnlDialNumber.Tag = (int)DevicePropertyId.DialNumber;
            this.pnlDialInFaxNumber.Tag = (int)DevicePropertyId.DialInFaxNumber;

            // 数値同士の内容検査
            TextBoxValueCharSetChecker akuNumChecker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.N1);
            // textBox1 is the text box in pnlDialNumber, so the dial number gets this N1 check.
            akuNumChecker.RegisterTextBox(this.textBox1);
            base.AddValueChecker(akuNumChecker);

            // A second checker with the same pattern covers the dial-in fax number box.
            TextBoxValueCharSetChecker numChecker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.N1);
            numChecker.RegisterTextBox(this.txtDialInFaxNumber);
            base.AddValueChecker(numChecker);

            // The current MultiSetStyle is passed to the builder, which produces the entity that
            // this section renders.
            return this.sectionEntityBuilder.InitSectionEntity(this.MultiSetStyle);
        }

        /// <summary>
        /// プロパティの値を描画する
        /// </summary>
        /// <param name="property"></param>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            // データチェック系
            // ポート
            switch (property.PropertyID)
            {
                // Only a non-null value whose string is exactly "DisabledOff" is changed, to "Off"
                // with read-only access; every other value renders unchanged.
                case (int)DevicePropertyId.FaxReceive:
                    // 旧:Off/新:DisabledOff
                    if (property.Value != null
                        && "DisabledOff".Equals(property.Value.ToString()))
                    {
                        property.Value = "Off";
                        property.Access = PropertyEntity.PropertyAccess.ReadOnly;
                    }

                    base.DefaultRenderPropertyValue(property);
                    break;
                case (int)DevicePropertyId.DialNumber:
                    // ロード時は桁数調整を行う
                    int parsedDialNumber;

                    // Padding applies only when the string parses as Int32: "42" becomes "0042",
                    // "12345" stays as it is because it is already four or more characters, and
                    // "12a" is left unpadded.
                    if (property.Value != null
                        && Int32.TryParse(property.Value.ToString(), out parsedDialNumber))
                    {
                        // 数値の時は桁数合わせをする
                        string strValue = property.Value.ToString();
                        while (strValue.Length < 4)
                        {
                            strValue = "0" + strValue;
                        }

                        property.Value = strValue;
                    }

                    base.DefaultRenderPropertyValue(property);
                    // This runs after rendering so the enabled state of the number controls
                    // matches the dial mode radio buttons.
                    this.updateControlsState();

                    break;
                case (int)DevicePropertyId.DialInFaxNumber:
                    // ロード時は桁数調整を行う
                    int parsedDialInFaxNumber;

                    // The dial-in fax number is padded by the same rule, for example "7" becomes
                    // "0007".
                    if (property.Value != null
                        && Int32.TryParse(property.Value.ToString(), out parsedDialInFaxNumber))
                    {
                        // 数値の時は桁数合わせをする
                        string strValue = property.Value.ToString();
                        while (strValue.Length < 4)
                        {
                            strValue = "0" + strValue;
                        }

                        property.Value = strValue;
                    }

                    base.DefaultRenderPropertyValue(property);
                    this.updateControlsState();

                    break;
                // Rendering the mode sets the radio buttons, and the number boxes are re-enabled
                // or disabled to match.
                case (int)DevicePropertyId.DialNumberMode:
                    base.DefaultRenderPropertyValue(property);
                    this.updateControlsState();

                    break;

                default:
                    base.DefaultRenderPropertyValue(property);
                    break;
            }
        }

        /// <summary>
        /// かみ合わせの追加処理を行う
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
            // 補助文言の表示/非表示を設定する
            base.SetStandartAdditinalMultiSetPanel();
        }

        #region 個別パネル内でのイベントハンドラ

        /// <summary>
        /// The designer attaches this handler to both rbDialOff and rbDialOn, so any change of the
        /// dial mode refreshes the controls.
        /// </summary>
        private void rbDialOn_CheckedChanged(object sender, EventArgs e)
        {
            this.updateControlsState();
        }

        #endregion // 個別パネル内でのイベントハンドラ

        #region コントロールの状態を更新する

        /// <summary>
        /// Each step is skipped when no panel description is returned for the property, so this is
        /// harmless if called before a panel is described.
        /// </summary>
        private void updateControlsState()
        {
            PropertyPanelDescription dialNumberPanel = base.GetPropertyPanelDescription((int)DevicePropertyId.DialNumber);
            if (dialNumberPanel != null)
            {
                // The dial number box and its label both follow rbDialOn.Checked, so selecting
                // "Off" disables them.
                dialNumberPanel.SetControlEnabled(this.textBox1, this.rbDialOn.Checked);
                dialNumberPanel.SetControlEnabled(this.label3, this.rbDialOn.Checked);
            }

            PropertyPanelDescription dialInFaxNumberPanel = base.GetPropertyPanelDescription((int)DevicePropertyId.DialInFaxNumber);
            if (dialInFaxNumberPanel != null)
            {
                dialInFaxNumberPanel.SetControlEnabled(this.txtDialInFaxNumber, this.rbDialOn.Checked);
            }
        }

        #endregion // コントロールの状態を更新する
    }
}
