/*
 * A WinForms user control for entering a custom paper width and height in either inches or
 * millimetres. It displays and edits one slot, chosen by Index, in the value lists of two
 * TrackBarPropertyEntity objects; those values are stored as integers in ten-thousandths of an
 * inch. UpdateControls re-reads both entities whenever a setter or the unit combo changes them.
 * Typing marks an entity changed, and losing focus range-checks the text and writes the converted
 * integer back into the list. Three flags suppress these handlers during programmatic updates, and
 * each change is reported to the owner when it is a SectionsDialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Fenvevo.Core.Services.Configuration;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;

using ICSharpCode.Core;

using log4net;

using Configuration = System.Configuration;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.PaperHandling
{
	public class CustomSizeControl : UserControl
	{
		/// <summary>
		/// Workspace property key under which LoadUnitFromDb and SaveUnitToDb keep the chosen unit
		/// index for each id plus caption.
		/// </summary>
		private const string CUSTOM_SIZE_UNIT_TARGET = "device.default-settings.customsize";

		/// <summary>
		/// 一般的なロジックでは、mmからinchの変換は、mm=1/25.4inchで計算されている。
		/// しかし、EPはこの変換係数は使わず、 mm=1/0.3937007874015748inch で計算する。
		/// この係数の特定は困難だが、恐らく 1/(1/25.4) と単純計算しているのだろう。
		/// 避けるべきマジックナンバーではあるが、旧GUIとの完全なる再現性を保つためには、
		/// 他方法は無い。
		/// </summary>
		public const double MmToInch = 0.03937007874015748;

		#region UI Members
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBoxUnit;
		private System.Windows.Forms.Label lblLocalFaxNumber;
		private System.Windows.Forms.Label labelCaption;
		private System.ComponentModel.IContainer components = null;
		internal Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numericUpDownHeight;
		internal Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt numericUpDownWidth;
		#endregion

		/// <summary>
		/// Releases the designer container only on explicit disposal, then defers to the base
		/// control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
				if ( components != null )
					components.Dispose();
			base.Dispose( disposing );
		}
		#region Windows Forms Designer generated code
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( CustomSizeControl ) );
			this.panel = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBoxUnit = new System.Windows.Forms.ComboBox();
			this.numericUpDownHeight = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
			this.numericUpDownWidth = new Fenvevo.Device.Applications.CommonDeviceProperties.NumericUpDownExt();
			this.lblLocalFaxNumber = new System.Windows.Forms.Label();
			this.labelCaption = new System.Windows.Forms.Label();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add( this.label4 );
			this.panel.Controls.Add( this.label3 );
			this.panel.Controls.Add( this.comboBoxUnit );
			this.panel.Controls.Add( this.numericUpDownHeight );
			this.panel.Controls.Add( this.numericUpDownWidth );
			this.panel.Controls.Add( this.lblLocalFaxNumber );
			resources.ApplyResources( this.panel, "panel" );
			this.panel.Name = "panel";
			// 
			// label4
			// 
			resources.ApplyResources( this.label4, "label4" );
			this.label4.Name = "label4";
			// 
			// label3
			// 
			resources.ApplyResources( this.label3, "label3" );
			this.label3.Name = "label3";
			// 
			// comboBoxUnit
			// 
			this.comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUnit.ForeColor = System.Drawing.SystemColors.WindowText;
			this.comboBoxUnit.FormattingEnabled = true;
			this.comboBoxUnit.Items.AddRange( new object[] {
						resources.GetString( "comboBoxUnit.Items" ),
						resources.GetString( "comboBoxUnit.Items1" )} );
			resources.ApplyResources( this.comboBoxUnit, "comboBoxUnit" );
			this.comboBoxUnit.Name = "comboBoxUnit";
			this.comboBoxUnit.SelectedIndexChanged += new System.EventHandler( this.comboBoxUnit_SelectedIndexChanged );
			// 
			// numericUpDownHeight
			// 
			this.numericUpDownHeight.DecimalPlaces = 2;
			this.numericUpDownHeight.Format = null;
			// 
			// 
			// 
			this.numericUpDownHeight.Increment = new decimal( new int[] {
										1,
										0,
										0,
										65536} );
			resources.ApplyResources( this.numericUpDownHeight, "numericUpDownHeight" );
			this.numericUpDownHeight.Name = "numericUpDownHeight";
			this.numericUpDownHeight.Validated += new System.EventHandler( this.numericUpDown_Validated );
			// 
			// numericUpDownWidth
			// 
			this.numericUpDownWidth.DecimalPlaces = 2;
			this.numericUpDownWidth.Format = null;
			// 
			// 
			// 
			this.numericUpDownWidth.Increment = new decimal( new int[] {
										1,
										0,
										0,
										65536} );
			resources.ApplyResources( this.numericUpDownWidth, "numericUpDownWidth" );
			this.numericUpDownWidth.Name = "numericUpDownWidth";
			this.numericUpDownWidth.Validated += new System.EventHandler( this.numericUpDown_Validated );
			// 
			// lblLocalFaxNumber
			// 
			resources.ApplyResources( this.lblLocalFaxNumber, "lblLocalFaxNumber" );
			this.lblLocalFaxNumber.Name = "lblLocalFaxNumber";
			// 
			// labelCaption
			// 
			resources.ApplyResources( this.labelCaption, "labelCaption" );
			this.labelCaption.Name = "labelCaption";
			// 
			// CustomSizeControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add( this.labelCaption );
			this.Controls.Add( this.panel );
			this.MinimumSize = new System.Drawing.Size( 362, 0 );
			this.Name = "CustomSizeControl";
			resources.ApplyResources( this, "$this" );
			this.panel.ResumeLayout( false );
			this.panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// フォームの変更イベントは、ユーザー操作によるものと
		/// イベントの伝播によるものを区別したい。
		/// そのために利用する内部フラグ。
		/// </summary>
		private bool InternalChange = false;

		/// <summary>
		/// TextChangedイベントは、UpDown無印の標準コントロールだと、
		/// Validatedの担当していたタスクも含んでいる。
		/// この挙動は非現実的なため、独自に拡張実装では独自イベントで
		/// TextChangedと正しいValidatedで実装している。
		/// InternalTextChangeは、TextChangedの制御にのみ触る
		/// </summary>
		private bool InternalTextChange = false;

		/// <summary>
		/// 値を画面に反映させる間、値が変更されているが、
		/// ユーザー操作によるものではないので、それをキーにリストに反映させないこと。
		/// </summary>
		private bool IsLoadingChange = false;

		/// <summary>
		/// Slot in each entity's value list this control edits; while negative, UpdateControl
		/// neither sets bounds nor reads values, and edits are never written back.
		/// </summary>
		private int index = -1;
		private Fenvevo.Device.Services.DeviceSettings.TrackBarPropertyEntity widthProperty = null;
		private Fenvevo.Device.Services.DeviceSettings.TrackBarPropertyEntity lengthProperty = null;

		/// <summary>
		/// Becomes true at the end of LoadUnitFromDb and is copied into the IsPropertyRendered flag
		/// of every unit-change notification.
		/// </summary>
		private bool unitLoaded = false;                //ユニットのロード状態
		/// <summary>
		/// Cleared by each unit selection change, so SaveUnitToDb writes the setting only when the
		/// unit actually changed since the last save.
		/// </summary>
		private bool unitSaved = true;                 //ユニットの保存完了状態

		private string caption;
		private object owner;

		public CustomSizeControl()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();

			//加工なしで流用しているため、独自にハンドラ追加
			numericUpDownWidth.TextChanged += numericUpDownWidth_TextChanged;
			// Both boxes share the width handlers; each handler picks the entity by comparing the
			// sender with numericUpDownWidth.
			numericUpDownHeight.TextChanged += numericUpDownWidth_TextChanged;

			//フォーカスの外れ時に、反映
			numericUpDownWidth.LostFocus += numericUpDownWidth_ValueChanged;
			// Range checking and write-back run on focus loss, not on every keystroke.
			numericUpDownHeight.LostFocus += numericUpDownWidth_ValueChanged;

			// Localization failures are swallowed, so any items not yet replaced keep their
			// resource text.
			try
			{
				for ( int i = 0; i < comboBoxUnit.Items.Count; i++ )
				{
					comboBoxUnit.Items[i] = LocalizeManager.GetLocalized( comboBoxUnit.Items[i] as string );
				}
			}
			catch ( Exception ) { }

			// Index 1 is millimetres (see IsUnitMM), which is therefore the default for Japan and
			// inches elsewhere.
			if ( LocaleChecker.IsJapan )
				comboBoxUnit.SelectedIndex = 1;
			else
				comboBoxUnit.SelectedIndex = 0;

			UpdateNumericUpDownDecimalPlaces( );
		}
		/// <summary>
		/// キャプション設定
		/// </summary>
		internal string Caption
		{
			set
			{
				// The raw, unlocalized value is kept because it forms part of the saved unit key,
				// so Caption must be set before LoadUnitFromDb or SaveUnitToDb.
				this.caption = value;
				this.labelCaption.Text = LocalizeManager.GetLocalized( value );
			}
		}
		/// <summary>
		/// 保存済みの単位を読み込む
		/// </summary>
		internal void LoadUnitFromDb( string id )
		{
			try
			{
				// A missing property yields an empty set, so a missing key or unparsable value
				// falls to the catch and uses the locale default.
				ICSharpCode.Core.Properties prop = Fenvevo.Core.Services.Configuration.Configuration.WorkspaceProperty.Get<ICSharpCode.Core.Properties>( CUSTOM_SIZE_UNIT_TARGET, new ICSharpCode.Core.Properties( ) );
				string targetName = id + this.caption;
				this.comboBoxUnit.SelectedIndex = int.Parse( prop[targetName] );
			}
			catch ( Exception )
			{
				//デフォルト値を使う
				if ( LocaleChecker.IsJapan )
					this.comboBoxUnit.SelectedIndex = 1;
				else
					this.comboBoxUnit.SelectedIndex = 0;
			}
			// Set only after the index is chosen, so a selection change raised by this load still
			// reports IsPropertyRendered as false on the first load.
			this.unitLoaded = true;
			this.UpdateNumericUpDownDecimalPlaces( );
			this.UpdateControls( );
		}
		/// <summary>
		/// 選択中の単位を保存する
		/// </summary>
		internal void SaveUnitToDb( string id )
		{
			// Skips the write entirely when the unit has not changed since construction or the
			// last save.
			if ( unitSaved == false )
			{
				ICSharpCode.Core.Properties prop = Fenvevo.Core.Services.Configuration.Configuration.WorkspaceProperty.Get<ICSharpCode.Core.Properties>( CUSTOM_SIZE_UNIT_TARGET, new ICSharpCode.Core.Properties( ) );
				string targetName = id + this.caption;
				try
				{
					// Write failures are ignored, yet unitSaved still becomes true, so no retry
					// happens until the unit changes again.
					prop[targetName] = this.comboBoxUnit.SelectedIndex.ToString( );
					Fenvevo.Core.Services.Configuration.Configuration.WorkspaceProperty.Set<ICSharpCode.Core.Properties>( CUSTOM_SIZE_UNIT_TARGET, prop );
				}
				catch ( Exception )
				{ }
				unitSaved = true;
			}
			return;
		}
		/// <summary>
		/// このダイアログが複数のデバイスの設定を同時に行っている状態かどうか
		/// </summary>.
		private bool multiSetStyle;

		/// <summary>
		/// 設定のための表記は、マルチ設定時に、空欄にしておき、変更されれば
		/// そのデバイスに対して設置する
		/// マルチ設定ダイアログとして利用しているなら、trueにセット
		/// </summary>
		internal bool MultiSetStyle
		{
			set
			{
				multiSetStyle = value;
				UpdateControls( );
			}
		}
		/// <summary>
		/// このインスタンスが作用するPropertyEntityのインデックス値
		/// </summary>
		internal int Index
		{
			set
			{
				index = value;
				UpdateControls( );
			}
		}
		internal Fenvevo.Device.Services.DeviceSettings.TrackBarPropertyEntity WidthProperty
		{
			set
			{
				widthProperty = value;
				UpdateControls( );
			}
		}
		internal Fenvevo.Device.Services.DeviceSettings.TrackBarPropertyEntity LengthProperty
		{
			set
			{
				lengthProperty = value;
				UpdateControls( );
			}
		}
		public object Owner
		{
			set { owner = value; }
		}
		/// <summary>
		/// プロパティを反映する時に、値を反映させる
		/// </summary>
		private int ConvertReturnValue( double value )
		{
			// Millimetre input is first converted to inches, then scaled to ten-thousandths; for
			// example 210 mm gives 210 × 0.0393700787 ≈ 8.2677 in and returns 82677, and 8.5 in
			// returns 85000.
			if ( this.comboBoxUnit.SelectedIndex == 1 )
				value *= MmToInch;
			return ( int )Math.Round( 10000 * value );
		}
		/// <summary>
		/// プロパティから値を取り出し終えて、画面にセットする時に値を変換
		/// </summary>
		private double ConvertSetValue( int value )
		{
			// Inverse of ConvertReturnValue: 85000 becomes 8.5 in inch mode, and 82677 becomes
			// 8.2677 / 0.0393700787 ≈ 210.0 in millimetre mode.
			double doubleValue = (double)value / 10000;

			if ( this.comboBoxUnit.SelectedIndex == 1 )
			{
				doubleValue = doubleValue / MmToInch;
			}
			return doubleValue;
		}
		public bool IsUnitMM
		{
			// IsUnitInch is simply the negation, so an unselected combo (index -1) counts as
			// inches.
			get { return this.comboBoxUnit.SelectedIndex == 1; }
		}
		public bool IsUnitInch
		{
			get { return !IsUnitMM; }
		}
		private void UpdateNumericUpDownDecimalPlaces( )
		{
			try
			{
				// Changing DecimalPlaces can rewrite the text and raise TextChanged, which this
				// flag keeps from being treated as a user edit.
				this.InternalTextChange = true;
				// Millimetres are edited as whole numbers in steps of 1, inches with two decimals
				// in steps of 0.1, overriding the designer defaults.
				int decimalPlaces = this.IsUnitMM ? 0 : 2;
				this.numericUpDownWidth.DecimalPlaces = this.numericUpDownHeight.DecimalPlaces = decimalPlaces;
				decimal increment = this.IsUnitMM ? 1.0m : 0.1m;
				this.numericUpDownWidth.Increment = this.numericUpDownHeight.Increment = increment;
			}
			finally
			{
				this.InternalTextChange = false;
			}
		}
		/// <summary>
		/// Applies one entity to one box: sets bounds, then shows the stored slot value, a blank in
		/// multi-set mode, the last value kept in Tag, or nothing, and enables the box only for
		/// read-write entities.
		/// </summary>
		private void UpdateControl( System.Windows.Forms.NumericUpDown ctrl, Fenvevo.Device.Services.DeviceSettings.TrackBarPropertyEntity ent )
		{
			List<object> values = null;
			if ( ent != null )
				values = ent.Value as List<object>;
			try
			{
				//ValueのAvailableがあるので、それで判断する。
				if ( ent != null && ctrl != null && this.index >= 0 )
				{
					this.InternalChange = true;
					ctrl.Minimum = ( decimal )ConvertSetValue( ent.MinValue );
					ctrl.Maximum = ( decimal )ConvertSetValue( ent.MaxValue );
					// Bounds are rounded to the displayed precision, whole millimetres or
					// hundredths of an inch, so they fit the box's decimal places.
					int round = IsUnitMM ? 1 : 100;
					ctrl.Minimum = Math.Round( ctrl.Minimum * round ) / round;
					ctrl.Maximum = Math.Round( ctrl.Maximum * round ) / round;
				}

				if ( values != null && this.index >= 0 && this.index < values.Count && values[this.index] != null )
				{
					int value = ( int )values[this.index];
					this.InternalChange = true;
					ctrl.Minimum = ( decimal )ConvertSetValue( ent.MinValue );
					ctrl.Maximum = ( decimal )ConvertSetValue( ent.MaxValue );
					int round = IsUnitMM ? 1 : 100;
					ctrl.Minimum = Math.Round( ctrl.Minimum * round ) / round;
					ctrl.Maximum = Math.Round( ctrl.Maximum * round ) / round;
					// Tag keeps the raw integer, so a later unit switch can redisplay it without
					// reading the entity again.
					ctrl.Text = this.ConvertSetValue( value ).ToString( "0.##" );
					ctrl.Tag = value;
				}
				//マルチ設定時のみ、空欄にする
				else if ( multiSetStyle == true && values != null && this.index >= 0 && ( this.index >= values.Count || values[index] == null ) )
				{
					this.InternalChange = true;
					ctrl.Text = string.Empty;
					ctrl.Tag = null;
				}
				//値を所持しているなら、反映する。
				else if ( ctrl.Tag != null && ctrl.Tag is int )
				{
					//表示のために、新しく整数を再生成させている。
					int value = ( int )ctrl.Tag;
					this.InternalChange = true;
					ctrl.Minimum = ( decimal )ConvertSetValue( ent.MinValue );
					ctrl.Maximum = ( decimal )ConvertSetValue( ent.MaxValue );
					int round = IsUnitMM ? 1 : 100;
					ctrl.Minimum = Math.Round( ctrl.Minimum * round ) / round;
					ctrl.Maximum = Math.Round( ctrl.Maximum * round ) / round;
					ctrl.Text = this.ConvertSetValue( value ).ToString( "0.##" );
				}
				else
				{
					this.InternalChange = true;
					ctrl.Text = string.Empty;
				}

				// The final enabled state comes only from the entity's access, so this overrides
				// any earlier DisableControls call.
				ctrl.Enabled = ent != null && ent.Access == PropertyEntity.PropertyAccess.ReadWrite;
			}
			finally
			{
				this.InternalChange = false;
			}
		}
		private void UpdateControls( )
		{
			// Decimal places must change before the text is rebuilt, so the new text is formatted
			// at the new unit's precision.
			this.UpdateNumericUpDownDecimalPlaces( );
			this.UpdateControl( this.numericUpDownWidth, this.widthProperty );
			this.UpdateControl( this.numericUpDownHeight, this.lengthProperty );
			// The unit choice stays usable while either dimension can still be edited.
			this.comboBoxUnit.Enabled = this.numericUpDownWidth.Enabled || this.numericUpDownHeight.Enabled;
		}
		private void numericUpDownWidth_TextChanged( object sender, EventArgs e )
		{
			// Ignores text written by this control or during loading; a user keystroke only flags
			// the entity, while the value itself is written on focus loss.
			if ( InternalChange == false && this.InternalTextChange == false && IsLoadingChange == false )
			{
				System.Windows.Forms.NumericUpDown ctrl = sender as System.Windows.Forms.NumericUpDown;
				Fenvevo.Device.Services.DeviceSettings.TrackBarPropertyEntity ent = ctrl == this.numericUpDownWidth ? this.widthProperty : this.lengthProperty;

				if ( ent != null )
				{
					ent.IsChanged = true;
					if ( owner is Fenvevo.Device.Applications.CommonDeviceProperties.SectionsDialog )
						( ( Fenvevo.Device.Applications.CommonDeviceProperties.SectionsDialog )owner ).NotifyAboutPropertyChanged( ent );
				}
			}
		}
		private void numericUpDownWidth_ValueChanged( object sender, EventArgs e )
		{
			//NumericTextBoxでないので、範囲制限など手動で行う必要がある。
			if ( this.InternalChange == false && this.InternalTextChange == false && IsLoadingChange == false )
			{
				System.Windows.Forms.NumericUpDown ctrl = sender as System.Windows.Forms.NumericUpDown;

				// 数値あり、範囲外持ち 上限・下限に合わす
				decimal value = new Decimal( 0 );
				try
				{
					// Parsing uses the current culture; unparsable or empty text counts as the
					// minimum, which always passes the range test below.
					value = Decimal.Parse( ctrl.Text );
				}
				catch ( Exception ) { value = ctrl.Minimum; }

				if ( value < ctrl.Minimum || value > ctrl.Maximum )
				{
					// Out-of-range input is reset to the minimum, not clamped to the nearest
					// bound, and the message shows both bounds.
					ctrl.Text = ctrl.Minimum.ToString( );

					// Right-to-left UI cultures get a right-aligned, RTL-reading message box.
					if ( CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft )   // ar-AE
					{
						MessageBox.Show(
							String.Format( LocalizeManager.GetLocalized( "nudInvalidValue_params" ), ctrl.Minimum, ctrl.Maximum ),
							LocalizeManager.GetLocalized( "Paper Size" ),
							MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading );
					}
					else
					{
						MessageBox.Show(
							String.Format( LocalizeManager.GetLocalized( "nudInvalidValue_params" ), ctrl.Minimum, ctrl.Maximum ),
							LocalizeManager.GetLocalized( "Paper Size" ),
							MessageBoxButtons.OK, MessageBoxIcon.Error );
					}

				}



				Fenvevo.Device.Services.DeviceSettings.TrackBarPropertyEntity ent = ctrl == this.numericUpDownWidth ? this.widthProperty : this.lengthProperty;
				if ( ent != null )
				{
					List<object> values = ent.Value as List<object>;
					// Pads the list with nulls until the slot at index exists.
					for( ; values != null && values.Count <= index; values.Add( null ) ) ;


					if( ctrl != null && values != null && this.index >= 0 && values.Count > this.index )
					{
						// An empty box leaves the stored entry untouched; Tag then mirrors
						// whatever the slot holds, possibly null.
						if ( string.IsNullOrEmpty( ctrl.Text ) == false )
						{
							double doubleValue = Decimal.ToDouble( ctrl.Value );
							int intValue = ConvertReturnValue( doubleValue );
							// Clamped again in stored units, because the displayed bounds were
							// rounded and could convert back slightly outside the entity's limits.
							if ( intValue > ent.MaxValue ) intValue = ent.MaxValue;
							if ( intValue < ent.MinValue ) intValue = ent.MinValue;
							values[this.index] = intValue;
						}
						ctrl.Tag = values[this.index];
						
						ent.IsChanged = true;
						
						if( owner is Fenvevo.Device.Applications.CommonDeviceProperties.SectionsDialog )
							( ( Fenvevo.Device.Applications.CommonDeviceProperties.SectionsDialog )owner ).NotifyAboutPropertyChanged( ent );
					}
				}
			}
		}
		private void comboBoxUnit_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Redisplays both boxes in the new unit from their Tag or entity values; the stored
			// integers are not converted.
			this.UpdateControls( );
			this.unitSaved = false;

			//ユーザーアクションでは不要なので、前も後もRenderしていない印にして、変更イベントとする。
			Fenvevo.Device.Services.DeviceSettings.PropertyEntity prop = new Fenvevo.Device.Services.DeviceSettings.PropertyEntity( 0 );
			prop.IsPropertyRendered = unitLoaded;
			prop.IsChanged = true;
			prop.Available = true;
			if ( owner is Fenvevo.Device.Applications.CommonDeviceProperties.SectionsDialog )
				( ( Fenvevo.Device.Applications.CommonDeviceProperties.SectionsDialog )owner ).NotifyAboutPropertyChanged( prop );
		}
		/// <summary>
		/// After validation, rewrites the text from Value at the current precision, but leaves a
		/// blank in multi-set mode so the slot stays unset.
		/// </summary>
		private void numericUpDown_Validated( object sender, System.EventArgs e )
		{
			System.Windows.Forms.NumericUpDown ctrl = sender as System.Windows.Forms.NumericUpDown;
			if ( ctrl == null )
				return;
			if ( string.IsNullOrEmpty( ctrl.Text ) && multiSetStyle )
				return;
			ctrl.Text = ctrl.Value.ToString();
		}
		public void clearValues()
		{
			// Nulls this control's slot in both entities without refreshing the boxes; call
			// UpdateControls afterwards to show the blank.
			clearValues( lengthProperty );
			clearValues( widthProperty );
		}
		private void clearValues( Fenvevo.Device.Services.DeviceSettings.TrackBarPropertyEntity ent )
		{
			if ( ent == null ) return;
			List<object> values = ent.Value as List<object>;
			// Only a slot that already exists is cleared; a shorter list is left alone.
			if( values != null && values.Count > index ) values[ index ] = null;
		}
		/// <summary>
		/// ロード状態を知らせる。
		/// これに応じて、自動で上から反映された時に、引っかからないようにチェック
		/// </summary>
		internal void SetLoadingState( bool isLoading )
		{
			// While true, both edit handlers ignore changes, so values pushed in by the owner are
			// not reported back as user edits.
			IsLoadingChange = isLoading;
		}
		/// <summary>
		/// 設定不可能にする
		/// </summary>
		internal void DisableControls( )
		{
			// Temporary: the next UpdateControls re-enables each box from its entity's access and
			// the unit combo to match.
			numericUpDownWidth.Enabled = false;
			numericUpDownHeight.Enabled = false;
			comboBoxUnit.Enabled = false;
		}
	}
}
