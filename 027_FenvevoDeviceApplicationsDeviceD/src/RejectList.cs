/*
 * A property-section control that shows a list of number strings in a list view and lets the user
 * add, edit, delete and sort them. RenderPropertyValue fills the list from a property value and
 * sets itemsMaxCount. GetPropertyValue turns the list back into an ArrayList padded with empty
 * strings up to that count. The add, modify and delete handlers mark propNumbers as changed,
 * notify an owning SectionsDialog, and refresh the buttons. itemsMaxCount is state shared by
 * rendering, the Add button limit and the padding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Core.Common.Gui;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceDefaultProperties.Gui.Fax;
using Fenvevo.Device.Services.DeviceSettings;
using log4net;

namespace Fenvevo.Device.Applications.DeviceDefaultProperties.Gui
{
	public partial class RejectList : PropSectionControl
	{
		private readonly ILog log = LogManager.GetLogger("fenvevo.log");

		private string sectionId = "RejectList";
		/// <summary>
		/// Set only in RenderPropertyValue. It is the item limit that enables the Add button and
		/// the length GetPropertyValue pads its result to.
		/// </summary>
		private int itemsMaxCount;

		/// <summary>
		/// Taken from GetPropertyById during rendering. The edit handlers set IsChanged on it and
		/// pass it to the owner dialog.
		/// </summary>
		private ListPropertyEntity propNumbers;

		private readonly RejectListSectEntBuilder sectionEntityBuilder = new RejectListSectEntBuilder();

		/// <summary>
		/// Toggled by column clicks and reset to Ascending on each render where the panel is
		/// enabled.
		/// </summary>
		private SortOrder numbersOrder = SortOrder.Ascending;

		public RejectList()
		{
			InitializeComponent();
			cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
		}

		public override string SectionId
		{
			get { return this.sectionId; }
			set { this.sectionId = value; }
		}

		public override Panel SectionPanel
		{
			get { return this.cpnlSection; }
		}

		protected override Panel FlowPanel
		{
			get { return flowPanel; }
		}

		protected override SectionEntity InitSectionEntity()
		{
			this.pnlNumbersList.Tag = UIProperty.FAX_REJECTNUMBER;
			return this.sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
		}

		protected override void RenderPropertyValue(PropertyEntity property)
		{
			PropertyEntity property1 = GetPropertyById(UIProperty.FAX_REJECTNUMBER);
			if (property1 is ListPropertyEntity)
			{
				this.propNumbers = (ListPropertyEntity) property1;
			}

			//suppress record ms property changed event leads to set default values
			SectionEntity sectionEntity = GetSectionEntity();
			// Each flag is saved by position and restored by the same index at the end, so the
			// section's property order must not change while rendering.
			List<bool> isPropertyRenderedList = new List<bool>();
			foreach (PropertyEntity propertyEntity in sectionEntity.Properties)
			{
				isPropertyRenderedList.Add(propertyEntity.IsPropertyRendered);
				propertyEntity.IsPropertyRendered = false;
			}

			try
			{
				// Only for logging. A value that is not an IList makes the cast throw, and the
				// empty catch skips just the log line.
				int count = ((IList) property.Value).Count;
				log.DebugFormat("RejectList.RenderPropertyValue(): PropertyID={0} ItemCount:{1}", property.PropertyID, count);
			}
			catch
			{
			}

			IEnumerable collection = property.Value as IEnumerable;

			this.listViewNumbers.Items.Clear();
			this.itemsMaxCount = 0;

			bool hasMaxCount = false;
			ListPropertyEntity listProperty = property as ListPropertyEntity;
			if (listProperty != null && listProperty.Values != null)
			{
				// The first entry of Values is read as the limit, for example "20" gives 20.
				this.itemsMaxCount = Convert.ToInt32(listProperty.Values[0]);
				hasMaxCount = true;
			}
			if (hasMaxCount)
			{
				int itemIndex = 0;
				if (collection != null)
				{
					foreach (object o in collection)
					{
						string str = o as string;
						// A one-character NUL string counts as empty and is not shown.
						if (str == "\x0")
						{
							str = string.Empty;
						}
						// itemIndex counts every element, empties included, so the limit applies
						// to source positions. For example, with a limit of 3, the list ["a", "",
						// "b", "c"] shows a and b.
						if (!string.IsNullOrEmpty(str) && itemIndex < this.itemsMaxCount)
						{
							this.listViewNumbers.Items.Add(str);
						}
						itemIndex++;
					}
				}
			}
			else
			{
				if (collection != null)
				{
					foreach(object o in collection)
					{
						// Without a limit from Values, the limit becomes the element count,
						// empties included. For example, ["1", "", "2"] gives a limit of 3 with
						// two items shown, so Add stays enabled.
						this.itemsMaxCount++;
						string str = o as string;
						if (str == "\x0")
						{
							str = string.Empty;
						}
						if (!string.IsNullOrEmpty(str))
						{
							this.listViewNumbers.Items.Add(str);
						}
					}
				}
				else if (MultiSetStyle)
				{
					// With no value at all in multi-set style, the limit falls back to 50.
					this.itemsMaxCount = 50;
				}
			}

			SetPropertyEnabled(property);
			UpdateButtonsState();
			if (pnlNumbersList.Enabled)
			{
				// The assignment also resets numbersOrder, so the next column click sorts
				// descending.
				this.listViewNumbers.ListViewItemSorter = new ListViewItemComparer(numbersOrder = SortOrder.Ascending);
			}

			//resume record state
			for (int i = 0; i < isPropertyRenderedList.Count; i++)
			{
				sectionEntity.Properties[i].IsPropertyRendered = isPropertyRenderedList[i];
			}
			property.IsPropertyRendered = true;
		}

		protected override Object GetPropertyValue(PropertyEntity property)
		{
			// Items with empty text are dropped, then the list is padded with empty strings. For
			// example, a limit of 5 with items a and b gives ["a", "b", "", "", ""]. Nothing is
			// trimmed when there are more items than the limit.
			ArrayList numbers = new ArrayList();
			foreach (ListViewItem item in listViewNumbers.Items)
			{
				string str = item.Text;
				if (str.Length > 0) numbers.Add(str);
			}
			while (numbers.Count < this.itemsMaxCount) numbers.Add(string.Empty);
			return numbers;
		}

		protected override void SetAdditinalMultiSetPanel()
		{
			SetStandartAdditinalMultiSetPanel();
		}

		void ButtonAddClick (object sender, EventArgs e)
		{
			PermitListEdit permitListEdit = new PermitListEdit();
			permitListEdit.SetEmptyCheker();
			PreparePermitListEdit(permitListEdit);
			permitListEdit.Text = LocalizeManager.GetLocalized("FaxAddNumber");
			permitListEdit.Caption = LocalizeManager.GetLocalized("FaxNumber");

			permitListEdit.Allowed = this.GetNotEmptyKey();
			if (permitListEdit.ShowDialog(this) == DialogResult.OK)
			{
				// The trimmed text is stored. With a sorter set, the list view places the new item
				// in sort order.
				ListViewItem item1 = this.listViewNumbers.Items.Add(permitListEdit.EditText.Trim());
				SetSelectingItem(item1);
				this.propNumbers.IsChanged = true;
				if (Owner is SectionsDialog)
				{
					((SectionsDialog) Owner).NotifyAboutPropertyChanged(propNumbers);
				}
				this.UpdateButtonsState();
			}
		}

		/// <summary>
		/// Focuses the list and makes the new item the only selection, which fires
		/// SelectedIndexChanged and so updates the buttons.
		/// </summary>
		private void SetSelectingItem(ListViewItem newItem)
		{
			if (newItem != null && newItem.ListView != null)
			{
				newItem.ListView.Focus();
				foreach (ListViewItem selectedItem in newItem.ListView.SelectedItems)
				{
					selectedItem.Selected = false;
				}
				newItem.Selected = true;
			}
		}

		void ButtonModifyClick (object sender, EventArgs e)
		{
			// Double-click is wired here as well. It does nothing unless exactly one item is
			// selected.
			if (this.listViewNumbers.SelectedItems.Count == 1)
			{
				ListViewItem selectedItem = this.listViewNumbers.SelectedItems[0];
				PermitListEdit permitListEdit = new PermitListEdit();
				permitListEdit.SetEmptyCheker();
				PreparePermitListEdit(permitListEdit);
				permitListEdit.EditText = selectedItem.Text;
				permitListEdit.Text = LocalizeManager.GetLocalized("FaxEditNumber");
				permitListEdit.Caption = LocalizeManager.GetLocalized("FaxNumber");
				permitListEdit.Allowed = GetNotEmptyKey();
				if (permitListEdit.Allowed.Count > 0)
				{
					// Remove drops only the first matching entry, so the dialog still receives any
					// other items that have the same text.
					permitListEdit.Allowed.Remove(selectedItem.Text);
				}

				if (permitListEdit.ShowDialog(this) == DialogResult.OK)
				{
					selectedItem.Text = permitListEdit.EditText.Trim();
					this.propNumbers.IsChanged = true;
					if (Owner is SectionsDialog)
					{
						((SectionsDialog) Owner).NotifyAboutPropertyChanged(propNumbers);
					}
					this.listViewNumbers.Select();
					this.UpdateButtonsState();
				}
				else
				{
					this.listViewNumbers.Select();
				}
			}
		}

		private List<string> GetNotEmptyKey()
		{
			List<string> res = new List<string>();
			foreach (ListViewItem item in this.listViewNumbers.Items)
			{
				if (string.IsNullOrEmpty(item.Text))
				{
					continue;
				}
				res.Add(item.Text.Trim(new Char[] {' '}));
			}
			return res;
		}			

		void ButtonDeleteClick(object sender, EventArgs e)
		{
			List<ListViewItem> deletedItems = new List<ListViewItem>();
			// Selected items are copied first, because removing from Items changes SelectedItems
			// during the loop.
			for (int i = 0; i < this.listViewNumbers.SelectedItems.Count; i++)
			{
				deletedItems.Add(this.listViewNumbers.SelectedItems[i]);
			}
			foreach (ListViewItem item in deletedItems)
			{
				this.listViewNumbers.Items.Remove(item);
			}
			this.propNumbers.IsChanged = true;
			if (Owner is SectionsDialog)
			{
				((SectionsDialog) Owner).NotifyAboutPropertyChanged(propNumbers);
			}
			this.UpdateButtonsState();
		}

		void ListViewKeysSelectedIndexChanged(object sender, EventArgs e)
		{
			this.UpdateButtonsState();
		}

		private void UpdateButtonsState()
		{
			// While the panel is disabled, the buttons keep whatever state they had.
			if (pnlNumbersList.Enabled)
			{
				// For example, with a limit of 3 and three items, Add is disabled.
				this.btnAdd1.Enabled = this.listViewNumbers.Items.Count < this.itemsMaxCount;
				this.btnModify1.Enabled = this.listViewNumbers.SelectedItems.Count == 1;
				this.btnDelete1.Enabled = this.listViewNumbers.SelectedItems.Count >= 1;
			}
		}

		private void PreparePermitListEdit(PermitListEdit edit)
		{
			edit.ValueType = PermitEditValueType.Number;
		}

		private void ListViewNumbersColumnClick (object sender, ColumnClickEventArgs e)
		{
			// The first click after rendering gives Descending, and sorting uses the clicked
			// column.
			numbersOrder = numbersOrder == SortOrder.Descending ? SortOrder.Ascending : SortOrder.Descending;
			this.listViewNumbers.ListViewItemSorter = new ListViewItemComparer(e.Column, numbersOrder);
		}
	}
}
