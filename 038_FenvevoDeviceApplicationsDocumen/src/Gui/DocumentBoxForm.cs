/*
 * Shows a box's documents as a thumbnail grid that mirrors the form's detail grid, and keeps the
 * two grids' selections in step. The thumbnail grid has one column per detail row: row 0 holds the
 * thumbnail image, and rows 1 to 3 hold the name, created date and size drawn as bitmaps cut to
 * the column width. Nested types hold box tree nodes and a node list that refuses duplicates. A
 * preview helper fetches a page image, signals a ManualResetEvent, then hands the result to the UI
 * thread through Invoke. Other parts export box settings to XML and handle right-click selection
 * and drag in the thumbnail grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Text;
using System.Diagnostics;
using ICSharpCode.Core;

using Fenvevo.Utils.Logging;
using Fenvevo.Device.Services;
using Fenvevo.Device.Controllers.DocumentBoxController;
using Fenvevo.Device.Controllers.DocumentBoxController.ValueObjects;
using Fenvevo.Device.Controllers.DocumentBoxController.Exceptions;
using Fenvevo.Device.Applications.DocumentBox.Gui.Progress;
using Fenvevo.Device.Applications.DocumentBox.Properties.DataSources;

using Fenvevo.Device.Services.MultiSetService;
using Fenvevo.Device.Common;
using Fenvevo.Device.Applications.MultiSet.Gui;

namespace Fenvevo.Device.Applications.DocumentBox.Gui
{
    public partial class DocumentBoxForm : Form
    {
        #region @Private class definition
        /// <summary>
        /// Holds box tree nodes and rejects a node whose box type and box number are already
        /// present, whatever its other fields.
        /// </summary>
        public class BoxTreeNodeList
        {
            #region Private variables
            private List<BoxTreeNode> treeNodes;
            #endregion

            #region Constructor
            public BoxTreeNodeList()
            {
                treeNodes = new List<BoxTreeNode>();
            }

            /// <summary>
            /// Keeps the given list instance itself, so later changes made through either reference
            /// show in both.
            /// </summary>
            public BoxTreeNodeList(List<BoxTreeNode> treeNodes)
            {
                this.treeNodes = treeNodes;
            }
            #endregion

            #region Properties
            public List<BoxTreeNode> TreeNodes
            {
                get { return treeNodes; }
            }
            #endregion

            #region Public functions

            /// <summary>
            /// Throws ArgumentException on a duplicate type and number pair, so check with
            /// IsNodeExists first if a duplicate is possible.
            /// </summary>
            public void AddNode(BoxTreeNode node)
            {
                string pass = string.Empty;
                if (!IsNodeExists(node, ref pass))
                {
                    treeNodes.Add(node);
                }
                else
                {
                    throw new ArgumentException("Cannot add node because it exists in the list.");
                }
            }

            /// <summary>
            /// Stops at the first node that matches on box type and number and writes that node's
            /// password into the ref argument; when nothing matches, the argument is left as passed
            /// in.
            /// </summary>
            public bool IsNodeExists(BoxTreeNode node, ref string password)
            {
                bool isExists = false;
                foreach (BoxTreeNode item in treeNodes)
                {
                    if (item.BoxType == node.BoxType && item.BoxNumber == node.BoxNumber)
                    {
                        password = item.BoxPassword;
                        isExists = true;
                        break;
                    }
                }

                return isExists;
            }

            #endregion Public functions
        }

        /// <summary>
        /// A tree node carrying one box's identity, access settings and owner details; BoxType plus
        /// BoxNumber is the key BoxTreeNodeList matches on.
        /// </summary>
        public class BoxTreeNode : TreeNode
        {
            #region Private variables
            private BoxKind boxType;
            private int boxNumber;

            private string boxPassword;
            private PasswordRequired passRequired;
            private string boxOwner;
            private string boxName;
            private BoxSecurity boxPermission;
            private OWNER_TYPE boxOwnerType;
            #endregion

            #region Constructor
            public BoxTreeNode(string name) : base(name)
            {
                // The password starts empty rather than null, but owner and name stay null until
                // they are set.
                boxPassword = string.Empty;
            }
            #endregion

            #region Properties
            public BoxKind BoxType
            {
                get { return boxType; }
                set { boxType = value; }
            }

            public int BoxNumber
            {
                get { return boxNumber; }
                set { boxNumber = value; }
            }

            public string BoxPassword
            {
                get { return boxPassword; }
                set { boxPassword = value; }
            }

            public PasswordRequired PassRequired
            {
                get { return passRequired; }
                set { passRequired = value; }
            }

            public string BoxOwner
            {
                get { return boxOwner; }
                set { boxOwner = value; }
            }

            public string BoxName
            {
                get { return boxName; }
                set { boxName = value; }
            }

            public BoxSecurity BoxPermission
            {
                get { return boxPermission; }
                set { boxPermission = value; }
            }

            public OWNER_TYPE BoxOwnerType
            {
                get { return boxOwnerType; }
                set { boxOwnerType = value; }
            }
            #endregion
        }

        /// <summary>
        /// Fetches one page preview off the UI thread and passes the downloaded file to the form's
        /// showPreview delegate.
        /// </summary>
        class DocumentPreview
        {
            #region Private variables
            private DocumentBoxForm boxForm;
            private UIController uiController;
            private BoxKind boxType;
            private int boxNumber;
            private string boxPassword;
            private string documentName;
            private int pageNumber;
            private int totalPageNumber;
            /// <summary>
            /// Public so other code can wait on it: it is reset just before the download and set as
            /// soon as GetPreviewImage returns.
            /// </summary>
            public ManualResetEvent mre;
            #endregion

            #region Constructor
            public DocumentPreview(DocumentBoxForm boxForm, UIController uiController, BoxKind boxType, int boxNumber,
                    string boxPassword, string documentName, int pageNumber, int totalPageNumber)
            {
                this.boxForm = boxForm;
                this.uiController = uiController;
                this.boxType = boxType;
                this.boxNumber = boxNumber;
                this.boxPassword = boxPassword;
                this.documentName = documentName;
                this.pageNumber = pageNumber;
                this.totalPageNumber = totalPageNumber;

                mre = new ManualResetEvent(false);
            }
            #endregion

            #region Public functions
            /// <summary>
            /// For a WC2 generation device using SSL no preview is fetched, and in that case the
            /// event is left unsignaled and showPreview is not called.
            /// </summary>
            public void GetPreview()
            {
                bool doGetPreview = true;

                #region WorkAround to avoid display SSL problem when user preview and press cancel button
                switch ( uiController.getDeviceGeneration() )
                {
                    case "WC2":
                        if ( uiController.isUsingSSL() ) {
                            doGetPreview = false; // Connect machine with SSL WC2 series
                        }

                        break;
                    default:
                        doGetPreview = true;
                        break;
                }
                #endregion

                if(doGetPreview)
                {
                    // Reset before the call so a waiter blocks for the whole download, even if
                    // this object was used before.
                    mre.Reset();
                    DownloadFileValue f = new DownloadFileValue();
                    uiController.GetPreviewImage(boxType, boxNumber, boxPassword, documentName, pageNumber, ref f);
                    mre.Set();

                    // Skips handing over the result once the form has started finishing; Invoke
                    // blocks this thread until showPreview has run on the UI thread.
                    if (!boxForm.isFinishing)
                    {
                        Debug.WriteLine("###########showPreview IN");
                        boxForm.Invoke(boxForm.showPreview, f);
                        Debug.WriteLine("###########showPreview OUT");
                    }
                }
            }
            #endregion

        }

        private delegate PasswordDlg CreatePasswordDlgHandler(string boxInfo);
        private delegate DialogResult DialogHandler();

        /// <summary>
        /// Which of the two document views is shown.
        /// </summary>
        public enum ViewStyle
        {
            Detail = 0x00,
            Thumbnail = 0x01
        }

        /// <summary>
        /// Each member's value is its zoom percentage, from 25 to 400.
        /// </summary>
        public enum Zoom
        {
            zoom25 = 25,
            zoom50 = 50,
            zoom75 = 75,
            zoom100 = 100,
            zoom125 = 125,
            zoom150 = 150,
            zoom200 = 200,
            zoom400 = 400
        }

        public delegate void ShowPreviewDelegate(DownloadFileValue file);
        #endregion

        #region [thumbnail view]
        /// <summary>
        /// Rebuilds the thumbnail grid from dataGridView1's bound rows, so thumbnail column i
        /// always stands for detail row i. The other handlers rely on that mapping.
        /// </summary>
        private void LoadItemsInThumbnailPanel()
        {
            thumbnailView.Columns.Clear();

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                DataRowView drv = (DataRowView)row.DataBoundItem;
                DocumentBoxDataSet.BoxRow boxrow = (DocumentBoxDataSet.BoxRow)drv.Row;
                DataGridViewImageColumn col = new DataGridViewImageColumn();
                thumbnailView.Columns.Add(col);
            }

            // Rows are added only after the columns exist; with no documents the grid keeps no
            // columns and its old rows are not replaced.
            if (thumbnailView.Columns.Count > 0)
            {
                thumbnailView.Rows.Clear();
                thumbnailView.Rows.Add();
                thumbnailView.Rows.Add();
                thumbnailView.Rows.Add();
                thumbnailView.Rows.Add();

                int index = 0;
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    DataRowView drv = (DataRowView)row.DataBoundItem;
                    DocumentBoxDataSet.BoxRow boxrow = (DocumentBoxDataSet.BoxRow)drv.Row;
                    thumbnailView.Rows[0].Cells[index].Value = boxrow.Thumbnail;
                    thumbnailView.Rows[0].Cells[index].ToolTipText = GetThumbnailTooltipText(boxrow);

                    // Every pass sets the shared row 0 height again, so the last document's
                    // thumbnail height plus 5 is the one that stays.
                    thumbnailView.Rows[0].Height = boxrow.Thumbnail.Height + 5;
                    // The width is set before the labels are drawn so that they are cut to it.
                    // Changing a width also raises ThumbnailViewColumnWidthChanged, which draws
                    // rows 1 to 3 again for that column.
                    thumbnailView.Columns[index].Width = boxrow.Thumbnail.Width + 5;
                    thumbnailView.Rows[1].Cells[index].Value = ConvertToImage(boxrow.Name, thumbnailView.Columns[index].Width, row.Selected);

                    thumbnailView.Rows[2].Cells[index].Value = ConvertToImage(boxrow.Created, thumbnailView.Columns[index].Width, row.Selected);
                    thumbnailView.Rows[3].Cells[index].Value = ConvertToImage(boxrow.Size, thumbnailView.Columns[index].Width, row.Selected);

                    thumbnailView.Rows[1].Height = 11;
                    thumbnailView.Rows[2].Height = 11;
                    thumbnailView.Rows[3].Height = 11;

                    index++;
                }
            }
        }


        /// <summary>
        /// Draws a text label on a bitmap sized to fit it. When the label is wider than the cell,
        /// the text is cut in proportion to the extra width and drawn again.
        /// </summary>
        private Bitmap ConvertToImage(string name, int cellWidth, bool selected)
        {
            Bitmap b = null;

            // The 1x1 bitmap exists only to get a Graphics for MeasureString. It is then replaced
            // by a bitmap of the measured size plus 2 pixels, with the earlier bitmap disposed.
            Action<string> action = (displayName) =>
            {
                if (b != null) b.Dispose();
                b = new Bitmap(1, 1);
                Graphics graphics = Graphics.FromImage(b);
                Font font = new Font(this.Font.FontFamily, 11, FontStyle.Regular, GraphicsUnit.Pixel);
                int width = (int)graphics.MeasureString(displayName, font).Width + 2;
                int height = (int)graphics.MeasureString(displayName, font).Height + 2;

                Bitmap scratch = b;
                b = new Bitmap(scratch, width, height);
                graphics.Dispose();
                scratch.Dispose();
                graphics = Graphics.FromImage(b);

                // Selected cells get white text and other cells get black text, to contrast with
                // the grid's selection colour.
                if (selected)
                {
                    graphics.DrawString(displayName, font, Brushes.White, new Point(1, 1));
                }
                else
                {
                    graphics.DrawString(displayName, font, Brushes.Black, new Point(1, 1));
                }
                graphics.Dispose();
                font.Dispose();
            };

            action(name);

            // Example: for a 19-character name measured at 120 pixels in a 60-pixel cell, the
            // ratio is 0.5 and the length is 9, so the label becomes the first 6 characters plus
            // "...". The shortened label is not measured again.
            if (b.Width > cellWidth)
            {
                double ss = (cellWidth / (double)b.Width);
                int length = (int)(name.Length * ss);

                // When fewer than 4 characters would fit, only the ellipsis is drawn.
                if (length < 4) action("...");
                else action(name.Substring(0, length - 3) + "...");
            }

            return b;
        }

        /// <summary>
        /// Builds one tooltip line per field, each from a format resource filled with a single
        /// value, then trims the trailing newline.
        /// </summary>
        private string GetThumbnailTooltipText(DocumentBoxDataSet.BoxRow row)
        {
            StringBuilder builder = new StringBuilder();
            Action<string[]> appendTooltip = (arr) =>
            {
                builder.AppendLine(string.Format(ResourceService.GetString(arr[0]), arr[1]));
            };

            appendTooltip(new string[] { "tooltip_filename", row.Name });
            appendTooltip(new string[] { "tooltip_datecreated", row.Created });
            appendTooltip(new string[] { "tooltip_pages", row.Pages });

            // Both backup FID box kinds leave out the size line, and below also the colour and
            // page size lines.
            if (selectedBox.BoxType != BoxKind.BackupFIDBox && selectedBox.BoxType != BoxKind.BackupSystemFIDBox)
            {
                appendTooltip(new string[] { "tooltip_docsize", row.Size });
            }

            appendTooltip(new string[] { "tooltip_resolution", row.Resolution });

            if (selectedBox.BoxType != BoxKind.BackupFIDBox && selectedBox.BoxType != BoxKind.BackupSystemFIDBox)
            {
                appendTooltip(new string[] { "tooltip_color", row.Color });
                appendTooltip(new string[] { "tooltip_pagesize", row.PageSize });
            }

            return builder.ToString().Trim();
        }

        /// <summary>
        /// Column index is used as the detail row index, so this handler only does anything after
        /// the rows have been added and depends on the column order built by
        /// LoadItemsInThumbnailPanel.
        /// </summary>
        private void ThumbnailViewColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (thumbnailView.Rows.Count > 0)
            {
                DataRowView drv = (DataRowView)dataGridView1.Rows[e.Column.Index].DataBoundItem;
                DocumentBoxDataSet.BoxRow row = (DocumentBoxDataSet.BoxRow)drv.Row;
                thumbnailView.Rows[1].Cells[e.Column.Index].Value = ConvertToImage(row.Name, e.Column.Width, e.Column.Selected);
                thumbnailView.Rows[2].Cells[e.Column.Index].Value = ConvertToImage(row.Created, e.Column.Width, e.Column.Selected);
                thumbnailView.Rows[3].Cells[e.Column.Index].Value = ConvertToImage(row.Size, e.Column.Width, e.Column.Selected);
            }
        }

        /// <summary>
        /// Mirrors the row 0 cell selection of every thumbnail column onto the matching detail row.
        /// The labels of the column that raised the event are drawn again with its new selected
        /// state, so the text colour follows the selection.
        /// </summary>
        private void ThumbnailViewColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
        {
            if (e.StateChanged == DataGridViewElementStates.Selected)
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    DataRowView drv = (DataRowView)dataGridView1.Rows[i].DataBoundItem;
                    DocumentBoxDataSet.BoxRow row = (DocumentBoxDataSet.BoxRow)drv.Row;

                    if (thumbnailView.Rows[0].Cells[i].Selected && !dataGridView1.Rows[i].Selected)
                    {
                        dataGridView1.Rows[i].Selected = true;
                        // The labels are drawn only when the grid has all four rows, which
                        // protects the row 1 to 3 indexes.
                        if (thumbnailView.Rows.Count == 4)
                        {
                            thumbnailView.Rows[1].Cells[e.Column.Index].Value = ConvertToImage(row.Name, e.Column.Width, e.Column.Selected);
                            thumbnailView.Rows[2].Cells[e.Column.Index].Value = ConvertToImage(row.Created, e.Column.Width, e.Column.Selected);
                            thumbnailView.Rows[3].Cells[e.Column.Index].Value = ConvertToImage(row.Size, e.Column.Width, e.Column.Selected);
                        }
                    }

                    if (!thumbnailView.Rows[0].Cells[i].Selected && dataGridView1.Rows[i].Selected)
                    {
                        dataGridView1.Rows[i].Selected = false;
                        if (thumbnailView.Rows.Count == 4)
                        {
                            thumbnailView.Rows[1].Cells[e.Column.Index].Value = ConvertToImage(row.Name, e.Column.Width, e.Column.Selected);
                            thumbnailView.Rows[2].Cells[e.Column.Index].Value = ConvertToImage(row.Created, e.Column.Width, e.Column.Selected);
                            thumbnailView.Rows[3].Cells[e.Column.Index].Value = ConvertToImage(row.Size, e.Column.Width, e.Column.Selected);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the settings of each listed box to an XML file, then passes the saved path to
        /// CoperUtilites.AddChecksum, which must come after the save.
        /// </summary>
        private void ExportToXml(BoxListValue list, string filePath)
        {
            XmlDocument document = new XmlDocument();
            document.AppendChild(document.CreateXmlDeclaration("1.0", null, null));
            XmlElement root = document.CreateElement("BoxMultiSet_v5_2");
            XmlElement boxList = document.CreateElement("BoxListValue");
            XmlElement userList = document.CreateElement("UserListValue");

            XmlElement element = null;

            // Appends a child with the given name and text under the current element; a null value
            // gives empty text. The element variable must be set before each use.
            Action<object[]> appendNode = (args) =>
            {
                XmlNode node = document.CreateNode(XmlNodeType.Element, args[0].ToString(), null);
                node.InnerText = (args[1] == null) ? string.Empty : args[1].ToString();
                element.AppendChild(node);
            };
            foreach (BoxValue item in list.Boxes)
            {
                BoxValue box = new BoxValue();
                // Box details are fetched again with an empty password, and boxes whose fetch does
                // not return SUCCESS are left out of the file without any error.
                if (uiController.GetBoxInformaiton(item.BoxType, item.BoxNumber, string.Empty, ref box) == RESULT_CODE_TYPE.SUCCESS)
                {
                    element = document.CreateElement("BoxValue");
                    appendNode(new object[] { "BoxType", box.BoxType });
                    appendNode(new object[] { "BoxNumber", box.BoxNumber });
                    appendNode(new object[] { "BoxName", box.BoxName });
                    appendNode(new object[] { "BoxOwner", box.BoxOwner });
                    appendNode(new object[] { "BoxOwnerType", box.BoxOwnerType });
                    appendNode(new object[] { "BoxPermission", box.BoxPermission });
                    appendNode(new object[] { "BoxCapacity", box.BoxCapacity });
                    appendNode(new object[] { "BoxFileDeletion", box.BoxFileDeletion });
                    // The password is always written as empty, so exported files carry no box
                    // password.
                    appendNode(new object[] { "BoxPassword", string.Empty });
                    appendNode(new object[] { "OverWrite", box.OverWrite });
                    // BoxDeleteAfterPrint is written only when its Specified flag is set, so the
                    // element may be absent from a box entry.
                    if (box.BoxDeleteAfterPrintSpecified)
                    {
                        appendNode(new object[] { "BoxDeleteAfterPrint", box.BoxDeleteAfterPrint, element });
                    }

                    boxList.AppendChild(element);
                }
            }

            root.AppendChild(boxList);
            document.AppendChild(root);
            document.Save(filePath);
            CoperUtilites.AddChecksum(filePath);
        }

        private void ThumbnailViewCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            //e.RowIndex = -1 ... click into columns
            //e.ColumnIndex = -1 ... click into rows
            if (e.Button == MouseButtons.Right)
            {
                // A right click on a column that is already selected keeps the whole current
                // selection.
                foreach (DataGridViewColumn col in thumbnailView.SelectedColumns)
                {
                    if (col.Index == e.ColumnIndex)
                        return;
                }

                // Otherwise the selection is cleared; a column is selected only when the click
                // landed on a column, since index -1 means the row header.
                foreach (DataGridViewColumn col in thumbnailView.SelectedColumns)
                    col.Selected = false;
                if (e.ColumnIndex >= 0)
                    thumbnailView.Columns[e.ColumnIndex].Selected = true;
            }
        }

        /// <summary>
        /// Starts a move drag of selectedDocument when the left button is held over a cell. This
        /// happens only in a PersonalInbox box and only when at least one column is selected; the
        /// column header row does nothing.
        /// </summary>
        private void ThumbnailViewCellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            if (e.RowIndex == -1)
            {
            }
            else
            {
                if (selectedBox.BoxType == BoxKind.PersonalInbox &&
                    thumbnailView.SelectedColumns.Count > 0)
                {
                    thumbnailView.DoDragDrop(selectedDocument, DragDropEffects.Move);
                }
            }
        }
        #endregion
    }
}
