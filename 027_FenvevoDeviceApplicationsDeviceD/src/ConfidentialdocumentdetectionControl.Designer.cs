using Fenvevo.Device.Applications.CommonDeviceProperties;
using System;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
    public partial class Confidentialdocumentdetection : PropSectionControl
    {
        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Confidentialdocumentdetection));
            cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(components);
            flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            pnlConfidentialDocument = new System.Windows.Forms.Panel();
            cmbConfidentialDocument = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblConfidentialDocument = new System.Windows.Forms.Label();
            pnlConfidentialDocPassword = new System.Windows.Forms.Panel();
            pwtbConfidentialDocPassword = new Fenvevo.Device.Applications.CommonDeviceProperties.PasswordTextBox();
            lblConfidentialDocPassword = new System.Windows.Forms.Label();
            pnlConfidentialAISettings = new System.Windows.Forms.Panel();
            lblConfidentialAISettings = new System.Windows.Forms.Label();
            pnlConfidentialLanguageToDetect = new System.Windows.Forms.Panel();
            cmbConfidentialLanguageToDetect = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblConfidentialLanguageToDetect = new System.Windows.Forms.Label();
            pnlConfiWMtext = new System.Windows.Forms.Panel();
            checkBox21ConfiWMtext = new System.Windows.Forms.CheckBox();
            checkBox20ConfiWMtext = new System.Windows.Forms.CheckBox();
            checkBox19ConfiWMtext = new System.Windows.Forms.CheckBox();
            checkBox18ConfiWMtext = new System.Windows.Forms.CheckBox();
            checkBox17ConfiWMtext = new System.Windows.Forms.CheckBox();
            checkBox16ConfiWMtext = new System.Windows.Forms.CheckBox();
            checkBox15ConfiWMtext = new System.Windows.Forms.CheckBox();
            checkBox14ConfiWMtext = new System.Windows.Forms.CheckBox();
            checkBox13ConfiWMtext = new System.Windows.Forms.CheckBox();
            checkBox12ConfiWMtext = new System.Windows.Forms.CheckBox();
            checkBox11ConfiWMtext = new System.Windows.Forms.CheckBox();
            checkBox10ConfiWMtext = new System.Windows.Forms.CheckBox();
            checkBox9ConfiWMtext = new System.Windows.Forms.CheckBox();
            checkBox5ConfiWMtext = new System.Windows.Forms.CheckBox();
            checkBox4ConfiWMtext = new System.Windows.Forms.CheckBox();
            checkBox3ConfiWMtext = new System.Windows.Forms.CheckBox();
            checkBox2ConfiWMtext = new System.Windows.Forms.CheckBox();
            checkBox1ConfiWMtext = new System.Windows.Forms.CheckBox();
            lblConfiWMtext = new System.Windows.Forms.Label();
            pnlConfidentialDetectSensitivity = new System.Windows.Forms.Panel();
            lblConfidentialDetectSensitivity = new System.Windows.Forms.Label();
            pnlDetectSensitivity1 = new System.Windows.Forms.Panel();
            lblkeyword1 = new System.Windows.Forms.Label();
            cmbDetSensitivity1_ENG = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblDetectSensitivity1_ENG = new System.Windows.Forms.Label();
            pnlDetectSensitivity2 = new System.Windows.Forms.Panel();
            lblkeyword2 = new System.Windows.Forms.Label();
            cmbDetSensitivity2_ENG = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblDetectSensitivity2_ENG = new System.Windows.Forms.Label();
            pnlDetectSensitivity3 = new System.Windows.Forms.Panel();
            lblkeyword3 = new System.Windows.Forms.Label();
            cmbDetSensitivity3_ENG = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblDetectSensitivity3_ENG = new System.Windows.Forms.Label();
            pnlDetectSensitivity4 = new System.Windows.Forms.Panel();
            lblkeyword4 = new System.Windows.Forms.Label();
            cmbDetSensitivity4_ENG = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblDetectSensitivity4_ENG = new System.Windows.Forms.Label();
            pnlDetectSensitivity5 = new System.Windows.Forms.Panel();
            lblkeyword5 = new System.Windows.Forms.Label();
            cmbDetSensitivity5_ENG = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblDetectSensitivity5_ENG = new System.Windows.Forms.Label();
            pnlDetectSensitivity6 = new System.Windows.Forms.Panel();
            lblkeyword6 = new System.Windows.Forms.Label();
            cmbDetSensitivity6_JPN = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblDetectSensitivity6_JPN = new System.Windows.Forms.Label();
            pnlDetectSensitivity7 = new System.Windows.Forms.Panel();
            lblkeyword7 = new System.Windows.Forms.Label();
            cmbDetSensitivity7_JPN = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblDetectSensitivity7_JPN = new System.Windows.Forms.Label();
            pnlDetectSensitivity8 = new System.Windows.Forms.Panel();
            lblkeyword8 = new System.Windows.Forms.Label();
            cmbDetSensitivity8_JPN = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblDetectSensitivity8_JPN = new System.Windows.Forms.Label();
            pnlDetectSensitivity9 = new System.Windows.Forms.Panel();
            lblkeyword9 = new System.Windows.Forms.Label();
            cmbDetSensitivity9_JPN = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblDetectSensitivity9_JPN = new System.Windows.Forms.Label();
            pnlDetectSensitivity10 = new System.Windows.Forms.Panel();
            lblkeyword10 = new System.Windows.Forms.Label();
            cmbDetSensitivity10_JPN = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblDetectSensitivity10_JPN = new System.Windows.Forms.Label();
            pnlDetectSensitivity11 = new System.Windows.Forms.Panel();
            lblkeyword11 = new System.Windows.Forms.Label();
            cmbDetSensitivity11_JPN = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblDetectSensitivity11_JPN = new System.Windows.Forms.Label();
            pnlDetectSensitivity12 = new System.Windows.Forms.Panel();
            lblkeyword12 = new System.Windows.Forms.Label();
            cmbDetSensitivity12_JPN = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblDetectSensitivity12_JPN = new System.Windows.Forms.Label();
            pnlDetectSensitivity13 = new System.Windows.Forms.Panel();
            lblkeyword13 = new System.Windows.Forms.Label();
            cmbDetSensitivity13_JPN = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblDetectSensitivity13_JPN = new System.Windows.Forms.Label();
            pnlDetectSensitivity14 = new System.Windows.Forms.Panel();
            lblkeyword14 = new System.Windows.Forms.Label();
            cmbDetSensitivity14_IMAGE = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblDetectSensitivity14_IMAGE = new System.Windows.Forms.Label();
            pnlDetectSensitivity15 = new System.Windows.Forms.Panel();
            lblkeyword15 = new System.Windows.Forms.Label();
            cmbDetSensitivity15_IMAGE = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblDetectSensitivity15_IMAGE = new System.Windows.Forms.Label();
            pnlDetectSensitivity16 = new System.Windows.Forms.Panel();
            lblkeyword16 = new System.Windows.Forms.Label();
            cmbDetSensitivity16_IMAGE = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblDetectSensitivity16_IMAGE = new System.Windows.Forms.Label();
            pnlDetectSensitivity17 = new System.Windows.Forms.Panel();
            lblkeyword17 = new System.Windows.Forms.Label();
            cmbDetSensitivity17_IMAGE = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblDetectSensitivity17_IMAGE = new System.Windows.Forms.Label();
            pnlDetectSensitivity18 = new System.Windows.Forms.Panel();
            lblkeyword18 = new System.Windows.Forms.Label();
            cmbDetSensitivity18_IMAGE = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblDetectSensitivity18_IMAGE = new System.Windows.Forms.Label();
            pnlConfidentialHFSettings = new System.Windows.Forms.Panel();
            lblConfidentialHFSettings = new System.Windows.Forms.Label();
            pnlConfidentialHFLanguageToDetect = new System.Windows.Forms.Panel();
            cmbConfidentialHFLanguageToDetect = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            lblConfidentialHFLanguageToDetect = new System.Windows.Forms.Label();
            pnlConfiHFtext = new System.Windows.Forms.Panel();
            checkBoxConfidentialChar5 = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialChar4 = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialHF16 = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialHF15 = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialHF14 = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialHF13 = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialHF12 = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialHF11 = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialHF10 = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialHF9 = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialChar3 = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialChar2 = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialHF5 = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialHF4 = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialHF3 = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialHF2 = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialChar1 = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialHF1 = new System.Windows.Forms.CheckBox();
            lblConfidentialHFCharDetect = new System.Windows.Forms.Label();
            pnlConfidentialHFDetectPosition = new System.Windows.Forms.Panel();
            checkBoxConfidentialHFBottomLeft = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialHFBottomCenter = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialHFBottomRight = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialHFTopLeft = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialHFTopCenter = new System.Windows.Forms.CheckBox();
            checkBoxConfidentialHFTopRight = new System.Windows.Forms.CheckBox();
            lblConfidentialHFDetectPosition = new System.Windows.Forms.Label();
            pnlConfidentialRegisteredCharSettings = new System.Windows.Forms.Panel();
            lblConfidentialRegisteredChar = new System.Windows.Forms.Label();
            pnlConfidentialRegChar1 = new System.Windows.Forms.Panel();
            textBoxConfidentialRegChar1 = new System.Windows.Forms.TextBox();
            lblConfidentialRegChar1 = new System.Windows.Forms.Label();
            pnlConfidentialRegChar2 = new System.Windows.Forms.Panel();
            textBoxConfidentialRegChar2 = new System.Windows.Forms.TextBox();
            lblConfidentialRegChar2 = new System.Windows.Forms.Label();
            pnlConfidentialRegChar3 = new System.Windows.Forms.Panel();
            textBoxConfidentialRegChar3 = new System.Windows.Forms.TextBox();
            lblConfidentialRegChar3 = new System.Windows.Forms.Label();
            pnlConfidentialRegChar4 = new System.Windows.Forms.Panel();
            textBoxConfidentialRegChar4 = new System.Windows.Forms.TextBox();
            lblConfidentialRegChar4 = new System.Windows.Forms.Label();
            pnlConfidentialRegChar5 = new System.Windows.Forms.Panel();
            textBoxConfidentialRegChar5 = new System.Windows.Forms.TextBox();
            lblConfidentialRegChar5 = new System.Windows.Forms.Label();
            cpnlSection.SuspendLayout();
            flowPanel.SuspendLayout();
            pnlConfidentialDocument.SuspendLayout();
            pnlConfidentialDocPassword.SuspendLayout();
            pnlConfidentialAISettings.SuspendLayout();
            pnlConfidentialLanguageToDetect.SuspendLayout();
            pnlConfiWMtext.SuspendLayout();
            pnlConfidentialDetectSensitivity.SuspendLayout();
            pnlDetectSensitivity1.SuspendLayout();
            pnlDetectSensitivity2.SuspendLayout();
            pnlDetectSensitivity3.SuspendLayout();
            pnlDetectSensitivity4.SuspendLayout();
            pnlDetectSensitivity5.SuspendLayout();
            pnlDetectSensitivity6.SuspendLayout();
            pnlDetectSensitivity7.SuspendLayout();
            pnlDetectSensitivity8.SuspendLayout();
            pnlDetectSensitivity9.SuspendLayout();
            pnlDetectSensitivity10.SuspendLayout();
            pnlDetectSensitivity11.SuspendLayout();
            pnlDetectSensitivity12.SuspendLayout();
            pnlDetectSensitivity13.SuspendLayout();
            pnlDetectSensitivity14.SuspendLayout();
            pnlDetectSensitivity15.SuspendLayout();
            pnlDetectSensitivity16.SuspendLayout();
            pnlDetectSensitivity17.SuspendLayout();
            pnlDetectSensitivity18.SuspendLayout();
            pnlConfidentialHFSettings.SuspendLayout();
            pnlConfidentialHFLanguageToDetect.SuspendLayout();
            pnlConfiHFtext.SuspendLayout();
            pnlConfidentialHFDetectPosition.SuspendLayout();
            pnlConfidentialRegisteredCharSettings.SuspendLayout();
            pnlConfidentialRegChar1.SuspendLayout();
            pnlConfidentialRegChar2.SuspendLayout();
            pnlConfidentialRegChar3.SuspendLayout();
            pnlConfidentialRegChar4.SuspendLayout();
            pnlConfidentialRegChar5.SuspendLayout();
            SuspendLayout();
            // 
            // cpnlSection
            // 
            resources.ApplyResources(cpnlSection, "cpnlSection");
            cpnlSection.BackColor = System.Drawing.Color.White;
            cpnlSection.Collapsed = false;
            cpnlSection.Controls.Add(flowPanel);
            cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
            cpnlSection.Name = "cpnlSection";
            cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
            cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(flowPanel, "flowPanel");
            flowPanel.Controls.Add(pnlConfidentialDocument);
            flowPanel.Controls.Add(pnlConfidentialDocPassword);
            flowPanel.Controls.Add(pnlConfidentialAISettings);
            flowPanel.Controls.Add(pnlConfidentialLanguageToDetect);
            flowPanel.Controls.Add(pnlConfiWMtext);
            flowPanel.Controls.Add(pnlConfidentialDetectSensitivity);
            flowPanel.Controls.Add(pnlDetectSensitivity1);
            flowPanel.Controls.Add(pnlDetectSensitivity2);
            flowPanel.Controls.Add(pnlDetectSensitivity3);
            flowPanel.Controls.Add(pnlDetectSensitivity4);
            flowPanel.Controls.Add(pnlDetectSensitivity5);
            flowPanel.Controls.Add(pnlDetectSensitivity6);
            flowPanel.Controls.Add(pnlDetectSensitivity7);
            flowPanel.Controls.Add(pnlDetectSensitivity8);
            flowPanel.Controls.Add(pnlDetectSensitivity9);
            flowPanel.Controls.Add(pnlDetectSensitivity10);
            flowPanel.Controls.Add(pnlDetectSensitivity11);
            flowPanel.Controls.Add(pnlDetectSensitivity12);
            flowPanel.Controls.Add(pnlDetectSensitivity13);
            flowPanel.Controls.Add(pnlDetectSensitivity14);
            flowPanel.Controls.Add(pnlDetectSensitivity15);
            flowPanel.Controls.Add(pnlDetectSensitivity16);
            flowPanel.Controls.Add(pnlDetectSensitivity17);
            flowPanel.Controls.Add(pnlDetectSensitivity18);
            flowPanel.Controls.Add(pnlConfidentialHFSettings);
            flowPanel.Controls.Add(pnlConfidentialHFLanguageToDetect);
            flowPanel.Controls.Add(pnlConfiHFtext);
            flowPanel.Controls.Add(pnlConfidentialHFDetectPosition);
            flowPanel.Controls.Add(pnlConfidentialRegisteredCharSettings);
            flowPanel.Controls.Add(pnlConfidentialRegChar1);
            flowPanel.Controls.Add(pnlConfidentialRegChar2);
            flowPanel.Controls.Add(pnlConfidentialRegChar3);
            flowPanel.Controls.Add(pnlConfidentialRegChar4);
            flowPanel.Controls.Add(pnlConfidentialRegChar5);
            flowPanel.Name = "flowPanel";
            // 
            // pnlConfidentialDocument
            // 
            pnlConfidentialDocument.Controls.Add(cmbConfidentialDocument);
            pnlConfidentialDocument.Controls.Add(lblConfidentialDocument);
            resources.ApplyResources(pnlConfidentialDocument, "pnlConfidentialDocument");
            pnlConfidentialDocument.Name = "pnlConfidentialDocument";
            // 
            // cmbConfidentialDocument
            // 
            cmbConfidentialDocument.DataSourceExt = null;
            cmbConfidentialDocument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbConfidentialDocument.FormattingEnabled = true;
            cmbConfidentialDocument.IsMultiSetStyle = false;
            resources.ApplyResources(cmbConfidentialDocument, "cmbConfidentialDocument");
            cmbConfidentialDocument.Name = "cmbConfidentialDocument";
            cmbConfidentialDocument.SelectedIndexExt = -1;
            cmbConfidentialDocument.SelectedLSItem = null;
            cmbConfidentialDocument.SelectedLSString = null;
            cmbConfidentialDocument.SelectedIndexChanged += cmbConfiDetect_IndexChanged;
            // 
            // lblConfidentialDocument
            // 
            resources.ApplyResources(lblConfidentialDocument, "lblConfidentialDocument");
            lblConfidentialDocument.Name = "lblConfidentialDocument";
            // 
            // pnlConfidentialDocPassword
            // 
            pnlConfidentialDocPassword.Controls.Add(pwtbConfidentialDocPassword);
            pnlConfidentialDocPassword.Controls.Add(lblConfidentialDocPassword);
            resources.ApplyResources(pnlConfidentialDocPassword, "pnlConfidentialDocPassword");
            pnlConfidentialDocPassword.Name = "pnlConfidentialDocPassword";
            // 
            // pwtbConfidentialDocPassword
            // 
            resources.ApplyResources(pwtbConfidentialDocPassword, "pwtbConfidentialDocPassword");
            pwtbConfidentialDocPassword.IsChanged = false;
            pwtbConfidentialDocPassword.Name = "pwtbConfidentialDocPassword";
            pwtbConfidentialDocPassword.UseSystemPasswordChar = true;
            pwtbConfidentialDocPassword.Click += new System.EventHandler(pwtbConfidentialDocPassword_Click);
            // 
            // lblConfidentialDocPassword
            // 
            resources.ApplyResources(lblConfidentialDocPassword, "lblConfidentialDocPassword");
            lblConfidentialDocPassword.Name = "lblConfidentialDocPassword";
            // 
            // pnlConfidentialAISettings
            // 
            pnlConfidentialAISettings.Controls.Add(lblConfidentialAISettings);
            resources.ApplyResources(pnlConfidentialAISettings, "pnlConfidentialAISettings");
            pnlConfidentialAISettings.Name = "pnlConfidentialAISettings";
            // 
            // lblConfidentialAISettings
            // 
            resources.ApplyResources(lblConfidentialAISettings, "lblConfidentialAISettings");
            lblConfidentialAISettings.Name = "lblConfidentialAISettings";
            // 
            // pnlConfidentialLanguageToDetect
            // 
            pnlConfidentialLanguageToDetect.Controls.Add(cmbConfidentialLanguageToDetect);
            pnlConfidentialLanguageToDetect.Controls.Add(lblConfidentialLanguageToDetect);
            resources.ApplyResources(pnlConfidentialLanguageToDetect, "pnlConfidentialLanguageToDetect");
            pnlConfidentialLanguageToDetect.Name = "pnlConfidentialLanguageToDetect";
            // 
            // cmbConfidentialLanguageToDetect
            // 
            cmbConfidentialLanguageToDetect.DataSourceExt = null;
            cmbConfidentialLanguageToDetect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbConfidentialLanguageToDetect.FormattingEnabled = true;
            cmbConfidentialLanguageToDetect.IsMultiSetStyle = false;
            resources.ApplyResources(cmbConfidentialLanguageToDetect, "cmbConfidentialLanguageToDetect");
            cmbConfidentialLanguageToDetect.Name = "cmbConfidentialLanguageToDetect";
            cmbConfidentialLanguageToDetect.SelectedIndexExt = -1;
            cmbConfidentialLanguageToDetect.SelectedLSItem = null;
            cmbConfidentialLanguageToDetect.SelectedLSString = null;
            cmbConfidentialLanguageToDetect.SelectedIndexChanged += cmbConfidentialLanguageToDetect_IndexChanged;
            // 
            // lblConfidentialLanguageToDetect
            // 
            resources.ApplyResources(lblConfidentialLanguageToDetect, "lblConfidentialLanguageToDetect");
            lblConfidentialLanguageToDetect.Name = "lblConfidentialLanguageToDetect";
            // 
            // pnlConfiWMtext
            // 
            pnlConfiWMtext.Controls.Add(checkBox21ConfiWMtext);
            pnlConfiWMtext.Controls.Add(checkBox20ConfiWMtext);
            pnlConfiWMtext.Controls.Add(checkBox19ConfiWMtext);
            pnlConfiWMtext.Controls.Add(checkBox18ConfiWMtext);
            pnlConfiWMtext.Controls.Add(checkBox17ConfiWMtext);
            pnlConfiWMtext.Controls.Add(checkBox16ConfiWMtext);
            pnlConfiWMtext.Controls.Add(checkBox15ConfiWMtext);
            pnlConfiWMtext.Controls.Add(checkBox14ConfiWMtext);
            pnlConfiWMtext.Controls.Add(checkBox13ConfiWMtext);
            pnlConfiWMtext.Controls.Add(checkBox12ConfiWMtext);
            pnlConfiWMtext.Controls.Add(checkBox11ConfiWMtext);
            pnlConfiWMtext.Controls.Add(checkBox10ConfiWMtext);
            pnlConfiWMtext.Controls.Add(checkBox9ConfiWMtext);
            pnlConfiWMtext.Controls.Add(checkBox5ConfiWMtext);
            pnlConfiWMtext.Controls.Add(checkBox4ConfiWMtext);
            pnlConfiWMtext.Controls.Add(checkBox3ConfiWMtext);
            pnlConfiWMtext.Controls.Add(checkBox2ConfiWMtext);
            pnlConfiWMtext.Controls.Add(checkBox1ConfiWMtext);
            pnlConfiWMtext.Controls.Add(lblConfiWMtext);
            resources.ApplyResources(pnlConfiWMtext, "pnlConfiWMtext");
            pnlConfiWMtext.Name = "pnlConfiWMtext";
            // 
            // checkBox21ConfiWMtext
            // 
            resources.ApplyResources(checkBox21ConfiWMtext, "checkBox21ConfiWMtext");
            checkBox21ConfiWMtext.Name = "checkBox21ConfiWMtext";
            checkBox21ConfiWMtext.Tag = "Keyword 21";
            checkBox21ConfiWMtext.UseVisualStyleBackColor = true;
            checkBox21ConfiWMtext.CheckStateChanged += checkBoxConfidentialAI21_CheckedChanged;
            // 
            // checkBox20ConfiWMtext
            // 
            resources.ApplyResources(checkBox20ConfiWMtext, "checkBox20ConfiWMtext");
            checkBox20ConfiWMtext.Name = "checkBox20ConfiWMtext";
            checkBox20ConfiWMtext.Tag = "Keyword 20";
            checkBox20ConfiWMtext.UseVisualStyleBackColor = true;
            checkBox20ConfiWMtext.CheckStateChanged += checkBoxConfidentialAI20_CheckedChanged;
            // 
            // checkBox19ConfiWMtext
            // 
            resources.ApplyResources(checkBox19ConfiWMtext, "checkBox19ConfiWMtext");
            checkBox19ConfiWMtext.Name = "checkBox19ConfiWMtext";
            checkBox19ConfiWMtext.Tag = "Keyword 19";
            checkBox19ConfiWMtext.UseVisualStyleBackColor = true;
            checkBox19ConfiWMtext.CheckStateChanged += checkBoxConfidentialAI19_CheckedChanged;
            // 
            // checkBox18ConfiWMtext
            // 
            resources.ApplyResources(checkBox18ConfiWMtext, "checkBox18ConfiWMtext");
            checkBox18ConfiWMtext.Name = "checkBox18ConfiWMtext";
            checkBox18ConfiWMtext.Tag = "Keyword 18";
            checkBox18ConfiWMtext.UseVisualStyleBackColor = true;
            checkBox18ConfiWMtext.CheckStateChanged += checkBoxConfidentialAI18_CheckedChanged;
            // 
            // checkBox17ConfiWMtext
            // 
            resources.ApplyResources(checkBox17ConfiWMtext, "checkBox17ConfiWMtext");
            checkBox17ConfiWMtext.Name = "checkBox17ConfiWMtext";
            checkBox17ConfiWMtext.Tag = "Keyword 17";
            checkBox17ConfiWMtext.UseVisualStyleBackColor = true;
            checkBox17ConfiWMtext.CheckStateChanged += checkBoxConfidentialAI17_CheckedChanged;
            // 
            // checkBox16ConfiWMtext
            // 
            resources.ApplyResources(checkBox16ConfiWMtext, "checkBox16ConfiWMtext");
            checkBox16ConfiWMtext.Name = "checkBox16ConfiWMtext";
            checkBox16ConfiWMtext.Tag = "Keyword 16";
            checkBox16ConfiWMtext.UseVisualStyleBackColor = true;
            checkBox16ConfiWMtext.CheckStateChanged += checkBoxConfidentialAI16_CheckedChanged;
            // 
            // checkBox15ConfiWMtext
            // 
            resources.ApplyResources(checkBox15ConfiWMtext, "checkBox15ConfiWMtext");
            checkBox15ConfiWMtext.Name = "checkBox15ConfiWMtext";
            checkBox15ConfiWMtext.Tag = "Keyword 15";
            checkBox15ConfiWMtext.UseVisualStyleBackColor = true;
            checkBox15ConfiWMtext.CheckStateChanged += checkBoxConfidentialAI15_CheckedChanged;
            // 
            // checkBox14ConfiWMtext
            // 
            resources.ApplyResources(checkBox14ConfiWMtext, "checkBox14ConfiWMtext");
            checkBox14ConfiWMtext.Name = "checkBox14ConfiWMtext";
            checkBox14ConfiWMtext.Tag = "Keyword 14";
            checkBox14ConfiWMtext.UseVisualStyleBackColor = true;
            checkBox14ConfiWMtext.CheckStateChanged += checkBoxConfidentialAI14_CheckedChanged;
            // 
            // checkBox13ConfiWMtext
            // 
            resources.ApplyResources(checkBox13ConfiWMtext, "checkBox13ConfiWMtext");
            checkBox13ConfiWMtext.Name = "checkBox13ConfiWMtext";
            checkBox13ConfiWMtext.Tag = "Keyword 13";
            checkBox13ConfiWMtext.UseVisualStyleBackColor = true;
            checkBox13ConfiWMtext.CheckStateChanged += checkBoxConfidentialAI13_CheckedChanged;
            // 
            // checkBox12ConfiWMtext
            // 
            resources.ApplyResources(checkBox12ConfiWMtext, "checkBox12ConfiWMtext");
            checkBox12ConfiWMtext.Name = "checkBox12ConfiWMtext";
            checkBox12ConfiWMtext.Tag = "Keyword 12";
            checkBox12ConfiWMtext.UseVisualStyleBackColor = true;
            checkBox12ConfiWMtext.CheckStateChanged += checkBoxConfidentialAI12_CheckedChanged;
            // 
            // checkBox11ConfiWMtext
            // 
            resources.ApplyResources(checkBox11ConfiWMtext, "checkBox11ConfiWMtext");
            checkBox11ConfiWMtext.Name = "checkBox11ConfiWMtext";
            checkBox11ConfiWMtext.Tag = "Keyword 11";
            checkBox11ConfiWMtext.UseVisualStyleBackColor = true;
            checkBox11ConfiWMtext.CheckStateChanged += checkBoxConfidentialAI11_CheckedChanged;
            // 
            // checkBox10ConfiWMtext
            // 
            resources.ApplyResources(checkBox10ConfiWMtext, "checkBox10ConfiWMtext");
            checkBox10ConfiWMtext.Name = "checkBox10ConfiWMtext";
            checkBox10ConfiWMtext.Tag = "Keyword 10";
            checkBox10ConfiWMtext.UseVisualStyleBackColor = true;
            checkBox10ConfiWMtext.CheckStateChanged += checkBoxConfidentialAI10_CheckedChanged;
            // 
            // checkBox9ConfiWMtext
            // 
            resources.ApplyResources(checkBox9ConfiWMtext, "checkBox9ConfiWMtext");
            checkBox9ConfiWMtext.Name = "checkBox9ConfiWMtext";
            checkBox9ConfiWMtext.Tag = "Keyword 9";
            checkBox9ConfiWMtext.UseVisualStyleBackColor = true;
            checkBox9ConfiWMtext.CheckStateChanged += checkBoxConfidentialAI9_CheckedChanged;
            // 
            // checkBox5ConfiWMtext
            // 
            resources.ApplyResources(checkBox5ConfiWMtext, "checkBox5ConfiWMtext");
            checkBox5ConfiWMtext.Name = "checkBox5ConfiWMtext";
            checkBox5ConfiWMtext.Tag = "Keyword 5";
            checkBox5ConfiWMtext.UseVisualStyleBackColor = true;
            checkBox5ConfiWMtext.CheckStateChanged += checkBoxConfidentialAI5_CheckedChanged;
            // 
            // checkBox4ConfiWMtext
            // 
            resources.ApplyResources(checkBox4ConfiWMtext, "checkBox4ConfiWMtext");
            checkBox4ConfiWMtext.Name = "checkBox4ConfiWMtext";
            checkBox4ConfiWMtext.Tag = "Keyword 4";
            checkBox4ConfiWMtext.UseVisualStyleBackColor = true;
            checkBox4ConfiWMtext.CheckStateChanged += checkBoxConfidentialAI4_CheckedChanged;
            // 
            // checkBox3ConfiWMtext
            // 
            resources.ApplyResources(checkBox3ConfiWMtext, "checkBox3ConfiWMtext");
            checkBox3ConfiWMtext.Name = "checkBox3ConfiWMtext";
            checkBox3ConfiWMtext.Tag = "Keyword 3";
            checkBox3ConfiWMtext.UseVisualStyleBackColor = true;
            checkBox3ConfiWMtext.CheckStateChanged += checkBoxConfidentialAI3_CheckedChanged;
            // 
            // checkBox2ConfiWMtext
            // 
            resources.ApplyResources(checkBox2ConfiWMtext, "checkBox2ConfiWMtext");
            checkBox2ConfiWMtext.Name = "checkBox2ConfiWMtext";
            checkBox2ConfiWMtext.Tag = "Keyword 2";
            checkBox2ConfiWMtext.UseVisualStyleBackColor = true;
            checkBox2ConfiWMtext.CheckStateChanged += checkBoxConfidentialAI2_CheckedChanged;
            // 
            // checkBox1ConfiWMtext
            // 
            resources.ApplyResources(checkBox1ConfiWMtext, "checkBox1ConfiWMtext");
            checkBox1ConfiWMtext.Name = "checkBox1ConfiWMtext";
            checkBox1ConfiWMtext.Tag = "Keyword 1";
            checkBox1ConfiWMtext.UseVisualStyleBackColor = true;
            checkBox1ConfiWMtext.CheckStateChanged += checkBoxConfidentialAI1_CheckedChanged;
            // 
            // lblConfiWMtext
            // 
            resources.ApplyResources(lblConfiWMtext, "lblConfiWMtext");
            lblConfiWMtext.Name = "lblConfiWMtext";
            lblConfiWMtext.Tag = "Label";
            // 
            // pnlConfidentialDetectSensitivity
            // 
            pnlConfidentialDetectSensitivity.Controls.Add(lblConfidentialDetectSensitivity);
            resources.ApplyResources(pnlConfidentialDetectSensitivity, "pnlConfidentialDetectSensitivity");
            pnlConfidentialDetectSensitivity.Name = "pnlConfidentialDetectSensitivity";
            // 
            // lblConfidentialDetectSensitivity
            // 
            resources.ApplyResources(lblConfidentialDetectSensitivity, "lblConfidentialDetectSensitivity");
            lblConfidentialDetectSensitivity.Name = "lblConfidentialDetectSensitivity";
            // 
            // pnlDetectSensitivity1
            // 
            pnlDetectSensitivity1.Controls.Add(lblkeyword1);
            pnlDetectSensitivity1.Controls.Add(cmbDetSensitivity1_ENG);
            pnlDetectSensitivity1.Controls.Add(lblDetectSensitivity1_ENG);
            resources.ApplyResources(pnlDetectSensitivity1, "pnlDetectSensitivity1");
            pnlDetectSensitivity1.Name = "pnlDetectSensitivity1";
            // 
            // lblkeyword1
            // 
            resources.ApplyResources(lblkeyword1, "lblkeyword1");
            lblkeyword1.Name = "lblkeyword1";
            // 
            // cmbDetSensitivity1_ENG
            // 
            cmbDetSensitivity1_ENG.DataSourceExt = null;
            cmbDetSensitivity1_ENG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDetSensitivity1_ENG.FormattingEnabled = true;
            cmbDetSensitivity1_ENG.IsMultiSetStyle = false;
            resources.ApplyResources(cmbDetSensitivity1_ENG, "cmbDetSensitivity1_ENG");
            cmbDetSensitivity1_ENG.Name = "cmbDetSensitivity1_ENG";
            cmbDetSensitivity1_ENG.SelectedIndexExt = -1;
            cmbDetSensitivity1_ENG.SelectedLSItem = null;
            cmbDetSensitivity1_ENG.SelectedLSString = null;
            // 
            // lblDetectSensitivity1_ENG
            // 
            resources.ApplyResources(lblDetectSensitivity1_ENG, "lblDetectSensitivity1_ENG");
            lblDetectSensitivity1_ENG.Name = "lblDetectSensitivity1_ENG";
            // 
            // pnlDetectSensitivity2
            // 
            pnlDetectSensitivity2.Controls.Add(lblkeyword2);
            pnlDetectSensitivity2.Controls.Add(cmbDetSensitivity2_ENG);
            pnlDetectSensitivity2.Controls.Add(lblDetectSensitivity2_ENG);
            resources.ApplyResources(pnlDetectSensitivity2, "pnlDetectSensitivity2");
            pnlDetectSensitivity2.Name = "pnlDetectSensitivity2";
            // 
            // lblkeyword2
            // 
            resources.ApplyResources(lblkeyword2, "lblkeyword2");
            lblkeyword2.Name = "lblkeyword2";
            // 
            // cmbDetSensitivity2_ENG
            // 
            cmbDetSensitivity2_ENG.DataSourceExt = null;
            cmbDetSensitivity2_ENG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDetSensitivity2_ENG.FormattingEnabled = true;
            cmbDetSensitivity2_ENG.IsMultiSetStyle = false;
            resources.ApplyResources(cmbDetSensitivity2_ENG, "cmbDetSensitivity2_ENG");
            cmbDetSensitivity2_ENG.Name = "cmbDetSensitivity2_ENG";
            cmbDetSensitivity2_ENG.SelectedIndexExt = -1;
            cmbDetSensitivity2_ENG.SelectedLSItem = null;
            cmbDetSensitivity2_ENG.SelectedLSString = null;
            // 
            // lblDetectSensitivity2_ENG
            // 
            resources.ApplyResources(lblDetectSensitivity2_ENG, "lblDetectSensitivity2_ENG");
            lblDetectSensitivity2_ENG.Name = "lblDetectSensitivity2_ENG";
            // 
            // pnlDetectSensitivity3
            // 
            pnlDetectSensitivity3.Controls.Add(lblkeyword3);
            pnlDetectSensitivity3.Controls.Add(cmbDetSensitivity3_ENG);
            pnlDetectSensitivity3.Controls.Add(lblDetectSensitivity3_ENG);
            resources.ApplyResources(pnlDetectSensitivity3, "pnlDetectSensitivity3");
            pnlDetectSensitivity3.Name = "pnlDetectSensitivity3";
            // 
            // lblkeyword3
            // 
            resources.ApplyResources(lblkeyword3, "lblkeyword3");
            lblkeyword3.Name = "lblkeyword3";
            // 
            // cmbDetSensitivity3_ENG
            // 
            cmbDetSensitivity3_ENG.DataSourceExt = null;
            cmbDetSensitivity3_ENG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDetSensitivity3_ENG.FormattingEnabled = true;
            cmbDetSensitivity3_ENG.IsMultiSetStyle = false;
            resources.ApplyResources(cmbDetSensitivity3_ENG, "cmbDetSensitivity3_ENG");
            cmbDetSensitivity3_ENG.Name = "cmbDetSensitivity3_ENG";
            cmbDetSensitivity3_ENG.SelectedIndexExt = -1;
            cmbDetSensitivity3_ENG.SelectedLSItem = null;
            cmbDetSensitivity3_ENG.SelectedLSString = null;
            // 
            // lblDetectSensitivity3_ENG
            // 
            resources.ApplyResources(lblDetectSensitivity3_ENG, "lblDetectSensitivity3_ENG");
            lblDetectSensitivity3_ENG.Name = "lblDetectSensitivity3_ENG";
            // 
            // pnlDetectSensitivity4
            // 
            pnlDetectSensitivity4.Controls.Add(lblkeyword4);
            pnlDetectSensitivity4.Controls.Add(cmbDetSensitivity4_ENG);
            pnlDetectSensitivity4.Controls.Add(lblDetectSensitivity4_ENG);
            resources.ApplyResources(pnlDetectSensitivity4, "pnlDetectSensitivity4");
            pnlDetectSensitivity4.Name = "pnlDetectSensitivity4";
            // 
            // lblkeyword4
            // 
            resources.ApplyResources(lblkeyword4, "lblkeyword4");
            lblkeyword4.Name = "lblkeyword4";
            // 
            // cmbDetSensitivity4_ENG
            // 
            cmbDetSensitivity4_ENG.DataSourceExt = null;
            cmbDetSensitivity4_ENG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDetSensitivity4_ENG.FormattingEnabled = true;
            cmbDetSensitivity4_ENG.IsMultiSetStyle = false;
            resources.ApplyResources(cmbDetSensitivity4_ENG, "cmbDetSensitivity4_ENG");
            cmbDetSensitivity4_ENG.Name = "cmbDetSensitivity4_ENG";
            cmbDetSensitivity4_ENG.SelectedIndexExt = -1;
            cmbDetSensitivity4_ENG.SelectedLSItem = null;
            cmbDetSensitivity4_ENG.SelectedLSString = null;
            // 
            // lblDetectSensitivity4_ENG
            // 
            resources.ApplyResources(lblDetectSensitivity4_ENG, "lblDetectSensitivity4_ENG");
            lblDetectSensitivity4_ENG.Name = "lblDetectSensitivity4_ENG";
            // 
            // pnlDetectSensitivity5
            // 
            pnlDetectSensitivity5.Controls.Add(lblkeyword5);
            pnlDetectSensitivity5.Controls.Add(cmbDetSensitivity5_ENG);
            pnlDetectSensitivity5.Controls.Add(lblDetectSensitivity5_ENG);
            resources.ApplyResources(pnlDetectSensitivity5, "pnlDetectSensitivity5");
            pnlDetectSensitivity5.Name = "pnlDetectSensitivity5";
            // 
            // lblkeyword5
            // 
            resources.ApplyResources(lblkeyword5, "lblkeyword5");
            lblkeyword5.Name = "lblkeyword5";
            // 
            // cmbDetSensitivity5_ENG
            // 
            cmbDetSensitivity5_ENG.DataSourceExt = null;
            cmbDetSensitivity5_ENG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDetSensitivity5_ENG.FormattingEnabled = true;
            cmbDetSensitivity5_ENG.IsMultiSetStyle = false;
            resources.ApplyResources(cmbDetSensitivity5_ENG, "cmbDetSensitivity5_ENG");
            cmbDetSensitivity5_ENG.Name = "cmbDetSensitivity5_ENG";
            cmbDetSensitivity5_ENG.SelectedIndexExt = -1;
            cmbDetSensitivity5_ENG.SelectedLSItem = null;
            cmbDetSensitivity5_ENG.SelectedLSString = null;
            // 
            // lblDetectSensitivity5_ENG
            // 
            resources.ApplyResources(lblDetectSensitivity5_ENG, "lblDetectSensitivity5_ENG");
            lblDetectSensitivity5_ENG.Name = "lblDetectSensitivity5_ENG";
            // 
            // pnlDetectSensitivity6
            // 
            pnlDetectSensitivity6.Controls.Add(lblkeyword6);
            pnlDetectSensitivity6.Controls.Add(cmbDetSensitivity6_JPN);
            pnlDetectSensitivity6.Controls.Add(lblDetectSensitivity6_JPN);
            resources.ApplyResources(pnlDetectSensitivity6, "pnlDetectSensitivity6");
            pnlDetectSensitivity6.Name = "pnlDetectSensitivity6";
            // 
            // lblkeyword6
            // 
            resources.ApplyResources(lblkeyword6, "lblkeyword6");
            lblkeyword6.Name = "lblkeyword6";
            // 
            // cmbDetSensitivity6_JPN
            // 
            cmbDetSensitivity6_JPN.DataSourceExt = null;
            cmbDetSensitivity6_JPN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDetSensitivity6_JPN.FormattingEnabled = true;
            cmbDetSensitivity6_JPN.IsMultiSetStyle = false;
            resources.ApplyResources(cmbDetSensitivity6_JPN, "cmbDetSensitivity6_JPN");
            cmbDetSensitivity6_JPN.Name = "cmbDetSensitivity6_JPN";
            cmbDetSensitivity6_JPN.SelectedIndexExt = -1;
            cmbDetSensitivity6_JPN.SelectedLSItem = null;
            cmbDetSensitivity6_JPN.SelectedLSString = null;
            // 
            // lblDetectSensitivity6_JPN
            // 
            resources.ApplyResources(lblDetectSensitivity6_JPN, "lblDetectSensitivity6_JPN");
            lblDetectSensitivity6_JPN.Name = "lblDetectSensitivity6_JPN";
            // 
            // pnlDetectSensitivity7
            // 
            pnlDetectSensitivity7.Controls.Add(lblkeyword7);
            pnlDetectSensitivity7.Controls.Add(cmbDetSensitivity7_JPN);
            pnlDetectSensitivity7.Controls.Add(lblDetectSensitivity7_JPN);
            resources.ApplyResources(pnlDetectSensitivity7, "pnlDetectSensitivity7");
            pnlDetectSensitivity7.Name = "pnlDetectSensitivity7";
            // 
            // lblkeyword7
            // 
            resources.ApplyResources(lblkeyword7, "lblkeyword7");
            lblkeyword7.Name = "lblkeyword7";
            // 
            // cmbDetSensitivity7_JPN
            // 
            cmbDetSensitivity7_JPN.DataSourceExt = null;
            cmbDetSensitivity7_JPN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDetSensitivity7_JPN.FormattingEnabled = true;
            cmbDetSensitivity7_JPN.IsMultiSetStyle = false;
            resources.ApplyResources(cmbDetSensitivity7_JPN, "cmbDetSensitivity7_JPN");
            cmbDetSensitivity7_JPN.Name = "cmbDetSensitivity7_JPN";
            cmbDetSensitivity7_JPN.SelectedIndexExt = -1;
            cmbDetSensitivity7_JPN.SelectedLSItem = null;
            cmbDetSensitivity7_JPN.SelectedLSString = null;
            // 
            // lblDetectSensitivity7_JPN
            // 
            resources.ApplyResources(lblDetectSensitivity7_JPN, "lblDetectSensitivity7_JPN");
            lblDetectSensitivity7_JPN.Name = "lblDetectSensitivity7_JPN";
            // 
            // pnlDetectSensitivity8
            // 
            pnlDetectSensitivity8.Controls.Add(lblkeyword8);
            pnlDetectSensitivity8.Controls.Add(cmbDetSensitivity8_JPN);
            pnlDetectSensitivity8.Controls.Add(lblDetectSensitivity8_JPN);
            resources.ApplyResources(pnlDetectSensitivity8, "pnlDetectSensitivity8");
            pnlDetectSensitivity8.Name = "pnlDetectSensitivity8";
            // 
            // lblkeyword8
            // 
            resources.ApplyResources(lblkeyword8, "lblkeyword8");
            lblkeyword8.Name = "lblkeyword8";
            // 
            // cmbDetSensitivity8_JPN
            // 
            cmbDetSensitivity8_JPN.DataSourceExt = null;
            cmbDetSensitivity8_JPN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDetSensitivity8_JPN.FormattingEnabled = true;
            cmbDetSensitivity8_JPN.IsMultiSetStyle = false;
            resources.ApplyResources(cmbDetSensitivity8_JPN, "cmbDetSensitivity8_JPN");
            cmbDetSensitivity8_JPN.Name = "cmbDetSensitivity8_JPN";
            cmbDetSensitivity8_JPN.SelectedIndexExt = -1;
            cmbDetSensitivity8_JPN.SelectedLSItem = null;
            cmbDetSensitivity8_JPN.SelectedLSString = null;
            // 
            // lblDetectSensitivity8_JPN
            // 
            resources.ApplyResources(lblDetectSensitivity8_JPN, "lblDetectSensitivity8_JPN");
            lblDetectSensitivity8_JPN.Name = "lblDetectSensitivity8_JPN";
            // 
            // pnlDetectSensitivity9
            // 
            pnlDetectSensitivity9.Controls.Add(lblkeyword9);
            pnlDetectSensitivity9.Controls.Add(cmbDetSensitivity9_JPN);
            pnlDetectSensitivity9.Controls.Add(lblDetectSensitivity9_JPN);
            resources.ApplyResources(pnlDetectSensitivity9, "pnlDetectSensitivity9");
            pnlDetectSensitivity9.Name = "pnlDetectSensitivity9";
            // 
            // lblkeyword9
            // 
            resources.ApplyResources(lblkeyword9, "lblkeyword9");
            lblkeyword9.Name = "lblkeyword9";
            // 
            // cmbDetSensitivity9_JPN
            // 
            cmbDetSensitivity9_JPN.DataSourceExt = null;
            cmbDetSensitivity9_JPN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDetSensitivity9_JPN.FormattingEnabled = true;
            cmbDetSensitivity9_JPN.IsMultiSetStyle = false;
            resources.ApplyResources(cmbDetSensitivity9_JPN, "cmbDetSensitivity9_JPN");
            cmbDetSensitivity9_JPN.Name = "cmbDetSensitivity9_JPN";
            cmbDetSensitivity9_JPN.SelectedIndexExt = -1;
            cmbDetSensitivity9_JPN.SelectedLSItem = null;
            cmbDetSensitivity9_JPN.SelectedLSString = null;
            // 
            // lblDetectSensitivity9_JPN
            // 
            resources.ApplyResources(lblDetectSensitivity9_JPN, "lblDetectSensitivity9_JPN");
            lblDetectSensitivity9_JPN.Name = "lblDetectSensitivity9_JPN";
            // 
            // pnlDetectSensitivity10
            // 
            pnlDetectSensitivity10.Controls.Add(lblkeyword10);
            pnlDetectSensitivity10.Controls.Add(cmbDetSensitivity10_JPN);
            pnlDetectSensitivity10.Controls.Add(lblDetectSensitivity10_JPN);
            resources.ApplyResources(pnlDetectSensitivity10, "pnlDetectSensitivity10");
            pnlDetectSensitivity10.Name = "pnlDetectSensitivity10";
            // 
            // lblkeyword10
            // 
            resources.ApplyResources(lblkeyword10, "lblkeyword10");
            lblkeyword10.Name = "lblkeyword10";
            // 
            // cmbDetSensitivity10_JPN
            // 
            cmbDetSensitivity10_JPN.DataSourceExt = null;
            cmbDetSensitivity10_JPN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDetSensitivity10_JPN.FormattingEnabled = true;
            cmbDetSensitivity10_JPN.IsMultiSetStyle = false;
            resources.ApplyResources(cmbDetSensitivity10_JPN, "cmbDetSensitivity10_JPN");
            cmbDetSensitivity10_JPN.Name = "cmbDetSensitivity10_JPN";
            cmbDetSensitivity10_JPN.SelectedIndexExt = -1;
            cmbDetSensitivity10_JPN.SelectedLSItem = null;
            cmbDetSensitivity10_JPN.SelectedLSString = null;
            // 
            // lblDetectSensitivity10_JPN
            // 
            resources.ApplyResources(lblDetectSensitivity10_JPN, "lblDetectSensitivity10_JPN");
            lblDetectSensitivity10_JPN.Name = "lblDetectSensitivity10_JPN";
            // 
            // pnlDetectSensitivity11
            // 
            pnlDetectSensitivity11.Controls.Add(lblkeyword11);
            pnlDetectSensitivity11.Controls.Add(cmbDetSensitivity11_JPN);
            pnlDetectSensitivity11.Controls.Add(lblDetectSensitivity11_JPN);
            resources.ApplyResources(pnlDetectSensitivity11, "pnlDetectSensitivity11");
            pnlDetectSensitivity11.Name = "pnlDetectSensitivity11";
            // 
            // lblkeyword11
            // 
            resources.ApplyResources(lblkeyword11, "lblkeyword11");
            lblkeyword11.Name = "lblkeyword11";
            // 
            // cmbDetSensitivity11_JPN
            // 
            cmbDetSensitivity11_JPN.DataSourceExt = null;
            cmbDetSensitivity11_JPN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDetSensitivity11_JPN.FormattingEnabled = true;
            cmbDetSensitivity11_JPN.IsMultiSetStyle = false;
            resources.ApplyResources(cmbDetSensitivity11_JPN, "cmbDetSensitivity11_JPN");
            cmbDetSensitivity11_JPN.Name = "cmbDetSensitivity11_JPN";
            cmbDetSensitivity11_JPN.SelectedIndexExt = -1;
            cmbDetSensitivity11_JPN.SelectedLSItem = null;
            cmbDetSensitivity11_JPN.SelectedLSString = null;
            // 
            // lblDetectSensitivity11_JPN
            // 
            resources.ApplyResources(lblDetectSensitivity11_JPN, "lblDetectSensitivity11_JPN");
            lblDetectSensitivity11_JPN.Name = "lblDetectSensitivity11_JPN";
            // 
            // pnlDetectSensitivity12
            // 
            pnlDetectSensitivity12.Controls.Add(lblkeyword12);
            pnlDetectSensitivity12.Controls.Add(cmbDetSensitivity12_JPN);
            pnlDetectSensitivity12.Controls.Add(lblDetectSensitivity12_JPN);
            resources.ApplyResources(pnlDetectSensitivity12, "pnlDetectSensitivity12");
            pnlDetectSensitivity12.Name = "pnlDetectSensitivity12";
            // 
            // lblkeyword12
            // 
            resources.ApplyResources(lblkeyword12, "lblkeyword12");
            lblkeyword12.Name = "lblkeyword12";
            // 
            // cmbDetSensitivity12_JPN
            // 
            cmbDetSensitivity12_JPN.DataSourceExt = null;
            cmbDetSensitivity12_JPN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDetSensitivity12_JPN.FormattingEnabled = true;
            cmbDetSensitivity12_JPN.IsMultiSetStyle = false;
            resources.ApplyResources(cmbDetSensitivity12_JPN, "cmbDetSensitivity12_JPN");
            cmbDetSensitivity12_JPN.Name = "cmbDetSensitivity12_JPN";
            cmbDetSensitivity12_JPN.SelectedIndexExt = -1;
            cmbDetSensitivity12_JPN.SelectedLSItem = null;
            cmbDetSensitivity12_JPN.SelectedLSString = null;
            // 
            // lblDetectSensitivity12_JPN
            // 
            resources.ApplyResources(lblDetectSensitivity12_JPN, "lblDetectSensitivity12_JPN");
            lblDetectSensitivity12_JPN.Name = "lblDetectSensitivity12_JPN";
            // 
            // pnlDetectSensitivity13
            // 
            pnlDetectSensitivity13.Controls.Add(lblkeyword13);
            pnlDetectSensitivity13.Controls.Add(cmbDetSensitivity13_JPN);
            pnlDetectSensitivity13.Controls.Add(lblDetectSensitivity13_JPN);
            resources.ApplyResources(pnlDetectSensitivity13, "pnlDetectSensitivity13");
            pnlDetectSensitivity13.Name = "pnlDetectSensitivity13";
            // 
            // lblkeyword13
            // 
            resources.ApplyResources(lblkeyword13, "lblkeyword13");
            lblkeyword13.Name = "lblkeyword13";
            // 
            // cmbDetSensitivity13_JPN
            // 
            cmbDetSensitivity13_JPN.DataSourceExt = null;
            cmbDetSensitivity13_JPN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDetSensitivity13_JPN.FormattingEnabled = true;
            cmbDetSensitivity13_JPN.IsMultiSetStyle = false;
            resources.ApplyResources(cmbDetSensitivity13_JPN, "cmbDetSensitivity13_JPN");
            cmbDetSensitivity13_JPN.Name = "cmbDetSensitivity13_JPN";
            cmbDetSensitivity13_JPN.SelectedIndexExt = -1;
            cmbDetSensitivity13_JPN.SelectedLSItem = null;
            cmbDetSensitivity13_JPN.SelectedLSString = null;
            // 
            // lblDetectSensitivity13_JPN
            // 
            resources.ApplyResources(lblDetectSensitivity13_JPN, "lblDetectSensitivity13_JPN");
            lblDetectSensitivity13_JPN.Name = "lblDetectSensitivity13_JPN";
            // 
            // pnlDetectSensitivity14
            // 
            pnlDetectSensitivity14.Controls.Add(lblkeyword14);
            pnlDetectSensitivity14.Controls.Add(cmbDetSensitivity14_IMAGE);
            pnlDetectSensitivity14.Controls.Add(lblDetectSensitivity14_IMAGE);
            flowPanel.SetFlowBreak(pnlDetectSensitivity14, true);
            resources.ApplyResources(pnlDetectSensitivity14, "pnlDetectSensitivity14");
            pnlDetectSensitivity14.Name = "pnlDetectSensitivity14";
            // 
            // lblkeyword14
            // 
            resources.ApplyResources(lblkeyword14, "lblkeyword14");
            lblkeyword14.Name = "lblkeyword14";
            // 
            // cmbDetSensitivity14_IMAGE
            // 
            cmbDetSensitivity14_IMAGE.DataSourceExt = null;
            cmbDetSensitivity14_IMAGE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDetSensitivity14_IMAGE.FormattingEnabled = true;
            cmbDetSensitivity14_IMAGE.IsMultiSetStyle = false;
            resources.ApplyResources(cmbDetSensitivity14_IMAGE, "cmbDetSensitivity14_IMAGE");
            cmbDetSensitivity14_IMAGE.Name = "cmbDetSensitivity14_IMAGE";
            cmbDetSensitivity14_IMAGE.SelectedIndexExt = -1;
            cmbDetSensitivity14_IMAGE.SelectedLSItem = null;
            cmbDetSensitivity14_IMAGE.SelectedLSString = null;
            // 
            // lblDetectSensitivity14_IMAGE
            // 
            resources.ApplyResources(lblDetectSensitivity14_IMAGE, "lblDetectSensitivity14_IMAGE");
            lblDetectSensitivity14_IMAGE.Name = "lblDetectSensitivity14_IMAGE";
            // 
            // pnlDetectSensitivity15
            // 
            pnlDetectSensitivity15.Controls.Add(lblkeyword15);
            pnlDetectSensitivity15.Controls.Add(cmbDetSensitivity15_IMAGE);
            pnlDetectSensitivity15.Controls.Add(lblDetectSensitivity15_IMAGE);
            resources.ApplyResources(pnlDetectSensitivity15, "pnlDetectSensitivity15");
            pnlDetectSensitivity15.Name = "pnlDetectSensitivity15";
            // 
            // lblkeyword15
            // 
            resources.ApplyResources(lblkeyword15, "lblkeyword15");
            lblkeyword15.Name = "lblkeyword15";
            // 
            // cmbDetSensitivity15_IMAGE
            // 
            cmbDetSensitivity15_IMAGE.DataSourceExt = null;
            cmbDetSensitivity15_IMAGE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDetSensitivity15_IMAGE.FormattingEnabled = true;
            cmbDetSensitivity15_IMAGE.IsMultiSetStyle = false;
            resources.ApplyResources(cmbDetSensitivity15_IMAGE, "cmbDetSensitivity15_IMAGE");
            cmbDetSensitivity15_IMAGE.Name = "cmbDetSensitivity15_IMAGE";
            cmbDetSensitivity15_IMAGE.SelectedIndexExt = -1;
            cmbDetSensitivity15_IMAGE.SelectedLSItem = null;
            cmbDetSensitivity15_IMAGE.SelectedLSString = null;
            // 
            // lblDetectSensitivity15_IMAGE
            // 
            resources.ApplyResources(lblDetectSensitivity15_IMAGE, "lblDetectSensitivity15_IMAGE");
            lblDetectSensitivity15_IMAGE.Name = "lblDetectSensitivity15_IMAGE";
            // 
            // pnlDetectSensitivity16
            // 
            pnlDetectSensitivity16.Controls.Add(lblkeyword16);
            pnlDetectSensitivity16.Controls.Add(cmbDetSensitivity16_IMAGE);
            pnlDetectSensitivity16.Controls.Add(lblDetectSensitivity16_IMAGE);
            resources.ApplyResources(pnlDetectSensitivity16, "pnlDetectSensitivity16");
            pnlDetectSensitivity16.Name = "pnlDetectSensitivity16";
            // 
            // lblkeyword16
            // 
            resources.ApplyResources(lblkeyword16, "lblkeyword16");
            lblkeyword16.Name = "lblkeyword16";
            // 
            // cmbDetSensitivity16_IMAGE
            // 
            cmbDetSensitivity16_IMAGE.DataSourceExt = null;
            cmbDetSensitivity16_IMAGE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDetSensitivity16_IMAGE.FormattingEnabled = true;
            cmbDetSensitivity16_IMAGE.IsMultiSetStyle = false;
            resources.ApplyResources(cmbDetSensitivity16_IMAGE, "cmbDetSensitivity16_IMAGE");
            cmbDetSensitivity16_IMAGE.Name = "cmbDetSensitivity16_IMAGE";
            cmbDetSensitivity16_IMAGE.SelectedIndexExt = -1;
            cmbDetSensitivity16_IMAGE.SelectedLSItem = null;
            cmbDetSensitivity16_IMAGE.SelectedLSString = null;
            // 
            // lblDetectSensitivity16_IMAGE
            // 
            resources.ApplyResources(lblDetectSensitivity16_IMAGE, "lblDetectSensitivity16_IMAGE");
            lblDetectSensitivity16_IMAGE.Name = "lblDetectSensitivity16_IMAGE";
            // 
            // pnlDetectSensitivity17
            // 
            pnlDetectSensitivity17.Controls.Add(lblkeyword17);
            pnlDetectSensitivity17.Controls.Add(cmbDetSensitivity17_IMAGE);
            pnlDetectSensitivity17.Controls.Add(lblDetectSensitivity17_IMAGE);
            resources.ApplyResources(pnlDetectSensitivity17, "pnlDetectSensitivity17");
            pnlDetectSensitivity17.Name = "pnlDetectSensitivity17";
            // 
            // lblkeyword17
            // 
            resources.ApplyResources(lblkeyword17, "lblkeyword17");
            lblkeyword17.Name = "lblkeyword17";
            // 
            // cmbDetSensitivity17_IMAGE
            // 
            cmbDetSensitivity17_IMAGE.DataSourceExt = null;
            cmbDetSensitivity17_IMAGE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDetSensitivity17_IMAGE.FormattingEnabled = true;
            cmbDetSensitivity17_IMAGE.IsMultiSetStyle = false;
            resources.ApplyResources(cmbDetSensitivity17_IMAGE, "cmbDetSensitivity17_IMAGE");
            cmbDetSensitivity17_IMAGE.Name = "cmbDetSensitivity17_IMAGE";
            cmbDetSensitivity17_IMAGE.SelectedIndexExt = -1;
            cmbDetSensitivity17_IMAGE.SelectedLSItem = null;
            cmbDetSensitivity17_IMAGE.SelectedLSString = null;
            // 
            // lblDetectSensitivity17_IMAGE
            // 
            resources.ApplyResources(lblDetectSensitivity17_IMAGE, "lblDetectSensitivity17_IMAGE");
            lblDetectSensitivity17_IMAGE.Name = "lblDetectSensitivity17_IMAGE";
            // 
            // pnlDetectSensitivity18
            // 
            pnlDetectSensitivity18.Controls.Add(lblkeyword18);
            pnlDetectSensitivity18.Controls.Add(cmbDetSensitivity18_IMAGE);
            pnlDetectSensitivity18.Controls.Add(lblDetectSensitivity18_IMAGE);
            resources.ApplyResources(pnlDetectSensitivity18, "pnlDetectSensitivity18");
            pnlDetectSensitivity18.Name = "pnlDetectSensitivity18";
            // 
            // lblkeyword18
            // 
            resources.ApplyResources(lblkeyword18, "lblkeyword18");
            lblkeyword18.Name = "lblkeyword18";
            // 
            // cmbDetSensitivity18_IMAGE
            // 
            cmbDetSensitivity18_IMAGE.DataSourceExt = null;
            cmbDetSensitivity18_IMAGE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDetSensitivity18_IMAGE.FormattingEnabled = true;
            cmbDetSensitivity18_IMAGE.IsMultiSetStyle = false;
            resources.ApplyResources(cmbDetSensitivity18_IMAGE, "cmbDetSensitivity18_IMAGE");
            cmbDetSensitivity18_IMAGE.Name = "cmbDetSensitivity18_IMAGE";
            cmbDetSensitivity18_IMAGE.SelectedIndexExt = -1;
            cmbDetSensitivity18_IMAGE.SelectedLSItem = null;
            cmbDetSensitivity18_IMAGE.SelectedLSString = null;
            // 
            // lblDetectSensitivity18_IMAGE
            // 
            resources.ApplyResources(lblDetectSensitivity18_IMAGE, "lblDetectSensitivity18_IMAGE");
            lblDetectSensitivity18_IMAGE.Name = "lblDetectSensitivity18_IMAGE";
            // 
            // pnlConfidentialHFSettings
            // 
            pnlConfidentialHFSettings.Controls.Add(lblConfidentialHFSettings);
            resources.ApplyResources(pnlConfidentialHFSettings, "pnlConfidentialHFSettings");
            pnlConfidentialHFSettings.Name = "pnlConfidentialHFSettings";
            // 
            // lblConfidentialHFSettings
            // 
            resources.ApplyResources(lblConfidentialHFSettings, "lblConfidentialHFSettings");
            lblConfidentialHFSettings.Name = "lblConfidentialHFSettings";
            // 
            // pnlConfidentialHFLanguageToDetect
            // 
            pnlConfidentialHFLanguageToDetect.Controls.Add(cmbConfidentialHFLanguageToDetect);
            pnlConfidentialHFLanguageToDetect.Controls.Add(lblConfidentialHFLanguageToDetect);
            resources.ApplyResources(pnlConfidentialHFLanguageToDetect, "pnlConfidentialHFLanguageToDetect");
            pnlConfidentialHFLanguageToDetect.Name = "pnlConfidentialHFLanguageToDetect";
            // 
            // cmbConfidentialHFLanguageToDetect
            // 
            cmbConfidentialHFLanguageToDetect.DataSourceExt = null;
            cmbConfidentialHFLanguageToDetect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbConfidentialHFLanguageToDetect.FormattingEnabled = true;
            cmbConfidentialHFLanguageToDetect.IsMultiSetStyle = false;
            resources.ApplyResources(cmbConfidentialHFLanguageToDetect, "cmbConfidentialHFLanguageToDetect");
            cmbConfidentialHFLanguageToDetect.Name = "cmbConfidentialHFLanguageToDetect";
            cmbConfidentialHFLanguageToDetect.SelectedIndexExt = -1;
            cmbConfidentialHFLanguageToDetect.SelectedLSItem = null;
            cmbConfidentialHFLanguageToDetect.SelectedLSString = null;
            cmbConfidentialHFLanguageToDetect.SelectedIndexChanged += cmbConfidentialLanguageToDetectHF_IndexChanged;
            // 
            // lblConfidentialHFLanguageToDetect
            // 
            resources.ApplyResources(lblConfidentialHFLanguageToDetect, "lblConfidentialHFLanguageToDetect");
            lblConfidentialHFLanguageToDetect.Name = "lblConfidentialHFLanguageToDetect";
            // 
            // pnlConfiHFtext
            // 
            pnlConfiHFtext.Controls.Add(checkBoxConfidentialChar5);
            pnlConfiHFtext.Controls.Add(checkBoxConfidentialChar4);
            pnlConfiHFtext.Controls.Add(checkBoxConfidentialHF16);
            pnlConfiHFtext.Controls.Add(checkBoxConfidentialHF15);
            pnlConfiHFtext.Controls.Add(checkBoxConfidentialHF14);
            pnlConfiHFtext.Controls.Add(checkBoxConfidentialHF13);
            pnlConfiHFtext.Controls.Add(checkBoxConfidentialHF12);
            pnlConfiHFtext.Controls.Add(checkBoxConfidentialHF11);
            pnlConfiHFtext.Controls.Add(checkBoxConfidentialHF10);
            pnlConfiHFtext.Controls.Add(checkBoxConfidentialHF9);
            pnlConfiHFtext.Controls.Add(checkBoxConfidentialChar3);
            pnlConfiHFtext.Controls.Add(checkBoxConfidentialChar2);
            pnlConfiHFtext.Controls.Add(checkBoxConfidentialHF5);
            pnlConfiHFtext.Controls.Add(checkBoxConfidentialHF4);
            pnlConfiHFtext.Controls.Add(checkBoxConfidentialHF3);
            pnlConfiHFtext.Controls.Add(checkBoxConfidentialHF2);
            pnlConfiHFtext.Controls.Add(checkBoxConfidentialChar1);
            pnlConfiHFtext.Controls.Add(checkBoxConfidentialHF1);
            pnlConfiHFtext.Controls.Add(lblConfidentialHFCharDetect);
            resources.ApplyResources(pnlConfiHFtext, "pnlConfiHFtext");
            pnlConfiHFtext.Name = "pnlConfiHFtext";
            // 
            // checkBoxConfidentialChar5
            // 
            resources.ApplyResources(checkBoxConfidentialChar5, "checkBoxConfidentialChar5");
            checkBoxConfidentialChar5.Name = "checkBoxConfidentialChar5";
            checkBoxConfidentialChar5.Tag = "Text 5";
            checkBoxConfidentialChar5.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialChar4
            // 
            resources.ApplyResources(checkBoxConfidentialChar4, "checkBoxConfidentialChar4");
            checkBoxConfidentialChar4.Name = "checkBoxConfidentialChar4";
            checkBoxConfidentialChar4.Tag = "Text 4";
            checkBoxConfidentialChar4.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialHF16
            // 
            resources.ApplyResources(checkBoxConfidentialHF16, "checkBoxConfidentialHF16");
            checkBoxConfidentialHF16.Name = "checkBoxConfidentialHF16";
            checkBoxConfidentialHF16.Tag = "Keyword 16";
            checkBoxConfidentialHF16.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialHF15
            // 
            resources.ApplyResources(checkBoxConfidentialHF15, "checkBoxConfidentialHF15");
            checkBoxConfidentialHF15.Name = "checkBoxConfidentialHF15";
            checkBoxConfidentialHF15.Tag = "Keyword 15";
            checkBoxConfidentialHF15.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialHF14
            // 
            resources.ApplyResources(checkBoxConfidentialHF14, "checkBoxConfidentialHF14");
            checkBoxConfidentialHF14.Name = "checkBoxConfidentialHF14";
            checkBoxConfidentialHF14.Tag = "Keyword 14";
            checkBoxConfidentialHF14.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialHF13
            // 
            resources.ApplyResources(checkBoxConfidentialHF13, "checkBoxConfidentialHF13");
            checkBoxConfidentialHF13.Name = "checkBoxConfidentialHF13";
            checkBoxConfidentialHF13.Tag = "Keyword 13";
            checkBoxConfidentialHF13.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialHF12
            // 
            resources.ApplyResources(checkBoxConfidentialHF12, "checkBoxConfidentialHF12");
            checkBoxConfidentialHF12.Name = "checkBoxConfidentialHF12";
            checkBoxConfidentialHF12.Tag = "Keyword 12";
            checkBoxConfidentialHF12.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialHF11
            // 
            resources.ApplyResources(checkBoxConfidentialHF11, "checkBoxConfidentialHF11");
            checkBoxConfidentialHF11.Name = "checkBoxConfidentialHF11";
            checkBoxConfidentialHF11.Tag = "Keyword 11";
            checkBoxConfidentialHF11.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialHF10
            // 
            resources.ApplyResources(checkBoxConfidentialHF10, "checkBoxConfidentialHF10");
            checkBoxConfidentialHF10.Name = "checkBoxConfidentialHF10";
            checkBoxConfidentialHF10.Tag = "Keyword 10";
            checkBoxConfidentialHF10.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialHF9
            // 
            resources.ApplyResources(checkBoxConfidentialHF9, "checkBoxConfidentialHF9");
            checkBoxConfidentialHF9.Name = "checkBoxConfidentialHF9";
            checkBoxConfidentialHF9.Tag = "Keyword 9";
            checkBoxConfidentialHF9.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialChar3
            // 
            resources.ApplyResources(checkBoxConfidentialChar3, "checkBoxConfidentialChar3");
            checkBoxConfidentialChar3.Name = "checkBoxConfidentialChar3";
            checkBoxConfidentialChar3.Tag = "Text 3";
            checkBoxConfidentialChar3.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialChar2
            // 
            resources.ApplyResources(checkBoxConfidentialChar2, "checkBoxConfidentialChar2");
            checkBoxConfidentialChar2.Name = "checkBoxConfidentialChar2";
            checkBoxConfidentialChar2.Tag = "Text 2";
            checkBoxConfidentialChar2.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialHF5
            // 
            resources.ApplyResources(checkBoxConfidentialHF5, "checkBoxConfidentialHF5");
            checkBoxConfidentialHF5.Name = "checkBoxConfidentialHF5";
            checkBoxConfidentialHF5.Tag = "Keyword 5";
            checkBoxConfidentialHF5.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialHF4
            // 
            resources.ApplyResources(checkBoxConfidentialHF4, "checkBoxConfidentialHF4");
            checkBoxConfidentialHF4.Name = "checkBoxConfidentialHF4";
            checkBoxConfidentialHF4.Tag = "Keyword 4";
            checkBoxConfidentialHF4.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialHF3
            // 
            resources.ApplyResources(checkBoxConfidentialHF3, "checkBoxConfidentialHF3");
            checkBoxConfidentialHF3.Name = "checkBoxConfidentialHF3";
            checkBoxConfidentialHF3.Tag = "Keyword 3";
            checkBoxConfidentialHF3.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialHF2
            // 
            resources.ApplyResources(checkBoxConfidentialHF2, "checkBoxConfidentialHF2");
            checkBoxConfidentialHF2.Name = "checkBoxConfidentialHF2";
            checkBoxConfidentialHF2.Tag = "Keyword 2";
            checkBoxConfidentialHF2.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialChar1
            // 
            resources.ApplyResources(checkBoxConfidentialChar1, "checkBoxConfidentialChar1");
            checkBoxConfidentialChar1.Name = "checkBoxConfidentialChar1";
            checkBoxConfidentialChar1.Tag = "Text 1";
            checkBoxConfidentialChar1.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialHF1
            // 
            resources.ApplyResources(checkBoxConfidentialHF1, "checkBoxConfidentialHF1");
            checkBoxConfidentialHF1.Name = "checkBoxConfidentialHF1";
            checkBoxConfidentialHF1.Tag = "Keyword 1";
            checkBoxConfidentialHF1.UseVisualStyleBackColor = true;
            // 
            // lblConfidentialHFCharDetect
            // 
            resources.ApplyResources(lblConfidentialHFCharDetect, "lblConfidentialHFCharDetect");
            lblConfidentialHFCharDetect.Name = "lblConfidentialHFCharDetect";
            // 
            // pnlConfidentialHFDetectPosition
            // 
            pnlConfidentialHFDetectPosition.Controls.Add(checkBoxConfidentialHFBottomLeft);
            pnlConfidentialHFDetectPosition.Controls.Add(checkBoxConfidentialHFBottomCenter);
            pnlConfidentialHFDetectPosition.Controls.Add(checkBoxConfidentialHFBottomRight);
            pnlConfidentialHFDetectPosition.Controls.Add(checkBoxConfidentialHFTopLeft);
            pnlConfidentialHFDetectPosition.Controls.Add(checkBoxConfidentialHFTopCenter);
            pnlConfidentialHFDetectPosition.Controls.Add(checkBoxConfidentialHFTopRight);
            pnlConfidentialHFDetectPosition.Controls.Add(lblConfidentialHFDetectPosition);
            resources.ApplyResources(pnlConfidentialHFDetectPosition, "pnlConfidentialHFDetectPosition");
            pnlConfidentialHFDetectPosition.Name = "pnlConfidentialHFDetectPosition";
            // 
            // checkBoxConfidentialHFBottomLeft
            // 
            resources.ApplyResources(checkBoxConfidentialHFBottomLeft, "checkBoxConfidentialHFBottomLeft");
            checkBoxConfidentialHFBottomLeft.Name = "checkBoxConfidentialHFBottomLeft";
            checkBoxConfidentialHFBottomLeft.Tag = BL;
            checkBoxConfidentialHFBottomLeft.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialHFBottomCenter
            // 
            resources.ApplyResources(checkBoxConfidentialHFBottomCenter, "checkBoxConfidentialHFBottomCenter");
            checkBoxConfidentialHFBottomCenter.Name = "checkBoxConfidentialHFBottomCenter";
            checkBoxConfidentialHFBottomCenter.Tag = BC;
            checkBoxConfidentialHFBottomCenter.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialHFBottomRight
            // 
            resources.ApplyResources(checkBoxConfidentialHFBottomRight, "checkBoxConfidentialHFBottomRight");
            checkBoxConfidentialHFBottomRight.Name = "checkBoxConfidentialHFBottomRight";
            checkBoxConfidentialHFBottomRight.Tag = BR;
            checkBoxConfidentialHFBottomRight.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialHFTopLeft
            // 
            resources.ApplyResources(checkBoxConfidentialHFTopLeft, "checkBoxConfidentialHFTopLeft");
            checkBoxConfidentialHFTopLeft.Name = "checkBoxConfidentialHFTopLeft";
            checkBoxConfidentialHFTopLeft.Tag = TL;
            checkBoxConfidentialHFTopLeft.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialHFTopCenter
            // 
            resources.ApplyResources(checkBoxConfidentialHFTopCenter, "checkBoxConfidentialHFTopCenter");
            checkBoxConfidentialHFTopCenter.Name = "checkBoxConfidentialHFTopCenter";
            checkBoxConfidentialHFTopCenter.Tag = TC;
            checkBoxConfidentialHFTopCenter.UseVisualStyleBackColor = true;
            // 
            // checkBoxConfidentialHFTopRight
            // 
            resources.ApplyResources(checkBoxConfidentialHFTopRight, "checkBoxConfidentialHFTopRight");
            checkBoxConfidentialHFTopRight.Name = "checkBoxConfidentialHFTopRight";
            checkBoxConfidentialHFTopRight.Tag = TR;
            checkBoxConfidentialHFTopRight.UseVisualStyleBackColor = true;
            // 
            // lblConfidentialHFDetectPosition
            // 
            resources.ApplyResources(lblConfidentialHFDetectPosition, "lblConfidentialHFDetectPosition");
            lblConfidentialHFDetectPosition.Name = "lblConfidentialHFDetectPosition";
            // 
            // pnlConfidentialRegisteredCharSettings
            // 
            pnlConfidentialRegisteredCharSettings.Controls.Add(lblConfidentialRegisteredChar);
            resources.ApplyResources(pnlConfidentialRegisteredCharSettings, "pnlConfidentialRegisteredCharSettings");
            pnlConfidentialRegisteredCharSettings.Name = "pnlConfidentialRegisteredCharSettings";
            // 
            // lblConfidentialRegisteredChar
            // 
            resources.ApplyResources(lblConfidentialRegisteredChar, "lblConfidentialRegisteredChar");
            lblConfidentialRegisteredChar.Name = "lblConfidentialRegisteredChar";
            // 
            // pnlConfidentialRegChar1
            // 
            pnlConfidentialRegChar1.Controls.Add(textBoxConfidentialRegChar1);
            pnlConfidentialRegChar1.Controls.Add(lblConfidentialRegChar1);
            resources.ApplyResources(pnlConfidentialRegChar1, "pnlConfidentialRegChar1");
            pnlConfidentialRegChar1.Name = "pnlConfidentialRegChar1";
            // 
            // textBoxConfidentialRegChar1
            // 
            resources.ApplyResources(textBoxConfidentialRegChar1, "textBoxConfidentialRegChar1");
            textBoxConfidentialRegChar1.Name = "textBoxConfidentialRegChar1";
            // 
            // lblConfidentialRegChar1
            // 
            resources.ApplyResources(lblConfidentialRegChar1, "lblConfidentialRegChar1");
            lblConfidentialRegChar1.Name = "lblConfidentialRegChar1";
            // 
            // pnlConfidentialRegChar2
            // 
            pnlConfidentialRegChar2.Controls.Add(textBoxConfidentialRegChar2);
            pnlConfidentialRegChar2.Controls.Add(lblConfidentialRegChar2);
            resources.ApplyResources(pnlConfidentialRegChar2, "pnlConfidentialRegChar2");
            pnlConfidentialRegChar2.Name = "pnlConfidentialRegChar2";
            // 
            // textBoxConfidentialRegChar2
            // 
            resources.ApplyResources(textBoxConfidentialRegChar2, "textBoxConfidentialRegChar2");
            textBoxConfidentialRegChar2.Name = "textBoxConfidentialRegChar2";
            // 
            // lblConfidentialRegChar2
            // 
            resources.ApplyResources(lblConfidentialRegChar2, "lblConfidentialRegChar2");
            lblConfidentialRegChar2.Name = "lblConfidentialRegChar2";
            // 
            // pnlConfidentialRegChar3
            // 
            pnlConfidentialRegChar3.Controls.Add(textBoxConfidentialRegChar3);
            pnlConfidentialRegChar3.Controls.Add(lblConfidentialRegChar3);
            resources.ApplyResources(pnlConfidentialRegChar3, "pnlConfidentialRegChar3");
            pnlConfidentialRegChar3.Name = "pnlConfidentialRegChar3";
            // 
            // textBoxConfidentialRegChar3
            // 
            resources.ApplyResources(textBoxConfidentialRegChar3, "textBoxConfidentialRegChar3");
            textBoxConfidentialRegChar3.Name = "textBoxConfidentialRegChar3";
            // 
            // lblConfidentialRegChar3
            // 
            resources.ApplyResources(lblConfidentialRegChar3, "lblConfidentialRegChar3");
            lblConfidentialRegChar3.Name = "lblConfidentialRegChar3";
            // 
            // pnlConfidentialRegChar4
            // 
            pnlConfidentialRegChar4.Controls.Add(textBoxConfidentialRegChar4);
            pnlConfidentialRegChar4.Controls.Add(lblConfidentialRegChar4);
            resources.ApplyResources(pnlConfidentialRegChar4, "pnlConfidentialRegChar4");
            pnlConfidentialRegChar4.Name = "pnlConfidentialRegChar4";
            // 
            // textBoxConfidentialRegChar4
            // 
            resources.ApplyResources(textBoxConfidentialRegChar4, "textBoxConfidentialRegChar4");
            textBoxConfidentialRegChar4.Name = "textBoxConfidentialRegChar4";
            // 
            // lblConfidentialRegChar4
            // 
            resources.ApplyResources(lblConfidentialRegChar4, "lblConfidentialRegChar4");
            lblConfidentialRegChar4.Name = "lblConfidentialRegChar4";
            // 
            // pnlConfidentialRegChar5
            // 
            pnlConfidentialRegChar5.Controls.Add(textBoxConfidentialRegChar5);
            pnlConfidentialRegChar5.Controls.Add(lblConfidentialRegChar5);
            resources.ApplyResources(pnlConfidentialRegChar5, "pnlConfidentialRegChar5");
            pnlConfidentialRegChar5.Name = "pnlConfidentialRegChar5";
            // 
            // textBoxConfidentialRegChar5
            // 
            resources.ApplyResources(textBoxConfidentialRegChar5, "textBoxConfidentialRegChar5");
            textBoxConfidentialRegChar5.Name = "textBoxConfidentialRegChar5";
            // 
            // lblConfidentialRegChar5
            // 
            resources.ApplyResources(lblConfidentialRegChar5, "lblConfidentialRegChar5");
            lblConfidentialRegChar5.Name = "lblConfidentialRegChar5";
            // 
            // Confidentialdocumentdetection
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            Controls.Add(cpnlSection);
            Name = "Confidentialdocumentdetection";
            cpnlSection.ResumeLayout(false);
            cpnlSection.PerformLayout();
            flowPanel.ResumeLayout(false);
            pnlConfidentialDocument.ResumeLayout(false);
            pnlConfidentialDocument.PerformLayout();
            pnlConfidentialDocPassword.ResumeLayout(false);
            pnlConfidentialDocPassword.PerformLayout();
            pnlConfidentialAISettings.ResumeLayout(false);
            pnlConfidentialAISettings.PerformLayout();
            pnlConfidentialLanguageToDetect.ResumeLayout(false);
            pnlConfidentialLanguageToDetect.PerformLayout();
            pnlConfiWMtext.ResumeLayout(false);
            pnlConfiWMtext.PerformLayout();
            pnlConfidentialDetectSensitivity.ResumeLayout(false);
            pnlConfidentialDetectSensitivity.PerformLayout();
            pnlDetectSensitivity1.ResumeLayout(false);
            pnlDetectSensitivity1.PerformLayout();
            pnlDetectSensitivity2.ResumeLayout(false);
            pnlDetectSensitivity2.PerformLayout();
            pnlDetectSensitivity3.ResumeLayout(false);
            pnlDetectSensitivity3.PerformLayout();
            pnlDetectSensitivity4.ResumeLayout(false);
            pnlDetectSensitivity4.PerformLayout();
            pnlDetectSensitivity5.ResumeLayout(false);
            pnlDetectSensitivity5.PerformLayout();
            pnlDetectSensitivity6.ResumeLayout(false);
            pnlDetectSensitivity6.PerformLayout();
            pnlDetectSensitivity7.ResumeLayout(false);
            pnlDetectSensitivity7.PerformLayout();
            pnlDetectSensitivity8.ResumeLayout(false);
            pnlDetectSensitivity8.PerformLayout();
            pnlDetectSensitivity9.ResumeLayout(false);
            pnlDetectSensitivity9.PerformLayout();
            pnlDetectSensitivity10.ResumeLayout(false);
            pnlDetectSensitivity10.PerformLayout();
            pnlDetectSensitivity11.ResumeLayout(false);
            pnlDetectSensitivity11.PerformLayout();
            pnlDetectSensitivity12.ResumeLayout(false);
            pnlDetectSensitivity12.PerformLayout();
            pnlDetectSensitivity13.ResumeLayout(false);
            pnlDetectSensitivity13.PerformLayout();
            pnlDetectSensitivity14.ResumeLayout(false);
            pnlDetectSensitivity14.PerformLayout();
            pnlDetectSensitivity15.ResumeLayout(false);
            pnlDetectSensitivity15.PerformLayout();
            pnlDetectSensitivity16.ResumeLayout(false);
            pnlDetectSensitivity16.PerformLayout();
            pnlDetectSensitivity17.ResumeLayout(false);
            pnlDetectSensitivity17.PerformLayout();
            pnlDetectSensitivity18.ResumeLayout(false);
            pnlDetectSensitivity18.PerformLayout();
            pnlConfidentialHFSettings.ResumeLayout(false);
            pnlConfidentialHFSettings.PerformLayout();
            pnlConfidentialHFLanguageToDetect.ResumeLayout(false);
            pnlConfidentialHFLanguageToDetect.PerformLayout();
            pnlConfiHFtext.ResumeLayout(false);
            pnlConfiHFtext.PerformLayout();
            pnlConfidentialHFDetectPosition.ResumeLayout(false);
            pnlConfidentialHFDetectPosition.PerformLayout();
            pnlConfidentialRegisteredCharSettings.ResumeLayout(false);
            pnlConfidentialRegisteredCharSettings.PerformLayout();
            pnlConfidentialRegChar1.ResumeLayout(false);
            pnlConfidentialRegChar1.PerformLayout();
            pnlConfidentialRegChar2.ResumeLayout(false);
            pnlConfidentialRegChar2.PerformLayout();
            pnlConfidentialRegChar3.ResumeLayout(false);
            pnlConfidentialRegChar3.PerformLayout();
            pnlConfidentialRegChar4.ResumeLayout(false);
            pnlConfidentialRegChar4.PerformLayout();
            pnlConfidentialRegChar5.ResumeLayout(false);
            pnlConfidentialRegChar5.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
