/*
 * Downloads one selected document from a device document box to a local file, and rebuilds the
 * tree of document boxes that the form shows. DownloadDocument looks up the selected document and
 * picks a save-dialog filter from the box kind, the document color and the device generation. It
 * then maps the chosen file extension to a DocumentFormat and passes the values to a
 * LoadingWindow, whose worker thread runs DownloadWorker to call the controller. RefreshWindow
 * fetches the box list, logging in again whenever the device asks for authentication, and builds
 * Custom, FAX and FAX/Polling root nodes with one child node per box before restoring the earlier
 * selection. The fields selectedBox, boxNodeList and authentication carry state from one call to
 * the next, and ShowErrorDialog and the two preview handlers serve as worker and menu callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DocumentBox.Properties.DataSources;
using Fenvevo.Device.Applications.DocumentBox.Properties.DataSources.DocumentBoxDataSetTableAdapters;
using Fenvevo.Device.Controllers.DocumentBoxController;
using Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;

using ICSharpCode.Core;
using System.Globalization;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DocumentBox.Gui
{
    public partial class DocumentBoxForm
    {
        #region Private Method

        /// <summary>
        /// Downloads the single selected grid row. With zero rows or several rows selected it
        /// returns at once, and it also does nothing while the tree has no selected node. The box
        /// type, number and password sent to the controller come from the selectedBox field, not
        /// from the tree node.
        /// </summary>
        private void DownloadDocument()
        {
            int selCount = dataGridView1.SelectedRows.Count;
            if (selCount != 1)
            {
                return;
            }

            if (treeView1.SelectedNode != null)
            {
                // The guard above leaves exactly one selected row, so this loop body runs once.
                foreach (DataGridViewRow selectedRow in dataGridView1.SelectedRows)
                {
                    // get the data
                    DataRowView selPair = (DataRowView)selectedRow.DataBoundItem;
                    // Each grid row is bound to a DataRowView over a BoxRow of the typed data set,
                    // and the row's Name is the key used to find the document on the device.
                    DocumentBoxDataSet.BoxRow documentRow = (DocumentBoxDataSet.BoxRow)selPair.Row;

                    if (documentRow != null)
                    {
                        // Select Destination & Type of Download
                        string sFileType = string.Empty;
                        DocumentValue selectDoc = new DocumentValue(); ;

                        // Asks the controller for the document's details by box type, box number,
                        // box password and document name, and fills selectDoc through the ref
                        // parameter.
                        uiController.GetDocumentInformation(
                            selectedBox.BoxType,
                            selectedBox.BoxNumber,
                            selectedBox.BoxPassword,
                            documentRow.Name,
                            ref selectDoc);

                        // A null DocumentName means the lookup above filled nothing, so the cached
                        // docList is searched by exact name. If no entry matches, selectDoc stays
                        // the empty value created above.
                        if (selectDoc.DocumentName == null)
                        {
                            // try the old (pre RC2) way
                            foreach (DocumentValue iDoc in docList.Documents)
                            {
                                // we find the document we want
                                if (iDoc.DocumentName.Equals(documentRow.Name))
                                {
                                    selectDoc = iDoc;
                                    break;
                                }
                            }
                        }

                        // Any PrintOnly value other than "ON", null included, sends a download
                        // cancel to the controller before the save dialog is shown.
                        if (selectDoc.PrintOnly != "ON")
                        {
                            // Cancel Download
                            uiController.CancelDownload();
                        }

                        // Only custom boxes choose the filter by document color, and fax and
                        // polling boxes take the else branch. For a generation other than "WC2" or
                        // "WC3" no case sets a value, so sFileType stays empty and the dialog gets
                        // an empty filter.
                        if (selectedBox.BoxType == BoxKind.Custom_Box)
                        {
                            switch (selectDoc.DocumentColor)
                            {
                                case Color_Type.FullColor:
                                case Color_Type.AutoColor:
                                    // Full color and auto color share the same color filter for
                                    // each generation.
                                    switch (uiController.getDeviceGeneration())
                                    {
                                        case "WC2":
                                            sFileType = Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("download_file_type_WC2_color");
                                            break;
                                        case "WC3":
                                            sFileType = Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("download_file_type_WC3_color");
                                            break;
                                    }
                                    break;

                                case Color_Type.Monochrome:
                                    switch (uiController.getDeviceGeneration())
                                    {
                                        case "WC2":
                                            sFileType = Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("download_file_type_WC2_blackwhite");
                                            break;
                                        case "WC3":
                                            // The first entry of isXPSSupportWithBlackAndWhite
                                            // chooses between the plain WC3 filter and the one
                                            // that adds XPS. A value other than "No" or "Yes" sets
                                            // neither, so sFileType stays empty.
                                            if (isXPSSupportWithBlackAndWhite[0].Equals("No"))
                                            {
                                                sFileType = Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("download_file_type_WC3_blackwhite");
                                            }
                                            if (isXPSSupportWithBlackAndWhite[0].Equals("Yes"))
                                            {
                                                sFileType = Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("download_file_type_WC3_monochrome_with_XPS");
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                    break;

                                // Two-color documents, and any color value not listed above, get
                                // the mixed filters, with the same XPS switch that monochrome
                                // uses.
                                case Color_Type.TwoColor:
                                default:
                                    switch (uiController.getDeviceGeneration())
                                    {
                                        case "WC2":
                                            sFileType = Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("download_file_type_WC2_mixed");
                                            break;
                                        case "WC3":
                                            if (isXPSSupportWithBlackAndWhite[0].Equals("No"))
                                            {
                                                sFileType = Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("download_file_type_WC3_mixed");
                                            }
                                            if (isXPSSupportWithBlackAndWhite[0].Equals("Yes"))
                                            {
                                                sFileType = Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("download_file_type_WC3_mixed_with_XPS");
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // Fax and polling boxes get a black-and-white filter on WC2 and WC3.
                            // On WC3, a first faxColorMode entry of "Monochrome" also rewrites the
                            // document color, and DownloadWorker later passes that changed color
                            // to the controller.
                            switch (uiController.getDeviceGeneration())
                            {
                                case "WC2":
                                    sFileType = Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("download_file_type_WC2_blackwhite");
                                    break;
                                case "WC3":
                                    sFileType = Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("download_file_type_WC3_blackwhite");
                                    if (faxColorMode[0].Equals("Monochrome"))
                                    {
                                        selectDoc.DocumentColor = Color_Type.Monochrome;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }

                        SaveFileDialog dlg = new SaveFileDialog();
                        // The dialog starts in the user's Documents folder. RestoreDirectory puts
                        // the process's current directory back after the dialog closes.
                        dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        // The filter string comes from localized resources, and the order of its
                        // entries decides what FilterIndex means below.
                        dlg.Filter = sFileType;
                        dlg.RestoreDirectory = true;
                        dlg.OverwritePrompt = true;
                        dlg.CheckPathExists = true;
                        // The dialog asks before overwriting an existing file and appends the
                        // selected filter's extension when the typed name has none.
                        dlg.AddExtension = true;

                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            // Select Format
                            DocumentFormat iFormat = DocumentFormat.Default;
                            // Maps the file name ending to a format. The test is case-sensitive
                            // and checks no dot, so "scan.PDF" matches no branch and keeps
                            // Default, the same format that tif gets.
                            if (dlg.FileName.EndsWith("pdf"))
                            {
                                // FilterIndex is one-based. The first filter entry gives the
                                // compact PDF format, and a pdf name chosen under any other entry
                                // gives Download_PDF.
                                if (dlg.FilterIndex == 1)
                                {
                                    // Compact PDF
                                    iFormat = DocumentFormat.PDF;
                                }
                                else
                                {
                                    // High Quality PDF
                                    iFormat = DocumentFormat.Download_PDF;
                                }
                            }
                            else if (dlg.FileName.EndsWith("tif"))
                            {
                                iFormat = DocumentFormat.Default;
                            }
                            else if (dlg.FileName.EndsWith("jpg"))
                            {
                                iFormat = DocumentFormat.JPEG;
                            }
                            else if (dlg.FileName.EndsWith("png"))
                            {
                                iFormat = DocumentFormat.PNG;
                            }
                            else if (dlg.FileName.EndsWith("xps"))
                            {
                                iFormat = DocumentFormat.Download_XPS;
                            }

                            bool bMultiPage = false;
                            // Any page count other than exactly 1, zero included, counts as
                            // multi-page. A count of 1 gives false, and 3 gives true.
                            if (!(selectDoc.DocumentPage == 1))
                            {
                                bMultiPage = true;
                            }

                            LoadingWindow dlg2 = null;
                            dlg2 = new LoadingWindow();
                            // The download runs on a separate thread owned by the LoadingWindow.
                            // The bar is a marquee because DownloadWorker sends no progress steps,
                            // only ThreadFinished and CloseProgress.
                            dlg2.ProcessTread = new System.Threading.Thread(DownloadWorker);
                            dlg2.Text = LocalizeManager.GetLocalized("toolbar_download");
                            dlg2.SetHeaderText(selectDoc.DocumentName);
                            dlg2.SetProgressType(System.Windows.Forms.ProgressBarStyle.Marquee);
                            dlg2.IsCloseOnCancel(true);
                            // The keys stored here are the ones DownloadWorker reads back from its
                            // Hashtable, so both sides must change together.
                            dlg2.Parameters[DOWNLOAD_SELECTED_BOX] = selectedBox;
                            dlg2.Parameters[DOWNLOAD_DOCUMENT_FORMAT] = iFormat;
                            dlg2.Parameters[DOWNLOAD_FILE_NAME] = dlg.FileName;
                            dlg2.Parameters[DOWNLOAD_DOCUMENT_INFORMATION] = selectDoc;
                            dlg2.Parameters[DOWNLOAD_MULTI_PAGE] = bMultiPage;

                            // ShowDialog blocks until the loading window closes. A Cancel result
                            // sends CancelDownload to the controller, and any other result does
                            // nothing more.
                            DialogResult result = dlg2.ShowDialog();

                            if (result == DialogResult.Cancel)
                            {
                                uiController.CancelDownload();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Worker-thread body for the download window. It reads the values that DownloadDocument
        /// stored under the DOWNLOAD_ keys, plus the "progress-sender" entry, and calls
        /// DownloadDocuments. It then signals the window to end, touching uiController and the
        /// progress sender but no controls of the form.
        /// </summary>
        private void DownloadWorker(object threadData)
        {
            Hashtable hash = (Hashtable)threadData;
            IProgressSender progress = (IProgressSender)hash["progress-sender"];
            BoxTreeNode selBox = (BoxTreeNode)hash[DOWNLOAD_SELECTED_BOX];
            DocumentFormat iFormat = (DocumentFormat)hash[DOWNLOAD_DOCUMENT_FORMAT];
            string fileName = (string)hash[DOWNLOAD_FILE_NAME];
            DocumentValue selectDoc = (DocumentValue)hash[DOWNLOAD_DOCUMENT_INFORMATION];
            bool bMultiPage = (bool)hash[DOWNLOAD_MULTI_PAGE];

            DownloadFileListValue downFileList = new DownloadFileListValue();

            // The document color passed here is the one in selectDoc, which the fax branch of
            // DownloadDocument may have forced to Monochrome.
            uiController.DownloadDocuments(
                selBox.BoxType,
                selBox.BoxNumber,
                selBox.BoxPassword,
                iFormat,
                fileName,
                selectDoc.DocumentName,
                bMultiPage,
                selectDoc.DocumentColor,
                ref downFileList
                );

            // These run after DownloadDocuments returns, whatever its outcome, in this order:
            // finished first, then close.
            progress.ThreadFinished();
            progress.CloseProgress();
        }

        /// <summary>
        /// Rebuilds the box tree and returns true when the build completes. It returns false when
        /// the device cannot be reached, when the login prompt is cancelled, when the device has no
        /// fax option and the box type is not "Custom Box", or when any exception escapes the
        /// build. On every false path except the box-type one, the box commands are disabled and
        /// authentication is left false.
        /// </summary>
        private bool RefreshWindow()
        {
            // The old nodes, the document list and the preview are cleared first, so a failure
            // below leaves the tree empty.
            treeView1.Nodes.Clear();
            this.ClearDocumentListAndPreviewImage();

            BoxListValue boxList = new BoxListValue();
            try
            {
                #region CUSTOM/FAX Shared Set up

                // Reads the DOCUMENTBOXTYPE_VALUE list property, whose first entry is checked only
                // when the device has no fax option. If the list is empty, that check throws, and
                // the catch below reports it as a connection error.
                ListPropertyEntity dbType = new ListPropertyEntity(-1);
                dbType.ValuesPropertyId = DOCUMENTBOXTYPE_VALUE;
                uiController.fController.LoadSingleProperty(dbType);
                List<string> DBValue = dbType.Values;

                // CUSTOM BOX
                BoxTreeNode nCustom = new BoxTreeNode(ResourceService.GetString("custom_box"));
                // The three root nodes all carry box number 0, and the reselect code below reads
                // number 0 as "a root is selected" rather than a numbered box. Image index 0 marks
                // a root, and child nodes use 1 or 2.
                nCustom.BoxType = BoxKind.Custom_Box;
                nCustom.BoxNumber = 0;
                nCustom.PassRequired = PasswordRequired.NotApplicable;
                nCustom.BoxOwner = String.Empty;
                nCustom.ImageIndex = 0;
                nCustom.SelectedImageIndex = 0;

                // FAX Box - Text will change depending if sub_address is ON
                BoxTreeNode nFAX = null;
                // The FAX root's label is the sub-address text when sub addresses are enabled on
                // the device, and the plain fax text otherwise.
                if (uiController.getSubAddressEnable())
                {
                    nFAX = new BoxTreeNode(ResourceService.GetString("subaddress_box"));
                }
                else
                {
                    nFAX = new BoxTreeNode(ResourceService.GetString("fax_box"));
                }

                nFAX.BoxType = BoxKind.Fax_Box;
                nFAX.BoxNumber = 0;
                nFAX.PassRequired = PasswordRequired.NotApplicable;
                nFAX.BoxOwner = String.Empty;
                nFAX.ImageIndex = 0;
                nFAX.SelectedImageIndex = 0;

                // FAX/Polling Box
                BoxTreeNode nPoll = new BoxTreeNode(ResourceService.GetString("fax_polling_box"));
                nPoll.BoxType = BoxKind.FaxPolling_Box;
                nPoll.BoxNumber = 0;
                nPoll.PassRequired = PasswordRequired.NotApplicable;
                nPoll.BoxOwner = String.Empty;
                nPoll.ImageIndex = 0;
                nPoll.SelectedImageIndex = 0;

                // Repeats GetBoxList until authentication becomes true. NOERROR, and any code
                // other than NEED_ADMIN_AUTH or CONNECT, reaches the final else and ends the loop.
                // After a login, authentication is still false, so the loop calls GetBoxList once
                // more before it accepts the list.
                RESULT_CODE_TYPE result;
                do
                {
                    result = uiController.GetBoxList(ref boxList);
                    if (result == RESULT_CODE_TYPE.RESULT_ERR_NOERROR)
                    {
                        // The preview split button is enabled when thumbnails are "Yes" or preview
                        // is "Yes" or "Yes 4 times". Only the first entry of each setting is
                        // checked.
                        if (thumbnailEnable[0].Equals("Yes") ||
                            previewEnable[0].Equals("Yes") ||
                            previewEnable[0].Equals("Yes 4 times"))
                            toolStripSplitButton1.Enabled = true;
                    }
                    if (result == RESULT_CODE_TYPE.RESULT_ERR_NEED_ADMIN_AUTH)
                    {
                        // The first retry uses the credentials stored on this device's primary
                        // connection, with their own authenticate mode. It is tried only when a
                        // user login is stored there.
                        authentication = false;

                        // Attempt auto-reconnection after timeout.
                        DeviceConnection conn = DeviceConnection.Instance;
                        ConnectionInfo connInfo = conn.GetPrimaryConnection(uiController.DeviceId);
                        if (!string.IsNullOrEmpty(connInfo.Login.UserAccessLogin))
                        {
                            uiController.Login(
                                connInfo.Login.UserAccessLogin,
                                connInfo.Login.UserAccessPassword,
                                connInfo.Login.AuthenticateMode);
                            result = uiController.GetBoxList(ref boxList);
                        }

                        // When the device still refuses, the user is prompted. An OK logs in with
                        // the typed values and loops again, so the prompt reappears after each
                        // failed login until it is cancelled.
                        if (result == RESULT_CODE_TYPE.RESULT_ERR_NEED_ADMIN_AUTH)
                        {
                            LoginDialog dlg = new LoginDialog();
                            dlg.HeaderText = ResourceService.GetString("mes_device_needs_login");

                            DialogResult diagResult = dlg.ShowDialog();
                            if (diagResult == DialogResult.OK)
                            {
                                ConnectionLoginInfo.AuthenticateModeValues mode = ConnectionLoginInfo.AuthenticateModeValues.DeviceAccountAuthentication;
                                // Device account authentication is the default, and the dialog's
                                // local-authentication option switches to local mode.
                                if (dlg.UseLocalAuthentication) mode = ConnectionLoginInfo.AuthenticateModeValues.LocalAuthentication;

                                uiController.Login(dlg.Login, dlg.Password, mode);
                            }
                            else
                            {
                                //cancel...
                                addBoxToolStripMenuItem.Enabled = false;
                                removeToolStripMenuItem1.Enabled = false;
                                propertiesToolStripMenuItem1.Enabled = false;
                                removeToolStripMenuItem2.Enabled = false;
                                propertiesToolStripMenuItem2.Enabled = false;
                                toolStripButton1.Enabled = false;
                                toolStripButton2.Enabled = false;
                                toolStripButton3.Enabled = false;
                                // Setting the selected box number to 0 makes the next successful
                                // refresh select a root node instead of a numbered box.
                                selectedBox.BoxNumber = 0;
                                authentication = false;
                                return authentication;
                            }
                        }
                    }
                    else if (result == RESULT_CODE_TYPE.RESULT_ERR_CONNECT)
                    {
                        // For right-to-left UI cultures the same message adds RightAlign and
                        // RtlReading options, and otherwise it uses the default layout.
                        if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                            MessageBox.Show(ResourceService.GetString("mes_error_connection"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                        else
                            MessageBox.Show(ResourceService.GetString("mes_error_connection"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        // A connection failure clears the tree, disables the box commands
                        // including the preview split button, and returns false.
                        treeView1.Nodes.Clear();
                        addBoxToolStripMenuItem.Enabled = false;
                        removeToolStripMenuItem1.Enabled = false;
                        propertiesToolStripMenuItem1.Enabled = false;
                        removeToolStripMenuItem2.Enabled = false;
                        propertiesToolStripMenuItem2.Enabled = false;
                        toolStripSplitButton1.Enabled = false;
                        toolStripButton1.Enabled = false;
                        toolStripButton2.Enabled = false;
                        toolStripButton3.Enabled = false;
                        selectedBox.BoxNumber = 0;
                        authentication = false;
                        return authentication;
                    }
                    else
                    {
                        // success...
                        authentication = true;
                    }
                }
                while (authentication == false);

                bool isFaxOption = uiController.IsFaxOption();
                // The user level is refreshed after the login loop, so the per-row password rules
                // below see the level of the account now logged in.
                uiController.RefreshUserLevel();

                // One child node is built for each box in the list. Custom boxes go under nCustom,
                // fax boxes go under nFAX only when the fax option is present, and other box kinds
                // are skipped.
                PasswordRequired isPasswordRequired;
                UserValue userValue;
                String ownerValue;
                BoxTreeNode treeNode;
                BoxTreeNode faxTreeNode;
                String password;

                // The first loop will parse the list of boxes, and FAX Box
                foreach (BoxValue row in boxList.Boxes)
                {
                    // Required is the default, and it stays in force for any user level not
                    // handled by the cases below.
                    isPasswordRequired = PasswordRequired.Required;
                    switch (uiController.UserLevel)
                    {
                        // With no user mode, each box's own password flag is used, and UserID is
                        // set to the anonymous user for every row.
                        case UserLevelType.NoUserMode:
                            isPasswordRequired = row.BoxPasswordRequired;

                            // We must set the User ID to the Anonymous User value
                            uiController.UserID = uiController.GetAnonymousUser().UserID;
                            break;

                        // Public user mode asks for no password. UserID becomes the id of the
                        // userList entry whose login equals the current login name. When several
                        // entries match the last one wins, and when none match UserID keeps its
                        // previous value.
                        case UserLevelType.PublicUserMode:
                            isPasswordRequired = PasswordRequired.NotApplicable;
                            foreach (UserValue uvalue in userList.Users)
                            {
                                userValue = uvalue;
                                if (userValue.UserLogin.Equals(uiController.UserLoginName))
                                {
                                    uiController.UserID = userValue.UserID;
                                }
                            }
                            break;

                        // Box owner mode finds the owner's login by matching each user's UserID to
                        // the box's BoxOwner, and matches the current login the same way as in
                        // public mode.
                        case UserLevelType.BoxOwnerMode:
                            ownerValue = string.Empty;
                            foreach (UserValue uvalue in userList.Users)
                            {
                                userValue = uvalue;
                                if (userValue.UserID.Equals(row.BoxOwner))
                                {
                                    ownerValue = userValue.UserLogin;
                                }
                                if (userValue.UserLogin.Equals(uiController.UserLoginName))
                                {
                                    uiController.UserID = userValue.UserID;
                                }
                            }
                            // A box that needs a password waives it only for its owner. A Required
                            // box owned by the logged-in user becomes NotApplicable, the same box
                            // owned by another user stays Required, and a box that needs no
                            // password keeps that setting for everyone.
                            isPasswordRequired = row.BoxPasswordRequired;
                            if (row.BoxPasswordRequired == PasswordRequired.Required)
                            {
                                if (!ownerValue.Equals(uiController.UserLoginName))
                                {
                                    isPasswordRequired = PasswordRequired.Required;
                                }
                                else
                                {
                                    isPasswordRequired = PasswordRequired.NotApplicable;
                                }
                            }
                            break;
                    }

                    // The password is reset for each row before IsNodeExists may fill it for this
                    // box.
                    password = string.Empty;
                    switch (row.BoxType)
                    {
                        case BoxKind.Custom_Box:
                            // The label pads the box number to four digits, so box 7 named "Scan"
                            // shows as "0007 : Scan". A number such as 12345 prints all five
                            // digits.
                            treeNode = new BoxTreeNode(string.Format("{0:0000} : ", row.BoxNumber) + row.BoxName);
                            treeNode.BoxType = row.BoxType;
                            treeNode.BoxNumber = row.BoxNumber;
                            treeNode.PassRequired = isPasswordRequired;

                            // If The Owner Not Set Then We Must Set It To Anonymous User
                            if (row.BoxOwner == null)
                            {
                                // A box with no owner is given the anonymous user's id as its
                                // owner.
                                treeNode.BoxOwner = uiController.GetAnonymousUser().UserID;
                            }
                            else
                            {
                                treeNode.BoxOwner = row.BoxOwner;
                            }
                            treeNode.BoxName = row.BoxName;
                            treeNode.BoxPermission = row.BoxPermission;
                            treeNode.BoxOwnerType = row.BoxOwnerType;
                            // Check If The Box Already In The TreeView Node
                            if (boxNodeList.IsNodeExists(treeNode, ref password))
                            {
                                // boxNodeList still holds the nodes of the previous refresh at
                                // this point. A match copies the password entered for that box
                                // earlier onto the new node, so this lookup must come before the
                                // list is cleared below.
                                treeNode.BoxPassword = password;
                            }

                            // Public boxes get image 1, and every other permission gets image 2.
                            if (row.BoxPermission == BoxSecurity.Public)
                            {
                                treeNode.ImageIndex = 1;
                                treeNode.SelectedImageIndex = 1;
                            }
                            else
                            {
                                treeNode.ImageIndex = 2;
                                treeNode.SelectedImageIndex = 2;
                            }

                            nCustom.Nodes.Add(treeNode);
                            break;

                        case BoxKind.Fax_Box:
                            // Fax box nodes get the same fields as custom box nodes. They are
                            // built only when the device reports the fax option.
                            if (uiController.IsFaxOption())
                            {
                                isFaxOption = true;
                                faxTreeNode = new BoxTreeNode(string.Format("{0:0000} : ", row.BoxNumber) + row.BoxName);
                                faxTreeNode.BoxType = row.BoxType;
                                faxTreeNode.BoxNumber = row.BoxNumber;
                                faxTreeNode.PassRequired = isPasswordRequired;
                                faxTreeNode.BoxOwnerType = row.BoxOwnerType;
                                // If The Owner Not Set Then We Must Set It To Anonymous User
                                if (row.BoxOwner == null)
                                {
                                    faxTreeNode.BoxOwner = uiController.GetAnonymousUser().UserID;
                                }
                                else
                                {
                                    faxTreeNode.BoxOwner = row.BoxOwner;
                                }
                                faxTreeNode.BoxName = row.BoxName;
                                faxTreeNode.BoxPermission = row.BoxPermission;
                                // Check If The Box Already In The TreeView Node
                                if (boxNodeList.IsNodeExists(faxTreeNode, ref password))
                                {
                                    faxTreeNode.BoxPassword = password;
                                }

                                if (row.BoxPermission == BoxSecurity.Public)
                                {
                                    faxTreeNode.ImageIndex = 1;
                                    faxTreeNode.SelectedImageIndex = 1;
                                }
                                else
                                {
                                    faxTreeNode.ImageIndex = 2;
                                    faxTreeNode.SelectedImageIndex = 2;
                                }

                                nFAX.Nodes.Add(faxTreeNode);
                            }
                            break;
                    }
                }

                // clear the box node list
                boxNodeList.TreeNodes.Clear();

                // Hide the Custom box if the HDD is not available
                List<string> deviceID = new List<string> { uiController.DeviceId };
                // bFaxPoll stays true unless the device reports no hard disk, and it decides
                // whether the custom root is shown and which root is selected first. The list
                // holds exactly one id, so the count check always passes, and a null or empty id
                // leaves bFaxPoll true.
                bool bFaxPoll = true;
                if (deviceID.Count == 1)
                {
                    string devId = deviceID[0];
                    if (null != devId && !String.Empty.Equals(devId))
                    {
                        string supportHDD = DeviceInfo.DeviceInfo.Instance.GetDevicePropertyByDeviceId(devId, "SUPPORT_HARD_DISK");
                        // A null, empty or "No" hard-disk property counts as no disk. Any other
                        // value keeps the custom root.
                        if (string.IsNullOrEmpty(supportHDD) || supportHDD.Equals("No") || supportHDD.Equals(""))
                        {
                            bFaxPoll = false;
                        }
                    }
                }

                // With the fax option, the FAX and FAX/Polling roots are always added, and the
                // custom root is added only when a disk is reported.
                if (isFaxOption)
                {
                    if (bFaxPoll)
                    {
                        // display everything
                        treeView1.Nodes.AddRange(new BoxTreeNode[] { nCustom, nFAX, nPoll });
                    }
                    else
                    {
                        // don't display custom box
                        treeView1.Nodes.AddRange(new BoxTreeNode[] { nFAX, nPoll });
                    }
                    // add the child node into the list
                    foreach (TreeNode node in nCustom.Nodes)
                    {
                        treeNode = (BoxTreeNode)node;
                        // Re-adding the new child nodes keeps boxNodeList in step with the tree
                        // just built, which the next refresh uses to carry passwords over. Custom
                        // children are added even when the custom root is hidden.
                        boxNodeList.AddNode(treeNode);
                    }
                    foreach (TreeNode node in nFAX.Nodes)
                    {
                        treeNode = (BoxTreeNode)node;
                        boxNodeList.AddNode(treeNode);
                    }
                }
                else
                {
                    // Without the fax option, only the custom root is shown, and only when the
                    // first box type value is "Custom Box".
                    if (DBValue[0] == "Custom Box")
                    {
                        treeView1.Nodes.AddRange(new BoxTreeNode[] { nCustom });

                        foreach (TreeNode node in nCustom.Nodes)
                        {
                            treeNode = (BoxTreeNode)node;
                            boxNodeList.AddNode(treeNode);
                        }
                    }
                    else
                    {
                        // Any other box type shows an error in a loading window driven by
                        // ShowErrorDialog. The method then returns false without restoring a
                        // selection or calling ItemCount.
                        LoadingWindow dlg2 = null;
                        dlg2 = new LoadingWindow();
                        dlg2.ProcessTread = new System.Threading.Thread(ShowErrorDialog);
                        dlg2.Text = LocalizeManager.GetLocalized("title_wait");
                        dlg2.SetProgressType(System.Windows.Forms.ProgressBarStyle.Marquee);
                        dlg2.IsCloseOnCancel(true);
                        // The window's cancel button is turned off.
                        dlg2.EnanleCancel = false;
                        dlg2.Parameters[ERROR_DIALOG_STRING] = ResourceService.GetString("mes_error_no_fax_borad");
                        dlg2.AddParameter(dlg2);
                        dlg2.ShowDialog();
                        return false;
                    }
                }

                // Reselect the box
                if (this.selectedBox == null)
                {
                    // We need to select something if the value is null, usually start up
                    if (bFaxPoll) this.selectedBox = nCustom; else this.selectedBox = nFAX;
                }
                else
                {
                    // An earlier selection of a numbered box expands its parent root. The
                    // FAX/Polling root is left alone because this code never gives it children.
                    switch (selectedBox.BoxType)
                    {
                        case BoxKind.Custom_Box:
                            nCustom.Expand();
                            break;

                        case BoxKind.Fax_Box:
                            nFAX.Expand();
                            break;

                        case BoxKind.FaxPolling_Box:
                            break;
                    }
                }
                // Loop through the FAX/Polling, FAX, CUSTOM nodes
                foreach (BoxTreeNode stnode in treeView1.Nodes)
                {
                    // A selected box number of 0 means a root was selected, so the first root of
                    // the same type is chosen. Otherwise the children of each root are walked
                    // through NextNode, looking for a match on both type and number.
                    if (this.selectedBox.BoxNumber == 0 && this.selectedBox.BoxType == stnode.BoxType)
                    {
                        // Select the FAX/Polling, FAX, CUSTOM BOX with just the box type match.
                        treeView1.SelectedNode = stnode;
                        break;
                    }
                    else
                    {
                        // Loop through the child FAX and CUSTOM nodes
                        BoxTreeNode dstnode = (BoxTreeNode)stnode.FirstNode;
                        // A root with no children ends the whole search, not just this root. For
                        // example, with an empty custom root listed first and fax box 5 selected,
                        // the loop stops at the custom root, and the fallback below selects the
                        // FAX root.
                        if (dstnode == null)
                        {
                            break;
                        }
                        else
                        {
                            // Match both the Box Type and the Box Number
                            do
                            {
                                // The break below leaves only the child walk, and the outer loop
                                // goes on. Later roots hold other box types, so they cannot match
                                // again.
                                if (this.selectedBox.BoxType == dstnode.BoxType && this.selectedBox.BoxNumber.Equals(dstnode.BoxNumber))
                                {
                                    // If currently selected node has been selected by user, select it.
                                    treeView1.SelectedNode = dstnode;
                                    break;
                                }
                                dstnode = (BoxTreeNode)dstnode.NextNode;
                            }
                            while (dstnode != null);
                        }
                    }
                }

                // Last chance for selecting the node
                // This would only happen for FAX (box number), instead of the FAX Box type...
                if (treeView1.SelectedNode == null)
                {
                    // If nothing was selected, the fallback picks the root of the selected box's
                    // type. Custom boxes and any unlisted type fall to the custom root.
                    switch (selectedBox.BoxType)
                    {
                        case BoxKind.Fax_Box:
                            treeView1.SelectedNode = nFAX;
                            break;
                        case BoxKind.FaxPolling_Box:
                            treeView1.SelectedNode = nPoll;
                            break;
                        default:
                        case BoxKind.Custom_Box:
                            treeView1.SelectedNode = nCustom;
                            break;
                    }
                }

                #endregion CUSTOM/FAX Shared Box Setup
            }
            catch (Exception)
            {
                // Any exception in the build, such as from a controller call, a failed cast or an
                // empty property list, is shown as the same connection error message.
                if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    MessageBox.Show(ResourceService.GetString("mes_error_connection"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show(ResourceService.GetString("mes_error_connection"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                // The tree is cleared and the box commands are disabled, as in the
                // connection-error branch, before false is returned.
                treeView1.Nodes.Clear();                
                addBoxToolStripMenuItem.Enabled = false;
                removeToolStripMenuItem1.Enabled = false;
                propertiesToolStripMenuItem1.Enabled = false;
                removeToolStripMenuItem2.Enabled = false;
                propertiesToolStripMenuItem2.Enabled = false;
                toolStripButton1.Enabled = false;
                toolStripButton2.Enabled = false;
                toolStripButton3.Enabled = false;
                authentication = false;
                return authentication;                
            }

            // Only a complete build reaches this point, and ItemCount runs before true is
            // returned.
            ItemCount();

            return true; // success
        }

        /// <summary>
        /// Worker-thread body for the error window that RefreshWindow opens. It reads the message
        /// stored under ERROR_DIALOG_STRING and shows it under an error header with the error icon.
        /// </summary>
        private void ShowErrorDialog(object threadData)
        {
            Hashtable hash = (Hashtable)threadData;
            IProgressSender progress = (IProgressSender)hash["progress-sender"];
            string errorMessage = (string)hash[DocumentBoxForm.ERROR_DIALOG_STRING];

            // The header, the message, the progress reset and the opened details are sent in this
            // order before the thread is marked finished.
            progress.SetHeaderText(LocalizeManager.GetLocalized("mes_error_has_occurred"));
            progress.SendMessage(errorMessage, ProgressSenderIconList.error);
            progress.ResetProgress();
            progress.OpenDetails();
            // This method calls ThreadFinished without the CloseProgress call that DownloadWorker
            // makes after it.
            progress.ThreadFinished();
        }

        private void ShowPreviewToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Switching Back to Default Setting
            splitContainer2.SplitterDistance = splitContainer2.Height / 2; // we halve it
            // The splitter goes back to half the container height, so a height of 600 gives a
            // distance of 300. With Panel1 fixed, the top panel keeps its height when the form is
            // resized, and the lower panel takes up the change.
            splitContainer2.FixedPanel = FixedPanel.Panel1;
        }

        private void HidePreviewToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Moving the splitter to the full height leaves the lower panel as small as the
            // container permits. Fixing Panel2 then keeps that lower panel at its small size when
            // the form is resized.
            splitContainer2.SplitterDistance = splitContainer2.Height;
            splitContainer2.FixedPanel = FixedPanel.Panel2;
        }

        #endregion Private Method
    }
}
