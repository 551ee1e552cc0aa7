/*
 * Modal dialog for entering up to ten IP address ranges to search. Each Add parses both text boxes
 * and runs isRangeOk. It then appends a start/end row to the list and records any new addresses in
 * an autocomplete history that DiscoveryHelper loads and saves. When a caller has set parameters,
 * Shown copies its ranges into the list, and Search rewrites parameters.Ranges from the list rows
 * before closing with OK. The Search button is enabled only while the list has at least one row.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.ComponentModel;
using System.Collections;
using Fenvevo.Core.Adaptors.Exceptions;

namespace SELLELOR.Applications.MainDialog.Application.Discovery
{
    public class RangeDiscoveryDlg : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnSearch;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Button buttonAdd;
        private Button btnRemove;
        private Label label2;
        private TextBox textBoxEndIP;
        private TextBox textBoxStartIP;
        private Label label1;
        private ListView listViewRanges;
        private ColumnHeader columnHeaderStartIP;
        private ColumnHeader columnHeaderEndIP;
        private Label label3;
        private Label label4;
        private Button btnCancel;

        /// <summary>
        /// One collection backs autocomplete for both text boxes, so an address typed in either box
        /// is offered in both.
        /// </summary>
        protected readonly AutoCompleteStringCollection previousIPs = new AutoCompleteStringCollection();
        /// <summary>
        /// Any exception while reading or casting the stored history is swallowed, which keeps
        /// whatever entries were added before it.
        /// </summary>
        protected void LoadPreviousIPs()
        {
            try
            {
                ArrayList list = DiscoveryHelper.GetPreviousIPs();
                for (int i = 0; i < list.Count; i++)
                {
                    String item = (String)list[i];
                    previousIPs.Add(item);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the whole history every time; failures are ignored, so a save error never stops
        /// the dialog.
        /// </summary>
        protected void SavePreviousIPs()
        {
            try
            {
                ArrayList list = new ArrayList();
                foreach(String ip in previousIPs)
                {
                    list.Add(ip);
                }

                DiscoveryHelper.SavePreviousIPs(list);
            }
            catch (Exception)
            {
            }
        }

		public RangeDiscoveryDlg ()
		{
			InitializeComponent ();
            
            LoadPreviousIPs();

            textBoxStartIP.AutoCompleteCustomSource = previousIPs;
            textBoxEndIP.AutoCompleteCustomSource = previousIPs;
		}

		private void EnableNextButton(bool bEnable)
		{
			btnSearch.Enabled = bEnable;	
		}

		private const int MAX_NETWORKS_COUNT = 10;

		/// <summary>
		/// Set by the caller before the dialog is shown; when it is null, Shown loads nothing and
		/// Search returns OK without writing any ranges.
		/// </summary>
		public DiscoveryParameters parameters;

		/// <summary>
		/// Rows are parsed again, and any row whose text is not a valid address is dropped without
		/// notice, so parameters may hold fewer ranges than the list shows.
		/// </summary>
		private void FillParameters ()
		{
			if ( parameters != null )
			{
				parameters.Ranges.Clear ();
				foreach ( object item in listViewRanges.Items )
				{
					ListViewItem litem = item as ListViewItem;
					IPAddress startIP, endIP;
					if ( litem != null && IPAddress.TryParse (litem.SubItems [0].Text, out startIP)
						&& IPAddress.TryParse (litem.SubItems [1].Text, out endIP) )
					{
						parameters.Ranges.Add ( new IPRange (startIP.ToString(), endIP.ToString()) );
					}
				}
			}

			EnableNextButton ( listViewRanges.Items.Count > 0 );
		}

		private void textBox_TextChanged ( object sender, EventArgs e )
		{
			buttonAdd.Enabled = textBoxStartIP.Text.Length > 0 && textBoxEndIP.Text.Length > 0;
		}

		/// <summary>
		/// Each box is rewritten in IPAddress.ToString form as it parses, so list rows and the
		/// duplicate check compare the same text. The start box is rewritten even if the end box
		/// then fails.
		/// </summary>
		private void buttonAdd_Click ( object sender, EventArgs e )
		{
			if ( listViewRanges.Items.Count < MAX_NETWORKS_COUNT )
			{
				IPAddress startAddress; 
				if ( !IPAddress.TryParse(textBoxStartIP.Text, out startAddress ) )
				{
					MessageBox.Show ( this, "Not valid starting IP", this.Text,
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
					return;
				}
				else
				{
					textBoxStartIP.Text = startAddress.ToString();
				}
				 

				IPAddress endAddress; 
				if ( !IPAddress.TryParse(textBoxEndIP.Text, out endAddress ) )
				{
					MessageBox.Show ( this, "Not valid ending IP", this.Text,
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
					return;
				}
				else
				{
					textBoxEndIP.Text = endAddress.ToString();
				}
				
				if ( isRangeOk ( startAddress, endAddress) )
				{
					ListViewItem newItem = new ListViewItem (new string[] { textBoxStartIP.Text, textBoxEndIP.Text });
					listViewRanges.Items.Add (newItem);
                    // The history is saved at once for each new address, not only when the dialog
                    // closes.
                    if (!previousIPs.Contains(startAddress.ToString()))
                    {
                        previousIPs.Add(startAddress.ToString());
                        SavePreviousIPs();
                    }

                    if (!previousIPs.Contains(endAddress.ToString()))
                    {
                        previousIPs.Add(endAddress.ToString());
                        SavePreviousIPs();
                    }
                }		
			}
			else 
			{
				MessageBox.Show ( this, "Max network reached", "Discovery",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
			}

			EnableNextButton ( listViewRanges.Items.Count > 0 );
		}

		private bool isRangeOk ( IPAddress startAddress, IPAddress endAddress )
		{
			// A range must span more than one address, so a range whose start and end are equal is
			// refused.
			if ( startAddress.Equals (endAddress) )
			{
				MessageBox.Show ( this, "Ending IP should be greater", "Discovery",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return false;
			}

			byte[] start = startAddress.GetAddressBytes();
			byte[] end = endAddress.GetAddressBytes();

			// An IPv4 address gives 4 bytes and an IPv6 address gives 16, so different lengths
			// mean the two ends are of different families.
			if ( start.Length != end.Length )
			{
				MessageBox.Show ( this, "Address version differ", "Discovery",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return false;
			}

			if ( !DiscoveryHelper.IsIPSupported ( startAddress ) ||
				!DiscoveryHelper.IsIPSupported ( endAddress ) )
			{
				MessageBox.Show ( this, "Address not supported", "Discovery",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return false;
			}

			for ( int i=0; i < start.Length; i++ )
			{
				if ( start [i] < end [i] )
					break;
				if ( start [i] > end [i] )
				{
					MessageBox.Show ( this, "Ending IP should be greater", "Discovery",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
					return false;
				}
			}

			// Duplicates are found by exact text match on both ends; an overlapping range with
			// different ends is accepted.
			foreach ( ListViewItem item in listViewRanges.Items )
			{
				if ( item.SubItems.Count > 1 )
				{
					String start_ip = item.SubItems [0].Text;
					String end_ip = item.SubItems [1].Text;
					if ( startAddress.ToString().Equals ( start_ip ) &&
						endAddress.ToString().Equals ( end_ip ) )
					{
						MessageBox.Show ( this, "Range already exist.", "Discovery",
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
						return false;
					}
				}
			}

			return true;
		}

		private void listViewRanges_SelectedIndexChanged ( object sender, EventArgs e )
		{
			btnRemove.Enabled = listViewRanges.SelectedItems.Count > 0;
		}

		private void buttonRemove_Click ( object sender, EventArgs e )
		{
			// Removing an item changes SelectedItems, so the loop always takes the first selected
			// item until none remain.
			while ( listViewRanges.SelectedItems.Count > 0 )
			{
				listViewRanges.Items.Remove ( listViewRanges.SelectedItems [0] );
			}

			EnableNextButton ( listViewRanges.Items.Count > 0 );
		}

		private void RangeDiscoveryDlg_Shown(object sender, EventArgs e)
		{
			if ( parameters != null )
			{
				// Replaces any existing rows with the ranges from parameters; the Search button
				// state is refreshed here only when parameters is set.
				listViewRanges.Items.Clear ();
				foreach ( IPRange range in parameters.Ranges )
				{
					ListViewItem newItem = new ListViewItem (new string[] { range.FirstIP, range.LastIP });
					listViewRanges.Items.Add (newItem);
				}

				EnableNextButton ( listViewRanges.Items.Count > 0 );
			}		
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
            SavePreviousIPs();
			FillParameters ();
			DialogResult = DialogResult.OK;
			Close ();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RangeDiscoveryDlg));
        	this.btnSearch = new System.Windows.Forms.Button();
        	this.groupBox2 = new System.Windows.Forms.GroupBox();
        	this.groupBox1 = new System.Windows.Forms.GroupBox();
        	this.buttonAdd = new System.Windows.Forms.Button();
        	this.btnRemove = new System.Windows.Forms.Button();
        	this.label2 = new System.Windows.Forms.Label();
        	this.textBoxEndIP = new System.Windows.Forms.TextBox();
        	this.textBoxStartIP = new System.Windows.Forms.TextBox();
        	this.label1 = new System.Windows.Forms.Label();
        	this.listViewRanges = new System.Windows.Forms.ListView();
        	this.columnHeaderStartIP = new System.Windows.Forms.ColumnHeader();
        	this.columnHeaderEndIP = new System.Windows.Forms.ColumnHeader();
        	this.label3 = new System.Windows.Forms.Label();
        	this.label4 = new System.Windows.Forms.Label();
        	this.btnCancel = new System.Windows.Forms.Button();
        	this.SuspendLayout();
        	// 
        	// btnSearch
        	// 
        	resources.ApplyResources(this.btnSearch, "btnSearch");
        	this.btnSearch.Name = "btnSearch";
        	this.btnSearch.UseVisualStyleBackColor = true;
        	this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
        	// 
        	// groupBox2
        	// 
        	resources.ApplyResources(this.groupBox2, "groupBox2");
        	this.groupBox2.Name = "groupBox2";
        	this.groupBox2.TabStop = false;
        	// 
        	// groupBox1
        	// 
        	resources.ApplyResources(this.groupBox1, "groupBox1");
        	this.groupBox1.Name = "groupBox1";
        	this.groupBox1.TabStop = false;
        	// 
        	// buttonAdd
        	// 
        	resources.ApplyResources(this.buttonAdd, "buttonAdd");
        	this.buttonAdd.Name = "buttonAdd";
        	this.buttonAdd.UseVisualStyleBackColor = true;
        	this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
        	// 
        	// btnRemove
        	// 
        	resources.ApplyResources(this.btnRemove, "btnRemove");
        	this.btnRemove.Name = "btnRemove";
        	this.btnRemove.UseVisualStyleBackColor = true;
        	this.btnRemove.Click += new System.EventHandler(this.buttonRemove_Click);
        	// 
        	// label2
        	// 
        	resources.ApplyResources(this.label2, "label2");
        	this.label2.Name = "label2";
        	// 
        	// textBoxEndIP
        	// 
        	this.textBoxEndIP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        	this.textBoxEndIP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
        	resources.ApplyResources(this.textBoxEndIP, "textBoxEndIP");
        	this.textBoxEndIP.Name = "textBoxEndIP";
        	this.textBoxEndIP.TextChanged += new System.EventHandler(this.textBox_TextChanged);
        	// 
        	// textBoxStartIP
        	// 
        	this.textBoxStartIP.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        	this.textBoxStartIP.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
        	resources.ApplyResources(this.textBoxStartIP, "textBoxStartIP");
        	this.textBoxStartIP.Name = "textBoxStartIP";
        	this.textBoxStartIP.TextChanged += new System.EventHandler(this.textBox_TextChanged);
        	// 
        	// label1
        	// 
        	resources.ApplyResources(this.label1, "label1");
        	this.label1.Name = "label1";
        	// 
        	// listViewRanges
        	// 
        	this.listViewRanges.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderStartIP,
			this.columnHeaderEndIP});
        	this.listViewRanges.FullRowSelect = true;
        	this.listViewRanges.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        	resources.ApplyResources(this.listViewRanges, "listViewRanges");
        	this.listViewRanges.Name = "listViewRanges";
        	this.listViewRanges.UseCompatibleStateImageBehavior = false;
        	this.listViewRanges.View = System.Windows.Forms.View.Details;
        	this.listViewRanges.SelectedIndexChanged += new System.EventHandler(this.listViewRanges_SelectedIndexChanged);
        	// 
        	// label3
        	// 
        	resources.ApplyResources(this.label3, "label3");
        	this.label3.Name = "label3";
        	// 
        	// label4
        	// 
        	resources.ApplyResources(this.label4, "label4");
        	this.label4.Name = "label4";
        	// 
        	// btnCancel
        	// 
        	resources.ApplyResources(this.btnCancel, "btnCancel");
        	this.btnCancel.Name = "btnCancel";
        	this.btnCancel.UseVisualStyleBackColor = true;
        	this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        	// 
        	// RangeDiscoveryDlg
        	// 
        	resources.ApplyResources(this, "$this");
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.Controls.Add(this.btnCancel);
        	this.Controls.Add(this.label4);
        	this.Controls.Add(this.label3);
        	this.Controls.Add(this.listViewRanges);
        	this.Controls.Add(this.btnSearch);
        	this.Controls.Add(this.groupBox2);
        	this.Controls.Add(this.groupBox1);
        	this.Controls.Add(this.buttonAdd);
        	this.Controls.Add(this.btnRemove);
        	this.Controls.Add(this.label2);
        	this.Controls.Add(this.textBoxEndIP);
        	this.Controls.Add(this.textBoxStartIP);
        	this.Controls.Add(this.label1);
        	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        	this.MaximizeBox = false;
        	this.MinimizeBox = false;
        	this.Name = "RangeDiscoveryDlg";
        	this.Shown += new System.EventHandler(this.RangeDiscoveryDlg_Shown);
        	this.ResumeLayout(false);
        	this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Cancel also saves history; parameters keep the ranges they held.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            SavePreviousIPs();
			DialogResult = DialogResult.Cancel;
        }
    }
}
