/*
 * Modal prompt for a single password. The label is built from a resource format filled with the
 * box name, the OK button is disabled whenever the text box becomes empty, and Password receives
 * the typed text only when OK is clicked. On cancel or close it keeps the empty string set in the
 * constructor.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.MultiSet.Gui
{
	public class PasswordDlg : Form
	{
		private Label label1;
		private TextBox tbPassword;
		private Button btnCancel;
		private Button btnOk;
		private string password;
		private IContainer components = null;
		
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}		
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordDlg));
			this.label1 = new System.Windows.Forms.Label();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// tbPassword
			// 
			resources.ApplyResources(this.tbPassword, "tbPassword");
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.TextChanged += new System.EventHandler(this.tbPassword_TextChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// PasswordDlg
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.tbPassword);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PasswordDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#region Constructors
		
		public PasswordDlg(string boxName)
		{
			InitializeComponent();
			
			// The resource string is used as a format, and boxName fills its {0} placeholder.
			string required_mask = ResourceService.GetString("label_enter_password");
			string label_text = string.Format(required_mask, boxName);
			label1.Text = label_text;
			btnCancel.Text = ResourceService.GetString("button_cancel");
			btnOk.Text = ResourceService.GetString("button_ok");
			this.Text = ResourceService.GetString("label_password_title");
			
			Password = string.Empty;
		}

		#endregion
		
		#region Update controll
		public string Password
		{
			get
			{
				return this.password;
			}
			set
			{
				this.password	= value;
			}
		}

		#endregion
		
		#region Event handlers

		/// <summary>
		/// btnOk also has DialogResult.OK, so ShowDialog returns OK after this handler copies the
		/// text.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			Password = tbPassword.Text;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Runs only when the text changes, so it does not set the button's state before the first
		/// keystroke.
		/// </summary>
		private void tbPassword_TextChanged(object sender, EventArgs e)
		{
			if(tbPassword.Text.Length == 0)
			{
				btnOk.Enabled = false;
			}
			else
			{
				btnOk.Enabled = true;
			}
		}

		#endregion
	}
}
