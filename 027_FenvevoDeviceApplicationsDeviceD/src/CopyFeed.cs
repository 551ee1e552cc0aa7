/*
 * Shows two media-type settings, each a checkbox plus a dropdown, inside a collapsible section.
 * RenderPropertyValue takes properties by ID. Two properties supply an availability matrix and the
 * media-type values and names, which are cached in fields. The other two fill the dropdowns
 * through RenderAnyMediaType. The matrix has to be rendered before the value list for the "Rough"
 * removal to apply, and both before the dropdown properties if the cached lists are to be used.
 * GetPropertyValue reads the controls back, and checkbox state changes enable or disable each
 * dropdown and its label.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Input;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
	public class CopyFeed : PropSectionControl
	{
		/// <summary>
		/// Property IDs compared against PropertyID in the render and read switches; the last two
		/// are also stored as row panel Tags.
		/// </summary>
		private const int IDC_AVAIL_MEDIATYPE_MATRIX = 5423;
		private const int IDC_AVAIL_MEDIATYPES_EX = 5500;
		private const int IDC_MEDIATYPE = 6050;
		private const int IDC_MEDIATYPECOLOR = 6051;

		private IContainer components = null;
		private AutoSizeCollapsible cpnlSection;
		private Panel pnlMediaType;
		private ComboBoxExt cmbMediaType;
		private Label lblMediaType;
		private FlowLayoutPanel flowPanel;
		private CheckBox chkEnableAps;
		private Panel pnlMediaTypeColor;
		private CheckBox chkEnableApsColor;
		private ComboBoxExt cmbMediaTypeColor;
		private Label lblMediaTypeColor;
		private string sectionId = "Copy Feed";
		/// <summary>
		/// Filled from element 0 of the IDC_AVAIL_MEDIATYPES_EX value; these are the values handed
		/// to the dropdown as its item values.
		/// </summary>
		private readonly List<string> mediaTypeValues = new List<string>();
		/// <summary>
		/// Filled from element 1 of the same property; index i is read as the name of value i only
		/// in RenderAnyMediaType's mapping.
		/// </summary>
		private readonly List<string> mediaTypeNames = new List<string>();
		/// <summary>
		/// Set from the matrix property; while true, "Rough" is stripped from the cached lists and
		/// from list property values.
		/// </summary>
		bool isJapanMediaTypeDisabled = false;
        CopyFeedSectEntBuilder sectionEntityBuilder = new CopyFeedSectEntBuilder();

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyFeed));
			this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlMediaType = new System.Windows.Forms.Panel();
			this.chkEnableAps = new System.Windows.Forms.CheckBox();
			this.cmbMediaType = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
			this.lblMediaType = new System.Windows.Forms.Label();
			this.pnlMediaTypeColor = new System.Windows.Forms.Panel();
			this.chkEnableApsColor = new System.Windows.Forms.CheckBox();
			this.cmbMediaTypeColor = new Fenvevo.Device.Applications.CommonDeviceProperties.ComboBoxExt();
			this.lblMediaTypeColor = new System.Windows.Forms.Label();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlMediaType.SuspendLayout();
			this.pnlMediaTypeColor.SuspendLayout();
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
			this.flowPanel.Controls.Add(this.pnlMediaType);
			this.flowPanel.Controls.Add(this.pnlMediaTypeColor);
			this.flowPanel.Name = "flowPanel";
			// 
			// pnlMediaType
			// 
			resources.ApplyResources(this.pnlMediaType, "pnlMediaType");
			this.pnlMediaType.Controls.Add(this.chkEnableAps);
			this.pnlMediaType.Controls.Add(this.cmbMediaType);
			this.pnlMediaType.Controls.Add(this.lblMediaType);
			this.pnlMediaType.Name = "pnlMediaType";
			// 
			// chkEnableAps
			// 
			resources.ApplyResources(this.chkEnableAps, "chkEnableAps");
			this.chkEnableAps.Name = "chkEnableAps";
			this.chkEnableAps.UseVisualStyleBackColor = true;
			this.chkEnableAps.CheckStateChanged += new System.EventHandler(this.chkEnableAps_CheckStateChanged);
			this.chkEnableAps.CheckedChanged += new System.EventHandler(this.chkEnableAps_CheckedChanged);
			// 
			// cmbMediaType
			// 
			this.cmbMediaType.DataSourceExt = null;
			resources.ApplyResources(this.cmbMediaType, "cmbMediaType");
			this.cmbMediaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMediaType.FormattingEnabled = true;
			this.cmbMediaType.IsMultiSetStyle = false;
			this.cmbMediaType.Name = "cmbMediaType";
			this.cmbMediaType.SelectedIndexExt = -1;
			// 
			// lblMediaType
			// 
			resources.ApplyResources(this.lblMediaType, "lblMediaType");
			this.lblMediaType.Name = "lblMediaType";
			// 
			// pnlMediaTypeColor
			// 
			resources.ApplyResources(this.pnlMediaTypeColor, "pnlMediaTypeColor");
			this.pnlMediaTypeColor.Controls.Add(this.chkEnableApsColor);
			this.pnlMediaTypeColor.Controls.Add(this.cmbMediaTypeColor);
			this.pnlMediaTypeColor.Controls.Add(this.lblMediaTypeColor);
			this.pnlMediaTypeColor.Name = "pnlMediaTypeColor";
			// 
			// chkEnableApsColor
			// 
			resources.ApplyResources(this.chkEnableApsColor, "chkEnableApsColor");
			this.chkEnableApsColor.Name = "chkEnableApsColor";
			this.chkEnableApsColor.UseVisualStyleBackColor = true;
			this.chkEnableApsColor.CheckStateChanged += new System.EventHandler(this.chkEnableApsColor_CheckStateChanged);
			// 
			// cmbMediaTypeColor
			// 
			this.cmbMediaTypeColor.DataSourceExt = null;
			resources.ApplyResources(this.cmbMediaTypeColor, "cmbMediaTypeColor");
			this.cmbMediaTypeColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMediaTypeColor.FormattingEnabled = true;
			this.cmbMediaTypeColor.IsMultiSetStyle = false;
			this.cmbMediaTypeColor.Name = "cmbMediaTypeColor";
			this.cmbMediaTypeColor.SelectedIndexExt = -1;
			// 
			// lblMediaTypeColor
			// 
			resources.ApplyResources(this.lblMediaTypeColor, "lblMediaTypeColor");
			this.lblMediaTypeColor.Name = "lblMediaTypeColor";
			// 
			// CopyFeed
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.cpnlSection);
			this.Name = "CopyFeed";
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.pnlMediaType.ResumeLayout(false);
			this.pnlMediaType.PerformLayout();
			this.pnlMediaTypeColor.ResumeLayout(false);
			this.pnlMediaTypeColor.PerformLayout();
			this.ResumeLayout(false);

		}

		public CopyFeed()
		{
			InitializeComponent();
			// Attached after InitializeComponent, because cpnlSection exists only once that has
			// run.
			cpnlSection.PanelExpanding += new System.EventHandler(cpnlSection_OnPanelExpanding);
		}

		#region Override

		public override string SectionId
		{
			get { return sectionId; }
			set { sectionId = value; }
		}

		public override Panel SectionPanel
		{
			get { return cpnlSection; }
		}

		protected override Panel FlowPanel
		{
			get { return flowPanel; }
		}

		protected override SectionEntity InitSectionEntity()
		{
			// Tags each row panel with the property ID it edits before the builder creates the
			// entity for the current multi-set mode.
			pnlMediaType.Tag = IDC_MEDIATYPE;
            pnlMediaTypeColor.Tag = IDC_MEDIATYPECOLOR;
			return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
		}

		/// <summary>
		/// Saves and clears every property's rendered flag, handles the one property, then restores
		/// the flags by index. The restore relies on Properties keeping its order and count, and
		/// ends with this property marked rendered and unchanged.
		/// </summary>
		protected override void RenderPropertyValue(PropertyEntity property)
		{
			SectionEntity sectEntity = GetSectionEntity();
			List<bool> isRendered = new List<bool>();
			foreach (PropertyEntity prop in sectEntity.Properties)
			{
				isRendered.Add(prop.IsPropertyRendered);
				prop.IsPropertyRendered = false;
			}

			switch(property.PropertyID) {
				case IDC_AVAIL_MEDIATYPE_MATRIX:
					List<List<string>> mediaMatrix = new List<List<string>>();
					if(property.Value is ArrayList listList) {
						// Elements that are not ArrayList are skipped by OfType; each cell becomes
						// its ToString text.
						foreach(ArrayList list in listList.OfType<ArrayList>()) {
							List<string> row = new List<string>();
							foreach(var l in list) row.Add(l.ToString());
							mediaMatrix.Add(row);
						}
						isJapanMediaTypeDisabled = IsJapanMediaTypeDisabled(mediaMatrix);
					}
					break;
				case IDC_AVAIL_MEDIATYPES_EX:
					// Expects at least two elements. A list is replaced only when its element is
					// an ArrayList; otherwise the previous contents stay, and null entries are
					// dropped.
					if(property.Value is ArrayList propVal) {
						if(propVal[0] is ArrayList l) {
							mediaTypeValues.Clear();
							foreach(object o in l) {
								if(o is not null) {
									mediaTypeValues.Add(o.ToString());
								}
							}
						}
						if(propVal[1] is ArrayList la) {
							mediaTypeNames.Clear();
							foreach(object o in la) {
								if(o is not null) {
									mediaTypeNames.Add(o.ToString());
								}
							}
						}
						if (isJapanMediaTypeDisabled) {
							// List.Remove drops only the first match, so both the mixed-case and
							// upper-case spellings are tried.
							mediaTypeValues.Remove("Rough");
							mediaTypeValues.Remove("Rough".ToUpperInvariant());
							mediaTypeNames.Remove("Rough");
							mediaTypeNames.Remove("Rough".ToUpperInvariant());
						}
					}
					break;
				case IDC_MEDIATYPE:
					RenderAnyMediaType(property, chkEnableAps, cmbMediaType);
					break;
				case IDC_MEDIATYPECOLOR:
					RenderAnyMediaType(property, chkEnableApsColor, cmbMediaTypeColor);
					break;
			}

			property.IsChanged = false;
			for (int i = 0; i < isRendered.Count; ++i)
				sectEntity.Properties[i].IsPropertyRendered = isRendered[i];
			property.IsPropertyRendered = true;
		}

		private void RenderAnyMediaType(PropertyEntity property, CheckBox checkBox, ComboBoxExt comboBox) {
			if(isJapanMediaTypeDisabled) {
				(property as ListPropertyEntity)?.Values.Remove("Rough");
			}
			checkBox.ThreeState = MultiSetStyle;
			object val = property.Value;
			// A null value leaves the checkbox and dropdown alone in single-set mode; in multi-set
			// mode it shows an indeterminate box and no selection.
			if(val != null) {
				// If the value is false then select None
				bool noneSelected = val is int && (int)(val) == 0;

				if(mediaTypeValues.Count > 0) {
					Dictionary<string, string> mappedValues = new Dictionary<string, string>();
					// In case service has more media type values than display names show the known tray names
                    if(mediaTypeValues.Count > 11) {
	                    // Example: 12 values and 10 names map values 4 through 9 to names 4
	                    // through 9; all other values are localized instead.
	                    for(int i = (mediaTypeValues.Count - 8); i < mediaTypeValues.Count && i < mediaTypeNames.Count; i++)
	                        mappedValues.Add(mediaTypeValues[i], mediaTypeNames[i]);
                    }
					List<string> displayValues = new List<string>(mediaTypeValues);
					if(mappedValues.Count > 0) {
						for(int i = 0; i < displayValues.Count; i++)
							displayValues[i] = mappedValues.TryGetValue(displayValues[i], out string v) ? v : LocalizeManager.GetLocalized(displayValues[i]);
					}
					else {
						for(int i = 0; i < displayValues.Count; i++) displayValues[i] = LocalizeManager.GetLocalized(displayValues[i]);
					}
					// An int 0 means the setting is off, so index 0 is selected rather than the
					// raw value.
					MediaInputPanel.setComboBoxValues(comboBox, mediaTypeValues, displayValues, noneSelected ? 0 : property.Value);
				}
				else {
					LocalizeManager.Instance.setComboBoxValues(comboBox, ((ListPropertyEntity)property).Values, noneSelected ? 0 : property.Value);
				}

				checkBox.Checked = !noneSelected;
			}
			else
			{
				if (MultiSetStyle)
				{
					checkBox.CheckState = CheckState.Indeterminate;
					LocalizeManager.Instance.setComboBoxValues(comboBox, ((ListPropertyEntity)property).Values, null);
				}
			}
			SetPropertyEnabled(property);

			updateMediaTypeCBState(property.PropertyID, checkBox, comboBox);
		}

		/// <summary>
		/// Returns true only if some row is non-empty and no entry equals "Rough" exactly,
		/// case-sensitive. For example, [[], ["Plain"]] gives true, [["Rough"]] gives false, and
		/// [[], []] gives false.
		/// </summary>
		private static bool IsJapanMediaTypeDisabled(ICollection<List<string>> mediaMatrix)
		{
			if (mediaMatrix is null || mediaMatrix.Count == 0) return false;
			bool restricted = false;
            foreach(List<string> list in mediaMatrix) {
				if (list.Count > 0) { restricted = true; break; }
			}
			if (restricted == false) return false; // no restricted media types are available
			foreach(List<string> types in mediaMatrix) {
                foreach (string str in types) {
					if (str is not null && str.Equals("Rough")) return false;
				}
			}
			return true;
		}

		/// <summary>
		/// An unchecked box yields 0. A checked box yields the dropdown value. In multi-set mode,
		/// an indeterminate box, or a checked box with nothing selected, yields null. Unknown IDs
		/// also yield null.
		/// </summary>
		protected override object GetPropertyValue(PropertyEntity property)
		{
			switch(property.PropertyID) {
				case IDC_MEDIATYPE:
					if (MultiSetStyle)
					{
						if (chkEnableAps.CheckState == CheckState.Indeterminate) return null;
						if (chkEnableAps.CheckState == CheckState.Checked && cmbMediaType.SelectedIndex < 0) return null;
					}
					return chkEnableAps.Checked ? DefaultReturnPropertyValue(property) : 0;
				case IDC_MEDIATYPECOLOR:
					if (MultiSetStyle)
					{
						if (chkEnableApsColor.CheckState == CheckState.Indeterminate) return null;
						if (chkEnableApsColor.CheckState == CheckState.Checked && cmbMediaTypeColor.SelectedIndex < 0) return null;
					}
					return chkEnableApsColor.Checked ? DefaultReturnPropertyValue(property) : 0;
			}
			return null;
		}

		protected override void SetAdditinalMultiSetPanel()
		{
			SetStandartAdditinalMultiSetPanel();
		}

		#endregion

		/// <summary>
		/// Indeterminate counts as unchecked and disables the dropdown and label. The label is
		/// picked by matching the combo box Name. In single-set mode, a checked box with no
		/// selection selects the first item.
		/// </summary>
		private void updateMediaTypeCBState(int propID, CheckBox checkBox, ComboBoxExt comboBox) {
			PropertyPanelDescription propDesc = GetPropertyPanelDescription(propID);
			if (propDesc != null)
			{
				bool bIsChkBoxChecked = checkBox.CheckState == CheckState.Checked;
				propDesc.SetControlEnabled(comboBox, bIsChkBoxChecked);
				if (comboBox.Name.Equals("cmbMediaType"))
					propDesc.SetControlEnabled(lblMediaType, bIsChkBoxChecked);
				else if (comboBox.Name.Equals("cmbMediaTypeColor"))
					propDesc.SetControlEnabled(lblMediaTypeColor, bIsChkBoxChecked);

				if (bIsChkBoxChecked && !MultiSetStyle && comboBox.SelectedIndex < 0 && comboBox.Items.Count > 0) comboBox.SelectedIndex = 0;
			}
		}

		private void chkEnableAps_CheckedChanged(object sender, EventArgs e) {
		}
		/// <summary>
		/// Also fires when RenderAnyMediaType sets the box, so the enabled state follows rendering
		/// as well as clicks.
		/// </summary>
		private void chkEnableAps_CheckStateChanged(object sender, EventArgs e) {
			updateMediaTypeCBState(IDC_MEDIATYPE, chkEnableAps, cmbMediaType);
		}

		private void chkEnableApsColor_CheckStateChanged(object sender, EventArgs e) {
			updateMediaTypeCBState(IDC_MEDIATYPECOLOR, chkEnableApsColor, cmbMediaTypeColor);
		}
	}
}
