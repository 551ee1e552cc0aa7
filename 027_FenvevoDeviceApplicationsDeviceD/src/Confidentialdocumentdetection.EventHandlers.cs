/*
 * Handles the events of a confidential-document detection property section. The two language combo
 * boxes decide how the watermark-text and header/footer panels and their checkboxes are drawn.
 * Each AI image-pattern checkbox disables the sensitivity panel, runs its own routine, then
 * rechecks the sensitivity labels. All eighteen sensitivity combo boxes share one handler, which
 * marks property 60528 as changed and tells the owning SectionsDialog.
 * InitializeDetSensitivityComboBoxEvents adds those subscriptions, and each extra call adds
 * another, so the handler would then run more than once per change.
 */
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.DeviceInfo;
using Fenvevo.Device.Services.DeviceSettings;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    public partial class Confidentialdocumentdetection : PropSectionControl
    {
        // WMテキストの言語を選択
        private void cmbConfidentialLanguageToDetect_IndexChanged(object sender, EventArgs e)
        {
            // Property 60528 is read here as the page-detect-position entry.
            // AllDetectionSensitivityIndexChanged flags the same id when any sensitivity value
            // changes.
            PropertyEntity pePageDetectPosition = GetPropertyById(60528);
            // The five image-pattern properties, 60708 to 60712, are only used when a language is
            // selected.
            PropertyEntity peConfidentialPatternImage01 = GetPropertyById(60708);
            PropertyEntity peConfidentialPatternImage02 = GetPropertyById(60709);
            PropertyEntity peConfidentialPatternImage03 = GetPropertyById(60710);
            PropertyEntity peConfidentialPatternImage04 = GetPropertyById(60711);
            PropertyEntity peConfidentialPatternImage05 = GetPropertyById(60712);

            // コンボボックスからの言語の取得
            if (cmbConfidentialLanguageToDetect.SelectedValue == null)
            {
                // With no language selected, the panel is re-enabled only in multi-set style. In
                // either style it is then reset to its defaults and redrawn.
                if (MultiSetStyle)
                    pnlConfiWMtext.Enabled = true;

                Defaultpnl();

                RenderCheckboxes(pePageDetectPosition, pnlConfiWMtext);

                // The English panels and the sensitivity controls are refreshed even without a
                // language, so the section is never left showing a stale language layout.
                detSen_ENGpanels();

                DetSensitivityControls();
                // Returning here skips the image-pattern enabling and the language-specific text
                // and label setup below.
                return;
            }
            // The raw selected value is passed as a string, unmapped, to both SetTexttoDetectpanel
            // and DetSensitivityLabels.
            string strLanguage = cmbConfidentialLanguageToDetect.SelectedValue.ToString();

            // 各項目での表示処理
            RenderCheckboxes(pePageDetectPosition, pnlConfiWMtext);
            // The five registered-image pattern properties are enabled or disabled together, keyed
            // on whether the page-detect-position property 60528 has any access. When that access
            // is NotSupported, the image controls follow it.
            RegisteredImages(pePageDetectPosition.Access != PropertyEntity.PropertyAccess.NotSupported,
                new PropertyEntity[] { peConfidentialPatternImage01, peConfidentialPatternImage02, peConfidentialPatternImage03,
                peConfidentialPatternImage04, peConfidentialPatternImage05 });

            // WMテキストの設定
            SetTexttoDetectpanel(strLanguage);
            // The labels are set for the chosen language before DetSensitivityControls runs,
            // matching the order used in the no-language branch.
            DetSensitivityLabels(strLanguage);

            DetSensitivityControls();
        }

        /// <summary>
        /// Drives the header/footer panels from their own language combo box, reading properties
        /// 60551 and 60553 rather than the watermark ids.
        /// </summary>
        private void cmbConfidentialLanguageToDetectHF_IndexChanged(object sender, EventArgs e)
        {
            PropertyEntity pePrintable = GetPropertyById(60551);
            PropertyEntity pePageDetectPosition = GetPropertyById(60553);

            // コンボボックスからの言語の取得
            if (cmbConfidentialHFLanguageToDetect.SelectedValue == null)
            {
                // As in the watermark handler, the header/footer panel is re-enabled only in
                // multi-set style before being reset to defaults.
                if (MultiSetStyle)
                    pnlConfiHFtext.Enabled = true;

                HFDefaultpnl();

                RenderCheckboxes(pePrintable, pnlConfiHFtext);
            }
            else
            {
                // Any exception from reading the value, mapping the language or filling the panel
                // is discarded. The detect-position rendering after this block still runs either
                // way.
                try
                {
                    string strLanguage = cmbConfidentialHFLanguageToDetect.SelectedValue.ToString();

                    RenderCheckboxes(pePrintable, pnlConfiHFtext);
                    // Unlike the watermark handler, the raw value first goes through GetHFLanguage
                    // before the panel text is set.
                    SetHFTexttoDetectpanel(GetHFLanguage(strLanguage));
                }
                catch { }
            }

            // Runs in both branches, so the detect-position checkboxes always follow property
            // 60553 whatever the language state.
            RenderCheckboxes(pePageDetectPosition, pnlConfidentialHFDetectPosition);
        }

        #region 画像パターンの感度設定
        /// <summary>
        /// Every AI checkbox handler follows the same order. It disables the sensitivity panel
        /// first, then runs its own AICheckbox routine, then rechecks the labels on the watermark
        /// text panel. Any enabled state those calls set therefore wins over this disable.
        /// </summary>
        private void checkBoxConfidentialAI1_CheckedChanged(object sender, EventArgs e)
        {
            pnlConfidentialDetectSensitivity.Enabled = false;

            AICheckbox1();

            CheckDetSensitivityLabel(pnlConfiWMtext);
        }
        private void checkBoxConfidentialAI2_CheckedChanged(object sender, EventArgs e)
        {
            pnlConfidentialDetectSensitivity.Enabled = false;

            AICheckbox2();

            CheckDetSensitivityLabel(pnlConfiWMtext);
        }
        private void checkBoxConfidentialAI3_CheckedChanged(object sender, EventArgs e)
        {
            pnlConfidentialDetectSensitivity.Enabled = false;

            AICheckbox3();

            CheckDetSensitivityLabel(pnlConfiWMtext);
        }
        private void checkBoxConfidentialAI4_CheckedChanged(object sender, EventArgs e)
        {
            pnlConfidentialDetectSensitivity.Enabled = false;

            AICheckbox4();

            CheckDetSensitivityLabel(pnlConfiWMtext);
        }
        private void checkBoxConfidentialAI5_CheckedChanged(object sender, EventArgs e)
        {
            pnlConfidentialDetectSensitivity.Enabled = false;

            AICheckbox5();

            CheckDetSensitivityLabel(pnlConfiWMtext);
        }
        /// <summary>
        /// Same three-step pattern as the handlers above, with its own AICheckbox routine.
        /// </summary>
        private void checkBoxConfidentialAI9_CheckedChanged(object sender, EventArgs e)
        {
            pnlConfidentialDetectSensitivity.Enabled = false;

            AICheckbox9();

            CheckDetSensitivityLabel(pnlConfiWMtext);
        }
        private void checkBoxConfidentialAI10_CheckedChanged(object sender, EventArgs e)
        {
            pnlConfidentialDetectSensitivity.Enabled = false;

            AICheckbox10();

            CheckDetSensitivityLabel(pnlConfiWMtext);
        }
        private void checkBoxConfidentialAI11_CheckedChanged(object sender, EventArgs e)
        {
            pnlConfidentialDetectSensitivity.Enabled = false;

            AICheckbox11();

            CheckDetSensitivityLabel(pnlConfiWMtext);
        }
        private void checkBoxConfidentialAI12_CheckedChanged(object sender, EventArgs e)
        {
            pnlConfidentialDetectSensitivity.Enabled = false;

            AICheckbox12();

            CheckDetSensitivityLabel(pnlConfiWMtext);
        }
        private void checkBoxConfidentialAI13_CheckedChanged(object sender, EventArgs e)
        {
            pnlConfidentialDetectSensitivity.Enabled = false;

            AICheckbox13();

            CheckDetSensitivityLabel(pnlConfiWMtext);
        }
        private void checkBoxConfidentialAI14_CheckedChanged(object sender, EventArgs e)
        {
            pnlConfidentialDetectSensitivity.Enabled = false;

            AICheckbox14();

            CheckDetSensitivityLabel(pnlConfiWMtext);
        }
        private void checkBoxConfidentialAI15_CheckedChanged(object sender, EventArgs e)
        {
            pnlConfidentialDetectSensitivity.Enabled = false;

            AICheckbox15();

            CheckDetSensitivityLabel(pnlConfiWMtext);
        }
        private void checkBoxConfidentialAI16_CheckedChanged(object sender, EventArgs e)
        {
            pnlConfidentialDetectSensitivity.Enabled = false;

            AICheckbox16();

            CheckDetSensitivityLabel(pnlConfiWMtext);
        }
        private void checkBoxConfidentialAI17_CheckedChanged(object sender, EventArgs e)
        {
            pnlConfidentialDetectSensitivity.Enabled = false;

            AICheckbox17();

            CheckDetSensitivityLabel(pnlConfiWMtext);
        }
        private void checkBoxConfidentialAI18_CheckedChanged(object sender, EventArgs e)
        {
            pnlConfidentialDetectSensitivity.Enabled = false;

            AICheckbox18();

            CheckDetSensitivityLabel(pnlConfiWMtext);
        }
        private void checkBoxConfidentialAI19_CheckedChanged(object sender, EventArgs e)
        {
            pnlConfidentialDetectSensitivity.Enabled = false;

            AICheckbox19();

            CheckDetSensitivityLabel(pnlConfiWMtext);
        }
        private void checkBoxConfidentialAI20_CheckedChanged(object sender, EventArgs e)
        {
            pnlConfidentialDetectSensitivity.Enabled = false;

            AICheckbox20();

            CheckDetSensitivityLabel(pnlConfiWMtext);
        }
        private void checkBoxConfidentialAI21_CheckedChanged(object sender, EventArgs e)
        {
            pnlConfidentialDetectSensitivity.Enabled = false;

            AICheckbox21();

            CheckDetSensitivityLabel(pnlConfiWMtext);
        }
        #endregion

        #region 検知感度のコンボボックス
        // Index変更時の挙動を共通化
        private void cmbDetSensitivity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The test is a substring match on the control name. For example,
            // cmbDetSensitivity14_IMAGE and cmbDetSensitivity6_JPN both pass and forward the
            // change.
            if ((sender as ComboBox).Name.Contains("cmbDetSensitivity"))
                AllDetectionSensitivityIndexChanged();
        }

        /// <summary>
        /// Every sensitivity combo box reports its change through the single property 60528, not
        /// through a property of its own.
        /// </summary>
        private void AllDetectionSensitivityIndexChanged()
        {
            // Multiのとき、ここでは設定が入らないように制御する。
            if (!MultiSetStyle)
            {
                // In multi-set style nothing is flagged or reported here, so sensitivity edits do
                // not register as changes through this path.
                PropertyEntity pep = GetPropertyById(60528);

                // If 60528 is not found, IsChanged is skipped, but the notification below is still
                // sent with a null entry.
                if (pep != null)
                    pep.IsChanged = true;

                // Only an owner that is a SectionsDialog is told. Under any other owner, only the
                // IsChanged flag records the edit.
                if (Owner is SectionsDialog)
                    ((SectionsDialog)Owner).NotifyAboutPropertyChanged(pep);
            }
        }
        #endregion

        #region 画像パターンの数に対する検知感度用コンボボックスのイベント登録
        /// <summary>
        /// Wires 5 English, 8 Japanese and 5 image sensitivity combo boxes, 18 in all, to the one
        /// shared handler.
        /// </summary>
        private void InitializeDetSensitivityComboBoxEvents()
        {
            // 英語の検出言語対応
            cmbDetSensitivity1_ENG.SelectedIndexChanged += cmbDetSensitivity_SelectedIndexChanged;
            // Each English combo box gets the same handler, so the one whose index changed is not
            // told apart downstream.
            cmbDetSensitivity2_ENG.SelectedIndexChanged += cmbDetSensitivity_SelectedIndexChanged;
            cmbDetSensitivity3_ENG.SelectedIndexChanged += cmbDetSensitivity_SelectedIndexChanged;
            cmbDetSensitivity4_ENG.SelectedIndexChanged += cmbDetSensitivity_SelectedIndexChanged;
            cmbDetSensitivity5_ENG.SelectedIndexChanged += cmbDetSensitivity_SelectedIndexChanged;

            // 日本語の検出言語対応
            cmbDetSensitivity6_JPN.SelectedIndexChanged += cmbDetSensitivity_SelectedIndexChanged;
            // The Japanese boxes, numbered 6 to 13, continue the numbering after the English ones
            // so every name stays unique under the shared substring check.
            cmbDetSensitivity7_JPN.SelectedIndexChanged += cmbDetSensitivity_SelectedIndexChanged;
            cmbDetSensitivity8_JPN.SelectedIndexChanged += cmbDetSensitivity_SelectedIndexChanged;
            cmbDetSensitivity9_JPN.SelectedIndexChanged += cmbDetSensitivity_SelectedIndexChanged;
            cmbDetSensitivity10_JPN.SelectedIndexChanged += cmbDetSensitivity_SelectedIndexChanged;
            cmbDetSensitivity11_JPN.SelectedIndexChanged += cmbDetSensitivity_SelectedIndexChanged;
            cmbDetSensitivity12_JPN.SelectedIndexChanged += cmbDetSensitivity_SelectedIndexChanged;
            cmbDetSensitivity13_JPN.SelectedIndexChanged += cmbDetSensitivity_SelectedIndexChanged;

            // 画像パターンの検出感度
            cmbDetSensitivity14_IMAGE.SelectedIndexChanged += cmbDetSensitivity_SelectedIndexChanged;
            // The image sensitivity boxes, numbered 14 to 18, go through the same path and also
            // mark 60528 as changed.
            cmbDetSensitivity15_IMAGE.SelectedIndexChanged += cmbDetSensitivity_SelectedIndexChanged;
            cmbDetSensitivity16_IMAGE.SelectedIndexChanged += cmbDetSensitivity_SelectedIndexChanged;
            cmbDetSensitivity17_IMAGE.SelectedIndexChanged += cmbDetSensitivity_SelectedIndexChanged;
            cmbDetSensitivity18_IMAGE.SelectedIndexChanged += cmbDetSensitivity_SelectedIndexChanged;
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and the container exists, so
            // finalizer-driven calls leave managed objects alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class releases the control itself after the container is handled.
            base.Dispose(disposing);
        }
    }
}
