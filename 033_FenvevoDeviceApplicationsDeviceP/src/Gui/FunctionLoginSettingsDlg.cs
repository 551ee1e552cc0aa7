/*
 * Edits the function-login settings of a security value for one device model. The constructor
 * reads the security model from the controller's auth part, looks up that model's user capability
 * flags, enables or hides rows and fills the combo lists, then shows the passed value. When OK is
 * pressed, BindDataFromControls writes the controls into a new FunctionLoginValue on the held
 * SecurityValue, and the SecurityValue property returns it. The Bind methods and EnableControls
 * read the same capability flags, so a row that is disabled is also skipped on load and on save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using log4net;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using Fenvevo.Device.Controllers.DevicePACController.ModelHandling;
using Fenvevo.Device.Controllers.UserController.ValueObjects;
using Fenvevo.Device.Controllers.UserController.ModelHandling;
using Fenvevo.Device.Controllers.UserController;
using SecurityValue = Fenvevo.Device.Controllers.DevicePACController.ValueObjects.SecurityValue;
using SecurityModel = Fenvevo.Device.Controllers.DevicePACController.ModelHandling.SecurityModel;
namespace Fenvevo.Device.Applications.DevicePAC.Gui
{
	/// <summary>
	/// 認証機能登録設定ダイアログウィンドウ
	/// </summary>
	public partial class FunctionLoginSettingsDlg : Form
	{
		/// <summary>
		/// Static logger shared by every instance of the dialog; the enable and bind steps write
		/// Debug entries to it.
		/// </summary>
		private readonly static ILog logger = LogManager.GetLogger("fenvevo.log");
		
		/// <summary>
		/// Fallback text for both name boxes when the incoming value is null, has no
		/// FunctionLoginValue, or holds an empty name.
		/// </summary>
		private const string DEFAULT_USERNAME_VALUE = "Guest User";
		
		private List<TextBoxValueChecker> valCheckers = new List<TextBoxValueChecker>();
		
		/// <summary>
		/// Capability flags for the current device model, set in the constructor before
		/// EnableControls runs; every enable and bind decision reads them, so they must be non-null
		/// by then.
		/// </summary>
		private UserModel userModel = null;
		
		/// <summary>
		/// Holds the value passed to the constructor until OK is pressed; BindDataFromControls gets
		/// it by ref, so a null field is replaced by a new SecurityValue that the property then
		/// returns.
		/// </summary>
		private SecurityValue securityValue = null;

		/// <summary>
		/// Only its ModelName is read here, to look up the matching user model.
		/// </summary>
		private SecurityModel model = null;
		
		private UIController uiController;

		
		/// <summary>
		/// 認証機能登録設定ダイアログウィンドウ
		/// </summary>
		public FunctionLoginSettingsDlg(UIController uiController, SecurityValue securityValue) : base() 
		{
			this.InitializeComponent();			
			this.model = uiController.ControllerAuth.GetModel();	
			this.uiController = uiController;
			this.securityValue = securityValue;
			this.userModel = UserController.GetDeviceUserModel(this.model.ModelName);
						
			// EnableControls must run before BindDataToControls: it fills the combo item lists,
			// and setting SelectedIndex 1 or 2 on an empty ComboBox throws
			// ArgumentOutOfRangeException.
			this.EnableControls();
			this.BindDataToControls(securityValue);
		}
		
		
		
		/// <summary>
		/// 画面上で設定された情報を返す
		/// </summary>
		public SecurityValue SecurityValue
		{
			// After OK this holds the values from the controls; after Cancel it is still the
			// object or null that was passed in.
			get { return this.securityValue; }
		}
		
		
		#region Event Handler
		
		/// <summary>
		/// 「OK」ボタンが押却された時の処理
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e) 
		{
			// Moving focus to the button first makes the control that was being edited raise its
			// Leave and validation events before its value is read.
			this.btnOk.Focus();
			
			if(!this.ValidateControls())
			{
				TextBoxValueChecker.ShowErrorMessageBox();
				return;
			}
			
			// Writes into the field itself; setting DialogResult to OK before Close makes
			// ShowDialog return OK to the caller.
			this.BindDataFromControls(ref this.securityValue);
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		
		#endregion // #region Event Handler
		
		
		
		/// <summary>
		/// 指定されたテキストボックスの入力値検証用関数
		/// </summary>
		/// <returns>真のとき、入力値OK</returns>
		private bool ValidateControls()
		{
			// Accepts all input; the account-code box holds only digits because of
			// textAccountCode_TextChanged, and its range is clamped when saving.
			return true;
		}
		
		/// <summary>
		/// 画面上部品の制御
		/// </summary>
		private void EnableControls()
		{
			logger.Debug("FunctionLoginSettingsDlg.EnableControls() started.");
			//ふりがなの読み
			if (!LocaleChecker.IsJapan)
			{
				// Outside the Japanese locale the furigana row is hidden and disabled, and both
				// Bind methods skip it too, so the furigana is neither shown nor saved.
				this.pnlDefUserNameFurigana.Visible = false;
				this.pnlDefUserNameFurigana.Enabled = false;
			}
			//一時利用可能停止設定
			this.pnlPrintRestriction.Enabled = this.userModel.SupportPrintBlackAndWhite;
			// A disabled row is also skipped by both Bind methods, so its radio buttons stay
			// unchecked and its property is left unset on save.
			this.pnlPrintRestrictionClr.Enabled = this.userModel.SupportPrintFullColor;
			this.pnlCopyRestriction.Enabled = this.userModel.SupportCopyBlackAndWhite;
			this.pnlCopyRestrictionClr.Enabled = this.userModel.SupportCopySingleColor;
			this.pnlCopyRestrictionFullColor.Enabled = this.userModel.SupportCopyFullColor;
			this.pnlFaxtTX.Enabled = this.userModel.SupportFaxTx;
			this.pnlSendRestriction.Enabled = this.userModel.SupportSend;
			//コピー・印刷共通一時利用可能停止設定
			this.panelDuplex.Enabled = this.userModel.SupportDuplex != null;
			this.panelCombine.Enabled = this.userModel.SupportCombine != null;
			this.panelEcoPrint.Enabled = this.userModel.SupportEcoPrint != null;
			// Items come from the All* lists in their stored order, and that order is the meaning:
			// on bind and save, duplex and EcoPrint index 0 means false and 1 means true; Combine
			// indexes 0, 1 and 2 map to OneOnOne, TwoOnOne and TwoOnTwo.
			if (this.userModel.SupportDuplex != null)
			{
				foreach (string item in this.userModel.AllSupportDuplex)
				{
					this.cmbCopyPrintRestrictionDuplex.Items.Add(LocalizeManager.GetLocalized(item));
				}
			}
			if (this.userModel.SupportEcoPrint != null)
			{
				foreach (string item in this.userModel.AllSupportEcoPrint)
				{
					this.cmbCopyPrintRestrictionEcoPrint.Items.Add(LocalizeManager.GetLocalized(item));
				}
			}
			if (this.userModel.SupportCombine != null)
			{
				foreach (string item in this.userModel.AllSupportCombine)
				{
					this.cmbCopyPrintRestrictionCombine.Items.Add(LocalizeManager.GetLocalized(item));
				}
			}
			
			
			//ボックスに保存可能停止設定
			this.pnlStoringRestInBox.Enabled = this.userModel.SupportStoreInBox;
			logger.Debug(String.Format("pnlStoringRestInBox.visible =  {0}", this.pnlSendRestriction.Visible));
			logger.Debug(String.Format("userModel.SupportStoreInBox =  {0}", this.userModel.SupportStoreInBox));
			
			// メモリ保存可能停止設定
			this.pnlStoringRestInMem.Enabled = this.userModel.SupportStoringInMemory; 
			
			
			logger.Debug("FunctionLoginSettingsDlg.EnableControls() finished.");
		}
		
		/// <summary>
		/// Controlsに値表示
		/// </summary>
		private void BindDataToControls(SecurityValue securityValue)
		{
			logger.Debug("BindDataToControls started");
			
			// 更新情報がない場合
			if((securityValue == null) || (securityValue.FunctionLoginValue == null)) 
			{
				// With no stored value only the names get the default; the account-code box, radio
				// buttons and combos stay empty, so an OK right away saves the account code
				// "100000000".
				this.tbDefUserName.Text = DEFAULT_USERNAME_VALUE;
				
				if (LocaleChecker.IsJapan)
					tbDefUserNameFurigana.Text = DEFAULT_USERNAME_VALUE;
			}
			else
			{
				//ログインユーザー
				if(!String.IsNullOrEmpty(securityValue.FunctionLoginValue.DefaultUserName))
					this.tbDefUserName.Text = securityValue.FunctionLoginValue.DefaultUserName;
				else
					this.tbDefUserName.Text = DEFAULT_USERNAME_VALUE;
				
				if (LocaleChecker.IsJapan)
				{
					if(!String.IsNullOrEmpty(securityValue.FunctionLoginValue.DefaultUserNameFurigana))
						this.tbDefUserNameFurigana.Text = securityValue.FunctionLoginValue.DefaultUserNameFurigana;
					else
						this.tbDefUserNameFurigana.Text = DEFAULT_USERNAME_VALUE;
				}
				// The string code is clamped to the NumericUpDown bounds, 0 through 100000000. For
				// example, "123456789" is shown as "100000000" and "-5" as "0". A null code
				// converts to 0, and non-numeric text makes Convert.ToInt32 throw FormatException.
				if (Convert.ToInt32(securityValue.FunctionLoginValue.AccountCode) > nudAccountCode.Maximum)
					textAccountCode.Text = nudAccountCode.Maximum.ToString();
				else if (Convert.ToInt32(securityValue.FunctionLoginValue.AccountCode) < nudAccountCode.Minimum)
					textAccountCode.Text = nudAccountCode.Minimum.ToString();	
				else
					textAccountCode.Text = securityValue.FunctionLoginValue.AccountCode.ToString();
				
				
				//一時利用可能停止設定
				if (this.userModel.SupportPrintBlackAndWhite)
					this.SetCheckedValue(securityValue.FunctionLoginValue.PrintRestriction,
				                          this.rbPrintRestrictionPermit, this.rbPrintRestrictionProhibit);
				// SetCheckedValue does nothing for a null flag, so both buttons of that row stay
				// unchecked.
				if (this.userModel.SupportPrintFullColor)								          
					this.SetCheckedValue(securityValue.FunctionLoginValue.PrintRestrictionColor,
				                          this.rbPrintRestrictionClrPermit, this.rbPrintRestrictionClrProhibit);
				if (this.userModel.SupportCopyBlackAndWhite)								       	      
					this.SetCheckedValue(securityValue.FunctionLoginValue.CopyRestriction,
				                          this.rbCopyRestrictionPermit, this.rbCopyRestrictionProhibit);
				if (this.userModel.SupportCopySingleColor)								          
					this.SetCheckedValue(securityValue.FunctionLoginValue.CopyRestrictionColor,
				                          this.rbCopyRestrictionClrPermit, this.rbCopyRestrictionClrProhibit);
				if (this.userModel.SupportCopyFullColor)
					this.SetCheckedValue(securityValue.FunctionLoginValue.CopyRestrictionFullColor,
				                          this.rbCopyRestrictionFClrPermit, this.rbCopyRestrictionFClrProhibit);
				// Both conditions are needed: a null SupportDuplex means the combo was left empty,
				// and a null flag leaves no selection. Otherwise true selects index 1 and false
				// selects index 0.
				if (this.userModel.SupportDuplex != null && securityValue.FunctionLoginValue.RestrCopyPrintDuplex.HasValue)
				{
					if (securityValue.FunctionLoginValue.RestrCopyPrintDuplex.Value)
						cmbCopyPrintRestrictionDuplex.SelectedIndex = 1;
					else
						cmbCopyPrintRestrictionDuplex.SelectedIndex = 0;
				}
				if (this.userModel.SupportEcoPrint != null && securityValue.FunctionLoginValue.RestrCopyPrintEcoPrint.HasValue)
				{
					if (securityValue.FunctionLoginValue.RestrCopyPrintEcoPrint.Value)
						cmbCopyPrintRestrictionEcoPrint.SelectedIndex = 1;
					else
						cmbCopyPrintRestrictionEcoPrint.SelectedIndex = 0;
				}
				// A combination value other than the three listed cases leaves the combo with no
				// selection, which is saved as OneOnOne.
				if (this.userModel.SupportCombine != null)
				{
					switch (securityValue.FunctionLoginValue.RestrcopyPrintCombination)
					{
						case FunctionLoginValue.CombinationRestriction.OneOnOne:
							cmbCopyPrintRestrictionCombine.SelectedIndex = 0;
							break;
						case FunctionLoginValue.CombinationRestriction.TwoOnOne:
							cmbCopyPrintRestrictionCombine.SelectedIndex = 1;
							break;
						case FunctionLoginValue.CombinationRestriction.TwoOnTwo:
							cmbCopyPrintRestrictionCombine.SelectedIndex = 2;
							break;
					}
				}
				
				if (this.userModel.SupportFaxTx)
					this.SetCheckedValue(securityValue.FunctionLoginValue.FaxTXRestriction,
				                          this.rbFaxTXPermit, this.rbFaxTXProhibit); 
				if (this.userModel.SupportSend)
					this.SetCheckedValue(securityValue.FunctionLoginValue.SendRestriction, 
				              this.rbSendRestrictionPermit, this.rbSendRestrictionProhibit);
				
				//ボックスに保存可能停止設定
				logger.Debug(String.Format("BindDataToControls userModel.SupportStoreInBox =  {0}", this.userModel.SupportStoreInBox));
				if (this.userModel.SupportStoreInBox)
				{
					logger.Debug(String.Format("BindDataToControls securityValue.FunctionLoginValue.StoringRestrictionInBox  =  {0}", securityValue.FunctionLoginValue.StoringRestrictionInBox));
					this.SetCheckedValue(securityValue.FunctionLoginValue.StoringRestrictionInBox, 
					          this.rbStoreRestInBoxPermit, this.rbStoreRestInBoxProhibit);
				}
					
				// メモリ保存可能停止設定
				if (this.userModel.SupportStoringInMemory)
					this.SetCheckedValue(securityValue.FunctionLoginValue.StoringRestrictionInMemory, 
				              this.rbStoringRestInMemPermit, this.rbStoringRestInMemProhibit);	
				
				logger.Debug("BindDataToControls finished.");
			}
		}
		
		/// <summary>
		/// ダイヤログ上登録・変更されたデータを "securityValue"クラスと認証機能情報セットへ書き込む
		/// </summary>
		/// <param name="securityValue">セキュリティ情報クラス</param>
		private void BindDataFromControls(ref SecurityValue securityValue)
		{
			logger.Debug("BindDataFromControls started.");
			
			// 認証機能情報の更新
			if (securityValue == null)
				securityValue = new SecurityValue();
			// A new FunctionLoginValue replaces any earlier one, so a blank name, or a row that is
			// unsupported, ends up with the new object's defaults instead of the earlier values.
			securityValue.FunctionLoginValue = new FunctionLoginValue();
			
			//ログインユーザー
			if (!String.IsNullOrEmpty(this.tbDefUserName.Text.Trim()))
				securityValue.FunctionLoginValue.DefaultUserName = this.tbDefUserName.Text.Trim();
			//ふりがな
			if (LocaleChecker.IsJapan && !String.IsNullOrEmpty(this.tbDefUserNameFurigana.Text.Trim()))
				securityValue.FunctionLoginValue.DefaultUserNameFurigana = this.tbDefUserNameFurigana.Text.Trim(); 
				
			//アカウントコード
			if (textAccountCode.Text == "")
				securityValue.FunctionLoginValue.AccountCode = "100000000";
			else if (Convert.ToInt32(textAccountCode.Text) > nudAccountCode.Maximum)
				securityValue.FunctionLoginValue.AccountCode = nudAccountCode.Maximum.ToString();
			else if (Convert.ToInt32(textAccountCode.Text) < nudAccountCode.Minimum)
				securityValue.FunctionLoginValue.AccountCode = nudAccountCode.Minimum.ToString();	
			else
				securityValue.FunctionLoginValue.AccountCode = textAccountCode.Text;
			
			//一時利用可能機能停止設定
			if (this.userModel.SupportPrintBlackAndWhite)
				securityValue.FunctionLoginValue.PrintRestriction =
		           this.GetCheckedValue(this.rbPrintRestrictionPermit, this.rbPrintRestrictionProhibit);
			if (this.userModel.SupportPrintFullColor)
			{
				securityValue.FunctionLoginValue.PrintRestrictionColor =
		           this.GetCheckedValue(this.rbPrintRestrictionClrPermit, this.rbPrintRestrictionClrProhibit);
			}
			if (this.userModel.SupportCopyBlackAndWhite)
				securityValue.FunctionLoginValue.CopyRestriction = 
		           this.GetCheckedValue(this.rbCopyRestrictionPermit, this.rbCopyRestrictionProhibit);
			if (this.userModel.SupportCopySingleColor)
				securityValue.FunctionLoginValue.CopyRestrictionColor = 
		           this.GetCheckedValue(this.rbCopyRestrictionClrPermit, this.rbCopyRestrictionClrProhibit);
			if (this.userModel.SupportCopyFullColor)
				securityValue.FunctionLoginValue.CopyRestrictionFullColor = 
		           this.GetCheckedValue(this.rbCopyRestrictionFClrPermit, this.rbCopyRestrictionFClrProhibit);
			// No selection (-1) is forced to index 0 first, so the saved flag is always false or
			// true: Convert.ToBoolean turns 0 into false and 1 into true. Forcing index 0 needs at
			// least one item in the list.
			if (this.userModel.AllSupportDuplex != null)
			{
				if (cmbCopyPrintRestrictionDuplex.SelectedIndex != 1)
					cmbCopyPrintRestrictionDuplex.SelectedIndex = 0;
				securityValue.FunctionLoginValue.RestrCopyPrintDuplex = Convert.ToBoolean(cmbCopyPrintRestrictionDuplex.SelectedIndex);
			}
			if (this.userModel.AllSupportEcoPrint != null)
			{
				if (cmbCopyPrintRestrictionEcoPrint.SelectedIndex != 1)
					cmbCopyPrintRestrictionEcoPrint.SelectedIndex = 0;
				securityValue.FunctionLoginValue.RestrCopyPrintEcoPrint = Convert.ToBoolean(cmbCopyPrintRestrictionEcoPrint.SelectedIndex);
			}
			// The default case turns no selection (-1) into OneOnOne, so the combination is always
			// set when the list exists.
			if (this.userModel.AllSupportCombine != null)
			{
				switch (cmbCopyPrintRestrictionCombine.SelectedIndex)
				{
					case 0: securityValue.FunctionLoginValue.RestrcopyPrintCombination = FunctionLoginValue.CombinationRestriction.OneOnOne;
						break;
					case 1: securityValue.FunctionLoginValue.RestrcopyPrintCombination = FunctionLoginValue.CombinationRestriction.TwoOnOne;
						break;
					case 2: securityValue.FunctionLoginValue.RestrcopyPrintCombination = FunctionLoginValue.CombinationRestriction.TwoOnTwo;
						break;
					default: securityValue.FunctionLoginValue.RestrcopyPrintCombination = FunctionLoginValue.CombinationRestriction.OneOnOne;
						break;
				}
			}
			if (this.userModel.SupportFaxTx)
				securityValue.FunctionLoginValue.FaxTXRestriction = 
		           this.GetCheckedValue(this.rbFaxTXPermit, this.rbFaxTXProhibit);
	        if (this.userModel.SupportSend)
				securityValue.FunctionLoginValue.SendRestriction = 
		           this.GetCheckedValue(this.rbSendRestrictionPermit, this.rbSendRestrictionProhibit);
	        
	        //ボックスに保存可能停止設定
			logger.Debug(String.Format("BindDataFromControls userModel.SupportStoreInBox =  {0}", this.userModel.SupportStoreInBox));
			if (this.userModel.SupportStoreInBox)
			{
				securityValue.FunctionLoginValue.StoringRestrictionInBox = 
		           this.GetCheckedValue(this.rbStoreRestInBoxPermit, this.rbStoreRestInBoxProhibit);
				logger.Debug(String.Format("BindDataToControls securityValue.FunctionLoginValue.StoringRestrictionInBox  =  {0}", securityValue.FunctionLoginValue.StoringRestrictionInBox));
			}
			
			// メモリ保存可能停止設定
			if (this.userModel.SupportStoringInMemory)
				securityValue.FunctionLoginValue.StoringRestrictionInMemory = 
		           this.GetCheckedValue(this.rbStoringRestInMemPermit, this.rbStoringRestInMemProhibit);

				
			logger.Debug("BindDataFromControls finished.");
		}
		
		/// <summary> 
		/// ラジオボタンのチェック設定値返す 
		/// </summary> 
		/// <param name="trueRB">return値：trueの時チェック</param> 
		/// <param name="falseRB">return値：falseの時チェック</param> 
		/// <returns></returns> 
		private bool? GetCheckedValue(RadioButton trueRB, RadioButton falseRB) 
		{ 
			// The first button wins; null means neither button is checked, for example when the
			// stored flag was null when loaded.
			if (trueRB.Checked) return true; 
			else if (falseRB.Checked) return false; 
			else return null; 
		} 
	 
		/// <summary> 
		/// ラジオボタンのチェックを設定する 
		/// </summary> 
		/// <param name="value">チェック値</param> 
		private void SetCheckedValue(bool? value, RadioButton trueRB, RadioButton falseRB) 
		{ 
			// A null value leaves both buttons as they were. The two buttons share a panel, so
			// checking one clears the other automatically.
			if (! value.HasValue) return; 
	 
			if (value.Value) 
			{ 
				trueRB.Checked = true; 
			} 
			else 
			{ 
				falseRB.Checked = true; 
			} 
		} 
		
		/// <summary>
		/// Removes every character that is not an ASCII digit, including '-', which is why a
		/// negative code can only come from the stored value. Each removal sets Text, which raises
		/// this handler again, so the nested call checks the shortened text. For example, pasting
		/// "1a2" ends as "12" with the caret at index 1.
		/// </summary>
		void textAccountCode_TextChanged(object sender, EventArgs e)
		{
			Regex rule = new Regex("^[0-9]*$");
			
			for(int i = 0; i < ((TextBox)sender).TextLength; i++)
			{
			   if (!rule.IsMatch(((TextBox)sender).Text[i].ToString()))
			   {
			   	((TextBox)sender).Text = ((TextBox)sender).Text.Remove(i,1);
			   	((TextBox)sender).SelectionStart = i;
			   }
			}
		}
		
		void textAccountCode_KeyPress(object sender, KeyPressEventArgs e)
		{
		}
	}
}
