/*
 * Loads workflow definitions from a device over SOAP and shows them in the editing form for
 * viewing and changing. On load, the form works out which controller type the device answers to
 * and then loads the workflow list. Picking a grid row calls getWorkFlowDitailData, which may ask
 * for a password and opens a session through controllerInit and controllerLogout. The selection
 * handler then maps each returned enum to a control index. toDefault and errorCancel reset the
 * form between selections. The handlers share m_Items, bOpened, m_bAuthenticationMode and the two
 * password-changed flags.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using SELLELOR.Applications.FrontPanelTemplate;
using SELLELOR.Controller.SoapController;
using SELLELOR.Controller.SoapController.ValueObject;
using SELLELOR.Data.DeviceInfoData.ValueObject;

namespace SELLELOR.Applications.FrontPanelTemplate.GUI
{
    public partial class FrontPanelTemplateDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies the selected row's grid columns into the text boxes and fetches the full workflow
        /// from the device. It then sets every tab control from the result and rebuilds the index
        /// item tables. Any exception from cell access, number conversion or control updates lands
        /// in the catch at the end, which logs it and shows a generic error.
        /// </summary>
        private void dataGridView_WorkflowSettings_SelectionChanged(object sender,System.EventArgs e)
        {
        	logger.Debug("FrontPanelTemplateDlg : dataGridView_WorkflowSettings_SelectionChanged() was called...");
            // Both flags are cleared up front, so an early return below leaves them false.
            this.m_bLoginUserPWChanged = false;
            this.m_bPublicityPWChanged = false;
            try
            {
                errorCancel();

                // With no selected row, for example after a ClearSelection call, there is nothing
                // to load.
                if(this.dataGridView_WorkflowSettings.SelectedRows.Count <= 0){
                    return;
                }

                // This skips a reload when the selected row is already the one on screen. For
                // example, if column 0 holds "3", the number box shows "3" and a name is filled
                // in, there is no second device fetch and no second password prompt.
                if(this.textBox_WorkflowNumber.Text == this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[0].Value.ToString() 
                    && this.textBox_WorkflowName.Text != ""){
                    return;
                }

                // The enum value is cast straight to a combo index, so the order of the
                // ACCESS_PERMISSION values must match the order of the publicity combo items.
                // Without authentication the owner and publicity fields are locked to PUBLIC.
                if(!this.m_bAuthenticationMode){
                    this.comboBox_Publicity.SelectedIndex = (int)WorkflowSettingsValue.ACCESS_PERMISSION.PUBLIC;
                    this.comboBox_Publicity.Enabled = false;
                    this.textBox_OwnerName.Enabled  = false;
                }else{
                    this.comboBox_Publicity.SelectedIndex = (int)WorkflowSettingsValue.ACCESS_PERMISSION.FREE;
                    this.comboBox_Publicity.Enabled = true;
                    this.textBox_OwnerName.Enabled  = true;
                }

    		    // These are filled before the fetch because getWorkFlowDitailData and its password
    		    // prompt read textBox_WorkflowNumber.
    		    this.textBox_WorkflowNumber.Text = this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[0].Value.ToString();
    		    this.textBox_WorkflowName.Text   = this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[1].Value.ToString()  ;
                this.textBox_OwnerName.Text      = this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[2].Value.ToString()    ;
                this.textBox_Password.Text       = this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[4].Value.ToString()       ;

                WorkflowSettingsValue wfValue = new WorkflowSettingsValue();

                // toDefault blanks the name, owner and password boxes just filled, but it leaves
                // textBox_WorkflowNumber, which Convert.ToInt32 still needs below.
                this.tabControl_workflow.Enabled = this.button_ApplyToList.Enabled = false;
                toDefault();

          		// Column 18 holds the access permission and column 19 the auth flag. A FREE row
          		// gets the flag set to true, so getWorkFlowDitailData receives bAuthFlag = true
          		// and skips the password prompt.
          		if (this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[18].Value.ToString().Equals(FREE)){
                    this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[19].Value = true;
                }

          		// A false result means the form has already been reset and disabled, either by
          		// toDefault or by leaving the controls untouched, so the handler simply stops.
          		if(!this.getWorkFlowDitailData(Convert.ToInt32(this.textBox_WorkflowNumber.Text), 
          		                               this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[4].Value.ToString(),
          		                               this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[18].Value.ToString(),
          		                               Convert.ToBoolean(this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[19].Value),
          		                               ref wfValue) ){
          		    // CANCELなどの理由
          		    return;
          		}

                // The row is copied again because toDefault cleared these boxes. Cell 4 may now
                // hold the password typed into the prompt, which getWorkFlowDitailData writes back
                // into the row.
                this.textBox_WorkflowNumber.Text = this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[0].Value.ToString();
                this.textBox_WorkflowName.Text = this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[1].Value.ToString();
                this.textBox_OwnerName.Text = this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[2].Value.ToString();
                this.textBox_Password.Text = this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[4].Value.ToString();

                // Column 3 holds the publicity text. Only an exact match with the first combo item
                // gives index 0, and any other text, including an empty one, gives index 1.
                if (this.comboBox_Publicity.Items[0].ToString() == this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[3].Value.ToString())
                {
                    this.comboBox_Publicity.SelectedIndex = 0;
                }
                else
                {
                    this.comboBox_Publicity.SelectedIndex = 1;
                }
                // Setting the flag after a successful fetch means that reselecting this row passes
                // bAuthFlag = true and no prompt appears.
                this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[19].Value = true;
                
                // SharePassword was set by getWorkFlowDitailData to the password used for the
                // fetch. When it is empty, DUMMY_PASSWORD is shown instead, and the same rule
                // applies to the login password below.
                this.textBox_Password.Text       = wfValue.SharePassword;
                if(this.textBox_Password.Text == ""){
                	this.textBox_Password.Text       = DUMMY_PASSWORD;
                }
                // Square brackets around an address are removed, so "[fe80::1]" is shown as
                // "fe80::1".
                this.textBox_IPaddress.Text      = wfValue.IPAddress;
            	this.textBox_IPaddress.Text = this.textBox_IPaddress.Text.Replace("[","");
                this.textBox_IPaddress.Text = this.textBox_IPaddress.Text.Replace("]","");
                this.textBox_ShareFolder.Text    = wfValue.ShareFolder;
                this.textBox_LoginUserName.Text  = wfValue.LoginUserName;
                this.textBox_LoginPassword.Text  = wfValue.LoginPassword;
                if(this.textBox_LoginPassword.Text == ""){
                	this.textBox_LoginPassword.Text       = DUMMY_PASSWORD;
                }

                // The group is enabled with BW checked before the switch. The Color,
                // FullColor_Photo and Decide_by_software_Apps modes all map to the auto color
                // button. Any other value disables the whole group and unchecks BW.
                this.radioButton_BW.Checked = this.radioButton_BW.Enabled = this.radioButton_FullColor.Enabled = this.groupBox_ImageMode.Enabled = this.radioButton_Gray.Enabled = this.radioButton_AutoColor.Enabled = true;
                switch(wfValue.ImageModeData){
                        case WorkflowSettingsValue.ImageMode.BWBinary:
                            this.radioButton_BW.Checked = true;;
                            break;
                        case WorkflowSettingsValue.ImageMode.FullColor:
                            this.radioButton_FullColor.Checked = true;
                            break;
                        case WorkflowSettingsValue.ImageMode.Grayscale:
                            this.radioButton_Gray.Checked = true;
                            break;
                        case WorkflowSettingsValue.ImageMode.Color:
                        case WorkflowSettingsValue.ImageMode.FullColor_Photo:
                        case WorkflowSettingsValue.ImageMode.Decide_by_software_Apps:
                            this.radioButton_AutoColor.Checked = true;
                            break;
                        default:
                            this.radioButton_BW.Checked = this.radioButton_BW.Enabled = this.radioButton_FullColor.Enabled = this.groupBox_ImageMode.Enabled = this.radioButton_Gray.Enabled = this.radioButton_AutoColor.Enabled = false;
                            break;
                }

                // DPI200, DPI300, DPI400 and DPI600 map to indices 0 to 3. An unknown value
                // selects index 1 and disables the combo, and the combos below follow the same
                // rule with their own default index.
                this.comboBox_Resolution.Enabled = true;
                switch(wfValue.CommonSettingsData.resolution){
                        case WorkflowSettingsValue.Resolution.DPI200:
                            this.comboBox_Resolution.SelectedIndex = 0;
                            break;
                        case WorkflowSettingsValue.Resolution.DPI300:
                            this.comboBox_Resolution.SelectedIndex = 1;
                            break;
                        case WorkflowSettingsValue.Resolution.DPI400:
                            this.comboBox_Resolution.SelectedIndex = 2;
                            break;
                        case WorkflowSettingsValue.Resolution.DPI600:
                            this.comboBox_Resolution.SelectedIndex = 3;
                            break;
                        default:
                            this.comboBox_Resolution.SelectedIndex = 1;
                            this.comboBox_Resolution.Enabled = false;
                            break;
                }
                
                this.textBox_FileName.Text = wfValue.CommonSettingsData.sFileName;
                this.comboBox_byFile.Enabled = true;
                // ON maps to index 0 and OFF to index 1. Any other value shows index 1 and
                // disables the combo.
                switch(wfValue.CommonSettingsData.bOutputPerPage){
                        case WorkflowSettingsValue.OnOff.ON:
                            this.comboBox_byFile.SelectedIndex =  0;
                            break;
                        case WorkflowSettingsValue.OnOff.OFF:
                            this.comboBox_byFile.SelectedIndex =  1;
                            break;
                        default:
                            this.comboBox_byFile.SelectedIndex = 1;
                            this.comboBox_byFile.Enabled = false;
                            break;
                }

                this.comboBox_MultiScan.Enabled = true;
                // This uses the same ON/OFF mapping as the per-page combo: ON is 0, OFF is 1, and
                // any other value shows 1 and disables the combo.
                switch(wfValue.CommonSettingsData.bContinueScan){
                        case WorkflowSettingsValue.OnOff.ON:
                            this.comboBox_MultiScan.SelectedIndex =  0;
                            break;
                        case WorkflowSettingsValue.OnOff.OFF:
                            this.comboBox_MultiScan.SelectedIndex =  1;
                            break;
                        default:
                            this.comboBox_MultiScan.SelectedIndex = 1;
                            this.comboBox_MultiScan.Enabled = false;
                            break;
                }

                this.comboBox_FileType_BW.Enabled = true;
                // Black-and-white output knows only TIFF (0) and PDF (1). Other values, including
                // PDF_Multipage or JPEG, show TIFF and disable the combo.
                switch(wfValue.BlackAndWhiteData.fileType){
                        case WorkflowSettingsValue.FileType.TIFF:
                            this.comboBox_FileType_BW.SelectedIndex = 0;
                            break;
                        case WorkflowSettingsValue.FileType.PDF:
                            this.comboBox_FileType_BW.SelectedIndex = 1;
                            break;
                        default:
                            this.comboBox_FileType_BW.SelectedIndex = 0;
                            this.comboBox_FileType_BW.Enabled = false;
                            break;
                }

                this.comboBox_OriQuality_BW.Enabled = true;
                // TEXT, TEXTPHOTO, PICTURE and LINRART map to indices 0 to 3. Anything else shows
                // 0 and disables the combo.
                switch(wfValue.BlackAndWhiteData.originalImage){
                        case WorkflowSettingsValue.OriginalImage.TEXT:
                            this.comboBox_OriQuality_BW.SelectedIndex = 0;
                            break;
                        case WorkflowSettingsValue.OriginalImage.TEXTPHOTO:
                            this.comboBox_OriQuality_BW.SelectedIndex = 1;
                            break;
                        case WorkflowSettingsValue.OriginalImage.PICTURE:
                            this.comboBox_OriQuality_BW.SelectedIndex = 2;
                            break;
                        case WorkflowSettingsValue.OriginalImage.LINRART:
                            this.comboBox_OriQuality_BW.SelectedIndex = 3;
                            break;
                        default:
                            this.comboBox_OriQuality_BW.SelectedIndex = 0;
                            this.comboBox_OriQuality_BW.Enabled = false;
                            break;
                }

                this.comboBox_filetype_Color.Enabled = true;
                
                // The color file type index depends on bOutputPerPage. With ON, the list is TIFF,
                // PDF, PDF_Multipage, JPEG, so JPEG is index 3. Otherwise there is no multipage
                // entry and JPEG is index 2. The combo's current item list has to match whichever
                // layout is used here.
                if(wfValue.CommonSettingsData.bOutputPerPage == WorkflowSettingsValue.OnOff.ON)
                {
                    switch(wfValue.ColorGrayscaleData.fileType){
                            case WorkflowSettingsValue.FileType.TIFF:
                                this.comboBox_filetype_Color.SelectedIndex = 0;
                                break;
                            case WorkflowSettingsValue.FileType.PDF:
                                this.comboBox_filetype_Color.SelectedIndex = 1;
                                break;
                            case WorkflowSettingsValue.FileType.PDF_Multipage:
                                this.comboBox_filetype_Color.SelectedIndex = 2;
                                break;
                            case WorkflowSettingsValue.FileType.JPEG:
                                this.comboBox_filetype_Color.SelectedIndex = 3;
                                break;
                            default:
                                this.comboBox_filetype_Color.SelectedIndex = 0;
                                this.comboBox_filetype_Color.Enabled = false;
                                break;
                    }
                }else{
                    switch(wfValue.ColorGrayscaleData.fileType){
                            case WorkflowSettingsValue.FileType.TIFF:
                                this.comboBox_filetype_Color.SelectedIndex = 0;
                                break;
                            case WorkflowSettingsValue.FileType.PDF:
                                this.comboBox_filetype_Color.SelectedIndex = 1;
                                break;
                            case WorkflowSettingsValue.FileType.JPEG:
                                this.comboBox_filetype_Color.SelectedIndex = 2;
                                break;
                            default:
                                this.comboBox_filetype_Color.SelectedIndex = 0;
                                this.comboBox_filetype_Color.Enabled = false;
                                break;
                    }
                }

                // Non-JPEG types use five quality levels at indices 0 to 4. JPEG uses only LOW,
                // MIDDLE and HIGH at indices 0 to 2, so MIDDLE_LOW or MIDDLE_HIGH on a JPEG
                // workflow falls to the default. In both branches the default is index 2, and the
                // combo stays enabled.
                if(wfValue.ColorGrayscaleData.fileType != WorkflowSettingsValue.FileType.JPEG){
                    switch(wfValue.ColorGrayscaleData.jpegImage){
                            case WorkflowSettingsValue.JpegImage.LOW:
                                this.comboBox_quality_Color.SelectedIndex = 0;
                                break;
                            case WorkflowSettingsValue.JpegImage.MIDDLE_LOW:
                                this.comboBox_quality_Color.SelectedIndex = 1;
                                break;
                            case WorkflowSettingsValue.JpegImage.MIDDLE:
                                this.comboBox_quality_Color.SelectedIndex = 2;
                                break;
                            case WorkflowSettingsValue.JpegImage.MIDDLE_HIGH:
                                this.comboBox_quality_Color.SelectedIndex = 3;
                                break;
                            case WorkflowSettingsValue.JpegImage.HIGH:
                                this.comboBox_quality_Color.SelectedIndex = 4;
                                break;
                            default:
                                this.comboBox_quality_Color.SelectedIndex = 2;
                                break;
                    }
                }else{
                    switch(wfValue.ColorGrayscaleData.jpegImage){
                            case WorkflowSettingsValue.JpegImage.LOW:
                                this.comboBox_quality_Color.SelectedIndex = 0;
                                break;
                            case WorkflowSettingsValue.JpegImage.MIDDLE:
                                this.comboBox_quality_Color.SelectedIndex = 1;
                                break;
                            case WorkflowSettingsValue.JpegImage.HIGH:
                                this.comboBox_quality_Color.SelectedIndex = 2;
                                break;
                            default:
                                this.comboBox_quality_Color.SelectedIndex = 2;
                                break;
                    }
                }

          		// m_Items maps each item name to its itemDataList and is rebuilt from scratch,
          		// together with DataTable2, from this workflow's list.
          		this.m_Items = new System.Collections.Hashtable();
                this.workflowSettingsDataSet.DataTable2.Clear();

                // This is a chained assignment: every listed control is enabled and
                // radioButton_oneitem is checked, while the four option checkboxes are cleared on
                // the next line.
                this.groupBox_ItemList.Enabled = this.label_IndexItemCategory.Enabled = this.comboBox_IndexItemCategory.Enabled = this.label_IndexItemName.Enabled = 
                this.textBox_IndexItemName.Enabled = this.label_InstructionMessage.Enabled = this.comboBox_InstructionMessage.Enabled = this.button_ApplyToItemlist.Enabled = this.radioButton_oneitem.Checked = true;
                this.checkBox_MultipleItems.Checked = this.checkBox_NewItem.Checked = this.checkBox_UserMustAtLeastOne.Checked = this.checkBox_noselect.Checked = false;
                this.workflowSettingsDataSet.DataTable3.Clear();
                this.dataGridView_WorkflowDataList.ClearSelection();
                this.dataGridView_ItemList.ClearSelection();
                this.textBox_ItemList.Text = "";
                this.comboBox_IndexItemCategory.SelectedIndex = 0;
                this.textBox_IndexItemName.Text = "";
                // Each WorkflowData entry becomes one DataTable2 row. Its category is mapped to
                // indices 0 to 3, and any unknown category becomes 0.
                foreach(WorkflowSettingsValue.WorkflowData wfData in wfValue.WorkFlowList){
                    int categoryIndex = 0;
                    switch(wfData.indexCategory)
                    {
                        case WorkflowSettingsValue.IndexCategory.ITEM_CATEGORY_PATIENTNAME:
                            categoryIndex = 0;
                            break;
                        case WorkflowSettingsValue.IndexCategory.ITMEM_CATEGORY_PATIENTID1:
                            categoryIndex = 1;
                            break;
                        case WorkflowSettingsValue.IndexCategory.ITEM_CATEGORY_ACCESSIONNO:
                            categoryIndex = 2;
                            break;
                        case WorkflowSettingsValue.IndexCategory.ITEM_CATEGORY_TEXT:
                            categoryIndex = 3;
                            break;
                        default:
                            categoryIndex = 0;
                            break;
                    }

                    // The three ON/OFF options are combined into one bit mask. For example,
                    // multiple-select and new-item ON with must-select OFF gives nMULTIPLE |
                    // nNEWITEM.
                    int attributes = 0;
                    if(wfData.bMultipleSelected == WorkflowSettingsValue.OnOff.ON)
                    {
                        attributes |= nMULTIPLE;
                    }

                    if(wfData.bMustSelect == WorkflowSettingsValue.OnOff.ON)
                    {
                        attributes |= nUSERMUST;
                    }

                    if(wfData.bNewItem == WorkflowSettingsValue.OnOff.ON)
                    {
                        attributes |= nNEWITEM;
                    }
                    this.workflowSettingsDataSet.DataTable2.AddDataTable2Row(wfData.sItemName, categoryIndex, wfData.sInstructionMessage, attributes);

          			// Hashtable.Add throws on a duplicate key, so an existing name is removed
          			// first and the last entry with that name wins. DataTable2 still keeps a row
          			// for each duplicate.
          			if(this.m_Items.Contains(wfData.sItemName)){
          				this.m_Items.Remove(wfData.sItemName);
          			}
          			
          			this.m_Items.Add(wfData.sItemName, wfData.itemDataList);
                }

                workFlowListSelect(sender, e);

                // The flags are reset after all control values are set, so the freshly loaded
                // state counts as unchanged no matter what happened while filling.
                this.m_bLoginUserPWChanged = this.m_bPublicityPWChanged = false;

            }
            catch(Exception ex)
            {
        		logger.Error("FrontPanelTemplateDlg : dataGridView_WorkflowSettings_SelectionChanged(): ex = " + ex.Message);
				MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, 
				                MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Opens a session, reads the workflow count and logs out again. It returns -1 when init or
        /// logout fails, and also when an exception is caught after a message is shown. A count
        /// already read is discarded if logout then fails.
        /// </summary>
        private int getDataCountOnDevice()
        {
            int nCount = -1;
            try{
                ISoapContoller soapController = new HPSoapController(this.m_deviceSettingsValue, nPortNum);
                if(!this.controllerInit(soapController)){
                    return -1;
                }
                nCount = soapController.GetWorkflowCount();
                if(!this.controllerLogout(soapController)){
                    return -1;
                }
            }
            catch(Exception ex)
            {
        		logger.Error("FrontPanelTemplateDlg : getDataCountOnDevice(): ex = " + ex.Message);
				MessageBox.Show(this, resmgr.GetString("exc_cannot_access_device"), this.Text, 
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return nCount;
        }

        /// <summary>
        /// checkAuthentication refreshes m_bAuthenticationMode before each session. In
        /// authentication mode a failed InitProc shows a warning and returns false. Otherwise
        /// InitProc is called only when a user name is configured, its result is ignored, and true
        /// is returned.
        /// </summary>
        private bool controllerInit(ISoapContoller soapController)
        {
            this.checkAuthentication();
            if(this.m_bAuthenticationMode){
                if(!soapController.InitProc()){
          			logger.Error("FrontPanelTemplateDlg : controllerInit() : InitProc() ERROR");
                    MessageBox.Show(this, resmgr.GetString("exc_authenticate_error"), this.Text, 
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else if (m_deviceSettingsValue.CommunicationData.strUserName != "") {
                soapController.InitProc();
            }
            return true;
        }

        /// <summary>
        /// Mirrors controllerInit but does not call checkAuthentication again, so it relies on the
        /// mode set by the controllerInit call that opened the session.
        /// </summary>
        private bool controllerLogout(ISoapContoller soapController)
        {
            if(this.m_bAuthenticationMode){
                if(!soapController.Logout()){
          			logger.Error("FrontPanelTemplateDlg : controllerLogout() : Logout() ERROR");
                    MessageBox.Show(this, resmgr.GetString("exc_authenticate_error"), this.Text, 
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else if (m_deviceSettingsValue.CommunicationData.strUserName != "") {
                soapController.Logout();
            }
            return true;
        }

        /// <summary>
        /// Sets the validated text boxes back to fixed widths (304, or 202 for the share folder)
        /// and removes their error icons by setting empty error texts.
        /// </summary>
        private void errorCancel(){
            this.textBox_WorkflowName.Width  = 304;
            this.errorProvider1.SetError(this.textBox_WorkflowName, "");

            this.textBox_IPaddress.Width     = 304;
            this.errorProvider1.SetError(this.textBox_IPaddress, "");

            this.textBox_ShareFolder.Width   = 202;
            this.errorProvider1.SetError(this.textBox_ShareFolder, "");

            this.textBox_OwnerName.Width     = 304;
            this.errorProvider1.SetError(this.textBox_OwnerName, "");

            this.textBox_FileName.Width      = 304;
            this.errorProvider1.SetError(this.textBox_FileName, "");   
        }
        
        /// <summary>
        /// Prepares the form for a new workflow once the login, the authentication check and the
        /// access check all pass. The device must hold fewer than 100 workflows. The count is read
        /// twice, each time in its own session. A failed read returns -1, which passes the first
        /// test and is stopped by the second.
        /// </summary>
        private void button_AddWorkflow_Click(object sender, System.EventArgs e)
        {
        	logger.Debug("FrontPanelTemplateDlg : dataGridView_WorkflowSettings_SelectionChanged() was called...");
            try{
                errorCancel();

                if(!this.getLoginUser()){
                    return;
                }

                checkAuthentication();

                if(!this.checkAccessCondition(false ,false)){
                    return;
                }

                if(this.getDataCountOnDevice() >= 100){
           			logger.Error("FrontPanelTemplateDlg : getDataCountOnDevice(): Device have MAX ITEM");
					MessageBox.Show(this, resmgr.GetString("exc_list_max"), this.Text, 
					                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return ;
               }

                if(this.getDataCountOnDevice() < 0){
                    return;
                }

                // Unlike the selection path, this path enables the tab control and apply button
                // right away, because nothing has to be fetched for a new workflow.
                this.m_Items = new System.Collections.Hashtable();

                // The number box is left empty here, while the selection handler fills it with the
                // row's number.
                this.textBox_WorkflowNumber.Text = "";
                toDefault();

                if(!m_bAuthenticationMode){
                    this.comboBox_Publicity.SelectedIndex = (int)WorkflowSettingsValue.ACCESS_PERMISSION.PUBLIC;
                    this.comboBox_Publicity.Enabled = false;
                    this.textBox_OwnerName.Enabled  = false;
                }else{
                    this.comboBox_Publicity.SelectedIndex = (int)WorkflowSettingsValue.ACCESS_PERMISSION.FREE;
                    this.comboBox_Publicity.Enabled = true;
                    this.textBox_OwnerName.Enabled  = true;
                }

                this.tabControl_workflow.Enabled = this.button_ApplyToList.Enabled = true;

                this.m_bLoginUserPWChanged = this.m_bPublicityPWChanged = false;
                                 
                // Clearing the grid selection here means the selection handler, if it runs, finds
                // no row and returns without loading anything.
                this.dataGridView_WorkflowSettings.ClearSelection();
                this.textBox_WorkflowName.Select();
                this.tabControl_workflow.SelectedIndex = 0;
            }
            catch(Exception ex)
            {
        		logger.Error("FrontPanelTemplateDlg : button_AddWorkflow_Click(): ex = " + ex.Message);
				MessageBox.Show(this, resmgr.GetString("IDS_INSTALL_REASON_UNKNOWN"), this.Text, 
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
        }

        /// <summary>
        /// Returns the workflow fields to their starting state. It blanks every text box except the
        /// workflow number and sets each combo to its default index: 0 for most, 1 for resolution
        /// and multi-scan, and 2 for color quality. It also clears DataTable2 but leaves m_Items
        /// and DataTable3 as they are.
        /// </summary>
        private void toDefault()
        {
            this.tabControl_workflow.Enabled = this.button_ApplyToList.Enabled = this.checkBox_noselect.Checked = false;
            this.textBox_WorkflowName.Text   = this.textBox_OwnerName.Text = this.textBox_Password.Text
                = this.textBox_IPaddress.Text = this.textBox_ShareFolder.Text =
                this.textBox_LoginUserName.Text = this.textBox_LoginPassword.Text = this.textBox_FileName.Text =""; 

            this.radioButton_BW.Checked = this.radioButton_oneitem.Checked = true;

            this.comboBox_Publicity.SelectedIndex = 0;
            this.comboBox_byFile.SelectedIndex    = this.comboBox_FileType_BW.SelectedIndex = 
            this.comboBox_OriQuality_BW.SelectedIndex = this.comboBox_filetype_Color.SelectedIndex = 0;

            this.comboBox_Resolution.SelectedIndex = this.comboBox_MultiScan.SelectedIndex = 1;
            this.comboBox_quality_Color.SelectedIndex = 2;

            this.workflowSettingsDataSet.DataTable2.Clear();
        }

        /// <summary>
        /// Snapshots the color quality and file type combo items before anything else can change
        /// them. It then detects the support type behind a progress window and closes the form if
        /// the type is HPNotInstall or the list cannot be loaded.
        /// </summary>
        private void FrontPanelTemplateDlg_Load(object sender, System.EventArgs e)
        {
            this.tabControl_workflow.Enabled = this.button_ApplyToList.Enabled = false;

            if(CheckFileExist(sFileName)){
                this.updateComboMessage();
            }
            foreach(string item in comboBox_quality_Color.Items){
             	this.slstDefaultQuality.Add(item);
            }
            foreach(string item in comboBox_filetype_Color.Items){
            	this.slstDefaultFileType.Add(item);
            }
            // Every exit path below calls form_Close on this progress window, and TopMost is set
            // back to false only on success.
            ProgressBar progress = new ProgressBar();

            progress.Show(this);
            this.TopMost    = true;

            if(this.checkHyPasSupport(this.m_deviceSettingsValue) == DeviceSettingsValue.SUPPORT_TYPE.HPNotInstall)
            {
            	logger.Error("FrontPanelTemplateDlg : FrontPanelTemplateDlg_Load() : NotInstalled");
            	progress.form_Close();
                MessageBox.Show(this, resmgr.GetString("exc_NotInstalled"), this.Text, 
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
                return;            
            }else
            {
                if(!this.getWorkFlowData()){
                	progress.form_Close();
                    this.Close();
                    return;
                }
                else{
               		progress.form_Close();

               		this.dataGridView_WorkflowSettings.ClearSelection();
               		
                    // bOpened is set only after the list has loaded and the selection is cleared.
                    // Until then getWorkFlowDitailData returns false, so selection events raised
                    // during loading fetch nothing.
                    this.bOpened   = true;

                    this.TopMost     = false;
                    this.Activate();

                    this.m_bPublicityPWChanged = this.m_bLoginUserPWChanged = false;
                }
                
            }
            
        }

        /// <summary>
        /// Probes the device first with an SE controller and, if that throws, with an HP
        /// controller. The first one whose GetServiceInformation succeeds sets the result. When
        /// both throw, the result is HPNotInstall. The result is written to
        /// m_deviceSettingsValue.SupportType, not to the parameter; Load passes that same field, so
        /// both refer to one object.
        /// </summary>
        private DeviceSettingsValue.SUPPORT_TYPE checkHyPasSupport(DeviceSettingsValue settingsValue ){
            this.m_deviceSettingsValue.SupportType = DeviceSettingsValue.SUPPORT_TYPE.None;

            try{
                ISoapContoller soapController = new SESoapController(settingsValue, nPortNum);
                
                soapController.GetServiceInformation();
                this.m_deviceSettingsValue.SupportType  = DeviceSettingsValue.SUPPORT_TYPE.SE;
                logger.Debug("FrontPanelTemplateDlg: checkHyPasSupport SUPPORT_TYPE = SeetExtention");
            }catch(System.Exception)
            {
                try{
                    ISoapContoller soapController = new HPSoapController(settingsValue, nPortNum);
                    
                    soapController.GetServiceInformation();
                    this.m_deviceSettingsValue.SupportType  = DeviceSettingsValue.SUPPORT_TYPE.HP;
                    logger.Debug("FrontPanelTemplateDlg: checkHyPasSupport SUPPORT_TYPE = HyPAS");
                }catch(System.Exception)
                {
        			this.m_deviceSettingsValue.SupportType  = DeviceSettingsValue.SUPPORT_TYPE.HPNotInstall;
        			logger.Debug("FrontPanelTemplateDlg: checkHyPasSupport SUPPORT_TYPE = HyPASNotInstall");
                    return this.m_deviceSettingsValue.SupportType;
                }
            }

            return this.m_deviceSettingsValue.SupportType;
        }

        /// <summary>
        /// Brings this form back to the front and re-enables it once the progress dialog closes.
        /// </summary>
        private void ProgressDlg_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
        	logger.Debug("FrontPanelTemplateDlg: DiscoveryProgressDlg_FormClosed Called...");
            this.Activate();
            this.Enabled = true;
            logger.Debug("FrontPanelTemplateDlg: DiscoveryProgressDlg_FormClosed Finish");
        }

        /// <summary>
        /// Fetches one workflow's full settings into workflowSettingsValue and fills SharePassword
        /// with the password used. It returns false when the form is not open, the prompt is
        /// cancelled, init or logout fails, or an exception occurs. In that last case the form is
        /// reset and a publicity authentication warning is shown.
        /// </summary>
        private bool getWorkFlowDitailData(int workflowNumber, string password, string accessPermittion, bool bAuthFlag, ref WorkflowSettingsValue workflowSettingsValue)
        {
            try
            {
        	    logger.Debug("FrontPanelTemplateDlg : getWorkFlowDitailData() was called...");

        	    this.tabControl_workflow.Enabled = this.button_ApplyToList.Enabled = false;

                if(!this.bOpened){
                    return false;
                }

                // Taken together, the two conditions prompt exactly when bAuthFlag is false,
                // whatever the permission is. For example, a non-FREE row whose column 19 is false
                // prompts, while a FREE row, which the caller has already flagged true, does not.
                if(accessPermittion != FREE || !bAuthFlag){
                    if(!bAuthFlag){
                        PublicityPassword pw = new PublicityPassword(this.label_WorkflowID.Text, this.textBox_WorkflowNumber.Text);
                        if(pw.ShowDialog(this) == DialogResult.Cancel){
                            this.tabControl_workflow.Enabled = this.button_ApplyToList.Enabled = false;
                            toDefault();
						    return false;
                        }

                        // The typed password is stored in grid column 4 and used for this fetch,
                        // so later selections of the row reuse it.
                        this.dataGridView_WorkflowSettings.SelectedRows[0].Cells[4].Value = password = pw.EnterPassword;
                    }
                }

                ISoapContoller soapController = new HPSoapController(this.m_deviceSettingsValue, nPortNum);

                if(!this.controllerInit(soapController)){
                    return false;
                }
                // If the fetch throws, logout is attempted first so the session is not left open.
                // The exception is then rethrown to the outer catch, which shows the warning.
                try{
                    workflowSettingsValue = soapController.GetWorkflowDetailData(workflowNumber, password);
                }catch(Exception){
                    this.controllerLogout(soapController);
                    throw;
                }

                this.tabControl_workflow.Enabled = this.button_ApplyToList.Enabled = true;
                workflowSettingsValue.SharePassword = password;

                if(!this.controllerLogout(soapController)){
                    return false;
                }

                logger.Debug("FrontPanelTemplateDlg : getWorkFlowDitailData() Finish");

            }
            catch(Exception ex)
            {
        		logger.Error("FrontPanelTemplateDlg : getWorkFlowDitailData(): ex = " + ex.Message);
                this.tabControl_workflow.Enabled = this.button_ApplyToList.Enabled = false;
                toDefault();

         		MessageBox.Show(this, resmgr.GetString("exc_authenticate_publicity"), this.Text, 
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
    }
}
