using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Fax
{
	/// <summary>
	/// Dialog for editing one encryption key
	/// 用于编辑一个加密密钥的对话框
	/// </summary>
	public partial class EncryptionKeyEdit : Form
	{
		/// <summary>
		/// The key is only updated from the text box when OK is pressed; cancelling leaves the
		/// caller's value.
		/// </summary>
		string key = String.Empty;
		EncryptionKeyChecker keyChecker = new EncryptionKeyChecker();
		bool allowChangeIndex = false;
		List<int> allowedIndexes;
		int keyId = 0;


		/// <summary>
		/// Creates new EncryptionKeyEdit dialog
		/// 创建新的EncryptionKeyEdit对话框
		/// </summary>
		public EncryptionKeyEdit()
		{
			InitializeComponent();
			keyChecker.RegisterTextBox( textBoxKey);
		}
		
		
		/// <summary>
		/// Gets or sets encrypiton key
		/// 获取或设置加密密钥
		/// </summary>
		public string Key {
			get {
				return key;
			}
			set {
				key = value;
			}
		}
		
		/// <summary>
		/// Gets key identifier
		/// 获取密钥标识符
		/// </summary>
		public int KeyId {
			get {
				return keyId;
			}
		}
		
		/// <summary>
		/// Gets or sets a list of integer values. Numbers from this list will be displayed in the combobox with key identifier. 
		/// User can change key identifier by selecting one of numbers from this list.
		/// 获取或设置一个整数值列表。数字从该列表将被显示在组合框与关键标识符。
		/// 用户可以通过选择这个列表的数字之一来改变关键的标识符。
		/// 
		/// 
		/// Gets or sets a list of integer values. Numbers from this list will be displayed in the combobox with key identifier.
		/// User can change key identifier by selecting one of numbers from this list.
		/// </summary>
		public List<int> AllowedIndexes {
			set {
				allowedIndexes = value;
				// Setting SingleIndex afterwards replaces this list and locks the selection again.
				allowChangeIndex = true;
			}
		}
		
		/// <summary>
		/// Gets or sets the value which is suitable for key identifier. User can NOT change it.
		/// 获取或设置适合密钥标识符的值。用户 不能 修改它。
		/// 
		///  Gets or sets the value which is suitable for key identifier. User can NOT change it.
		/// </summary>
		public int SingleIndex {
			set {
				allowedIndexes = new List<int>();
				allowedIndexes.Add( value);
				allowChangeIndex = false;
			}
		}
		
		
		void EncryptionKeyEditShown(object sender, EventArgs e) {
			textBoxKey.Text = key;
			comboBoxId.Items.Clear();
			// Numbers are shown with at least two digits, e.g. 3 as "03"; Int32.Parse later reads
			// "03" back as 3.
			foreach(int num in allowedIndexes) comboBoxId.Items.Add( String.Format( "{0:D2}", num));
			// KeyId 0 means not chosen yet; the first allowed index becomes the default.
			// AllowedIndexes or SingleIndex must be set before showing, or the loop meets a null
			// list.
			if( (keyId == 0) && (allowedIndexes.Count != 0)) keyId = allowedIndexes[0];
			if( keyId != 0) {
				foreach(object obj in comboBoxId.Items) {
					if( Int32.Parse( obj.ToString()) == keyId) comboBoxId.SelectedItem = obj;
				}
			}
			comboBoxId.Enabled = allowChangeIndex;
		}
		
		void Button1Click(object sender, EventArgs e) {
			// Key and KeyId are updated before validation, so they hold the entered values even
			// when the check fails and the dialog stays open.
			key = textBoxKey.Text.ToUpper();
			keyId = Int32.Parse( comboBoxId.SelectedItem.ToString());
			if(keyChecker.CheckAllAndAlarm(false)) {
				DialogResult = DialogResult.OK;
			}else{
				// Right-to-left UI cultures get a mirrored message box with right-aligned text.
				if( System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft){
					MessageBox.Show(LocalizeManager.GetLocalized("encryption_key_error"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				}else	MessageBox.Show(LocalizeManager.GetLocalized("encryption_key_error"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}		
		
		void EncryptionKeyEditHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			CommonOperations.ShowHelp(this,CommonOperations.FenvevoWindow.DefaultCopy_EncryptionKeyEdit);
		}
	}
}
