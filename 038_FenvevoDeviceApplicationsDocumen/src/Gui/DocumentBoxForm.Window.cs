/*
 * Builds and drives the document box window. The constructor reads seven device settings through
 * LoadValues, fetches the user list and fills the box tree; the handlers then share the fields
 * selectedBox, selectedDocument and docList. Selecting a tree node clears the document grid and
 * the preview, asks for a box password when one is required and not yet held on the node, then
 * loads that box's documents into documentBoxDataSet.Box, which the grid shows through a
 * BindingSource. Add and Properties both go through EditBox, which opens UpdateBox on a copy of
 * the boxes and users and sends its result to the device. Every box command ends with
 * RefreshWindow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Device.Controllers.DocumentBoxController;
using Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceMultiSetService.Services;
using Fenvevo.Device.Applications.MultiSet.Gui;

namespace Fenvevo.Device.Applications.DocumentBox.Gui
{
    /// <summary>
    /// The window's frame: the box tree (RefreshWindow fills it), the document list of the
    /// selected box and the box commands (add, delete, properties: the box dialog UpdateBox).
    /// </summary>
    public partial class DocumentBoxForm
    {
        public DocumentBoxForm(UIController uiController, string dialogKey)
        {
            this.uiController = uiController;
            this.dialogKey = dialogKey;
            // InitializeComponent must run first, because RefreshWindow and the handlers use the
            // tree, grid and data sets it creates.
            InitializeComponent();
            // Each setting falls back to a single "No" when the device gives no values, so none of
            // these lists is empty.
            thumbnailEnable = LoadValues(THUMBNAIL_VALUE);
            previewEnable = LoadValues(PREVIEW_VALUE);
            downloadEnable = LoadValues(DOWNLOAD_VALUE);
            moveEnable = LoadValues(MOVE_VALUE);
            faxColorMode = LoadValues(COLORMODE_WHEN_DOWNLOADING_FROM_FAXBOX);
            isXPSSupportWithBlackAndWhite = LoadValues(XPS_SUPPORT_WITH_BLACK_AND_WHITE);
            documentTypeEnable = LoadValues(XML_DOCUMENTTYPE_PARAM);
            boxNodeList = new BoxTreeNodeList();
            docList = new DocumentListValue();
            userList = new UserListValue();
            // userList is filled here, before the first RefreshWindow; EditBox later copies its
            // users into the box dialog.
            uiController.GetUserList(ref userList);
            // The result of RefreshWindow is kept and exposed to the caller as Authentication.
            authentication = RefreshWindow();
        }

        public bool Authentication
        {
            get { return authentication; }
        }

        public string ModelName
        {
            get { return labelModelName.Text; }
            set { labelModelName.Text = value; Text = ResourceService.GetString("title_doc_box") + " - " + value; }
        }

        public string IPAddress
        {
            get { return labelIPAddress.Text; }
            set { labelIPAddress.Text = value; }
        }

        public BOX_TYPE GetSelectedBoxType()
        {
            // With no selection the switch falls through to the default, so USER_BOX is returned;
            // only fax_box and fax_polling_box map to other types.
            switch (selectedBox == null ? BoxKind.user_box : selectedBox.BoxType)
            {
                case BoxKind.fax_box:
                    return BOX_TYPE.FAX_BOX;
                case BoxKind.fax_polling_box:
                    return BOX_TYPE.POLLING_BOX;
                default:
                    return BOX_TYPE.USER_BOX;
            }
        }

        /// <summary>A device setting's values ("No" where the device does not report it).</summary>
        private List<string> LoadValues(int propertyId)
        {
            ListPropertyEntity property = new ListPropertyEntity(-1);
            property.ValuesPropertyId = propertyId;
            try
            {
                // Any exception from the load is swallowed, and the fallback below applies
                // whenever Values ends up null or empty.
                uiController.fController.LoadSingleProperty(property);
            }
            catch (Exception)
            {
            }
            // For example, a setting reported as "Yes" and "No" is returned as is, while a null or
            // empty list becomes a list holding only "No".
            return property.Values != null && property.Values.Count > 0 ? property.Values : new List<string> { "No" };
        }

        private void ClearDocumentListAndPreviewImage()
        {
            // Clearing the table empties the bound grid; docList, selectedDocument and the preview
            // image are reset along with it, so nothing of the previous box remains.
            documentBoxDataSet.Box.Clear();
            docList = new DocumentListValue();
            selectedDocument = null;
            pictureBox1.Image = null;
        }

        /// <summary>The status line: how many items the selected node shows.</summary>
        private void ItemCount()
        {
            // A node with BoxNumber 0 counts its child nodes, and a box node counts its document
            // rows; for example, 3 child boxes show 3 and a box with 5 documents shows 5.
            int count = treeView1.SelectedNode == null ? 0 : (((BoxTreeNode)treeView1.SelectedNode).BoxNumber == 0 ? treeView1.SelectedNode.Nodes.Count : documentBoxDataSet.Box.Rows.Count);
            toolStripStatusLabel4.Text = count.ToString();
        }

        private void TreeView1AfterSelect(object sender, TreeViewEventArgs e)
        {
            selectedBox = (BoxTreeNode)e.Node;
            ClearDocumentListAndPreviewImage();
            // BoxNumber 0 marks a node that is not a box. Delete and properties are enabled only
            // for box nodes, and add is disabled while a fax polling box node is selected.
            bool isBox = selectedBox.BoxNumber != 0;
            toolStripButton2.Enabled = toolStripButton3.Enabled = isBox;
            toolStripButton1.Enabled = selectedBox.BoxType != BoxKind.fax_polling_box;
            if (isBox)
            {
                // The password is asked for only while the node holds none; a cancelled dialog
                // returns with the grid left empty and without updating the count.
                if (selectedBox.PassRequired == PasswordRequired.Required && string.IsNullOrEmpty(selectedBox.BoxPassword))
                {
                    using (PasswordDlg dlg = new PasswordDlg(selectedBox.BoxName))
                    {
                        if (dlg.ShowDialog(this) != DialogResult.OK)
                            return;
                        selectedBox.BoxPassword = dlg.Password;
                    }
                }
                // Any failure is reported as a wrong password and clears the stored password, so
                // the next selection asks again.
                RESULT_CODE_TYPE result = uiController.GetDocumentList(selectedBox.BoxType, selectedBox.BoxNumber, selectedBox.BoxPassword, ref docList);
                if (result != RESULT_CODE_TYPE.SUCCESS)
                {
                    selectedBox.BoxPassword = string.Empty;
                    MessageBox.Show(ResourceService.GetString("mes_error_wrong_password"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Every kind but the user box counts as a fax box for convertDataSize.
                bool isFaxBox = selectedBox.BoxType != BoxKind.user_box;
                // Each row gets no thumbnail and an empty DocType; Pages is the page count as
                // text.
                foreach (DocumentValue document in docList.Documents)
                    documentBoxDataSet.Box.AddBoxRow(null, document.DocumentName, uiController.convertDateAndTime(document.DocumentCreated),
                        document.DocumentPage.ToString(), uiController.convertPaperSize(document.DocumentPageSize), uiController.convertColor(document.DocumentColor),
                        uiController.convertResolution(document.DocumentResolution), uiController.convertDataSize((uint)document.DocumentSize, isFaxBox), string.Empty);
            }
            ItemCount();
        }

        private void AddBoxClick(object sender, EventArgs e)
        {
            BoxValue box = new BoxValue();
            // A new box takes the kind of the selected node, or becomes a user box when nothing is
            // selected.
            box.BoxType = selectedBox == null ? BoxKind.user_box : selectedBox.BoxType;
            box.BoxName = string.Empty;
            // a new box belongs to the user logged in (the anonymous user without a login)
            box.BoxOwner = string.IsNullOrEmpty(uiController.UserID) ? uiController.GetAnonymousUser().UserID : uiController.UserID;
            EditBox(box, null);
        }

        private void BoxPropertiesClick(object sender, EventArgs e)
        {
            if (selectedBox == null || selectedBox.BoxNumber == 0)
                return;
            BoxValue box = new BoxValue();
            // The box is read from the device with the node's stored password, and a failure is
            // shown as a wrong password.
            if (uiController.GetBoxInformaiton(selectedBox.BoxType, selectedBox.BoxNumber, selectedBox.BoxPassword, ref box) != RESULT_CODE_TYPE.SUCCESS)
            {
                MessageBox.Show(ResourceService.GetString("mes_error_wrong_password"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The stored password is copied in so that EditBox can later tell whether the dialog
            // changed it.
            box.BoxPassword = selectedBox.BoxPassword;
            EditBox(box, selectedBox);
        }

        /// <summary>The box dialog on a copy of the device's boxes and users; what it accepts goes
        /// to the device as a new box, or as the change of the box of node.</summary>
        private void EditBox(BoxValue box, BoxTreeNode node)
        {
            // The dialog works on this copy, which holds every device box except the one being
            // edited plus all known users, and not on the device.
            FakeDocBoxController boxes = new FakeDocBoxController();
            BoxListValue current = new BoxListValue();
            uiController.GetBoxList(ref current);
            foreach (BoxValue b in current.Boxes)
                if (node == null || b.BoxType != node.BoxType || b.BoxNumber != node.BoxNumber)
                    boxes.Boxes.Addbox(b);
            foreach (UserValue user in userList.Users)
                boxes.Users.AddUser(user);
            BoxValue edited;
            using (UpdateBox dlg = new UpdateBox(uiController, boxes, box))
            {
                dlg.ShowDialog(this);
                edited = dlg.boxEdited;
            }
            // Nothing is sent to the device when the dialog leaves boxEdited null.
            if (edited == null)
                return;
            RESULT_CODE_TYPE result;
            if (node == null)
            {
                // A new box without a number gets the number GetBoxMinNumber reports for its kind.
                if (edited.BoxNumber == 0)
                {
                    int number = 0;
                    uiController.GetBoxMinNumber(edited.BoxType, ref number);
                    edited.BoxNumber = number;
                }
                result = uiController.CreateBox(edited);
            }
            else
            {
                // A null password counts as unchanged, and so does one equal to the node's; for
                // example, node "1111" and result "2222" send passwordChanged as true.
                bool passwordChanged = edited.BoxPassword != null && edited.BoxPassword != node.BoxPassword;
                // The box is addressed by the node's kind, number and old password, while edited
                // carries the new values.
                result = uiController.ModifyBox(node.BoxType, node.BoxNumber.ToString(), node.BoxPassword, edited, passwordChanged);
                // The node keeps the new password whether or not ModifyBox succeeded.
                node.BoxPassword = edited.BoxPassword ?? node.BoxPassword;
            }
            // An id clash gets its own message and any other failure a generic one; RefreshWindow
            // runs in every case.
            if (result != RESULT_CODE_TYPE.SUCCESS)
                MessageBox.Show(ResourceService.GetString(result == RESULT_CODE_TYPE.OVERLAPED_ID_ERROR ? "mes_error_box_already_exist" : "mes_error_fail"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            RefreshWindow();
        }

        private void DeleteBoxClick(object sender, EventArgs e)
        {
            if (selectedBox == null || selectedBox.BoxNumber == 0)
                return;
            if (MessageBox.Show(string.Format(ResourceService.GetString("mes_remove_item"), selectedBox.Text), ResourceService.GetString("title_delete_box"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            RESULT_CODE_TYPE result = uiController.RemoveBox(selectedBox.BoxType, selectedBox.BoxNumber, selectedBox.BoxPassword);
            // REMAINING_DOCUMENT_ERROR gets its own message; any other failure gets the generic
            // one.
            if (result != RESULT_CODE_TYPE.SUCCESS)
                MessageBox.Show(ResourceService.GetString(result == RESULT_CODE_TYPE.REMAINING_DOCUMENT_ERROR ? "mes_error_box_in_use" : "mes_error_fail"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            selectedBox.BoxNumber = 0;
            RefreshWindow();
        }

        private void RefreshClick(object sender, EventArgs e)
        {
            RefreshWindow();
        }

        private void DownloadClick(object sender, EventArgs e)
        {
            DownloadDocument();
        }

        private void DocumentSelectionChanged(object sender, EventArgs e)
        {
            selectedDocument = null;
            // With MultiSelect off, at most one row is selected. selectedDocument becomes the Name
            // of the BoxRow bound to that row, and Download stays enabled only while it is set.
            if (dataGridView1.SelectedRows.Count == 1)
                selectedDocument = ((Fenvevo.Device.Applications.DocumentBox.Properties.DataSources.DocumentBoxDataSet.BoxRow)((DataRowView)dataGridView1.SelectedRows[0].DataBoundItem).Row).Name;
            toolStripButton5.Enabled = selectedDocument != null;
        }

        private void FormClosedLogout(object sender, FormClosedEventArgs e)
        {
            // isFinishing is set before Logout; the window is then removed from WindowManager
            // under the dialogKey it was opened with.
            isFinishing = true;
            uiController.Logout();
            Fenvevo.Device.Applications.CommonDeviceProperties.WindowManager.WindowManager.Instance().RemoveDialogWindow(dialogKey);
        }

        private ToolStripButton Button(string textKey, EventHandler click)
        {
            // Each button shows only text, looked up by resource key, and is added to toolStrip1
            // in call order, which is its order on the bar.
            ToolStripButton button = new ToolStripButton(ResourceService.GetString(textKey));
            button.DisplayStyle = ToolStripItemDisplayStyle.Text;
            button.Click += click;
            toolStrip1.Items.Add(button);
            return button;
        }

        private ToolStripMenuItem MenuItem(ContextMenuStrip menu, string textKey, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(ResourceService.GetString(textKey));
            item.Click += click;
            menu.Items.Add(item);
            return item;
        }

        /// <summary>Plain layout: device line on top, tool bar, the box tree left, the documents right.</summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            documentBoxDataSet = new Fenvevo.Device.Applications.DocumentBox.Properties.DataSources.DocumentBoxDataSet();
            boxListDataSet = new Fenvevo.Device.Applications.DocumentBox.Properties.DataSources.BoxListDataSet();
            documentBoxDataSetBindingSource = new BindingSource(documentBoxDataSet, "Box");
            panel1 = new Panel { Dock = DockStyle.Top, Height = 28 };
            labelModelName = new Label { AutoSize = true, Location = new Point(8, 6) };
            labelIPAddress = new Label { AutoSize = true, Location = new Point(400, 6), Visible = false };
            panel1.Controls.Add(labelModelName);
            panel1.Controls.Add(labelIPAddress);
            toolStrip1 = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            toolStripButton1 = Button("toolbar_add_box", AddBoxClick);
            toolStripButton2 = Button("toolbar_delete_box", DeleteBoxClick);
            toolStripButton3 = Button("toolbar_box_properties", BoxPropertiesClick);
            toolStripButton4 = Button("toolbar_refresh", RefreshClick);
            toolStripButton5 = Button("toolbar_download", DownloadClick);
            toolStripButton5.Enabled = false;
            toolStripSplitButton1 = new ToolStripDropDownButton { Enabled = false, Visible = false };
            toolStrip1.Items.Add(toolStripSplitButton1);
            contextMenuStrip2 = new ContextMenuStrip(components);
            addBoxToolStripMenuItem = MenuItem(contextMenuStrip2, "context_menu_add_box", AddBoxClick);
            removeToolStripMenuItem1 = MenuItem(contextMenuStrip2, "context_menu_delete_box", DeleteBoxClick);
            propertiesToolStripMenuItem1 = MenuItem(contextMenuStrip2, "context_menu_box_properties", BoxPropertiesClick);
            contextMenuStrip3 = new ContextMenuStrip(components);
            removeToolStripMenuItem2 = MenuItem(contextMenuStrip3, "context_menu_delete_box", DeleteBoxClick);
            propertiesToolStripMenuItem2 = MenuItem(contextMenuStrip3, "context_menu_box_properties", BoxPropertiesClick);
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel4 = new ToolStripStatusLabel();
            statusStrip1.Items.Add(toolStripStatusLabel4);
            treeView1 = new TreeView { Dock = DockStyle.Fill, HideSelection = false, ContextMenuStrip = contextMenuStrip2 };
            treeView1.AfterSelect += TreeView1AfterSelect;
            dataGridView1 = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, DataSource = documentBoxDataSetBindingSource,
            };
            dataGridView1.SelectionChanged += DocumentSelectionChanged;
            dataGridView1.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn column in dataGridView1.Columns)
                    column.HeaderText = ResourceService.GetString("column_" + column.DataPropertyName.ToLowerInvariant().Replace("doctype", "doctype").Replace("pagesize", "page_size"));
                if (dataGridView1.Columns.Contains("Thumbnail"))
                    dataGridView1.Columns["Thumbnail"].Visible = false;
            };
            thumbnailView = new DataGridView { Dock = DockStyle.Fill, Visible = false };
            pictureBox1 = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            splitContainer2 = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            splitContainer2.Panel1.Controls.Add(dataGridView1);
            splitContainer2.Panel1.Controls.Add(thumbnailView);
            splitContainer2.Panel2.Controls.Add(pictureBox1);
            splitContainer2.Panel2Collapsed = true;
            splitContainer1 = new SplitContainer { Size = new Size(900, 480), FixedPanel = FixedPanel.Panel1, SplitterDistance = 260, Dock = DockStyle.Fill };
            splitContainer1.Panel1.Controls.Add(treeView1);
            splitContainer1.Panel2.Controls.Add(splitContainer2);
            Controls.Add(splitContainer1);
            Controls.Add(toolStrip1);
            Controls.Add(panel1);
            Controls.Add(statusStrip1);
            ClientSize = new Size(900, 560);
            StartPosition = FormStartPosition.CenterScreen;
            Text = ResourceService.GetString("title_doc_box");
            FormClosed += FormClosedLogout;
        }
    }
}
