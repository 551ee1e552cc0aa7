namespace FunctionManagement.Presentation.UI.Wizard.View
{
    partial class SelectSourceDeviceStep
    {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectSourceDeviceStep));
            this.listViewDevices = new System.Windows.Forms.ListView();
            this.columnHeaderDisplayName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderIPAddress = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderHostName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDeviceModel = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // listViewDevices
            // 
            resources.ApplyResources(this.listViewDevices, "listViewDevices");
            this.listViewDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDisplayName,
            this.columnHeaderIPAddress,
            this.columnHeaderHostName,
            this.columnHeaderDeviceModel});
            this.listViewDevices.FullRowSelect = true;
            this.listViewDevices.HideSelection = false;
            this.listViewDevices.MultiSelect = false;
            this.listViewDevices.Name = "listViewDevices";
            this.listViewDevices.SmallImageList = this.imageList;
            this.listViewDevices.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewDevices.UseCompatibleStateImageBehavior = false;
            this.listViewDevices.View = System.Windows.Forms.View.Details;
            this.listViewDevices.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListViewDevicesColumnClick);
            this.listViewDevices.SelectedIndexChanged += new System.EventHandler(this.ListViewDevicesSelectedIndexChanged);
            // 
            // columnHeaderDisplayName
            // 
            resources.ApplyResources(this.columnHeaderDisplayName, "columnHeaderDisplayName");
            // 
            // columnHeaderIPAddress
            // 
            resources.ApplyResources(this.columnHeaderIPAddress, "columnHeaderIPAddress");
            // 
            // columnHeaderHostName
            // 
            resources.ApplyResources(this.columnHeaderHostName, "columnHeaderHostName");
            // 
            // columnHeaderDeviceModel
            // 
            resources.ApplyResources(this.columnHeaderDeviceModel, "columnHeaderDeviceModel");
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "printer.ico");
            // 
            // SelectSourceDeviceStep
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewDevices);
            this.Name = "SelectSourceDeviceStep";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listViewDevices;
        private System.Windows.Forms.ColumnHeader columnHeaderDisplayName;
        private System.Windows.Forms.ColumnHeader columnHeaderIPAddress;
        private System.Windows.Forms.ColumnHeader columnHeaderHostName;
        private System.Windows.Forms.ColumnHeader columnHeaderDeviceModel;
        private System.Windows.Forms.ImageList imageList;
    }
}
