/*
 * Shows fax identity settings in a collapsible section built on PropSectionControl. The
 * constructor attaches fixed character-set checkers to the number and ID boxes. The name and
 * subname checkers are built later, from the pattern each property carries, the first time that
 * property is rendered. For the number and line properties, a collection value is cut down to its
 * first element for display, and GetPropertyValue wraps the edited value back into a one-element
 * ArrayList, so these two overrides must stay matched.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
	public partial class DefaultWC1 : PropSectionControl
	{
		private string sectionId = "DefaultWC1";
		/// <summary>
		/// Stays null until FAX_LOCALNAME is first rendered, and stays null if that property's
		/// pattern does not parse; the subname checker below follows the same rule.
		/// </summary>
		private TextBoxValueCharSetChecker _faxNameChecker = null;
        private TextBoxValueCharSetChecker _faxSubnameChecker = null;
		private DefaultWC1SectEntBuilder sectionEntityBuilder = new DefaultWC1SectEntBuilder();

		private IContainer components = null;

		public DefaultWC1()
		{
			InitializeComponent();

			cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_OnPanelExpanding);

            TextBoxValueCharSetChecker numChecker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.Alphanumeric);
            TextBoxValueCharSetChecker faxIdChecker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.N1);

            numChecker.RegisterTextBox(tbxLocalFaxNumber);
            faxIdChecker.RegisterTextBox(tbxLocalFaxId);

            this.AddValueChecker(numChecker);
            this.AddValueChecker(faxIdChecker);

            // The subname row is shown only in Japanese, Chinese or Korean locales, the same test
            // InitSectionEntity uses when it tags that panel.
            pnlLocalFaxSubname.Visible = LocaleChecker.IsJapanChineseKorean;
        }

        public override string SectionId
        {
            get { return this.sectionId; }
            set { this.sectionId = value; }
        }

        public override Panel SectionPanel
        {
            get { return this.cpnlSection; }
        }

        protected override Panel FlowPanel
        {
            get { return flowPanel; }
        }

        protected override SectionEntity InitSectionEntity()
        {
            // Each row panel's Tag is set to the property ID it shows before the builder creates
            // the entity; outside the three locales the subname panel is left untagged.
            pnlLocalFaxName.Tag      = UIProperty.FAX_LOCALNAME;
            pnlLocalFaxNumber.Tag    = UIProperty.FAX_LOCALNUMBER;
            pnlLocalFaxId.Tag        = UIProperty.FAX_LOCALID;
            pnlFaxLine.Tag           = UIProperty.FAX_LINE;
            if (LocaleChecker.IsJapanChineseKorean)
            {
                pnlLocalFaxSubname.Tag = UIProperty.FAX_LOCALSUBNAME;
            }

			return sectionEntityBuilder.InitSectionEntity(this.MultiSetStyle);
		}

        protected override void RenderPropertyValue(PropertyEntity property)
        {
            if (property.PropertyID == UIProperty.FAX_LOCALNAME)
            {
                if (_faxNameChecker == null)
                {
                    CharSets.CharPatterns patterns;
                    // If the pattern fails to parse, no checker is added and the parse is tried
                    // again on the next render, but the value is still shown.
                    if (Fenvevo.Device.Applications.CommonDeviceProperties.CharSets.TryParse(((CharSetPropertyEntity)property).CharPattern, true, out patterns))
                    {
                        _faxNameChecker = new Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCharSetChecker(patterns);
                        _faxNameChecker.RegisterTextBox(tbxLocalFaxName);
                        this.AddValueChecker(_faxNameChecker);
                    }
                }
                RenderNameValues(property, tbxLocalFaxName);
            }
            else if (property.PropertyID == UIProperty.FAX_LOCALSUBNAME)
            {
                if (_faxSubnameChecker == null)
                {
                    CharSets.CharPatterns patterns;
                    if (Fenvevo.Device.Applications.CommonDeviceProperties.CharSets.TryParse(((CharSetPropertyEntity)property).CharPattern, true, out patterns))
                    {
                        _faxSubnameChecker = new Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCharSetChecker(patterns);
                        _faxSubnameChecker.RegisterTextBox(tbxLocalFaxSubname);
                        this.AddValueChecker(_faxSubnameChecker);
                    }
                }
                RenderNameValues(property, tbxLocalFaxSubname);
            }
            else if (property.PropertyID == UIProperty.FAX_LOCALNUMBER || property.PropertyID == UIProperty.FAX_LINE)
            {
                // Only a non-string collection supplies a value: ["123","456"] becomes "123", an
                // empty collection becomes null, and a plain string or scalar also becomes null
                // before base rendering.
                object sourceValue = property.Value;
                property.Value = null;
                IEnumerable values = sourceValue as IEnumerable;
                if (values != null && !(values is string))
                {
                    IEnumerator enumerator = values.GetEnumerator();
                    if (enumerator.MoveNext())
                        property.Value = enumerator.Current;
                }
                base.RenderPropertyValue(property);
            }
            else
                base.RenderPropertyValue(property);
        }

        /// <summary>
        /// Sets the control's text from a string, or from the first non-null item of a collection,
        /// then applies the enabled state and marks the property as rendered.
        /// </summary>
        private void RenderNameValues(PropertyEntity property, Control ctrl)
        {
            //Отображение общих полей настройки
            property.IsPropertyRendered = false;

            PropertyPanelDescription prop = GetPropertyPanelDescription(property.PropertyID);

            if (property.Value is string)
            {
                ctrl.Text = property.Value.ToString();
            }
            else if (property.Value is IEnumerable)
            {
                IEnumerable allValues = property.Value as IEnumerable;
                List<string> chArr = new List<string>();

                // Null items are skipped, so [null,"ABC"] shows "ABC"; if nothing is left, the
                // text keeps its previous value.
                foreach (object item in allValues)
                {
                    if (item != null)
                    {
                        chArr.Add(item.ToString());
                    }
                }

                if (chArr.Count > 0)
                {
                    ctrl.Text = chArr[0];
                }
            }

            SetPropertyEnabled(property);

            // Cleared after Text is assigned, so a loaded value is not left marked as changed.
            property.IsChanged = false;
            property.IsPropertyRendered = true;
        }

        protected override Object GetPropertyValue(PropertyEntity property)
        {
            Object retVal = base.GetPropertyValue(property);

            // Undoes the unwrapping done in RenderPropertyValue: "123" is returned as an ArrayList
            // holding "123".
            if (property.PropertyID == UIProperty.FAX_LOCALNUMBER || property.PropertyID == UIProperty.FAX_LINE)
                retVal = new ArrayList() { retVal };

            return retVal;
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            base.SetStandartAdditinalMultiSetPanel();
        }

        private void TextBoxLocalFaxIdLeave(object sender, EventArgs e)
        {
            // Pads with leading zeros to four characters when focus leaves: "7" becomes "0007",
            // and longer text is left as it is.
            while (tbxLocalFaxId.Text.Length < 4)
                tbxLocalFaxId.Text = "0" + tbxLocalFaxId.Text;
        }

        private void TextBoxLocalFaxNameLeave(object sender, EventArgs e)
        {
            // Both the name and subname boxes use this handler, so the sender tells which one to
            // trim.
            TextBox t = sender as TextBox;
            if (t == null)
                return;

            t.Text = t.Text.Trim();
        }
	}
}
