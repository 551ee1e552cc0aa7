/*
 * Shows a device's POP3 user accounts as a collapsible section with a list view and a Modify
 * button. RenderPropertyValue fills the list view and the parallel listPOP3User list from the
 * property value. btnModify_Click edits the selected row's user in a dialog, then marks the
 * property changed. GetPropertyValue returns that same list, so dialog edits are what gets read
 * back. Rows and list entries share indexes, so both are always cleared and appended together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.DeviceNetworkSettings.Gui.EditDialogs;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
	public class Pop3UsersSection : PropSectionControl
	{
		/// <summary>
		/// Kept in step with listViewNumbers: row i of the list view shows listPOP3User[i].
		/// </summary>
		private List<Fenvevo.Device.Controllers.DeviceController.Types.POP3User> listPOP3User = 
				new List<Fenvevo.Device.Controllers.DeviceController.Types.POP3User>();
		
		private string sectionId = "Pop3UsersSection";
		
		private Pop3UsersSectionEntBuilder sectionEntityBuilder = new Pop3UsersSectionEntBuilder();
		
		private System.ComponentModel.IContainer components = null;
		private Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible cpnlSection;
		private System.Windows.Forms.FlowLayoutPanel flowPanel;
		private System.Windows.Forms.Panel pnlPop3Users;
		private System.Windows.Forms.Button btnModify;
		private System.Windows.Forms.ListView listViewNumbers;
		private System.Windows.Forms.ColumnHeader columnNumber;
		private System.Windows.Forms.ColumnHeader columnHeaderUserProfile;
		private System.Windows.Forms.ColumnHeader columnHeaderEmailAddress;
		private System.Windows.Forms.ColumnHeader columnHeaderServer;
		private System.Windows.Forms.ColumnHeader columnHeaderLogin;
		private System.Windows.Forms.ColumnHeader columnHeaderUseADOP;
		
		public override string SectionId
		{
			get
			{
				return sectionId;
			}
			set
			{
				sectionId = value;
			}
		}
		
		public override Panel SectionPanel
		{
			get
			{
				return this.cpnlSection;
			}
		}

		protected override Panel FlowPanel
		{
			get { return this.flowPanel; }
		}
		
		public Pop3UsersSection()
		{
			InitializeComponent();
			this.cpnlSection.PanelExpanding += this.cpnlSection_OnPanelExpanding;
		}

		protected override SectionEntity InitSectionEntity()
		{
			pnlPop3Users.Tag = UIProperty.KMWS_POP3_USERS;
			return sectionEntityBuilder.InitSectionEntity(this.MultiSetStyle);
		}
		
		protected override void SetAdditinalMultiSetPanel()
		{
			base.SetStandartAdditinalMultiSetPanel();
		}
		
		/// <summary>
		/// Clears IsPropertyRendered on every section property while rendering, then restores the
		/// saved flags by position and marks this property rendered. The restore assumes Properties
		/// keeps the same order and count during rendering.
		/// </summary>
		protected override void RenderPropertyValue(PropertyEntity property)
		{
			// block rendering of other properties
			SectionEntity sectionEnt = GetSectionEntity();
			List<bool> propsRendered = new List<bool>();
			foreach(PropertyEntity prp in sectionEnt.Properties)
			{
				propsRendered.Add(prp.IsPropertyRendered);
				prp.IsPropertyRendered = false;
			}
			
			if (property.PropertyID == UIProperty.KMWS_POP3_USERS)
			{
				this.listViewNumbers.Items.Clear();
				listPOP3User = new List<Fenvevo.Device.Controllers.DeviceController.Types.POP3User>();
				IEnumerable lstPOPus = property.Value as IEnumerable;
				if (lstPOPus != null)
				{
					int index = 0;
					// index grows for every element, nulls included, so row numbers follow
					// positions in the source list: [u1, null, u3] gives rows numbered 1 and 3,
					// while listPOP3User holds only u1 and u3.
					foreach (Fenvevo.Device.Controllers.DeviceController.Types.POP3User user in lstPOPus)
					{
						index++;
						if (user == null) continue;
						// Expects property to be a ListPropertyEntity; each user gets that
						// entity's Values list.
						user.ListPOPoverSSL = ((ListPropertyEntity)property).Values;
						SetValueToList((Fenvevo.Device.Controllers.DeviceController.Types.POP3User)user.Clone(), index, false);
					}
				}
				else if (this.MultiSetStyle)
				{
					Fenvevo.Device.Controllers.DeviceController.Types.POP3User user = null;
					// With no value in multi-set mode, offers three blank users numbered 1 to 3,
					// each tagged as new.
					for (int i = 1; i < 4; i++ )
					{
						user = new Fenvevo.Device.Controllers.DeviceController.Types.POP3User();
						user.ListPOPoverSSL = ((ListPropertyEntity)property).Values;
						SetValueToList(user, i, true);
					}
				}
				
				// allow rendering properties	
				this.pnlPop3Users.Enabled = true;
				this.flowPanel.Enabled = true;
				this.cpnlSection.Enabled = true;
				this.listViewNumbers.Enabled = true;
				this.EnableButtons();
			}
			else
			{
				base.RenderPropertyValue(property);
			}
			// restore rendering states
			for (int i = 0; i < propsRendered.Count; i++)
				sectionEnt.Properties[i].IsPropertyRendered = propsRendered[i];
			property.IsPropertyRendered = true;
		}
		
		/// <summary>
		/// Adds a six-column row in column-header order and appends the user at the matching list
		/// index. The row's Tag holds isNew, which btnModify_Click passes to the dialog.
		/// </summary>
		private void SetValueToList(Fenvevo.Device.Controllers.DeviceController.Types.POP3User user, int index, bool isNew)
		{
			if (user == null) return;
			ListViewItem item = new ListViewItem(new string[] 
			{
				index.ToString(), 
				Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized(user.EnableMode),
				user.MailAddress, user.ServerName, user.UserName, 
				Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized(user.ApopMode)
			});
			item.Tag = isNew;
			this.listViewNumbers.Items.Add(item);
			this.listPOP3User.Add(user);
		}
		
		private void EnableButtons()
		{
			// Modify works on one user, so it is enabled only when exactly one row is selected.
			this.btnModify.Enabled = (this.listViewNumbers.SelectedItems.Count == 1);
		}
		
		/// <summary>
		/// The dialog gets the user object from listPOP3User. On OK, sub-items 1 to 5 are refreshed
		/// from that object, and column 0 keeps its number. The property is then flagged changed,
		/// and an owning SectionsDialog is notified.
		/// </summary>
		private void btnModify_Click(object sender, System.EventArgs e)
		{
			if (this.listViewNumbers.SelectedItems.Count <= 0) return;
			ListViewItem item = this.listViewNumbers.SelectedItems[0];
			Fenvevo.Device.Controllers.DeviceController.Types.POP3User user 
					= this.listPOP3User[item.Index];
			EditPop3User dialog = new EditPop3User(user);
			if (item.Tag is bool) dialog.isNew = (bool)item.Tag;
			dialog.isMultiSet = this.MultiSetStyle;
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				item.SubItems[1].Text = Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized(user.EnableMode);
				item.SubItems[2].Text = user.MailAddress;
				item.SubItems[3].Text = user.ServerName;
				item.SubItems[4].Text = user.UserName;
				item.SubItems[5].Text = Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized(user.ApopMode);
				
				ListPropertyEntity prop = 
						GetSectionEntity().GetProperty(UIProperty.KMWS_POP3_USERS) as ListPropertyEntity;
				prop.IsChanged = true;
				if (this.Owner is SectionsDialog)
					((SectionsDialog)this.Owner).NotifyAboutPropertyChanged(prop);
			}
			this.EnableButtons();
		}

		private void listViewNumbers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableButtons();
		}

		/// <summary>
		/// Ignores its argument and returns the list filled by RenderPropertyValue, including any
		/// edits made in the dialog.
		/// </summary>
		protected override object GetPropertyValue(PropertyEntity property)
		{
			return listPOP3User;
		}

		/// <summary>
		/// Builds the nesting cpnlSection &gt; flowPanel &gt; pnlPop3Users &gt; (btnModify,
		/// listViewNumbers); sizes, positions and texts come from the resource file.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pop3UsersSection));
			this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlPop3Users = new System.Windows.Forms.Panel();
			this.btnModify = new System.Windows.Forms.Button();
			this.listViewNumbers = new System.Windows.Forms.ListView();
			this.columnNumber = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderUserProfile = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderEmailAddress = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderServer = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderLogin = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderUseADOP = new System.Windows.Forms.ColumnHeader();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlPop3Users.SuspendLayout();
			this.SuspendLayout();
			// 
			// cpnlSection
			// 
			this.cpnlSection.BackColor = System.Drawing.Color.White;
			this.cpnlSection.Collapsed = false;
			this.cpnlSection.Controls.Add(this.flowPanel);
			this.cpnlSection.FocusedTitleColor = System.Drawing.Color.DeepSkyBlue;
			resources.ApplyResources(this.cpnlSection, "cpnlSection");
			this.cpnlSection.Name = "cpnlSection";
			this.cpnlSection.TitleBackColor = System.Drawing.Color.AliceBlue;
			this.cpnlSection.TitleForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// flowPanel
			// 
			resources.ApplyResources(this.flowPanel, "flowPanel");
			this.flowPanel.Controls.Add(this.pnlPop3Users);
			this.flowPanel.Name = "flowPanel";
			// 
			// pnlPop3Users
			// 
			this.pnlPop3Users.Controls.Add(this.btnModify);
			this.pnlPop3Users.Controls.Add(this.listViewNumbers);
			resources.ApplyResources(this.pnlPop3Users, "pnlPop3Users");
			this.pnlPop3Users.Name = "pnlPop3Users";
			// 
			// btnModify
			// 
			this.btnModify.BackColor = System.Drawing.SystemColors.ButtonFace;
			resources.ApplyResources(this.btnModify, "btnModify");
			this.btnModify.Name = "btnModify";
			this.btnModify.UseVisualStyleBackColor = false;
			this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
			// 
			// listViewNumbers
			// 
			this.listViewNumbers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnNumber,
																						this.columnHeaderUserProfile,
																						this.columnHeaderEmailAddress,
																						this.columnHeaderServer,
																						this.columnHeaderLogin,
																						this.columnHeaderUseADOP});
			this.listViewNumbers.FullRowSelect = true;
			this.listViewNumbers.HideSelection = false;
			resources.ApplyResources(this.listViewNumbers, "listViewNumbers");
			this.listViewNumbers.Name = "listViewNumbers";
			this.listViewNumbers.UseCompatibleStateImageBehavior = false;
			this.listViewNumbers.View = System.Windows.Forms.View.Details;
			this.listViewNumbers.SelectedIndexChanged += new System.EventHandler(this.listViewNumbers_SelectedIndexChanged);
			// 
			// columnNumber
			// 
			resources.ApplyResources(this.columnNumber, "columnNumber");
			// 
			// columnHeaderUserProfile
			// 
			resources.ApplyResources(this.columnHeaderUserProfile, "columnHeaderUserProfile");
			// 
			// columnHeaderEmailAddress
			// 
			resources.ApplyResources(this.columnHeaderEmailAddress, "columnHeaderEmailAddress");
			// 
			// columnHeaderServer
			// 
			resources.ApplyResources(this.columnHeaderServer, "columnHeaderServer");
			// 
			// columnHeaderLogin
			// 
			resources.ApplyResources(this.columnHeaderLogin, "columnHeaderLogin");
			// 
			// columnHeaderUseADOP
			// 
			resources.ApplyResources(this.columnHeaderUseADOP, "columnHeaderUseADOP");
			// 
			// Pop3UsersSection
			// 
			this.Controls.Add(this.cpnlSection);
			this.Name = "Pop3UsersSection";
			resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.pnlPop3Users.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// components owns cpnlSection, so disposing the container also releases it.
		/// </summary>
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
