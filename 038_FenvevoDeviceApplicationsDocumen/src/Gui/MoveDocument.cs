/*
 * Designer-built dialog with a details ListView (full-row select, grid lines), a button and a
 * borderless text box. Placement and text come from the form's resources. The constructor adds the
 * number and name columns after InitializeComponent has created the list.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.DocumentBox.Gui
{
	public class MoveDocument : Form
	{
		public MoveDocument()
		{
			InitializeComponent();

			//Create the column headers 
			lvBox.Columns.Add("No.", 50, HorizontalAlignment.Left);
			lvBox.Columns.Add("Name", 150, HorizontalAlignment.Left);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoveDocument));
			this.lvBox = new System.Windows.Forms.ListView();
			this.button1 = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lvBox
			// 
			this.lvBox.FullRowSelect = true;
			this.lvBox.GridLines = true;
			resources.ApplyResources(this.lvBox, "lvBox");
			this.lvBox.Name = "lvBox";
			this.lvBox.UseCompatibleStateImageBehavior = false;
			this.lvBox.View = System.Windows.Forms.View.Details;
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// textBox1
			// 
			this.textBox1.BackColor = global::System.Drawing.SystemColors.Control;
			this.textBox1.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.Name = "textBox1";
			// 
			// MoveDocument
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.lvBox);
			this.Name = "MoveDocument";
            this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        private System.Windows.Forms.ListView lvBox;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
