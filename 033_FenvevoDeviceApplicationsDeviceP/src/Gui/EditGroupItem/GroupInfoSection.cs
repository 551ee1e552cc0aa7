/*
 * Property section that shows a group's ID, name and administrator or user role. EditGroup uses it
 * to load a GroupValue into text boxes and radio buttons and to read them back. UpdateControls
 * must run before Validate and UpdateGroupValue: it stores the owning dialog, fills the controls
 * and, for an ordinary group, registers the checkers that Validate later runs. For the Other
 * group, the ID and name boxes are disabled and show localized placeholder text, and no checkers
 * are created. In that case Validate returns true, and UpdateGroupValue leaves Id and Name alone.
 */
#region Imports and using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using static Fenvevo.Device.Applications.CommonDeviceProperties.CharSets;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;
using Fenvevo.Device.Services.DeviceSettings;

#endregion

namespace Fenvevo.Device.Applications.DevicePAC.Gui.EditGroupItem
{
	/// <summary>
	/// Summary description for GroupInfoSection.
	/// </summary>
	public class GroupInfoSection : PropSectionControl
	{
		#region Constructors
		public GroupInfoSection()
		{
			sectionId = "GroupInfo";
			editGroup = null;
			components = null;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			#region Initialize Section

			// Initialize Section
			cpnlSection.PanelExpanding -= cpnlSection_OnPanelExpanding;
			// Removing the handler before adding it keeps it subscribed only once.
			cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;

			LoadDataOnInit = true;

			#endregion Initialize Section
		}
		#endregion Constructors

		#region Properties

		public override string SectionId
		{
			get { return sectionId; }
			set { sectionId = value; }
		}

		public override Panel SectionPanel
		{
			get { return cpnlSection; }
		}

		protected override System.Windows.Forms.Panel FlowPanel
		{
			get { return flowPanel; }
		}

		#endregion Properties

		/// <summary>
		/// No SectionEntity backs this section; its values come from GroupValue through
		/// UpdateControls.
		/// </summary>
		protected override SectionEntity InitSectionEntity()
		{
			return null;
		}

		protected override IPropertyController GetFlowController()
		{
			// Returns the shared dummy controller instead of a real property controller.
			return DummyPropertyController.Instance;
		}

		#region Member Functions

		/// <summary>
		/// Обновить значения контролов в соотетсвии со состоянием группы
		/// </summary>
		/// <param name="pEditGroup"></param>
		/// <param name="pGroupValue"></param>
		internal void UpdateControls(EditGroup pEditGroup, GroupValue pGroupValue)
		{
			editGroup = pEditGroup;
			// With a null group only the owning dialog is stored, and the controls keep their
			// designer defaults, with the user role checked.
			if (pGroupValue == null)
				return;
			if (pGroupValue.IsOther)
			{
				textBoxGroupID.Enabled = false;
				textBoxGroupID.Text = LocalizeManager.GetLocalized("pac_group_None");
				textBoxGroupName.Enabled = false;
				textBoxGroupName.Text = LocalizeManager.GetLocalized("pac_group_Other");
			}
			else
			{
				textBoxGroupID.Text = pGroupValue.Id.ToString();
				// An Id of 0 is shown as a blank box rather than "0".
				if (pGroupValue.Id == 0)
					textBoxGroupID.Text = "";
				textBoxGroupName.Text = pGroupValue.Name;
				// The name box accepts characters from the combined UserPasswordLimited and
				// Cyrillic patterns. The ID box gets the N1 character set, an emptiness check and
				// a bounds check.
				checkerName = new TextBoxValueCharSetChecker(CharPatterns.UserPasswordLimited|CharPatterns.Cyrillic);
				checkerName.RegisterTextBox(textBoxGroupName);
				checkerID = new TextBoxValueCharSetChecker(CharPatterns.N1);
				checkerID.RegisterTextBox(textBoxGroupID);
				checkerEmpty = new EmptyStringEditBoxChecker(true);
				checkerEmpty.RegisterTextBox(textBoxGroupID);
				// IDs from 1 through uint.MaxValue pass the bounds check, so 0 falls outside the
				// range.
				checkerIDBounds = new IntegerBoundTextBoxChecker(1, uint.MaxValue);
				checkerIDBounds.RegisterTextBox(textBoxGroupID);
				if(pEditGroup != null && pEditGroup.listID != null)
				{
					// Each listed ID is widened from uint to decimal for the exceptions checker;
					// for example, listID {3, 7} becomes {3, 7}. Without a listID this checker is
					// not registered and stays null.
					List<decimal> list = new List<decimal>();
					foreach (uint t in pEditGroup.listID)
					{
						list.Add(t);
					}
					checkerExceptionsID = new IntExceptionsTextBoxCheker(list);
					checkerExceptionsID.RegisterTextBox(textBoxGroupID);
				}

			}
			// Both radio buttons are set from the group, whether it is the Other group or an
			// ordinary one.
			radioButtonAdmin.Checked = pGroupValue.IsAdministrator;
			radioButtonUser.Checked = pGroupValue.IsUser;
		}

		/// <summary>
		/// Обновить значения контродла или его создать если входное значения null
		/// </summary>
		/// <param name="pGroupValue"></param>
		/// <returns></returns>
		internal GroupValue UpdateGroupValue(GroupValue pGroupValue)
		{
			pGroupValue = pGroupValue ?? new GroupValue();
			if (!pGroupValue.IsOther)
			{
				try
				{
					// If uint.Parse rejects the text, Id keeps its previous value. EditGroup calls
					// this method only after Validate has succeeded.
					pGroupValue.Id = uint.Parse(textBoxGroupID.Text);
				}
				catch (Exception)
				{
				}
				// The name is stored with surrounding whitespace removed; for example, "  Sales "
				// becomes "Sales".
				pGroupValue.Name = textBoxGroupName.Text.Trim();
			}
			// The role is stored only as IsAdministrator, taken from the admin radio button.
			pGroupValue.IsAdministrator = radioButtonAdmin.Checked;
			return pGroupValue;
		}

		/// <summary>
		/// Проверить контролы секции на корректность
		/// </summary>
		/// <returns></returns>
		internal bool Validate()
		{
			// Every registered checker is called, because &= does not stop at the first failure. A
			// null checker leaves ok unchanged.
			var ok = true;
			if (checkerExceptionsID != null)
				ok &= checkerExceptionsID.CheckAllAndAlarm(false);
			if (checkerIDBounds != null)
				ok &= checkerIDBounds.CheckAllAndAlarm(false);
			if (checkerID != null)
				ok &= checkerID.CheckAllAndAlarm(false);
			if (checkerEmpty != null)
				ok &= checkerEmpty.CheckAllAndAlarm(false);
			if (checkerName != null)
				ok &= checkerName.CheckAllAndAlarm(false);
			if (checkerRawUTF8MaxLength != null)
				ok &= checkerRawUTF8MaxLength.CheckAllAndAlarm(false);
			return ok;
		}
		#endregion Member Functions

		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Vars
		/// <summary>
		/// The owning dialog, stored by UpdateControls.
		/// </summary>
		private EditGroup editGroup;
		private string sectionId;
		private TextBoxValueCharSetChecker checkerName = null;
		private TextBoxValueCharSetChecker checkerID = null;
		private EmptyStringEditBoxChecker checkerEmpty = null;
		private IntExceptionsTextBoxCheker checkerExceptionsID = null;
		private IntegerBoundTextBoxChecker checkerIDBounds = null;
		private RawUTF8MaxLengthCheker checkerRawUTF8MaxLength = null;
		#endregion Vars

		#region Components

		/// <summary>
		/// Collapsible panel returned as SectionPanel. It contains flowPanel, which FlowPanel
		/// exposes.
		/// </summary>
		private AutoSizeCollapsible cpnlSection;

		#region Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupInfoSection));
			this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlName = new System.Windows.Forms.Panel();
			this.textBoxGroupID = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxGroupName = new System.Windows.Forms.TextBox();
			this.pnlSubName = new System.Windows.Forms.Panel();
			this.radioButtonUser = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.radioButtonAdmin = new System.Windows.Forms.RadioButton();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.pnlName.SuspendLayout();
			this.panel1.SuspendLayout();
			this.pnlSubName.SuspendLayout();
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
			this.flowPanel.Controls.Add(this.pnlName);
			this.flowPanel.Controls.Add(this.panel1);
			this.flowPanel.Controls.Add(this.pnlSubName);
			this.flowPanel.Name = "flowPanel";
			//
			// pnlName
			//
			this.pnlName.Controls.Add(this.textBoxGroupID);
			this.pnlName.Controls.Add(this.label3);
			resources.ApplyResources(this.pnlName, "pnlName");
			this.pnlName.Name = "pnlName";
			//
			// textBoxGroupID
			//
			resources.ApplyResources(this.textBoxGroupID, "textBoxGroupID");
			this.textBoxGroupID.Name = "textBoxGroupID";
			//
			// label3
			//
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			//
			// panel1
			//
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.textBoxGroupName);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			//
			// label4
			//
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			//
			// textBoxGroupName
			//
			resources.ApplyResources(this.textBoxGroupName, "textBoxGroupName");
			this.textBoxGroupName.Name = "textBoxGroupName";
			//
			// pnlSubName
			//
			this.pnlSubName.Controls.Add(this.radioButtonUser);
			this.pnlSubName.Controls.Add(this.label1);
			this.pnlSubName.Controls.Add(this.radioButtonAdmin);
			resources.ApplyResources(this.pnlSubName, "pnlSubName");
			this.pnlSubName.Name = "pnlSubName";
			//
			// radioButtonUser
			//
			resources.ApplyResources(this.radioButtonUser, "radioButtonUser");
			this.radioButtonUser.Checked = true;
			this.radioButtonUser.Name = "radioButtonUser";
			this.radioButtonUser.TabStop = true;
			this.radioButtonUser.UseVisualStyleBackColor = true;
			//
			// label1
			//
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			//
			// radioButtonAdmin
			//
			resources.ApplyResources(this.radioButtonAdmin, "radioButtonAdmin");
			this.radioButtonAdmin.Name = "radioButtonAdmin";
			this.radioButtonAdmin.UseVisualStyleBackColor = true;
			//
			// GroupInfoSection
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlSection);
			this.Name = "GroupInfoSection";
			resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.pnlName.ResumeLayout(false);
			this.pnlName.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.pnlSubName.ResumeLayout(false);
			this.pnlSubName.PerformLayout();
			this.ResumeLayout(false);
        }
		#endregion Designer generated code
		private System.Windows.Forms.Panel pnlName;
		private System.Windows.Forms.FlowLayoutPanel flowPanel;
		private System.Windows.Forms.Panel pnlSubName;
		/// <summary>
		/// Checkers are registered on this box only for an ordinary group.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxGroupID;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBoxGroupName;
		private System.Windows.Forms.RadioButton radioButtonUser;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radioButtonAdmin;

		#endregion Components
	}
}
