/*
 * Wizard page where the user picks IPv4, IPv6 or both for local-network discovery, and the choice
 * is stored in the wizard's shared Parameters as a LocalNetworkMode. Each time the page becomes
 * visible, it enables each checkbox only if DiscoveryHelper reports that address family as
 * available, then ticks boxes again from Parameters.LocalMode. Pressing Next checks the selection
 * and writes it back. The texts come from MainList's string resources once the designer layout is
 * built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SELLELOR.Applications.MainDialog.GUI;

namespace SELLELOR.Applications.MainDialog.Application.Discovery
{
	internal class LocalNetworkDiscoveryPage : WizardPage
	{
		private System.ComponentModel.IContainer components;
        private CheckBox checkBoxIPv6;
        private CheckBox checkBoxIPv4;
        private Label labelPrompt;
        private Panel panelCenter;
        private Panel panelTop;
		protected Label labelTopDescription;
	    protected Label labelTopCaption;

		public LocalNetworkDiscoveryPage ()
		{
			InitializeComponent ();
			LoadString ();
		}

		private void LoadString ()
		{
			labelTopCaption.Text = MainList.resmgr.GetString ("IDS_DISCOVERY_LOCALNETWORK_TITLE");
			labelTopDescription.Text = "";
			labelPrompt.Text = MainList.resmgr.GetString ("IDS_DISCOVER_SELECT_DISCOVERY_TYPE");
			checkBoxIPv4.Text = MainList.resmgr.GetString ("IDS_IPV4");
			checkBoxIPv6.Text = MainList.resmgr.GetString ("IDS_IPV6");
		}

		private void LocalNetworkDiscoveryDlg_BackClick ( object sender, EventArgs e )
		{
			FillParams ();
		}

		private void FillParams ()
		{
			// Both boxes give Both, only IPv6 gives LinkLocal, and any other case, including none
			// ticked, gives LocalSegment.
			if ( checkBoxIPv4.Checked && checkBoxIPv6.Checked )
				Parameters.LocalMode = LocalNetworkMode.Both;
			else if ( checkBoxIPv6.Checked )
				Parameters.LocalMode = LocalNetworkMode.LinkLocal;
			else
				Parameters.LocalMode = LocalNetworkMode.LocalSegment;
		}

		private int LocalNetworkDiscoveryPage_WizardBack(object sender, WizardPageEventArgs e)
		{
			// Going back leaves Parameters untouched, so a change of ticks that was not confirmed
			// with Next is not saved.
			return 0;
		}

		private int LocalNetworkDiscoveryPage_WizardNext(object sender, WizardPageEventArgs e)
		{
			// With neither box ticked, the page warns the user and returns -1 without saving;
			// otherwise it saves and returns 0.
			if ( !checkBoxIPv4.Checked && !checkBoxIPv6.Checked )
			{
				MessageBox.Show ( this, MainList.resmgr.GetString ("IDS_DISCOVER_NO_TYPE_SELECTED"), this.Text,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return -1;
			}

			FillParams ();
			return 0;
		}

		private void LocalNetworkDiscoveryPage_VisibleChanged(object sender, EventArgs e)
		{
		    if (!Visible) return;
		    checkBoxIPv4.Enabled = DiscoveryHelper.isIPv4Available;
		    checkBoxIPv6.Enabled = DiscoveryHelper.isIPv6Available;

		    if ( Parameters == null ) return;
		    // Only the boxes named by the stored mode are set. For example, with LocalSegment the
		    // IPv6 box keeps whatever state it had. A box whose address family is unavailable is
		    // set unticked.
		    if (Parameters.LocalMode.Equals(LocalNetworkMode.Both))
		    {
		        checkBoxIPv4.Checked = DiscoveryHelper.isIPv4Available;
		        checkBoxIPv6.Checked = DiscoveryHelper.isIPv6Available;
		    }
		    else
		    {
		        if (Parameters.LocalMode.Equals(LocalNetworkMode.LocalSegment))
		    	{
		    		checkBoxIPv4.Checked = DiscoveryHelper.isIPv4Available;
		    	}
		    	else
		    	{
		    		checkBoxIPv6.Checked = DiscoveryHelper.isIPv6Available;
		    	}
		    }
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
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalNetworkDiscoveryPage));
        	this.checkBoxIPv4 = new System.Windows.Forms.CheckBox();
        	this.checkBoxIPv6 = new System.Windows.Forms.CheckBox();
        	this.labelPrompt = new System.Windows.Forms.Label();
        	this.panelCenter = new System.Windows.Forms.Panel();
        	this.panelTop = new System.Windows.Forms.Panel();
        	this.labelTopDescription = new System.Windows.Forms.Label();
        	this.labelTopCaption = new System.Windows.Forms.Label();
        	this.panelCenter.SuspendLayout();
        	this.panelTop.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// checkBoxIPv4
        	// 
        	resources.ApplyResources(this.checkBoxIPv4, "checkBoxIPv4");
        	this.checkBoxIPv4.Name = "checkBoxIPv4";
        	this.checkBoxIPv4.UseVisualStyleBackColor = true;
        	// 
        	// checkBoxIPv6
        	// 
        	resources.ApplyResources(this.checkBoxIPv6, "checkBoxIPv6");
        	this.checkBoxIPv6.Name = "checkBoxIPv6";
        	this.checkBoxIPv6.UseVisualStyleBackColor = true;
        	// 
        	// labelPrompt
        	// 
        	resources.ApplyResources(this.labelPrompt, "labelPrompt");
        	this.labelPrompt.Name = "labelPrompt";
        	// 
        	// panelCenter
        	// 
        	this.panelCenter.Controls.Add(this.labelPrompt);
        	this.panelCenter.Controls.Add(this.checkBoxIPv6);
        	this.panelCenter.Controls.Add(this.checkBoxIPv4);
        	resources.ApplyResources(this.panelCenter, "panelCenter");
        	this.panelCenter.Name = "panelCenter";
        	// 
        	// panelTop
        	// 
        	this.panelTop.BackColor = System.Drawing.SystemColors.Window;
        	this.panelTop.Controls.Add(this.labelTopDescription);
        	this.panelTop.Controls.Add(this.labelTopCaption);
        	resources.ApplyResources(this.panelTop, "panelTop");
        	this.panelTop.Name = "panelTop";
        	// 
        	// labelTopDescription
        	// 
        	resources.ApplyResources(this.labelTopDescription, "labelTopDescription");
        	this.labelTopDescription.Name = "labelTopDescription";
        	// 
        	// labelTopCaption
        	// 
        	resources.ApplyResources(this.labelTopCaption, "labelTopCaption");
        	this.labelTopCaption.Name = "labelTopCaption";
        	// 
        	// LocalNetworkDiscoveryPage
        	// 
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        	this.Controls.Add(this.panelTop);
        	this.Controls.Add(this.panelCenter);
        	resources.ApplyResources(this, "$this");
        	this.Name = "LocalNetworkDiscoveryPage";
        	this.VisibleChanged += new System.EventHandler(this.LocalNetworkDiscoveryPage_VisibleChanged);
        	this.WizardBack += new SELLELOR.Applications.MainDialog.Application.Discovery.WizardPageEventHandler(this.LocalNetworkDiscoveryPage_WizardBack);
        	this.WizardNext += new SELLELOR.Applications.MainDialog.Application.Discovery.WizardPageEventHandler(this.LocalNetworkDiscoveryPage_WizardNext);
        	this.panelCenter.ResumeLayout(false);
        	this.panelCenter.PerformLayout();
        	this.panelTop.ResumeLayout(false);
        	this.ResumeLayout(false);
        }
        #endregion
	}
}
