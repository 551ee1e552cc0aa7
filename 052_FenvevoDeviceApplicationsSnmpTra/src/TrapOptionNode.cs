/*
 * Options page for the SNMP trap listener. The constructor loads the community string and
 * auto-start flag from PropertyService and shows whether the shared SnmpTrap.Instance is
 * listening. Save validates the community text and then writes both settings. The start/stop
 * button toggles the listener and then refreshes the labels.
 */
using System;
using System.Windows.Forms;
using Fenvevo.Core.Workbench;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using ICSharpCode.Core;

namespace Fenvevo.Device.Applications.SnmpTrap
{
	public partial class TrapOptionNode : UserControl, IOptionNode
	{
		/// <summary>
		/// Restricts tbCommunity to the CharPatterns.A1 character set.
		/// </summary>
		readonly TextBoxValueCharSetChecker checker = new TextBoxValueCharSetChecker(CharPatterns.A1);
		public TrapOptionNode()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			checker.RegisterTextBox(tbCommunity);
            loadData();
		}

        public TreeNode GetTreeNode()
        {
            TreeNode node = new TreeNode();
            node.Text = ResourceService.GetString("snmptrap_option");
            node.Tag = pnTrap;
            return node;
        }

        public bool Save()
        {
			// If validation fails, neither setting is stored and the caller receives false.
			if(!checker.CheckAllAndAlarm(true)) return false;
            PropertyService.Set<string>("SnmpTrap.Community", tbCommunity.Text);
			PropertyService.Set<bool>("SnmpTrap.AutoStart", cbAutoStart.Checked);
			return true;
        }

        void loadData()
        {
        	// Falls back to "public" and false when nothing has been stored yet.
        	tbCommunity.Text = PropertyService.Get<string>("SnmpTrap.Community","public");
            cbAutoStart.Checked = PropertyService.Get<bool>("SnmpTrap.AutoStart",false);
			refreshStatus();
        }
        void refreshStatus()
        {
        	if(SnmpTrap.Instance.Listening)
			{
        		lbStatus.Text = ResourceService.GetString("snmptrap_server_running");
        		btnStartStop.Text = ResourceService.GetString("snmptrap_button_stop");
            	// While the listener runs, the community box is locked, because it is only written
            	// when starting.
            	tbCommunity.Enabled = false;
            	lbCommunity.Enabled = false;
			}
			else
			{
        		lbStatus.Text = ResourceService.GetString("snmptrap_server_not_running");
        		btnStartStop.Text = ResourceService.GetString("snmptrap_button_start");
            	tbCommunity.Enabled = true;
            	lbCommunity.Enabled = true;
			}
        }
        public string HelpTopic
        {
		    get{
        		return "21173.html";
        	}
        }
	
		void btnStartStop_Click(object sender, EventArgs e)
		{
			// Holds the intended action at first, then is reused for StartServer's result.
			bool bStart = !SnmpTrap.Instance.Listening;
			if(!bStart)
			{
				try
				{
					// A failed stop is ignored, and refreshStatus then shows whatever Listening
					// reports.
					SnmpTrap.Instance.StopServer();
				}
				catch(Exception)
				{}
			}
			else
			{
            	// The community is stored before StartServer runs, independently of Save.
            	PropertyService.Set<string>("SnmpTrap.Community", tbCommunity.Text);
				bStart = SnmpTrap.Instance.StartServer();
				if(!bStart)
				MessageBox.Show(ResourceService.GetString("snmptrap_starterror"),
				                ResourceService.GetString("snmptrap_title"),
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Hand);
			}
			refreshStatus();
		}
	}
}
