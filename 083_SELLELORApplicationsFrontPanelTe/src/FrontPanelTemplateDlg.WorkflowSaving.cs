/*
 * Collects the workflow dialog's fields into a WorkflowSettingsValue, sends it to the device as a
 * new or changed workflow, and mirrors the result into DataTable1, the table behind the settings
 * grid. The apply handler checks the required text boxes first. It then asks checkUpdateMainList
 * whether this is an update and gates the action through checkAccessCondition. Next it builds the
 * value with generateSettingValue and calls sendAddDataToDevice or sendUpdateDatatoDevice, each of
 * which opens its own HPSoapController between controllerInit and controllerLogout.
 * checkAuthentication and getLoginUser fill m_bAuthenticationMode and m_AccessLevel, which the
 * access check reads. User instruction messages are kept in an XML file at sFileName, written by
 * saveComboListData and read by readComboListData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Xml;
using System.Net;

using log4net;

using SELLELOR.Controller.SoapController;
using SELLELOR.Controller.SoapController.ValueObject;

namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
	/// <summary>
	/// Summary description for FrontPanelTemplateDlg.
	/// </summary>
	public partial class FrontPanelTemplateDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills the passed object in place and returns that same object. Through radio it reports
		/// the checked image mode: 1 black and white, 2 full color, 3 gray, 4 auto. If no button is
		/// checked, radio keeps the caller's value. Any exception is logged and shown here, and the
		/// object comes back filled only up to the failing step.
		/// </summary>
		private WorkflowSettingsValue generateSettingValue( WorkflowSettingsValue workflowSettingsValue, ref int radio, bool update )
		{
			try{
				logger.Debug("FrontPanelTemplateDlg : generateSettingValue() was called...");

				List< ItemName > list = new List< ItemName >();
				m_strItems = new ItemName();

				// An update sends the existing number parsed from the text box, and non-numeric
				// text throws into the catch below. A new workflow is sent with -1.
				if( update ){
					workflowSettingsValue.WorkflowNumber = Convert.ToInt32( textBox_WorkflowNumber.Text );
				}else{
					workflowSettingsValue.WorkflowNumber = -1;
				}
				workflowSettingsValue.WorkflowName = textBox_WorkflowName.Text;
				workflowSettingsValue.OwnerName = textBox_OwnerName.Text;


				// Any index other than public or group, including -1 for no selection, falls to
				// ADMIN.
				switch( comboBox_Publicity.SelectedIndex )
				{
					// Public
				case ( int )IndexData.INDEX_PUBLIC:
					workflowSettingsValue.PublicityData =  WorkflowSettingsValue.Publicity.PUBLIC;
					break;
				case ( int )IndexData.INDEX_GROUP:
					workflowSettingsValue.PublicityData = WorkflowSettingsValue.Publicity.GROUP;
					break;
				default:
					workflowSettingsValue.PublicityData = WorkflowSettingsValue.Publicity.ADMIN;
					break;
				}

				workflowSettingsValue.SharePassword = textBox_Password.Text;
				workflowSettingsValue.IPAddress = textBox_IPaddress.Text;
				
				if( CountChar( textBox_IPaddress.Text, ':' ) >= 2 ){
					workflowSettingsValue.IPAddress = "[" + workflowSettingsValue.IPAddress + "]";
				}

				workflowSettingsValue.ShareFolder = textBox_ShareFolder.Text;
				workflowSettingsValue.LoginUserName = textBox_LoginUserName.Text;
				workflowSettingsValue.LoginPassword = textBox_LoginPassword.Text;

				// On update the password flags follow m_bPublicityPWChanged and
				// m_bLoginUserPWChanged, so an untouched password is not marked as specified. A
				// new workflow always marks both.
				if( update ){
					workflowSettingsValue.WorkflowPasswordSpecified = m_bPublicityPWChanged;
					workflowSettingsValue.LoginUserPasswordSpecified = m_bLoginUserPWChanged;
				}else{
					workflowSettingsValue.WorkflowPasswordSpecified = workflowSettingsValue.LoginUserPasswordSpecified = true;
				}

				WorkflowSettingsValue.CommonSettings commonSettings;

				commonSettings = new WorkflowSettingsValue.CommonSettings();
				
				// Resolution
				switch( comboBox_Resolution.SelectedIndex )
				{
					case ( int )Resolution._100dpi :
						commonSettings.resolution = WorkflowSettingsValue.Resolution.EDPI_100;
						break;
					case ( int )Resolution._300dpi :
						commonSettings.resolution = WorkflowSettingsValue.Resolution.EDPI_300;
						break;
					case ( int )Resolution._400dpi :
						commonSettings.resolution = WorkflowSettingsValue.Resolution.EDPI_400;
						break;
					case ( int )Resolution._600dpi :
						commonSettings.resolution = WorkflowSettingsValue.Resolution.EDPI_600;
						break;
					// Any index outside the four listed cases, including -1, gives 200 dpi.
					default:
						commonSettings.resolution = WorkflowSettingsValue.Resolution.EDPI_200;
						break;
				}
				commonSettings.sFileName = textBox_FileName.Text;

				// Separate Files
				switch( comboBox_byFile.SelectedIndex )
				{
					// on
					case ( int )OnOff.ON:
						commonSettings.bOutputPerPage =  WorkflowSettingsValue.OnOff.ON;
						break;
					// off
					case ( int )OnOff.OFF:
						commonSettings.bOutputPerPage = WorkflowSettingsValue.OnOff.OFF;
						break;
					// by device setting
					default:
						commonSettings.bOutputPerPage = WorkflowSettingsValue.OnOff.NONDATA;
						break;
				}

				// Multi-Scan Mode
				switch( comboBox_MultiScan.SelectedIndex )
				{
					// on
					case ( int )OnOff.ON:
						commonSettings.bContinueScan =  WorkflowSettingsValue.OnOff.ON;
						break;
					// off
					case ( int )OnOff.OFF:
						commonSettings.bContinueScan = WorkflowSettingsValue.OnOff.OFF;
						break;
					// by device setting
					default:
						commonSettings.bContinueScan = WorkflowSettingsValue.OnOff.NONDATA;
						break;
				}
				workflowSettingsValue.CommonSettingsData = commonSettings;

				// Image Mode
				if( radioButton_BW.Checked )
				{
					// These codes are what the caller stores in column 9 of the grid row.
					radio = 1;
					workflowSettingsValue.ImageModeData = WorkflowSettingsValue.ImageMode.BLACKANDWHITE1;
				}
				else if( radioButton_FullColor.Checked )
				{
					radio = 2;
					workflowSettingsValue.ImageModeData = WorkflowSettingsValue.ImageMode.COLOR;
				}
				else if( radioButton_Gray.Checked )
				{
					radio = 3;
					workflowSettingsValue.ImageModeData = WorkflowSettingsValue.ImageMode.GRAYSCALE;
				}
				else if( radioButton_AutoColor.Checked )
				{
					radio = 4;
					workflowSettingsValue.ImageModeData = WorkflowSettingsValue.ImageMode.AUTO;
				}

				WorkflowSettingsValue.BlackAndWhite blackAndWhite;
				
				blackAndWhite = new WorkflowSettingsValue.BlackAndWhite();

				// FileType 
				switch( comboBox_FileType_BW.SelectedIndex )
				{
					// A black-and-white file type only maps TIFF and JPEG. Every other index
					// becomes NONDATA.
					case ( int )FileType.TIFF :
						blackAndWhite.fileType = WorkflowSettingsValue.FileType.TIFF;
						break;
					case ( int )FileType.JPEG :
						blackAndWhite.fileType = WorkflowSettingsValue.FileType.JPEG;
						break;
					default:
						blackAndWhite.fileType = WorkflowSettingsValue.FileType.NONDATA;
						break;
				}

				// Original Quality 
				switch( comboBox_OriQuality_BW.SelectedIndex )
				{
					case ( int )OriginalQuality.TEXT :
						blackAndWhite.originalImage = WorkflowSettingsValue.OriginalImage.TEXT;
						break;
					case ( int )OriginalQuality.TEXT_PHOTO :
						blackAndWhite.originalImage = WorkflowSettingsValue.OriginalImage.TEXTPHOTO;
						break;
					case ( int )OriginalQuality.PHOTO :
						blackAndWhite.originalImage = WorkflowSettingsValue.OriginalImage.PICTURE;
						break;
					case ( int )OriginalQuality.LINEART :
						blackAndWhite.originalImage = WorkflowSettingsValue.OriginalImage.LINRART;
						break;
					default:
						blackAndWhite.originalImage = WorkflowSettingsValue.OriginalImage.AUTO;
						break;
				}

				workflowSettingsValue.BlackAndWhiteData = blackAndWhite;

				WorkflowSettingsValue.ColorGrayscale colorGrayscale;

				colorGrayscale = new WorkflowSettingsValue.ColorGrayscale();
				// FileType
				switch( comboBox_filetype_Color.SelectedIndex )
				{
					case ( int )FileType.TIFF :
						colorGrayscale.fileType = WorkflowSettingsValue.FileType.TIFF;
						break;
					case ( int )FileType.JPEG :
						colorGrayscale.fileType = WorkflowSettingsValue.FileType.JPEG;
						break;
					// The PDF entry depends on the separate-files setting chosen above. ON gives
					// MULTITIFF and OFF gives PDF. With NONDATA (by device setting), fileType is
					// not assigned here at all.
					case ( int )FileType.PDF :
						// MultiTIFF
						if( commonSettings.bOutputPerPage == WorkflowSettingsValue.OnOff.ON ){
							colorGrayscale.fileType = WorkflowSettingsValue.FileType.MULTITIFF;
						}
						// PDF
						else if( commonSettings.bOutputPerPage == WorkflowSettingsValue.OnOff.OFF ){
							colorGrayscale.fileType = WorkflowSettingsValue.FileType.PDF;
						}
						break;
					case  ( int )FileType.Compact_PDF :
						colorGrayscale.fileType = WorkflowSettingsValue.FileType.PDF;
						break;
					default:
						colorGrayscale.fileType = WorkflowSettingsValue.FileType.NONDATA;
						break;
				}

				// The quality list is read against different scales. For non-PDF types it has five
				// levels 0 to 4; for PDF (Compact PDF, or the PDF entry with separate files off)
				// it has three levels 0 to 2. So index 1 means MIDDLE_HIGH for JPEG but MIDDLE for
				// PDF, and index 3 is NONDATA for PDF.
				if( colorGrayscale.fileType != WorkflowSettingsValue.FileType.PDF ){
					switch( comboBox_quality_Color.SelectedIndex )
					{
						case 0:
							colorGrayscale.jpegImage = WorkflowSettingsValue.JpegImage.HIGH;
							break;
						case 1:
							colorGrayscale.jpegImage = WorkflowSettingsValue.JpegImage.MIDDLE_HIGH;
							break;
						case 2:
							colorGrayscale.jpegImage = WorkflowSettingsValue.JpegImage.MIDDLE;
							break;
						case 3:
							colorGrayscale.jpegImage = WorkflowSettingsValue.JpegImage.MIDDLE_LOW;
							break;
						case 4:
							colorGrayscale.jpegImage = WorkflowSettingsValue.JpegImage.LOW;
							break;
						default:
							colorGrayscale.jpegImage = WorkflowSettingsValue.JpegImage.NONDATA;
							break;
					}
				}else{
					// Compact PDF
					switch( comboBox_quality_Color.SelectedIndex )
					{
						case 0:
							colorGrayscale.jpegImage = WorkflowSettingsValue.JpegImage.HIGH;
							break;
						case 1:
							colorGrayscale.jpegImage = WorkflowSettingsValue.JpegImage.MIDDLE;
							break;
						case 2:
							colorGrayscale.jpegImage = WorkflowSettingsValue.JpegImage.LOW;
							break;
						default:
							colorGrayscale.jpegImage = WorkflowSettingsValue.JpegImage.NONDATA;
							break;
					}
				}
				workflowSettingsValue.ColorGrayscaleData = colorGrayscale;

				List< WorkflowSettingsValue.WorkflowData > workflowData = new List< WorkflowSettingsValue.WorkflowData >();

				// Each DataTable2 row becomes one WorkflowData. Column 0 is the item name, 1 the
				// category index, 2 the instruction message and 3 a bit set of properties.
				foreach( DataRow dr in workflowSettingsDataSet.DataTable2.Rows )
				{
					WorkflowSettingsValue.WorkflowData data = new WorkflowSettingsValue.WorkflowData();

					m_strItems.Name = data.sItemName = dr[0].ToString();
					m_strItems.IndexItemCategory = Convert.ToInt32( dr[1] );
					switch( Convert.ToInt32(dr[1]) )
					{
						case  ( int )ItemListIndex.CategoryItemName :
							data.indexCategory = WorkflowSettingsValue.IndexCategory.ITEM;
							break;
						case ( int )ItemListIndex.CategoryAlphabet :
							data.indexCategory = WorkflowSettingsValue.IndexCategory.ALPHABET;
							break;
						case ( int )ItemListIndex.CategoryNumbers :
							data.indexCategory = WorkflowSettingsValue.IndexCategory.NUMBER;
							break;
						case ( int )ItemListIndex.CategoryDate :
							data.indexCategory = WorkflowSettingsValue.IndexCategory.DATE;
							break;
						default:
							data.indexCategory = WorkflowSettingsValue.IndexCategory.NONDATA;
							break;
					}
					m_strItems.InstructionMessage = dr[2].ToString();
					data.sInstructionMessage = dr[2].ToString();
					m_strItems.Property = Convert.ToInt32( dr[3] );
					// Each property bit is tested on its own. A value with nMULTIPLE and nUSERMUST
					// set but nNEWITEM clear gives multiple ON, must-select ON and new-item OFF.
					if( ( m_strItems.Property & nMULTIPLE ) != 0 ){
						data.bMultipleSelected = WorkflowSettingsValue.OnOff.ON;
					}else{
						data.bMultipleSelected = WorkflowSettingsValue.OnOff.OFF;
					}
					
					if( ( m_strItems.Property & nUSERMUST ) != 0 ){
						data.bMustSelect = WorkflowSettingsValue.OnOff.ON;
					}else{
						data.bMustSelect = WorkflowSettingsValue.OnOff.OFF;
					}

					if( ( m_strItems.Property & nNEWITEM) != 0 ){
						data.bNewItem = WorkflowSettingsValue.OnOff.ON;
					}else{
						data.bNewItem = WorkflowSettingsValue.OnOff.OFF;
					}

					List< string > dataList = new List< string >();

					// The item's value list is looked up in m_Items by item name and replaces the
					// empty list created just above.
					dataList = ( List< string > )m_Items[ m_strItems.Name ];

					data.itemDataList = dataList;

					list.Add( m_strItems );
					workflowData.Add( data );

				}
				workflowSettingsValue.WorkFlowList = workflowData;

				logger.Debug("FrontPanelTemplateDlg : generateSettingValue() Finish");
			}catch(Exception ex){
				logger.Error("FrontPanelTemplateDlg : generateSettingValue(): ex = " + ex.Message );
				MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return workflowSettingsValue;
		}
		/// <summary>
		/// Restricts actions only when authentication is on and the user is Limited_User. Such a
		/// user cannot add (update and delete both false). An update passes. A delete passes only
		/// when the owner box matches the user name in the device's communication data. Every other
		/// case returns true.
		/// </summary>
		private bool checkAccessCondition( bool update, bool delete ){
			
			if( m_bAuthenticationMode == true && m_AccessLevel == AccessLevel.Limited_User ){
				if( update == false && delete == false )
				{
					logger.Error("FrontPanelTemplateDlg : button_ApplyToList_Click(): Don't Admin User");
					MessageBox.Show(this, resmgr.GetString("exc_UserError"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}

				if( delete ){
					logger.Error("FrontPanelTemplateDlg : button_ApplyToList_Click(): Don't Admin User");
					
					if( textBox_OwnerName.Text != m_deviceSettingsValue.CommunicationData.strUserName ){
						MessageBox.Show(this, resmgr.GetString("exc_delete_error"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Validates required fields, then adds a new workflow row or updates the matching one,
		/// talking to the device before touching the local table.
		/// </summary>
		private void button_ApplyToList_Click(object sender, System.EventArgs e)
		{
			logger.Debug("FrontPanelTemplateDlg : button_ApplyToList_Click() was called..." );

			try{
				bool error = false;

				// Each empty required field is marked before returning, so all errors show at
				// once. The last Select call takes the focus.
				if( textBox_WorkflowName.Text.Equals("")){
					errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
					
					// An error narrows the box by 15 pixels (304 to 289, or 202 to 187 for the
					// share folder) to leave room for the error icon. A valid value restores the
					// width and clears the error.
					textBox_WorkflowName.Width = 289;
					errorProvider1.SetError(textBox_WorkflowName, resmgr.GetString("exc_required_item"));
					textBox_WorkflowName.Select();

					error = true;
				}
				else{
					textBox_WorkflowName.Width = 304;
					errorProvider1.SetError(textBox_WorkflowName, "");
				}

				if( textBox_IPaddress.Text.Equals("")){
					errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
					
					textBox_IPaddress.Width = 289;
					errorProvider1.SetError(textBox_IPaddress, resmgr.GetString("exc_required_item"));
					textBox_IPaddress.Select();

					error = true;
				}
				else{
					textBox_IPaddress.Width = 304;
					errorProvider1.SetError(textBox_IPaddress, "");
				}

				if( textBox_ShareFolder.Text.Equals("")){
					errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
					
					textBox_ShareFolder.Width = 187;
					errorProvider1.SetError(textBox_ShareFolder, resmgr.GetString("exc_required_item"));
					textBox_ShareFolder.Select();

					error = true;
				}
				else{
					textBox_ShareFolder.Width = 202;
					errorProvider1.SetError(textBox_ShareFolder, "");
				}

				// Owner name is required only when device authentication is on.
				if( textBox_OwnerName.Text.Equals("") && m_bAuthenticationMode == true )
				{
					errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
					
					textBox_OwnerName.Width = 289;
					errorProvider1.SetError(textBox_OwnerName, resmgr.GetString("exc_required_item"));
					error = true;

					textBox_OwnerName.Select();
				}
				else{
					textBox_OwnerName.Width = 304;
					errorProvider1.SetError(textBox_OwnerName, "");
				}

				//--------------------------------------------
				// check file name
				//--------------------------------------------
				if( textBox_FileName.Text.Equals("") )
				{
					errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
					
					textBox_FileName.Width = 289;
					errorProvider1.SetError( textBox_FileName, resmgr.GetString( "exc_required_item" ) );
					error = true;
					
					textBox_FileName.Select();
				}else{
					textBox_FileName.Width = 304;
					errorProvider1.SetError( textBox_FileName, ""  );
				}
	
				if( error )
				{
					// Switches to the first tab, where these fields sit, so the marked errors are
					// visible.
					tabControl_workflow.SelectedIndex = 0;
					return;
				}

				WorkflowSettingsValue workflowSettingsValue= new WorkflowSettingsValue();

				// True selects the update branch below; false selects the add branch.
				bool upDateFlag = checkUpdateMainList();

				if( checkAccessCondition( upDateFlag, false ) == false ){
					return;
				}

				int radio = -1;
				workflowSettingsValue = generateSettingValue( workflowSettingsValue, ref radio, upDateFlag );

				// A new workflow is refused if its name already appears in column 1 of DataTable1.
				// This check runs before anything is sent.
				if( upDateFlag == false )
				{
					foreach( DataRow dr in workflowSettingsDataSet.DataTable1.Rows )
					{
						if( dr[1].ToString().Equals( textBox_WorkflowName.Text ) )
						{
							MessageBox.Show(this, resmgr.GetString("exc_list_ovewrite"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}
					}

					int cnt;
					
					// The number returned by the device becomes the new row's number column. A
					// result of zero or below stops without adding a row, and errors were already
					// shown by the send method.
					cnt = sendAddDataToDevice( workflowSettingsValue );

					if( cnt <= 0)
					{
						return;
					}

					// Add new registration contents
					workflowSettingsDataSet.DataTable1.AddDataTable1Row( cnt,// No
						textBox_WorkflowName.Text,
						textBox_OwnerName.Text, 
						comboBox_Publicity.Text, 
						textBox_Password.Text, 
						textBox_IPaddress.Text,
						textBox_ShareFolder.Text,
						textBox_LoginUserName.Text,
						textBox_LoginPassword.Text,
						radio, 
						comboBox_Resolution.SelectedIndex,
						textBox_FileName.Text,
						comboBox_byFile.SelectedIndex,		// separate files
						comboBox_MultiScan.SelectedIndex,	// Multi Scan
						comboBox_FileType_BW.SelectedIndex,
						comboBox_OriQuality_BW.SelectedIndex,
						comboBox_filetype_Color.SelectedIndex, 
						comboBox_quality_Color.SelectedIndex,
						FREE,
						true );
					
					// Set added rows selected
					dataGridView_WorkflowSettings.Rows[dataGridView_WorkflowSettings.Rows.Count - 1].Selected = true;
				}
				else{	
					// Update registration contents
					foreach( DataRow dr in workflowSettingsDataSet.DataTable1.Rows )
					{
						// Only the row whose column 0 matches the workflow number text is changed.
						string strPublicity = null;
						if( dr[0].ToString().Equals( textBox_WorkflowNumber.Text ) )
						{
							// PASSWORD is stored only when authentication is off and a share
							// password is given, otherwise FREE. New rows always get FREE.
							if( m_bAuthenticationMode == false && textBox_Password.Text != "" )
							{
								strPublicity = PASSWORD;
							}else{
								strPublicity = FREE;
							}
							// The device update runs first, so a failure leaves the local row as
							// it was.
							if( sendUpdateDatatoDevice( workflowSettingsValue ) == false)
							{
								return;
							}
							
							// Columns are written in the same order as the AddDataTable1Row
							// arguments in the add branch.
							dr[1] = textBox_WorkflowName.Text;
							dr[2] = textBox_OwnerName.Text;
							dr[3] = comboBox_Publicity.Text;		
							dr[4] = textBox_Password.Text;			
							dr[5] = textBox_IPaddress.Text;		
							dr[6] = textBox_ShareFolder.Text;		
							dr[7] = textBox_LoginUserName.Text;	
							dr[8] = textBox_LoginPassword.Text;	
							dr[9] = radio;		
							dr[10] = comboBox_Resolution.SelectedIndex;		
							dr[11] = textBox_FileName.Text;
							dr[12] = comboBox_byFile.SelectedIndex;		
							dr[13] = comboBox_MultiScan.SelectedIndex;	
							dr[14] = comboBox_FileType_BW.SelectedIndex;	
							dr[15] = comboBox_OriQuality_BW.SelectedIndex;
							dr[16] = comboBox_filetype_Color.SelectedIndex;	
							dr[17] = comboBox_quality_Color.SelectedIndex;	
							dr[18] = strPublicity;
							dr[19] = true;

							// Re-runs the grid selection handler after the row has changed.
							dataGridView_WorkflowSettings_SelectionChanged( sender, e );
						}
					}
				}
			}catch(Exception ex){
				logger.Error("FrontPanelTemplateDlg : button_ApplyToList_Click(): ex = " + ex.Message );
				MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Returns the value from SetWorkflowData. It returns -1 when init, logout or any step
		/// throws or fails, so a successful write followed by a failed logout still reports -1.
		/// </summary>
		private int sendAddDataToDevice( WorkflowSettingsValue workflowSettingsValue )
		{
			int iRslt = -1;

			try{
				logger.Debug("FrontPanelTemplateDlg : sendDataToDevice(): was called...");

				ISoapContoller iSoapContoller = new HPSoapController( m_deviceSettingsValue, nPortNum );

				if( controllerInit(iSoapContoller) == false )
					return -1;

				iRslt = iSoapContoller.SetWorkflowData( workflowSettingsValue );
				
				if( controllerLogout(iSoapContoller) == false )
					return -1;

				logger.Debug("FrontPanelTemplateDlg : sendAddDataToDevice() Finish");
			}catch(Exception ex){
				logger.Error("FrontPanelTemplateDlg : sendAddDataToDevice(): ex = " + ex.Message );
				MessageBox.Show(this, resmgr.GetString("exc_cannot_access_device"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return -1;
			}

			return iRslt;
		}

		/// <summary>
		/// Returns true only if init, the update call and logout all succeed.
		/// </summary>
		private bool sendUpdateDatatoDevice( WorkflowSettingsValue workflowSettingsValue )
		{
			try{
				logger.Debug("FrontPanelTemplateDlg : sendUpdateDatatoDevice(): was called...");

				ISoapContoller iSoapContoller = new HPSoapController( m_deviceSettingsValue, nPortNum );

				if( controllerInit(iSoapContoller) == false )
					return false;

				// The update is keyed by cell 4 of the first selected grid row. With no selected
				// row this throws and is reported as a device access error.
				iSoapContoller.UpdateWorkflowData( workflowSettingsValue, dataGridView_WorkflowSettings.SelectedRows[0].Cells[4].Value.ToString() );
				
				if( controllerLogout(iSoapContoller) == false )
					return false;

				logger.Debug("FrontPanelTemplateDlg : sendUpdateDatatoDevice() Finish");
			}catch(Exception ex){
				logger.Error("FrontPanelTemplateDlg : sendUpdateDatatoDevice(): ex = " + ex.Message );
				MessageBox.Show(this, resmgr.GetString("exc_cannot_access_device"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}
		//---------------------------------------------
		// 内部使用メソッド
		// check Authentication Mode
		//-------------------------------------------
		private void checkAuthentication()
		{
			
			// Asks the device for its authentication state without the init and logout pair used
			// elsewhere.
			try{
				logger.Debug("FrontPanelTemplateDlg : checkAuthentication() was called...");


				ISoapContoller iSoapContoller = new HPSoapController( m_deviceSettingsValue, nPortNum );
				// Starts as LOCAL, so if the call leaves the value unchanged, authentication is
				// treated as on.
				AuthenticationStatus value = AuthenticationStatus.LOCAL;
				
				iSoapContoller.GetAuthStatus( ref value) ;


				// NETWORK and LOCAL both turn authentication mode on, and OFF turns it off. Any
				// other value, or an exception, leaves m_bAuthenticationMode as it was.
				switch( value )
				{
					case AuthenticationStatus.NETWORK:
						logger.Debug("FrontPanelTemplateDlg : checkAuthentication() == NETWORK");
						m_bAuthenticationMode = true;
						break;
					case AuthenticationStatus.LOCAL:
						logger.Debug("FrontPanelTemplateDlg : checkAuthentication() == LOCAL");
						m_bAuthenticationMode = true;
						break;
					case AuthenticationStatus.OFF:
						logger.Debug("FrontPanelTemplateDlg : checkAuthentication() == OFF");
						m_bAuthenticationMode = false;
						break;
					default:
						break;
				}
			}catch(Exception ex){
				logger.Error("FrontPanelTemplateDlg : checkAuthentication(): ex = " + ex.Message );
				MessageBox.Show(this, resmgr.GetString("exc_cannot_access_device"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			logger.Debug("FrontPanelTemplateDlg : checkAuthentication() Finish");
		}
		//---------------------------------------------
		// 内部使用メソッド
		// Get Access Level
		//-------------------------------------------
		private bool getLoginUser()
		{
			// m_AccessLevel is replaced only after the info call and logout both succeed. On false
			// it keeps its earlier value.
			try{
				logger.Debug("FrontPanelTemplateDlg : getLoginUser(): was called...");

				ISoapContoller iSoapContoller = new HPSoapController( m_deviceSettingsValue, nPortNum );
				UserInformation userInformation;

				userInformation = new UserInformation();

				if( controllerInit(iSoapContoller) == false )
					return false;

				iSoapContoller.GetUserInfomation( ref userInformation );
				
				if( controllerLogout(iSoapContoller) == false )
					return false;
				
				m_AccessLevel = userInformation.accessLevel;
				logger.Debug("FrontPanelTemplateDlg : getLoginUser() = " + m_AccessLevel.ToString() );
				
			}catch(Exception ex){
				logger.Error("FrontPanelTemplateDlg : getLoginUser(): ex = " + ex.Message );
				MessageBox.Show(this, resmgr.GetString("exc_cannot_access_device"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		//---------------------------------------
		// Save Combobox Lists
		//---------------------------------------
		private void saveComboListData()
		{
			// Saves the user-entered instruction messages to the XML file, adding the current
			// combo text as the newest one.
			logger.Debug("FrontPanelTemplateDlg : saveComboListData() was called...");

			List< string > userMessages = new List< string >();
			XmlTextWriter xmlWriter = null;

			try {
				FileStream fs;
				// When the file is missing an empty one is created, and the saved list starts
				// empty. Otherwise the combo items from index 4 on are taken as the user's
				// messages, and the first four entries are never written.
				if( !this.CheckFileExist( sFileName ) ) {
					fs = File.Create( sFileName );
					fs.Close();
				}else {
					for( int i = 4; i < comboBox_InstructionMessage.Items.Count; i++ ) {
						userMessages.Add( comboBox_InstructionMessage.Items[i].ToString() );
					}
				}

				string text = comboBox_InstructionMessage.Text;

				// New text is added only if it is non-empty and not already in the combo. At the
				// nMAXMESSAGE limit the oldest entry at index 0 is dropped. With a limit of N and
				// N saved messages, the first is removed and the new one goes last, keeping N.
				if(( comboBox_InstructionMessage.Text != "" ) && ( !comboBox_InstructionMessage.Items.Contains( comboBox_InstructionMessage.Text ) ) && ( !userMessages.Contains( comboBox_InstructionMessage.Text ) ) ) {
					if( userMessages.Count >= nMAXMESSAGE ) {
						userMessages.RemoveAt( 0 );
					}
					userMessages.Add( comboBox_InstructionMessage.Text );
				}

				xmlWriter = new XmlTextWriter( sFileName, Encoding.UTF8 );
				xmlWriter.Formatting = System.Xml.Formatting.Indented;

				xmlWriter.WriteStartDocument();

				// Writes one root element holding up to nMAXMESSAGE message elements, in list
				// order.
				xmlWriter.WriteStartElement( XML_TAG_MESSAGEINFO );

				int count = 0;
				foreach( string ins in userMessages ) {
					if( count >= nMAXMESSAGE ) {
						break;
					}
					xmlWriter.WriteElementString( XML_TAG_MESSAGE, ins );
					++count;
				}

				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndDocument();

				xmlWriter.Close();
				// Reloads the combo from the file, then puts back the text captured before
				// writing.
				updateComboMessage();

				comboBox_InstructionMessage.Text = text;
			}catch(Exception ex){
				logger.Error( "FrontPanelTemplateDlg : saveComboListData(): ex = " + ex.Message );
				MessageBox.Show( this, resmgr.GetString( "IDS_INSTALL_REASON_UNKNOWN" ), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}finally{
				// Also closes the writer when an exception skipped the Close in the try block.
				if( xmlWriter != null ) {
					xmlWriter.Close();
				}
			}
		}

		//---------------------------------------
		//   Read Combobox List 's data
		//---------------------------------------
		private List< string > readComboListData()
		{
			// Returns the text of every XML_TAG_MESSAGE element in the file, in document order.
			logger.Debug("FrontPanelTemplateDlg : readComboListData() was called...");

			List< string > reads = new List< string >();

			try{
				XmlTextReader xmlReader = null;
				xmlReader = new XmlTextReader( sFileName );
				// With no resolver set, external resources referenced from the file are not
				// fetched.
				xmlReader.XmlResolver = null;

				while( xmlReader.Read() ) {
					if( xmlReader.NodeType == XmlNodeType.Element ) {
						if( xmlReader.LocalName == XML_TAG_MESSAGE ) {
							reads.Add( xmlReader.ReadString() );
						}
					}
				}

				if( xmlReader != null ) {
					xmlReader.Close();
				}
			}catch(Exception ex){
				logger.Error( "FrontPanelTemplateDlg : readComboListData(): ex = " + ex.Message );
				MessageBox.Show( this, resmgr.GetString( "IDS_INSTALL_REASON_UNKNOWN" ), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			
			return reads;
		}

		/// <summary>
		/// check exist file 
		/// </summary>
		/// <param name="sFilePath"></param>
		/// <returns></returns>
		private bool CheckFileExist( string sFilePath )
		{
			// File.Exists already returns false for a null, empty or invalid path. The catch also
			// maps any exception to false.
			bool result = false;
			try {
				result = File.Exists( sFilePath );
			}catch(Exception ex){
				logger.Error( "DeviceInfoData CheckFileExist(): ex.Message:" + ex.Message );
				return false;
			}
			return result;
		}
	}
}
