/*
 * A WinForms property section for cloud connection settings. It renders device property values
 * into radio buttons and check boxes, and reads them back when values are collected. Panels are
 * tied to numeric property ids through their Tag. Four certificate-verification check boxes form a
 * chain: each later box is usable only while the one before it is checked, and their state is
 * stored as one '+'-joined string. The "use default" setting turns the verification, revocation
 * and hash panels on or off, and cloud agent mode does the same for the auto-login and edit-access
 * panels; FinishLoading applies these rules once values are loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Controllers.RestartDeviceController;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceInfo;
using Fenvevo.Device.Services.DeviceSettings;
using log4net;
using TextBoxValueCheckers = Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
	/// <summary>
	/// Класс представляет секцию "Настройки подключения".
	/// </summary>
	public class JalrovikCloudInterfaceSection : PropSectionControl
	{
        /// <summary>
        /// Tag values of the four certificate check boxes; RenderCertificateAutoVerifcation matches
        /// a box's Tag against these to pick which entry of the property's Values list the box
        /// stands for.
        /// </summary>
        private const string validity = "Validity period";
        private const string server = "Server identity";
        private const string chain = "Chain";
        private const string revocation = "Revocation";
        /// <summary>
        /// Returned by GetCertificateVerificationValue when the first box in the chain (Expiration)
        /// is unchecked.
        /// </summary>
        private const string none = "None";
        /// <summary>
        /// Used as the Tag of cbServSha1.
        /// </summary>
        private const string SHA1 = "SHA1";
        private const string SHA2 = "SHA2(256/384)";

        /// <summary>
        /// Проверка на пустые значения.
        /// </summary>
        private TextBoxValueChecker emptyStringChecker = new EmptyStringEditBoxChecker();

        #region ПЕРЕМЕННЫЕ-ФЛАЖКИ

        /// <summary>
        /// Флаг, указывающий, было ли изменено значение UseDefaultSetting, после того как
        /// мы отобразили полученные от верст-панели данные.
        /// </summary>
        private bool isUseDefaultSettingChanged = false;

        /// <summary>
        /// Флаг для запрета отображения значений (если в СВ нет таких полей)
        /// </summary>
        private bool isCRLSupported = false;

        #endregion

        #region ПРИВАТНЫЕ ПОЛЯ

        /// <summary>
        /// Backing value for SectionId; the constructor sets it and the SectionId setter can
        /// replace it.
        /// </summary>
        private string sectionId;

        /// <summary>
        /// Builds the SectionEntity returned from InitSectionEntity, using the current
        /// MultiSetStyle.
        /// </summary>
        private JalrovikCloudInterfaSectionEntBuilder sectionEntityBuilder;

        #endregion

        /// <summary>
        /// Конструктор
        /// </summary>
        public JalrovikCloudInterfaceSection()
        {
            // The id is assigned before InitializeComponent so SectionId already returns it while
            // the designer code runs.
            sectionId = "JalrovikCloudInterfaceSection";
            sectionEntityBuilder = new JalrovikCloudInterfaSectionEntBuilder();

            this.InitializeComponent();
            // Subscribed after InitializeComponent because cpnlSection only exists once the
            // designer code has created it.
            this.cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_OnPanelExpanding);
            new TextBoxValueCharSetChecker(CharSets.CharPatterns.N1);
            //Кастомизация
            if (Core.Services.Configuration.Configuration.Oem)
            {
                // In OEM configuration the section title is replaced with a localized string
                // instead of the designer resource text.
                cpnlSection.Text = LocalizeManager.GetLocalized("string_cloud_access_settings");
            }
        }

        #region ПЕРЕОПРЕДЕЛЕННЫЕ МЕТОДЫ СЕКЦИИ

        /// <summary>
        /// <see cref="ISectionControl.SectionId">Для описания см ISectionControl</see>
        /// </summary>
        public override string SectionId
        {
            get
            {
                return this.sectionId;
            }
            set
            {
                this.sectionId = value;
            }
        }

        /// <summary>
        /// <see cref="ISectionControl.SectionPanel">Для описания см ISectionControl</see>
        /// </summary>
        public override Panel SectionPanel
        {
            get
            {
                // The collapsible panel itself, not the inner flow panel, is exposed as the
                // section panel.
                return this.cpnlSection;
            }
        }

        protected override Panel FlowPanel
        {
            // The inner flow panel that holds the seven setting panels in the order they were
            // added in InitializeComponent.
            get { return this.flowPanel; }
        }

        /// <summary>
        /// <see cref="PropSectionControl.InitSectionEntity">Для описания см
        /// PropSectionControl</see>
        /// </summary>
        /// <returns>Для описания см PropSectionControl</returns>
        protected override SectionEntity InitSectionEntity()
        {
            // Each panel's Tag holds the id of the property it edits. The same ids appear in the
            // RenderPropertyValue switch and in the SetPropertyEnabled calls, so a changed id must
            // be changed in all these places.
            this.pnlCloudAgentMode.Tag = 60593;
            this.pnlEditAccessRights.Tag = 60633;
            this.pnlAutoLoginSetting.Tag = 60597;
            this.pnlUseDefaultSetting.Tag = 60598;
            this.pnlCertVerification.Tag = 60599;
            this.panelRevocation.Tag = 60600;
            this.panelHash.Tag = 60601;

            // Validation rule: at least one of the two hash boxes must be checked, or the
            // localized message is reported against lblHash and panelHash.
            var chBoxAtLeastOneServerCertHashIsChecked =
                new TextBoxValueCheckers.AtLeastOneCheckBoxIsCheckedChecker(
                    new List<System.Windows.Forms.CheckBox> { this.cbServSha1,
                this.cbServSha2 }, this.lblHash, LocalizeManager.GetLocalized(
                "messageSelectOneOrMoreHash"), this.panelHash);
            this.AddValueChecker(chBoxAtLeastOneServerCertHashIsChecked);

            // Reset so that only a change of the use-default radio buttons made after this
            // initialization marks the flag, which is then passed on when the hash value is
            // rendered.
            this.isUseDefaultSettingChanged = false;

            GetPropertyById(5011);

            // The entity shape depends on MultiSetStyle, so this must run after the multi-set mode
            // is known.
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        /// <summary>
        /// <see cref="PropertySectionControl.RenderPropertyValue">Для описания см
        /// PropSectionControl</see>
        /// </summary>
        /// <param name="property">Для описания см PropSectionControl</param>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            // Rendering one property must not change the rendered state of the others. The loop
            // saves each IsPropertyRendered flag and clears it, and the loop after the switch
            // restores the flags by index, so the Properties list must keep its order and count
            // while rendering. IsChanged is cleared for every property and is not restored.
            SectionEntity sectionEntity = this.GetSectionEntity();

            List<bool> isPropertyRenderedList = new List<bool>();

            // сбрасываем признак того, что свойства уже были отображены.
            foreach (PropertyEntity prop in sectionEntity.Properties)
            {
                isPropertyRenderedList.Add(prop.IsPropertyRendered);
                prop.IsPropertyRendered = false;
                prop.IsChanged = false;
            }

            // кастим в лист пропертис
            ListPropertyEntity lpe = property as ListPropertyEntity;

            // 60599 is certificate verification, 60601 the hash choice, and both 60600 and 60602
            // go to the revocation logic. Any other id uses the base rendering.
            switch (property.PropertyID)
            {
                case 60599:
                    this.RenderCertificateAutoVerifcation(lpe);
                    break;

                case 60601:
					// The isUseDefaultSettingChanged flag is passed along, so hash rendering can
					// tell whether the user switched the use-default setting after the section was
					// initialized.
					this.RenderHashValue(property as ListPropertyEntity, panelHash, this.cbServSha1, this.cbServSha2, true, this.isUseDefaultSettingChanged);
                    break;

                case 60600:
                case 60602:
                    this.RenderRevocationMode(property);
                    break;

                default:
                    base.RenderPropertyValue(property);
                    break;
            }

            for (int i = 0; i < isPropertyRenderedList.Count; i++)
            {
                // Puts back the flags saved above by position; the property just rendered is then
                // marked as rendered after the loop.
                sectionEntity.Properties[i].IsPropertyRendered = isPropertyRenderedList[i];
            }

            // Отображение свойства завершено
            property.IsPropertyRendered = true;
        }

        /// <summary>
        /// <see cref="PropertySectionControl.GetPropertyValue">Для описания см
        /// PropSectionControl</see>
        /// </summary>
        /// <param name="property">Для описания см PropSectionControl</param>
        /// <returns>Для описания см PropSectionControl</returns>
        protected override object GetPropertyValue(PropertyEntity property)
        {
            // A missing or disabled panel yields null for its property, the same as having no
            // value, so settings the enable rules have turned off give no value.
            Panel propertyPanel = this.FindPanel(property.PropertyID) as Panel;

            if (propertyPanel == null || !(propertyPanel.Enabled))
            {
                return null;
            }

            if (property.PropertyID.Equals(60599))
            {
                // The four chained check boxes become one string; see
                // GetCertificateVerificationValue.
                return this.GetCertificateVerificationValue(property as ListPropertyEntity);
            }
            else if (property.PropertyID.Equals(60601))
            {
                // The two hash boxes become a Hash object, or null when neither gives a value.
                return this.getHashValue(cbServSha1, cbServSha2);
            }

            return base.GetPropertyValue(property);
        }

        /// <summary>
        /// <see cref="PropertySectionControl.SetAdditinalMultiSetPanel">Для описания см
        /// PropSectionControl</see>
        /// </summary>
        protected override void SetAdditinalMultiSetPanel()
        {
            this.SetStandartAdditinalMultiSetPanel();
        }

        #endregion

        public override void FinishLoading()
        {
            // 60598 is the use-default setting. "On" disables the certificate controls and "Off"
            // enables them. Any other non-null value leaves their enabled state unchanged, but the
            // chain restrictions are still recomputed. A null value disables them.
            PropertyEntity pe = GetPropertyById(60598);
            System.Object o = pe.Value;
            if (o != null)
            {
                if (o.ToString() == "On")
                {
                    UpdateControlState(false);
                }
                if (o.ToString() == "Off")
                {
                    UpdateControlState(true);
                }
                this.UpdateCertificateValidationRestriction();
            }
            else
            {
                UpdateControlState(false);
            }
            // Cloud agent dependents are updated only when the auto-login property (60597) has a
            // value.
            o = GetPropertyById(60597).Value;
            if (o != null)
            {
                this.UpdateControls();
            }
            // With neither cloud agent radio button checked, for example in multi-set with mixed
            // values, the dependent panels stay disabled.
            if (!rdbCloudAgentModeOn.Checked && !rdbCloudAgentModeOff.Checked)
            {
                UpdateControlStateCloudAgentMode(false);
            }
            base.FinishLoading();
        }

        /// <summary>
        /// 	<para>
        /// Обновление контролов.
        /// </para>
        /// </summary>
        public void UpdateControls()
        {
            // Off and the case with no choice both disable the dependents; only On enables them.
            if (this.rdbCloudAgentModeOff.Checked)
            {
				this.UpdateControlStateCloudAgentMode(false);
            }
            else if (this.rdbCloudAgentModeOn.Checked)
            {
				this.UpdateControlStateCloudAgentMode(true);
            }
            else
            {
				this.UpdateControlStateCloudAgentMode(false);
            }
        }

		public void UpdateControlStateCloudAgentMode(bool enabled)
		{
            // In single-set, auto-login (60597) also needs CheckAuthenticationMode to be true. In
            // multi-set only the cloud agent choice counts. Edit access rights (60633) always
            // follow the choice alone.
            if (!MultiSetStyle)
            {
                SetPropertyEnabled(60597, CheckAuthenticationMode() && enabled);
            }
            else
            {
                SetPropertyEnabled(60597, enabled);
            }
            SetPropertyEnabled(60633, enabled);
        }

		private void checkBox_Expiration_CheckedChanged(object sender, EventArgs e)
		{
			// Expiration is the head of the chain. Checking it enables only Hostname. Unchecking
			// it disables the three later boxes and unchecks them, and each uncheck raises that
			// box's own CheckedChanged handler as well.
			if (checkBox_Expiration.Checked)
			{
				checkBox_Hostname.Enabled = true;
			}
			else
			{
				UpdateCertificateValidationControl();
				checkBox_Hostname.Checked = false;
				checkBox_Chain.Checked = false;
				checkBox_Revocation.Checked = false;
			}

			// Each box change marks the whole verification property 60599 as changed and tells the
			// owning dialog, when the owner is a SectionsDialog.
			var pe = GetPropertyById(60599);
			if (pe != null)
			{
				pe.IsChanged = true;
			}

			if (Owner is SectionsDialog dialog)
			{
				dialog.NotifyAboutPropertyChanged(pe);
			}
		}

		private void checkBox_Hostname_CheckedChanged(object sender, EventArgs e)
		{
			// Unchecking Hostname disables and clears both later boxes. Checking it re-enables
			// only Chain, not Revocation.
			if (checkBox_Hostname.Checked)
			{
				checkBox_Chain.Enabled = true;
			}
			else
			{
				checkBox_Chain.Enabled = false;
				checkBox_Chain.Checked = false;
				checkBox_Revocation.Enabled = false;
				checkBox_Revocation.Checked = false;
			}

			var pe = GetPropertyById(60599);
			if (pe != null)
			{
				pe.IsChanged = true;
			}

			if (Owner is SectionsDialog dialog)
			{
				dialog.NotifyAboutPropertyChanged(pe);
			}
		}

		private void checkBox_Chain_CheckedChanged(object sender, EventArgs e)
		{
			// Revocation can be used only while Chain is checked.
			if (checkBox_Chain.Checked)
			{
				checkBox_Revocation.Enabled = true;
			}
			else
			{
				checkBox_Revocation.Enabled = false;
				checkBox_Revocation.Checked = false;
			}

			var pe = GetPropertyById(60599);
			if (pe != null)
			{
				pe.IsChanged = true;
			}

			if (Owner is SectionsDialog dialog)
			{
				dialog.NotifyAboutPropertyChanged(pe);
			}
		}

		private void checkBox_Revocation_CheckedChanged(object sender, EventArgs e)
		{
			// Revocation is the end of the chain, so its handler only marks 60599 as changed and
			// notifies the dialog.
			var pe = GetPropertyById(60599);
			if (pe != null)
			{
				pe.IsChanged = true;
			}

			if (Owner is SectionsDialog dialog)
			{
				dialog.NotifyAboutPropertyChanged(pe);
			}
		}

        /// <summary>
        /// Обновление контрола валидации сертификата.
        /// </summary>
        private void UpdateCertificateValidationControl()
        {
            // Disables the three later boxes but leaves their checked state as it is; callers
            // clear it where needed.
            checkBox_Hostname.Enabled = false;
            checkBox_Chain.Enabled = false;
            checkBox_Revocation.Enabled = false;
        }

        /// <summary>
        /// Обновление ограничений контрола валидации сертификата.
        /// </summary>
        private void UpdateCertificateValidationRestriction()
        {
            // Recomputes the enabled state from the current checked states. Hostname, Chain and
            // Revocation each depend only on whether the box just before them is checked.
            if (checkBox_Expiration.Checked)
            {
                checkBox_Hostname.Enabled = true;
            }
            else
            {
                UpdateCertificateValidationControl();
            }

            if (checkBox_Hostname.Checked)
            {
                checkBox_Chain.Enabled = true;
            }
            else
            {
                checkBox_Chain.Enabled = false;
            }

            if (checkBox_Chain.Checked)
            {
                checkBox_Revocation.Enabled = true;
            }
            else
            {
                checkBox_Revocation.Enabled = false;
            }
        }

        /// <summary>
        /// Возвращает строку о состоянии контрола валидации сертификата.
        /// </summary>
        private string GetCertificateVerificationValue(ListPropertyEntity prop)
        {
            // The value is built from a prefix of the chain. For example, with Values
            // ["a","b","c","d"], Expiration and Hostname checked and Chain unchecked, the result
            // is "a+b". Later boxes are ignored once one box in the chain is unchecked, and Values
            // must have at least as many entries as the depth reached.
            string value = none;
            List<string> list = prop.Values;
            if (checkBox_Expiration.Checked)
            {
                value = list[0];
                if (checkBox_Hostname.Checked)
                {
                    value = value + "+" + list[1];
                    if (checkBox_Chain.Checked)
                    {
                        value = value + "+" + list[2];
                        if (checkBox_Revocation.Checked)
                        {
                            value = value + "+" + list[3];
                        }
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Отображение значения авто верификации сертификата.
        /// </summary>
        private void RenderCertificateAutoVerifcation(ListPropertyEntity prop)
        {
            PropertyEntity pe = GetPropertyById(60598);
            System.Object enabled = pe.Value;
            // Clears all four boxes and disables the later three before applying the stored value,
            // so boxes left over from an earlier render do not stay checked.
            SetPropertyEnabled(prop);

            clearCertificateVerificationVal();
            List<string> list = prop.Values;
            UpdateCertificateValidationControl();
            if (prop.Value != null)
            {
                // A box is checked when its Values entry appears among the '+'-separated parts;
                // for example "a+b" checks Expiration and Hostname. Setting Checked here raises
                // the CheckedChanged handlers, and the restrictions are recomputed after each
                // control is visited.
                string[] options = prop.Value.ToString().Split('+');
				foreach (System.Windows.Forms.Control control in pnlCertVerification.Controls)
				{
					if (control is System.Windows.Forms.CheckBox ccheckBox)
					{
						switch (control.Tag.ToString())
						{
							case validity:
								ccheckBox.Checked = options.Contains(list[0]);
								break;
							case server:
								ccheckBox.Checked = options.Contains(list[1]);
								break;
							case chain:
								ccheckBox.Checked = options.Contains(list[2]);
								break;
							case revocation:
								ccheckBox.Checked = options.Contains(list[3]);
								break;
						}
					}
					UpdateCertificateValidationRestriction();
				}
            }
        }

        /// <summary>
        /// Очищает значения авто верификации сертификата.
        /// </summary>
        private void clearCertificateVerificationVal()
        {
            checkBox_Expiration.Checked = false;
            checkBox_Hostname.Checked = false;
            checkBox_Chain.Checked = false;
            checkBox_Revocation.Checked = false;
        }

		/// <summary>
		/// Возвращает состояние чекбокса CheckBox <paramref name="ch"/>.
		/// </summary>
		/// <param name="ch">Значение CheckBox.</param>
		/// <returns>Состояние чекбокса: <see cref="CheckState.Indeterminate"/> или <see cref="CheckState.Unchecked"/> в случае MultiSet; иначе - <see cref="CheckState.Checked"/>.</returns>
		private CheckState getChkBxState(string ch)
		{
			// A missing value shows as Indeterminate in multi-set and as Unchecked in single-set.
			if (ch == null)
			{
				return MultiSetStyle ? CheckState.Indeterminate : CheckState.Unchecked;
			}
			// Any string other than "On", including "Off", gives Unchecked.
			return ch.Equals("On") ? CheckState.Checked : CheckState.Unchecked;
		}

		/// <summary>
		/// Возвращает состояние чекбокса <paramref name="ch"/> - "On" (<see cref="CheckState.Checked"/>), "Off" (<see cref="CheckState.Unchecked"/> только в случае MultiSet), или null (<see cref="CheckState.Indeterminate"/> только в случае MultiSet).
		/// </summary>
		/// <param name="ch">Состояние CheckBox.</param>
		/// <returns>"On" (<see cref="CheckState.Checked"/>), "Off" (<see cref="CheckState.Unchecked"/> только в случае MultiSet), иначе - null (<see cref="CheckState.Indeterminate"/> только в случае MultiSet).</returns>
		private string getChkBxState(CheckState ch)
		{
			if (ch.Equals(CheckState.Checked))
			{
				return "On";
			}
			else if (MultiSetStyle && ch.Equals(CheckState.Unchecked))
			{
				return "Off";
			}
			return null;
		}

		private Hash getHashValue(System.Windows.Forms.CheckBox sha1, System.Windows.Forms.CheckBox sha2)
		{
			// In single-set an unchecked box gives null, and in multi-set it gives "Off".
			string sha1State = this.getChkBxState(sha1.CheckState);
			string sha2State = this.getChkBxState(sha2.CheckState);
			Hash h = null;

			// When both states are null or empty, the result is null. For example, in single-set
			// with both boxes unchecked, no Hash object is made.
			if (!string.IsNullOrEmpty(sha1State) || !string.IsNullOrEmpty(sha2State))
			{
				h = new Hash();

				// A disabled box leaves its field of the Hash unset, even when the other box
				// produced the object.
				if (sha1.Enabled)
				{
					h.Sha1 = sha1State;
				}

				if (sha2.Enabled)
				{
					h.Sha2 = sha2State;
				}
			}

			return h;
		}

		public bool CheckAuthenticationMode()
		{
			// Property 6700 counts as active unless it is missing, has a null value, or its value
			// is "off" in any letter case.
			PropertyEntity property = GetPropertyById(6700);
			if (property == null)
			{
				return false;
			}
			return (property.Value != null && !property.Value.ToString().ToLower().Equals("off"));
		}

		private void RenderRevocationMode(PropertyEntity property)
		{
			PropertyEntity propertyNetworkPlatform = GetSectionEntity().GetProperty(5011);
			PropertyEntity propertyGlobalIPAddress = GetSectionEntity().GetProperty(5085);
			// The network platform counts as used only when property 5011 is exactly "Yes". A
			// global IP counts as present when property 5085 is a non-empty string.
			bool use_network_platform = propertyNetworkPlatform?.Value != null && propertyNetworkPlatform.Value.ToString().Equals("Yes");
			bool have_global_ip = propertyGlobalIPAddress?.Value != null && !propertyGlobalIPAddress.Value.ToString().Equals("");
			// isCRLSupported is set once any listed revocation type is CRL or Delta_CRL. It is
			// assigned only here and in its false initializer, so once set it stays true for the
			// life of the control.
			var o = GetPropertyById(60602).Value as Core.Services.Soap.DeviceSettingManagement.DeviceSettings.REVOCATION_TYPE[];
			if (o != null)
			{
				foreach (Core.Services.Soap.DeviceSettingManagement.DeviceSettings.REVOCATION_TYPE revocationType in o)
				{
					if (revocationType == Core.Services.Soap.DeviceSettingManagement.DeviceSettings.REVOCATION_TYPE.CRL || revocationType == Core.Services.Soap.DeviceSettingManagement.DeviceSettings.REVOCATION_TYPE.Delta_CRL)
					{
						isCRLSupported = true;
						break;
					}
				}
			}
			// single set only
			if (!MultiSetStyle)
			{
				// In single-set, the rendered id decides the rule. Rendering 60602 enables
				// revocation (60600) only when CRL is supported. Rendering 60600 enables it only
				// when the network platform is used or a global IP is set. In multi-set the
				// enabled state is left unchanged.
				if (property.PropertyID == 60602)
				{
					if (isCRLSupported)
					{
						SetPropertyEnabled(60600, true);
					}
					else
					{
						SetPropertyEnabled(60600, false);
					}					
				}
				else
				{
					if (use_network_platform || have_global_ip)
					{
						SetPropertyEnabled(60600, true);
					}
					else
					{
						SetPropertyEnabled(60600, false);
					}
				}
			}
			// The value itself is always shown through the base rendering, whatever enable rule
			// applied.
			base.RenderPropertyValue(property);
		}

        private void UpdateControlState(bool enabled)
        {
            // Verification (60599) and hash (60601) follow enabled directly. In single-set,
            // revocation (60600) is enabled only when enabled is true and CRL support has been
            // seen; in multi-set it follows enabled.
            SetPropertyEnabled(60599, enabled);

            if (!MultiSetStyle)
            {
                if (enabled && isCRLSupported)
                {
                    SetPropertyEnabled(60600, true);
                }
                else
                {
                    SetPropertyEnabled(60600, false);
                }
            }
            else
            {
                SetPropertyEnabled(60600, enabled);
            }
            SetPropertyEnabled(60601, enabled);

			// Runs last, so the chain restrictions are applied on top of the panel-wide enabled
			// state.
			UpdateCertificateValidationRestriction();
		}

		/// <summary>
		/// CheckedChanged is raised whenever Checked changes in either direction, and this handler
		/// does not look at the new state.
		/// </summary>
		private void radioButtonUseDefaultOn_CheckedChanged(object sender, EventArgs e)
		{
			this.isUseDefaultSettingChanged = true;
			UpdateControlState(false);
		}

		private void radioButtonUseDefaultOff_CheckedChanged(object sender, EventArgs e)
		{
			this.isUseDefaultSettingChanged = true;
			UpdateControlState(true);
		}

        /// <summary>
        /// As with the use-default buttons, this runs on both checking and unchecking.
        /// </summary>
        private void rdbCloudAgentModeOn_CheckedChanged(object sender, EventArgs e)
        {
			UpdateControlStateCloudAgentMode(true);
        }

        private void rdbCloudAgentModeOff_CheckedChanged(object sender, EventArgs e)
        {
			UpdateControlStateCloudAgentMode(false);
        }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the container of designer components only on explicit disposal, not from a
			// finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

		    base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(JalrovikCloudInterfaceSection));
            this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(
                this.components);
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlCloudAgentMode = new System.Windows.Forms.Panel();
            this.rdbCloudAgentModeOff = new System.Windows.Forms.RadioButton();
            this.rdbCloudAgentModeOn = new System.Windows.Forms.RadioButton();
            this.lblCloudAgentMode = new System.Windows.Forms.Label();
            this.pnlEditAccessRights = new System.Windows.Forms.Panel();
            this.rdbEditAccessRightsProhibit = new System.Windows.Forms.RadioButton();
            this.rdbEditAccessRightsPermit = new System.Windows.Forms.RadioButton();
            this.lblInterface = new System.Windows.Forms.Label();
            this.pnlAutoLoginSetting = new System.Windows.Forms.Panel();
            this.rdbAutoLoginSettingOff = new System.Windows.Forms.RadioButton();
            this.rdbAutoLoginSettingOn = new System.Windows.Forms.RadioButton();
            this.lblAutoLoginSetting = new System.Windows.Forms.Label();
            this.pnlUseDefaultSetting = new System.Windows.Forms.Panel();
            this.radioButtonUseDefaultOff = new System.Windows.Forms.RadioButton();
            this.radioButtonUseDefaultOn = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlCertVerification = new System.Windows.Forms.Panel();
            this.checkBox_Revocation = new System.Windows.Forms.CheckBox();
            this.checkBox_Chain = new System.Windows.Forms.CheckBox();
            this.checkBox_Hostname = new System.Windows.Forms.CheckBox();
            this.checkBox_Expiration = new System.Windows.Forms.CheckBox();
            this.lblCertVerification = new System.Windows.Forms.Label();
            this.panelRevocation = new System.Windows.Forms.Panel();
            this.comboBoxRevocationCheckType = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
            this.lblRevocationtype = new System.Windows.Forms.Label();
            this.panelHash = new System.Windows.Forms.Panel();
            this.cbServSha2 = new System.Windows.Forms.CheckBox();
            this.cbServSha1 = new System.Windows.Forms.CheckBox();
            this.lblHash = new System.Windows.Forms.Label();
            this.cpnlSection.SuspendLayout();
            this.flowPanel.SuspendLayout();
            this.pnlCloudAgentMode.SuspendLayout();
            this.pnlEditAccessRights.SuspendLayout();
            this.pnlAutoLoginSetting.SuspendLayout();
            this.pnlUseDefaultSetting.SuspendLayout();
            this.pnlCertVerification.SuspendLayout();
            this.panelRevocation.SuspendLayout();
            this.panelHash.SuspendLayout();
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
            this.flowPanel.Controls.Add(this.pnlCloudAgentMode);
            this.flowPanel.Controls.Add(this.pnlAutoLoginSetting);
            this.flowPanel.Controls.Add(this.pnlEditAccessRights);
            this.flowPanel.Controls.Add(this.pnlUseDefaultSetting);
            this.flowPanel.Controls.Add(this.pnlCertVerification);
            this.flowPanel.Controls.Add(this.panelRevocation);
            this.flowPanel.Controls.Add(this.panelHash);
            this.flowPanel.Name = "flowPanel";
            // 
            // pnlCloudAgentMode
            // 
            this.pnlCloudAgentMode.Controls.Add(this.rdbCloudAgentModeOff);
            this.pnlCloudAgentMode.Controls.Add(this.rdbCloudAgentModeOn);
            this.pnlCloudAgentMode.Controls.Add(this.lblCloudAgentMode);
            resources.ApplyResources(this.pnlCloudAgentMode, "pnlCloudAgentMode");
            this.pnlCloudAgentMode.Name = "pnlCloudAgentMode";
            // 
            // rdbCloudAgentModeOff
            // 
            resources.ApplyResources(this.rdbCloudAgentModeOff, "rdbCloudAgentModeOff");
            this.rdbCloudAgentModeOff.Name = "rdbCloudAgentModeOff";
            this.rdbCloudAgentModeOff.Tag = "Off";
            this.rdbCloudAgentModeOff.UseVisualStyleBackColor = true;
            this.rdbCloudAgentModeOff.CheckedChanged += new System.EventHandler(this.rdbCloudAgentModeOff_CheckedChanged);
            // 
            // rdbCloudAgentModeOn
            // 
            resources.ApplyResources(this.rdbCloudAgentModeOn, "rdbCloudAgentModeOn");
            this.rdbCloudAgentModeOn.Name = "rdbCloudAgentModeOn";
            this.rdbCloudAgentModeOn.Tag = "On";
            this.rdbCloudAgentModeOn.UseVisualStyleBackColor = true;
            this.rdbCloudAgentModeOn.CheckedChanged += new System.EventHandler(this.rdbCloudAgentModeOn_CheckedChanged);
            // 
            // lblCloudAgentMode
            // 
            resources.ApplyResources(this.lblCloudAgentMode, "lblCloudAgentMode");
            this.lblCloudAgentMode.Name = "lblCloudAgentMode";
            // 
            // pnlEditAccessRights
            // 
            this.pnlEditAccessRights.Controls.Add(this.rdbEditAccessRightsProhibit);
            this.pnlEditAccessRights.Controls.Add(this.rdbEditAccessRightsPermit);
            this.pnlEditAccessRights.Controls.Add(this.lblInterface);
            resources.ApplyResources(this.pnlEditAccessRights, "pnlEditAccessRights");
            this.pnlEditAccessRights.Name = "pnlEditAccessRights";
            // 
            // rdbEditAccessRightsProhibit
            // 
            resources.ApplyResources(this.rdbEditAccessRightsProhibit, "rdbEditAccessRightsProhibit");
            this.rdbEditAccessRightsProhibit.Name = "rdbEditAccessRightsProhibit";
            this.rdbEditAccessRightsProhibit.Tag = "Prohibit";
            this.rdbEditAccessRightsProhibit.UseVisualStyleBackColor = true;
            // 
            // rdbEditAccessRightsPermit
            // 
            resources.ApplyResources(this.rdbEditAccessRightsPermit, "rdbEditAccessRightsPermit");
            this.rdbEditAccessRightsPermit.Name = "rdbEditAccessRightsPermit";
            this.rdbEditAccessRightsPermit.Tag = "Permit";
            this.rdbEditAccessRightsPermit.UseVisualStyleBackColor = true;
            // 
            // lblInterface
            // 
            resources.ApplyResources(this.lblInterface, "lblInterface");
            this.lblInterface.Name = "lblInterface";
            // 
            // pnlAutoLoginSetting
            // 
            this.pnlAutoLoginSetting.Controls.Add(this.rdbAutoLoginSettingOff);
            this.pnlAutoLoginSetting.Controls.Add(this.rdbAutoLoginSettingOn);
            this.pnlAutoLoginSetting.Controls.Add(this.lblAutoLoginSetting);
            resources.ApplyResources(this.pnlAutoLoginSetting, "pnlAutoLoginSetting");
            this.pnlAutoLoginSetting.Name = "pnlAutoLoginSetting";
            // 
            // rdbAutoLoginSettingOff
            // 
            resources.ApplyResources(this.rdbAutoLoginSettingOff, "rdbAutoLoginSettingOff");
            this.rdbAutoLoginSettingOff.Name = "rdbAutoLoginSettingOff";
            this.rdbAutoLoginSettingOff.Tag = "Off";
            this.rdbAutoLoginSettingOff.UseVisualStyleBackColor = true;
            // 
            // rdbAutoLoginSettingOn
            // 
            resources.ApplyResources(this.rdbAutoLoginSettingOn, "rdbAutoLoginSettingOn");
            this.rdbAutoLoginSettingOn.Name = "rdbAutoLoginSettingOn";
            this.rdbAutoLoginSettingOn.Tag = "On";
            this.rdbAutoLoginSettingOn.UseVisualStyleBackColor = true;
            // 
            // lblAutoLoginSetting
            // 
            resources.ApplyResources(this.lblAutoLoginSetting, "lblAutoLoginSetting");
            this.lblAutoLoginSetting.Name = "lblAutoLoginSetting";
            // 
            // pnlUseDefaultSetting
            // 
            this.pnlUseDefaultSetting.Controls.Add(this.radioButtonUseDefaultOff);
            this.pnlUseDefaultSetting.Controls.Add(this.radioButtonUseDefaultOn);
            this.pnlUseDefaultSetting.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlUseDefaultSetting, "pnlUseDefaultSetting");
            this.pnlUseDefaultSetting.Name = "pnlUseDefaultSetting";
            // 
            // radioButtonUseDefaultOff
            // 
            resources.ApplyResources(this.radioButtonUseDefaultOff, "radioButtonUseDefaultOff");
            this.radioButtonUseDefaultOff.Name = "radioButtonUseDefaultOff";
            this.radioButtonUseDefaultOff.Tag = "Off";
            this.radioButtonUseDefaultOff.UseVisualStyleBackColor = true;
            this.radioButtonUseDefaultOff.CheckedChanged += new System.EventHandler(this.radioButtonUseDefaultOff_CheckedChanged);
            // 
            // radioButtonUseDefaultOn
            // 
            resources.ApplyResources(this.radioButtonUseDefaultOn, "radioButtonUseDefaultOn");
            this.radioButtonUseDefaultOn.Name = "radioButtonUseDefaultOn";
            this.radioButtonUseDefaultOn.Tag = "On";
            this.radioButtonUseDefaultOn.UseVisualStyleBackColor = true;
            this.radioButtonUseDefaultOn.CheckedChanged += new System.EventHandler(this.radioButtonUseDefaultOn_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlCertVerification
            // 
            this.pnlCertVerification.Controls.Add(this.checkBox_Revocation);
            this.pnlCertVerification.Controls.Add(this.checkBox_Chain);
            this.pnlCertVerification.Controls.Add(this.checkBox_Hostname);
            this.pnlCertVerification.Controls.Add(this.checkBox_Expiration);
            this.pnlCertVerification.Controls.Add(this.lblCertVerification);
            resources.ApplyResources(this.pnlCertVerification, "pnlCertVerification");
            this.pnlCertVerification.Name = "pnlCertVerification";
            // 
            // checkBox_Revocation
            // 
            resources.ApplyResources(this.checkBox_Revocation, "checkBox_Revocation");
            this.checkBox_Revocation.Name = "checkBox_Revocation";
            this.checkBox_Revocation.Tag = Fenvevo.Device.Applications.DeviceNetworkSettings.Gui.JalrovikCloudInterfaceSection.revocation;
            this.checkBox_Revocation.UseVisualStyleBackColor = true;
            this.checkBox_Revocation.CheckedChanged += new System.EventHandler(this.checkBox_Revocation_CheckedChanged);
            // 
            // checkBox_Chain
            // 
            resources.ApplyResources(this.checkBox_Chain, "checkBox_Chain");
            this.checkBox_Chain.Name = "checkBox_Chain";
            this.checkBox_Chain.Tag = Fenvevo.Device.Applications.DeviceNetworkSettings.Gui.JalrovikCloudInterfaceSection.chain;
            this.checkBox_Chain.UseVisualStyleBackColor = true;
            this.checkBox_Chain.CheckedChanged += new System.EventHandler(this.checkBox_Chain_CheckedChanged);
            // 
            // checkBox_Hostname
            // 
            resources.ApplyResources(this.checkBox_Hostname, "checkBox_Hostname");
            this.checkBox_Hostname.Name = "checkBox_Hostname";
            this.checkBox_Hostname.Tag = Fenvevo.Device.Applications.DeviceNetworkSettings.Gui.JalrovikCloudInterfaceSection.server;
            this.checkBox_Hostname.UseVisualStyleBackColor = true;
            this.checkBox_Hostname.CheckedChanged += new System.EventHandler(this.checkBox_Hostname_CheckedChanged);
            // 
            // checkBox_Expiration
            // 
            resources.ApplyResources(this.checkBox_Expiration, "checkBox_Expiration");
            this.checkBox_Expiration.Name = "checkBox_Expiration";
            this.checkBox_Expiration.Tag = Fenvevo.Device.Applications.DeviceNetworkSettings.Gui.JalrovikCloudInterfaceSection.validity;
            this.checkBox_Expiration.UseVisualStyleBackColor = true;
            this.checkBox_Expiration.CheckedChanged += new System.EventHandler(this.checkBox_Expiration_CheckedChanged);
            // 
            // lblCertVerification
            // 
            resources.ApplyResources(this.lblCertVerification, "lblCertVerification");
            this.lblCertVerification.Name = "lblCertVerification";
            // 
            // panelRevocation
            // 
            this.panelRevocation.Controls.Add(this.comboBoxRevocationCheckType);
            this.panelRevocation.Controls.Add(this.lblRevocationtype);
            resources.ApplyResources(this.panelRevocation, "panelRevocation");
            this.panelRevocation.Name = "panelRevocation";
            // 
            // comboBoxRevocationCheckType
            // 
            this.comboBoxRevocationCheckType.DataSourceExt = null;
            this.comboBoxRevocationCheckType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRevocationCheckType.FormattingEnabled = true;
            this.comboBoxRevocationCheckType.IsMultiSetStyle = false;
            resources.ApplyResources(this.comboBoxRevocationCheckType, "comboBoxRevocationCheckType");
            this.comboBoxRevocationCheckType.Name = "comboBoxRevocationCheckType";
            this.comboBoxRevocationCheckType.SelectedIndexExt = -1;
            this.comboBoxRevocationCheckType.SelectedLSItem = null;
            this.comboBoxRevocationCheckType.SelectedLSString = null;
            // 
            // lblRevocationtype
            // 
            resources.ApplyResources(this.lblRevocationtype, "lblRevocationtype");
            this.lblRevocationtype.Name = "lblRevocationtype";
            // 
            // panelHash
            // 
            this.panelHash.Controls.Add(this.cbServSha2);
            this.panelHash.Controls.Add(this.cbServSha1);
            this.panelHash.Controls.Add(this.lblHash);
            resources.ApplyResources(this.panelHash, "panelHash");
            this.panelHash.Name = "panelHash";
            // 
            // cbServSha2
            // 
            resources.ApplyResources(this.cbServSha2, "cbServSha2");
            this.cbServSha2.Name = "cbServSha2";
            this.cbServSha2.Tag = "SHA2";
            this.cbServSha2.UseVisualStyleBackColor = true;
            // 
            // cbServSha1
            // 
            resources.ApplyResources(this.cbServSha1, "cbServSha1");
            this.cbServSha1.Name = "cbServSha1";
            this.cbServSha1.Tag = Fenvevo.Device.Applications.DeviceNetworkSettings.Gui.JalrovikCloudInterfaceSection.SHA1;
            this.cbServSha1.UseVisualStyleBackColor = true;
            // 
            // lblHash
            // 
            resources.ApplyResources(this.lblHash, "lblHash");
            this.lblHash.Name = "lblHash";
            // 
            // JalrovikCloudInterfaceSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            resources.ApplyResources(this, "$this");
            this.Name = "JalrovikCloudInterfaceSection";
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.pnlCloudAgentMode.ResumeLayout(false);
            this.pnlCloudAgentMode.PerformLayout();
            this.pnlEditAccessRights.ResumeLayout(false);
            this.pnlEditAccessRights.PerformLayout();
            this.pnlAutoLoginSetting.ResumeLayout(false);
            this.pnlAutoLoginSetting.PerformLayout();
            this.pnlUseDefaultSetting.ResumeLayout(false);
            this.pnlUseDefaultSetting.PerformLayout();
            this.pnlCertVerification.ResumeLayout(false);
            this.pnlCertVerification.PerformLayout();
            this.panelRevocation.ResumeLayout(false);
            this.panelRevocation.PerformLayout();
            this.panelHash.ResumeLayout(false);
            this.panelHash.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose; cpnlSection is built with this
        /// container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.Panel pnlUseDefaultSetting;
        private System.Windows.Forms.RadioButton radioButtonUseDefaultOff;
        private System.Windows.Forms.RadioButton radioButtonUseDefaultOn;
        protected System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlCertVerification;
        private System.Windows.Forms.CheckBox checkBox_Revocation;
        private System.Windows.Forms.CheckBox checkBox_Chain;
        private System.Windows.Forms.CheckBox checkBox_Hostname;
        private System.Windows.Forms.CheckBox checkBox_Expiration;
        protected System.Windows.Forms.Label lblCertVerification;
        private System.Windows.Forms.Panel panelRevocation;
        private Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt comboBoxRevocationCheckType;
        protected System.Windows.Forms.Label lblRevocationtype;
        private System.Windows.Forms.Panel panelHash;
        private System.Windows.Forms.CheckBox cbServSha2;
        private System.Windows.Forms.CheckBox cbServSha1;
        protected System.Windows.Forms.Label lblHash;
        private System.Windows.Forms.Panel pnlCloudAgentMode;
        private System.Windows.Forms.RadioButton rdbCloudAgentModeOff;
        private System.Windows.Forms.RadioButton rdbCloudAgentModeOn;
        protected System.Windows.Forms.Label lblCloudAgentMode;
        private System.Windows.Forms.Panel pnlEditAccessRights;
        private System.Windows.Forms.RadioButton rdbEditAccessRightsProhibit;
        private System.Windows.Forms.RadioButton rdbEditAccessRightsPermit;
        protected System.Windows.Forms.Label lblInterface;
        private System.Windows.Forms.Panel pnlAutoLoginSetting;
        private System.Windows.Forms.RadioButton rdbAutoLoginSettingOff;
        private System.Windows.Forms.RadioButton rdbAutoLoginSettingOn;
        protected System.Windows.Forms.Label lblAutoLoginSetting;

        private delegate void UpdateControlsDelegate();


	}
}
