using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
	/// <summary>
	/// Control for displaying/editing settings of the media type
	/// </summary>
	public partial class MediaTypeControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Duplex values are stored and compared as these exact strings; the match in
		/// UpdateControlsState is case-sensitive, so any other text reads as off.
		/// </summary>
		const string OnString = "On";
		const string OffString = "Off";

		/// <summary>
		/// In multi-set mode several media types are edited together: panels start hidden, values
		/// are not erased from the source lists, and missing entries are created on save.
		/// </summary>
		bool multiSet = false;
		string mediaName = null;
		PropertyEntity weightProp;
		object weightValue;
		PropertyEntity temperProp;
		object temperValue;
		PropertyEntity densityProp;
		object densityValue;
		PropertyEntity duplexProp;
		object duplexValue;
		PropertyEntity manageLevelProp;
		object manageLevelValue;

		object owner;
		string displayMediaName = null;
		bool hasDuplex = true;

		/// <summary>
		/// Creates new MediaTypeControl object
		/// </summary>
		public MediaTypeControl()
		{
			InitializeComponent();
			UpdateControlsState(null);
		}

		/// <summary>
		///属性值改变事件的发送者通常是TrackBar或CheckBox控件，
		/// 而我们需要获取MediaTypeControl对象，以便了解被修改的介质信息
		/// 
		/// The sender of the event of the change of the value property is usually TrackBar or checkBox control, 
		/// and we need to get MediaTypeControl object to understand the information of the modified media   
		/// </summary>
		/// <param name="sender">Value changed event sender / 值改变事件发送者</param>
		/// <returns>MediaTypeControl object or null</returns>
		public static MediaTypeControl GetControlBySender(object sender) {
			// Walks up the parent chain, so a sender nested in panels still resolves; returns null
			// when no ancestor is a MediaTypeControl or the sender is not a Control.
			Control c = sender as Control;
			while(c != null && !(c is MediaTypeControl) ) c = c.Parent;
			return c as MediaTypeControl;
		}
		
		/// <summary>
		/// Gets or sets media type name (standard or custom). Mandatory property.
		/// 获取或设置媒体类型名称(标准或自定义)。强制性的
		/// 
		/// Gets or sets media type name (standard or custom). Mandatory property.
		/// </summary>
		public string MediaName {
			set {
					mediaName = value;
					UpdateControlsState(null);			
			}
		}

		/// <summary>
		/// Gets or sets enabling this control for multimode. Mandatory property.
		/// 获取或设置此控件的多模式。强制性的
		/// 
		///  Gets or sets enabling this control for multimode. Mandatory property.
		/// </summary>
		public bool MultiSet {
			set {
					multiSet = value;
					UpdateControlsState(null);			
				// Switching the handler to CheckStateChanged lets the third (indeterminate) state
				// raise an edit, which CheckedChanged alone would miss when going from checked to
				// indeterminate.
				if( multiSet ) {
					chbDuplex.CheckedChanged -= new EventHandler(this.rbnDuplexOn_CheckedChanged);
					chbDuplex.CheckStateChanged += new EventHandler(this.rbnDuplexOn_CheckedChanged);
					chbDuplex.ThreeState = true;
					// Panels stay hidden until RenderTrack or the duplex update finds the property
					// enabled and shows them; hidden panels are skipped by SaveValues and ignore
					// slider events.
					panelDuplex.Hide();
					panelTemperature.Hide();
					panelDensity.Hide();
					panelWeight.Hide();
		            
				}else{
					chbDuplex.CheckState = CheckState.Unchecked;
				}
			}
		}
		
		/// <summary>
		/// Gets or sets weight property for the media type. Mandatory property;
		/// 获取或设置媒体类型的权重属性。强制性的属性;
		/// 
		///   Gets or sets weight property for the media type. Mandatory property;
		/// </summary>
		public PropertyEntity Weight{
			set{
				weightProp = value;
				// Set MediaName and MultiSet before this, because ExtractValue matches on
				// mediaName and decides from multiSet whether to erase the entry.
				weightValue = ExtractValue( value);
				UpdateControlsState( panelWeight);
			}
		}
		
		/// <summary>
		/// Gets or sets type for weight property
		/// 
		/// </summary>
		public int WeightType {
			set {
				// Values outside 1 to 4 leave the current range unchanged; Minimum is set before
				// Maximum, so switching from case 3 to case 1 relies on TrackBar adjusting the
				// value into range.
				switch(value) {
				case 1:
					trackWeight.Minimum = 0;
					trackWeight.Maximum = 3;
					break;
				case 2:
					trackWeight.Minimum = 10;
					trackWeight.Maximum = 17;
					break;
				case 3:
					trackWeight.Minimum = 20;
					trackWeight.Maximum = 29;
					break;
				case 4:
					trackWeight.Minimum = 10;
					trackWeight.Maximum = 16;
					break;					
				}
			}
		}


		/// <summary>
		/// Gets or sets temperature property for the media type. Mandatory property;
		/// 获取或设置媒体类型的温度属性。强制性的属性;
		/// 
		///  Gets or sets temperature property for the media type. Mandatory property;
		/// </summary>
		public PropertyEntity Temperature{
			set{
				temperProp = value;
				temperValue = ExtractValue( value);
				UpdateControlsState( panelTemperature);
			}
		}

		/// <summary>
		/// Gets or sets thickness property for the media type. Mandatory property;
		/// 获取或设置媒体类型的厚度属性。强制性的属性;
		/// 
		///  Gets or sets thickness property for the media type. Mandatory property;
		/// </summary>
		public PropertyEntity Density{
			set{
				densityProp = value;
				densityValue = ExtractValue( value);
				UpdateControlsState( panelDensity);
			}
		}

		/// <summary>
		/// Gets or sets duplex property for the media type. Mandatory property;
		/// 获取或设置媒体类型的双面属性。强制性的属性;
		/// 
		///  Gets or sets duplex property for the media type. Mandatory property;
		/// </summary>
		public PropertyEntity Duplex{
			set{
				duplexProp = value;
				duplexValue = ExtractValue( value);
				UpdateControlsState( panelDuplex);
			}
		}
		
		/// <summary>
		/// Set media type from active sections. Mandatory property;
		/// 从活动区域设置媒体类型。强制性的属性;
		/// 
		///  Set media type from active sections. Mandatory property;
		/// </summary>
		public PropertyEntity ManageLevel
		{
			set{
				manageLevelProp = value;
			}
		}

		/// <summary>
		/// Gets or sets property specifying if the device has the ability to print both sides of pap.
		/// 获取或设置指定设备是否具有 双面打印 的属性。
		/// 
		///  Gets or sets property specifying if the device has the ability to print both sides of pap.
		/// </summary>
		public bool HasDuplex {
			set {
				hasDuplex = value;
				UpdateControlsState( panelDuplex);
			}
		}
		
		/// <summary>
		/// Gets or sets media type name to be displayed to user. Optional property;
		/// 获取或设置要显示给用户的媒体类型名称。可选属性;
		/// 
		///  Gets or sets media type name to be displayed to user. Optional property;
		/// </summary>
		public string DisplayMediaName {
			set {
					displayMediaName = value;
					UpdateControlsState(null);			
			}
		}

		/// <summary>
		/// Gets or sets owner of control. Mandatory property;
		/// 获取或设置控制的所有者。强制性的属性;
		/// 
		///  Gets or sets owner of control. Mandatory property;
		/// </summary>
		public object Owner {
			set{ owner = value;}
		}
		
		/// <summary>
		/// Save changed properties values
		/// 保存更改的属性值
		/// 
		/// Save changed properties values
		/// </summary>
		public void SaveValues() {
			// Only visible panels are written, so in multi-set mode settings never enabled for
			// this media type are left untouched.
			if( panelWeight.Visible)	SetValue( weightProp, weightValue);
			if( panelTemperature.Visible)	SetValue( temperProp, temperValue);
			if( panelDensity.Visible)	SetValue( densityProp, densityValue);
			if( panelDuplex.Visible)	SetValue( duplexProp, duplexValue);
		}
		
		object ExtractValue(PropertyEntity property) {
			// In single mode the read entry is cleared to null after extraction; the value then
			// lives only in this control until SaveValues writes it back.
			return ExtractValue(property, !multiSet);
		}
		
		object ExtractValue(PropertyEntity property, bool erase) {
			ArrayList list = property.Value as ArrayList;
			if( (list != null)) {
				for( int i = 0;i < list.Count;i ++) {
					ArrayList pair = list[i] as ArrayList;
					// Entries are two-element lists of media name and value; the name match
					// ignores case, and the first match wins.
					if( (pair != null) && (pair.Count >= 2) && (mediaName != null) && string.Compare( mediaName, pair[0].ToString(), true) == 0) {
						object result = pair[1];
						if( erase) pair[1] = null;
						return result;
					}
				}
			}
			return null;
		}
		
		void SetValue(PropertyEntity property, object value) {
			if( property == null) return;
			// A null value list is created only in multi-set mode; in single mode a property
			// without a list is left unchanged.
			if( multiSet && (property.Value == null)) property.Value = new ArrayList();
			ArrayList list = property.Value as ArrayList;
			if( (list != null)) {
				bool found = false;
				for( int i = 0; i < list.Count; i ++) {
					ArrayList pair = list[i] as ArrayList;
					if( (pair != null) && (pair.Count >= 2) && (mediaName != null) && string.Compare( mediaName, pair[0].ToString(), true) == 0) {
						pair[1] = value;
						found = true;
						property.IsChanged = true;

						if( owner is SectionsDialog) ((SectionsDialog)owner).NotifyAboutPropertyChanged( property);
					}
				}
				// A missing media entry is appended only in multi-set mode, so single mode never
				// adds new media types.
				if( multiSet && !found) {
					ArrayList pair = new ArrayList();
					pair.Add( mediaName);
					pair.Add( value);
					list.Add( pair);					
					property.IsChanged = true;
					if( owner is SectionsDialog) ((SectionsDialog)owner).NotifyAboutPropertyChanged( property);
				}
			}
		}
		
		/// <summary>
		/// Marks the property changed without writing the value; the value is written later by
		/// SaveValues.
		/// </summary>
		void SetPropertyChange(PropertyEntity property, object value) {
			if( property == null) return;
			if( multiSet && (property.Value == null)) property.Value = new ArrayList();
			ArrayList list = property.Value as ArrayList;
			if( (list != null)) {
				bool found = false;
				for( int i = 0; i < list.Count; i ++) {
					ArrayList pair = list[i] as ArrayList;
					if( (pair != null) && (pair.Count >= 2) && (mediaName != null) && string.Compare( mediaName, pair[0].ToString(), true) == 0) {
						property.IsChanged = true;
						if( owner is SectionsDialog) ((SectionsDialog)owner).NotifyAboutPropertyChanged( property);
					}
				}
				if( multiSet && !found) {
					property.IsChanged = true;
					if( owner is SectionsDialog) ((SectionsDialog)owner).NotifyAboutPropertyChanged( property);
				}
			}
		}
		
		void SetActualSize() {
			int width = panelControls.Width;
			// Toggling AutoSize measures the height the visible panels need while keeping the
			// current width.
			panelControls.AutoSize = true;
			int height = panelControls.Height;
			panelControls.AutoSize = false;
			panelControls.Size = new Size( width, height);
		}

		bool IsEnabled(PropertyEntity ent, object value, bool readOnlyAllowed) {
			bool result = ent != null;
			// Editing requires a media name starting with "Custom" unless read-only display is
			// allowed.
			result = result && (readOnlyAllowed || ((mediaName != null) && mediaName.StartsWith( "Custom")));
			result = result && ((ent.Access == PropertyEntity.PropertyAccess.ReadWrite) || ((ent.Access == PropertyEntity.PropertyAccess.ReadOnly) && readOnlyAllowed));
			// A null value disables the control except in multi-set mode, where null means the
			// type has no entry yet.
			result = result && ((value != null) || multiSet);
			if(ent != null){
				// For this property ID the device must also support duplex, except in multi-set
				// mode.
				if(ent.PropertyID == UIProperty.MT_DUPLEX){
					result = result && (hasDuplex || multiSet);
				}
			}
			return result;
		}
		
		private void RenderTrack(Panel pnl, TrackBar track, PropertyEntity ent, object value) {
			track.Enabled = IsEnabled( ent, value, false);
			
			if( value != null && value is int)
			{
				// With isExtraHeavy, stored weight 17 is shown at 16, matching the mapping back in
				// trackWeight_ValueChanged (16 becomes 17).
				if(MediaType.isExtraHeavy && ((int)value).Equals(17)){
					track.Value = (int)value - 1;
				}
				else	track.Value = (int)value;
			}
			if( multiSet && (value == null)) track.Value = track.Minimum;
			foreach(Control ctrl in pnl.Controls) {
				if( ctrl is Label) ctrl.Enabled = track.Enabled; 
			}
			if( multiSet && track.Enabled) pnl.Show();
		}

		private void EnableTrack(bool enable, Panel pnl, TrackBar track) {
			track.Enabled = enable;

			foreach(Control ctrl in pnl.Controls) {
				if( ctrl is Label) ctrl.Enabled = track.Enabled; 
			}
		}

		public bool MediaTypeEnabled
		{
			set
			{
				EnableTrack(value, panelWeight, trackWeight);
				EnableTrack(value, panelTemperature, trackTemperature);
				EnableTrack(value, panelDensity, trackDensity);
				chbDuplex.Enabled = panelDuplex.Enabled = value;
				// Clearing the duplex property makes a later SaveValues skip it, since SetValue
				// returns on a null property.
				if(!value)duplexValue = duplexProp = null;
			}
		}

		void UpdateControlsState(Panel panelToUpdate) {
			if( displayMediaName != null) labelName.Text = displayMediaName;
			else if( mediaName != null) {
				string s = mediaName;
				// "color" is looked up under a different localization key, matched
				// case-insensitively.
				if(s.ToLower()=="color") s="color_paper";
				labelName.Text = LocalizeManager.GetLocalized( s);	
			}
			if( panelToUpdate == panelWeight) RenderTrack( panelWeight, trackWeight, weightProp, weightValue);
			if( panelToUpdate == panelTemperature) RenderTrack( panelTemperature, trackTemperature, temperProp, temperValue);
			if( panelToUpdate == panelDensity) RenderTrack( panelDensity, trackDensity, densityProp, densityValue);
			if( panelToUpdate == panelDuplex) {
				chbDuplex.Enabled = IsEnabled( duplexProp, duplexValue, false);
				if( duplexValue != null) {
					// Checked is set first and CheckState then forced, so a previously
					// indeterminate box becomes a definite state.
					chbDuplex.Checked = OnString.Equals( duplexValue.ToString());
					if( chbDuplex.Checked) chbDuplex.CheckState = CheckState.Checked;
					else chbDuplex.CheckState = CheckState.Unchecked;
				}else if(multiSet){
					chbDuplex.CheckState = CheckState.Indeterminate;
				}
				panelDuplex.Enabled = IsEnabled( duplexProp, duplexValue, true);
				if( multiSet && panelDuplex.Enabled) panelDuplex.Show();
			}
			SetActualSize();
		}

		/// <summary>
		/// GetWeight slider bar update event 
		/// </summary>
		void trackWeight_ValueChanged(object sender, EventArgs e) {
			// Guard keeps programmatic value changes on hidden panels, as in multi-set setup, from
			// marking properties changed.
			if( panelWeight.Visible) {
				if(MediaType.isExtraHeavy && trackWeight.Value == 16) weightValue = trackWeight.Value + 1;
				else	weightValue = trackWeight.Value;
				SetPropertyChange( weightProp, weightValue);
			}
		}
		
		/// <summary>
		/// Get heating slider bar update event 
		/// </summary>
		void trackTemperature_ValueChanged(object sender, EventArgs e) {
			if( panelTemperature.Visible) {
				temperValue = trackTemperature.Value;
				SetPropertyChange( temperProp, temperValue);
			}
		}
		
		/// <summary>
		/// Get density slider bar update event 
		/// </summary>
		void trackDensity_ValueChanged(object sender, EventArgs e) {
			if( panelDensity.Visible) {
				densityValue = trackDensity.Value;
				SetPropertyChange( densityProp, densityValue);
			}
		}
		
		/// <summary>
		/// Get duplex switch update event
		/// 获取双面开关更新事件
		/// </summary>
		void rbnDuplexOn_CheckedChanged(object sender, EventArgs e) {
			if( panelDuplex.Visible) {
				// Indeterminate in multi-set mode means leave unchanged, stored as null.
				if( multiSet && chbDuplex.CheckState == CheckState.Indeterminate) duplexValue = null;
				else duplexValue = chbDuplex.Checked ? OnString : OffString;
				SetPropertyChange( duplexProp, duplexValue);
			}
		}
	}
}
