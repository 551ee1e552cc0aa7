/*
 * Lets the user open one of several setting copiers to view and edit it. ViewAndEditSettings picks
 * the path: it returns at once for no copiers, and for one copier it opens that copier's editor
 * directly. For more than one, it fills the combo box with wrappers and shows this dialog modally,
 * and Edit then calls ViewAndEdit on the selected copier.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;


namespace Fenvevo.Device.Applications.CommonMultiSet.Gui.CompositeCopierView
{
	public partial class SelectSettingForViewDlg : Form, IGroupSettingsEditor
	{
		/// <summary>
		/// Wraps a copier so that the combo box lists it by the localized form of its Name, through
		/// ToString.
		/// </summary>
		private class CopierItem
		{
			private IMultiSetCopier _copier;
			
			public CopierItem(IMultiSetCopier copier)
			{
				_copier = copier;
			}
			
			public override string ToString()
			{
				return LocalizeManager.GetLocalized(_copier.Name);
			}
			
			public IMultiSetCopier Copier
			{
				get { return _copier; }
				set { _copier = value; }
			}
		}
		
		List<IMultiSetCopier> settingCopiers;
		
		public SelectSettingForViewDlg()
		{
			InitializeComponent();
		}
		
		void ButtonEditClick(object sender, EventArgs e)
		{
			if(cmbSettingsGroup.SelectedItem is CopierItem)
			{
				CopierItem item = (CopierItem)cmbSettingsGroup.SelectedItem;
				item.Copier.ViewAndEdit();
			}
		}
		
		#region IGroupSettingsEditor implementation
		public void ViewAndEditSettings(List<IMultiSetCopier> copiers)
		{
			// The items are cleared before the count check, so the zero and one cases also leave
			// no entries from an earlier call.
			cmbSettingsGroup.Items.Clear();
			
			if(copiers.Count == 0)
				return;
			
			if(copiers.Count == 1)
			{
				copiers[0].ViewAndEdit();
			}
			else
			{
				settingCopiers = copiers;
				
				foreach(IMultiSetCopier copier in copiers)
					cmbSettingsGroup.Items.Add(new CopierItem(copier));
					
				// Selecting the first item before showing the dialog gives Edit an item to act on
				// at once.
				cmbSettingsGroup.SelectedIndex = 0;
				ShowDialog();
			}
		}
		#endregion
		
	}
}
