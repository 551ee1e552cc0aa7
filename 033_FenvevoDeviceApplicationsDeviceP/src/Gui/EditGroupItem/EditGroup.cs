/*
 * Modal dialog that edits or adds a group. It hosts a GroupInfoSection and a RestrictionsSection
 * inside a properties panel, fills both from a GroupValue, and writes the controls back when OK is
 * pressed. The full constructor chains to the parameterless one, so both sections exist before the
 * model, the fax flag and the group are pushed into them. On OK, ValidateControls gates the
 * write-back. If validation fails, a warning appears and the dialog stays open. Otherwise
 * UpdateGroupValue fills a GroupValue, which the caller reads through GroupValue once DialogResult
 * is OK.
 */
#region Imports and using

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ICSharpCode.Core;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DevicePAC.Resources;
using Fenvevo.Device.Controllers.DevicePACController;
using Fenvevo.Device.Controllers.DevicePACController.ModelHandling;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;

#endregion

namespace Fenvevo.Device.Applications.DevicePAC.Gui.EditGroupItem
{
	/// <summary>
	/// Summary description for EditGroup.
	/// </summary>
	public partial class EditGroup : Form
	{
		#region Constructors

		public EditGroup()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Add dynamic controls
			#region Add Dynamic Controls

			var ctrls = new ArrayList(2) {(groupInfoSection = new GroupInfoSection()),
										(restrictionsSection = new RestrictionsSection())};
			// The panel receives both sections and shows them.
			pnlProperties.AddPropertiesSections(this, ctrls);

			// Get other section controls
			foreach (IPropertiesSection section in pnlProperties.Sections)
			{
				// Each section is matched by its exact runtime type, so the two fields end up
				// pointing at the instances the panel holds.
				var ctrl = (UserControl) section;
				if (typeof(GroupInfoSection) == ctrl.GetType())
					groupInfoSection = (GroupInfoSection) section;
				else if (typeof(RestrictionsSection) == ctrl.GetType())
					restrictionsSection = (RestrictionsSection) section;
			}
			#endregion
		}

		/// <summary>
		/// Edits an existing group with no ID list, no model and no fax flag.
		/// </summary>
		public EditGroup(GroupValue pGroupValue, bool pIsOther)
			: this(pGroupValue, pIsOther, null, null, false, false)
		{
		}

		public EditGroup(GroupValue pGroupValue, bool pIsOther, List<uint> pListID, PACModel pModel, bool pIsNew, bool IsFax)
			: this()
		{
			isNew = pIsNew;
			Model = pModel;
			groupValue = pGroupValue;
			isOther = pIsOther;
			listID = pListID;
			// This reads the field that was assigned through Model a few lines above, so that
			// assignment must come first.
			restrictionsSection.Model = model;
			restrictionsSection.IsFAX = IsFax;
			// Both sections are filled from the group. For a new group the caption is then
			// replaced by the add-group text.
			UpdateControls(groupValue);
			if (isNew)
				Text = ResourceService.GetString("pac_dialog_Add_Group");
		}

		#endregion Constructors

		#region Properties

		public GroupValue GroupValue
		{
			get { return groupValue; }
		}

		/// <summary>
		/// Возможно переназначить модель
		/// </summary>
		public PACModel Model
		{
			get { return model; }
			set { model = value; }
		}

		#endregion Properties

		#region Base Class Method Overriding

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

		#endregion Base Class Method Overriding

		#region Member Functions

		/// <summary>
		/// Обновить значения контролов
		/// </summary>
		/// <param name="pGroupValue"></param>
		protected void UpdateControls(GroupValue pGroupValue)
		{
			groupInfoSection.UpdateControls(this, pGroupValue);
			restrictionsSection.UpdateControls(this, pGroupValue);
		}

		/// <summary>
		/// Обновить значения контродла или его создать если входное значения null
		/// </summary>
		/// <param name="pGroupValue"></param>
		/// <returns></returns>
		protected GroupValue UpdateGroupValue(GroupValue pGroupValue)
		{
			// A null input produces a new GroupValue. Each section returns the object it filled.
			// Restrictions are applied before group info, so group info writes last.
			pGroupValue = pGroupValue ?? new GroupValue();
			pGroupValue = restrictionsSection.UpdateGroupValue(pGroupValue);
			pGroupValue = groupInfoSection.UpdateGroupValue(pGroupValue);
			return pGroupValue;
		}

		/// <summary>
		/// Проверить контролы на корректность
		/// </summary>
		/// <returns></returns>
		protected bool ValidateControls()
		{
			bool ok = true;
			// Only the group info section is checked here. For the Other group it registers no
			// checkers, so this returns true.
			ok &= groupInfoSection.Validate();
			return ok;
		}

		#endregion Member Functions

		#region Event Handling

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// If validation fails, groupValue is left untouched and DialogResult is not set, so
			// the dialog stays open.
			if (!ValidateControls())
			{
				// Some fields contain invalid data!
				MessageBox.Show(StringResource.pac_SomeFieldsContainInvalidData, Text,
				                MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// GroupValue returns groupValue, so an existing group is updated in place. When
			// groupValue was null, a new GroupValue is created and stored.
			groupValue = UpdateGroupValue(GroupValue);
			DialogResult = DialogResult.OK;
			Close();
		}

		#endregion Event Handling

		#region Private Data Members

		private const string SectionsPath = "/Fenvevo/DeviceGroups/Sections";
		private Fenvevo.Core.Common.Gui.PropertiesPanel pnlProperties;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// The group being edited. It stays null until the full constructor runs, and after OK it
        /// holds the edited value.
        /// </summary>
        internal GroupValue groupValue = null;
        internal bool isOther = false;
		private bool isNew = false;
        /// <summary>
        /// These IDs are passed to GroupInfoSection, which registers them as exceptions on the ID
        /// box.
        /// </summary>
        internal List<uint> listID = new List<uint>();
		private GroupInfoSection groupInfoSection = null;
	    private RestrictionsSection restrictionsSection = null;
	    private PACModel model = null;
	    #endregion Private Data Members
	}
}
