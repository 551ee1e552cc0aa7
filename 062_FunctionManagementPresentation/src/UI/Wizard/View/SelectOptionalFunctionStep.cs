/*
 * Wizard step view that lists optional kits, one row per kit showing its localized type, and
 * reports which kit the user picked. The list allows only one selection and sorts in ascending
 * order by default. Rows are mapped back to kits through the converter, so selection lookups work
 * by kit identity. Selection changes and column-header clicks are forwarded as events, and sorting
 * is left to the caller through ListViewItemSorter, ListViewSortOrder and SortListViewItems.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using FunctionManagement.Controller.Data;
using FunctionManagement.Presentation.Resources.Strings;
using FunctionManagement.Presentation.Utility.Converter;

namespace FunctionManagement.Presentation.UI.Wizard.View
{
	public partial class SelectOptionalFunctionStep : UserControl, IWizardStep
	{
		#region Public Fields

		public event Action SelectedIndexChanged;
		public event Action<int> ListViewColumnClick;

		public string Title { get; private set; }
		public string Subtitle { get; private set; }

		public IComparer ListViewItemSorter
		{
			get { return listViewOptionalFunctions.ListViewItemSorter; }
			set { listViewOptionalFunctions.ListViewItemSorter = value; }
		}

		public SortOrder ListViewSortOrder
		{
			get { return listViewOptionalFunctions.Sorting; }
			set { listViewOptionalFunctions.Sorting = value; }
		}

		#endregion

		#region Construction

		/// <summary>
		/// Created in the constructor, because its getter list uses the instance field
		/// _typeConverter, which a field initializer cannot reference.
		/// </summary>
		private readonly OptionalKitItemToListViewItemConverter _listViewItemConverter;

		private readonly OptionKitTypeToLocalizedStringConverter _typeConverter = ConverterHelper.OptionKitTypeToLocalizedStringConverter;

		public SelectOptionalFunctionStep()
		{
			InitializeComponent();
			InitializeStep();

			// There is one getter, so each row has one text: the kit type as a localized string.
			var getters = new List<Func<IOptionalKit, string>>
				{
					optionalKit => _typeConverter.GetString(optionalKit.Type)
				};

			_listViewItemConverter = new OptionalKitItemToListViewItemConverter(getters);
		}

		private void InitializeStep()
		{
			Title = StringResource.WIZARD_STEP_SELECT_OPTIONAL_FUNCTION_TITLE;
			Subtitle = StringResource.WIZARD_STEP_SELECT_OPTIONAL_FUNCTION_SUBTITLE;
		}

		#endregion

		#region Public Methods

		public void ShowOptionalFunctions(IEnumerable<IOptionalKit> optionalFunctions)
		{
			listViewOptionalFunctions.BeginUpdate();

			listViewOptionalFunctions.Items.Clear();

			foreach (var optionalFunction in optionalFunctions)
			{
				var item = _listViewItemConverter.GetListViewItem(optionalFunction);
				// Index 0 is the only image in the image list, keyed empty.ico.
				item.ImageIndex = 0;

				listViewOptionalFunctions.Items.Add(item);
			}

			listViewOptionalFunctions.EndUpdate();
		}

		public void SelectOptionalFunction(IOptionalKit optionalKit)
		{
			// Every row is either set or cleared, so only the row whose kit is the same object
			// stays selected; passing a kit that is not in the list clears the selection.
			foreach (ListViewItem item in listViewOptionalFunctions.Items)
			{
				item.Selected = _listViewItemConverter.GetAssociatedObject(item) == optionalKit;
			}
		}

		public IList<IOptionalKit> GetSelectedOptionalKitItems()
		{
			return listViewOptionalFunctions.SelectedItems.Cast<ListViewItem>().Select(item => _listViewItemConverter.GetAssociatedObject(item)).ToList();
		}

		public IOptionalKit GetSelectedOptionalKitItem()
		{
			var items = GetSelectedOptionalKitItems();
			// Returns null when nothing is selected; because MultiSelect is off, the list holds at
			// most one kit.
			return items.Any() ? items[0] : null;
		}

		public void SortListViewItems()
		{
			listViewOptionalFunctions.Sort();
		}

		#endregion

		#region Event handlers

		private void ListViewOptionalFunctionsSelectedIndexChanged(object sender, EventArgs e)
		{
			if (SelectedIndexChanged != null)
			{
				SelectedIndexChanged();
			}
		}

		private void ListViewOptionalFunctionsColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (ListViewColumnClick != null)
			{
				ListViewColumnClick(e.Column);
			}
		}

		#endregion
	}
}
