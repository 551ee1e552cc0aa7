namespace Fenvevo.Device.Applications.DocumentBox.Gui
{
    public partial class DocumentBoxForm : System.Windows.Forms.Form
    {
        public const string DocumentForPrint = "Printer";
        public const string Scan = "Scan";
        public const int FLAG_PARAM = 2097152;
        private const int DOCUMENTBOXTYPE_VALUE = 2104282;
        private const int THUMBNAIL_VALUE = 2104352;
        private const int PREVIEW_VALUE = 2104353;
        private const int DOWNLOAD_VALUE = 2104367;
        private const int MOVE_VALUE = 2104368;
        private const int COLORMODE_WHEN_DOWNLOADING_FROM_FAXBOX = 2104377;
        private const int XPS_SUPPORT_WITH_BLACK_AND_WHITE = 2104418;
        public const int XML_DOCUMENTTYPE_PARAM = 2104467;
        private const string MOVE_DOCUMENT_NAME = "move_document_name";
        private const string NODE_DESTINATION = "node_destination";
        private const string DOWNLOAD_SELECTED_BOX = "selectedBox";
        private const string DOWNLOAD_DOCUMENT_FORMAT = "format";
        private const string DOWNLOAD_FILE_NAME = "FileName";
        private const string DOWNLOAD_DOCUMENT_INFORMATION = "documentInformation";
        private const string DOWNLOAD_MULTI_PAGE = "multiPage";
        private const string FORM_LOADING_WINDOW = "loadingWindow";
        private const string ERROR_DIALOG_STRING = "errorDialogString";

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelIPAddress;
        private System.Windows.Forms.Label labelModelName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.BindingSource documentBoxDataSetBindingSource;
        private System.Windows.Forms.BindingSource boxListDataSetBindingSource;
        private Fenvevo.Device.Applications.DocumentBox.Properties.DataSources.DocumentBoxDataSet documentBoxDataSet;
        private Fenvevo.Device.Applications.DocumentBox.Properties.DataSources.BoxListDataSet boxListDataSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn boxNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ownerDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource boxesBindingSource;
        private System.Windows.Forms.BindingSource boxListBindingSource;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripDropDownButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem detailToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thumbnailToolStripMenuItem;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStripMenuItem thumbnailToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem addBoxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem2;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton14;
        private System.Windows.Forms.ToolStripMenuItem previewPaneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previousPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nextPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rotateClockwiseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rotateCounterclockwiseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripContainer toolStripContainer2;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.ToolStripButton toolStripButton15;
        private System.Windows.Forms.ToolStripButton toolStripButton16;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxFilter;
        private System.Windows.Forms.ToolStripButton toolStripButton17;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ImageList imageList3;
        private System.Windows.Forms.ToolStripButton toolStripButton18;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.DataGridView thumbnailView;
        private System.Windows.Forms.DataGridViewImageColumn thumbnailDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pagesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pageSizeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resolutionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sizeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn doctypeGridViewTextBoxColumn;

        private UIController uiController;
        private DocumentBoxForm.ViewStyle docViewStyle;
        private DocumentBoxForm.BoxTreeNode selectedBox;
        private string selectedDocument;
        private Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects.DocumentListValue docList;
        private Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects.UserListValue userList;
        private DocumentBoxForm.BoxTreeNodeList boxNodeList;
        public DocumentBoxForm.ShowPreviewDelegate showPreview;
        private int previewPageNumber;
        private System.Drawing.Image imagePreview;
        private DocumentBoxForm.Zoom imageScale;
        private int scale;
        private System.Drawing.Size imageWidthHeight;
        private bool isFinishing;
        private System.ComponentModel.ListSortDirection direction;
        private string dialogKey;
        private bool authentication;
        private System.ComponentModel.ComponentResourceManager resources;
        private System.Windows.Forms.DialogResult progressDialogResult;
        private System.Collections.Generic.List<string> thumbnailEnable;
        private System.Collections.Generic.List<string> previewEnable;
        private System.Collections.Generic.List<string> downloadEnable;
        private System.Collections.Generic.List<string> moveEnable;
        private System.Collections.Generic.List<string> faxColorMode;
        private System.Collections.Generic.List<string> isXPSSupportWithBlackAndWhite;
        private System.Collections.Generic.List<string> documentTypeEnable;
        private bool isSearchIconStart;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
