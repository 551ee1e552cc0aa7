namespace FunctionManagement.Presentation.UI.Wizard.View
{
	partial class SelectOptionalFunctionStep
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectOptionalFunctionStep));
			this.listViewOptionalFunctions = new System.Windows.Forms.ListView();
			this.columnHeaderFunctionName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// listViewOptionalFunctions
			// 
			resources.ApplyResources(this.listViewOptionalFunctions, "listViewOptionalFunctions");
			this.listViewOptionalFunctions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderFunctionName});
			this.listViewOptionalFunctions.FullRowSelect = true;
			this.listViewOptionalFunctions.HideSelection = false;
			this.listViewOptionalFunctions.MultiSelect = false;
			this.listViewOptionalFunctions.Name = "listViewOptionalFunctions";
			this.listViewOptionalFunctions.SmallImageList = this.imageList;
			this.listViewOptionalFunctions.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewOptionalFunctions.UseCompatibleStateImageBehavior = false;
			this.listViewOptionalFunctions.View = System.Windows.Forms.View.Details;
			this.listViewOptionalFunctions.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListViewOptionalFunctionsColumnClick);
			this.listViewOptionalFunctions.SelectedIndexChanged += new System.EventHandler(this.ListViewOptionalFunctionsSelectedIndexChanged);
			// 
			// columnHeaderFunctionName
			// 
			resources.ApplyResources(this.columnHeaderFunctionName, "columnHeaderFunctionName");
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "empty.ico");
			// 
			// SelectOptionalFunctionStep
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listViewOptionalFunctions);
			this.Name = "SelectOptionalFunctionStep";
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ListView listViewOptionalFunctions;
		private System.Windows.Forms.ColumnHeader columnHeaderFunctionName;
		private System.Windows.Forms.ImageList imageList;
	}
}
