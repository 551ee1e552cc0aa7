/*
 * Wizard step view that lists the devices being processed, updates single rows as their results
 * change, and shows running counts and a progress message. Callers fill the list with ShowDevices
 * and later update rows with UpdateDevice, which finds a row by the device object it was built
 * from, so the same instances must be passed both times. Button and column-header clicks are only
 * forwarded as events. Sorting is done by the caller, who sets ListViewItemSorter and
 * ListViewSortOrder and then calls SortListViewItems.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using FunctionManagement.Presentation.Resources.Strings;
using FunctionManagement.Presentation.UI.Wizard.Model;
using FunctionManagement.Presentation.Utility.Converter;

namespace FunctionManagement.Presentation.UI.Wizard.View
{
	public partial class OperationProcessStep : UserControl, IWizardStep
	{
		#region Public Fields

		public event Action SaveResult;
		public event Action<int> ListViewColumnClick;

		public string Title { get; private set; }
		public string Subtitle { get; private set; }

		public string OptionalFunctionName
		{
			get { return labelOptionalFunctionName.Text; }
			set { labelOptionalFunctionName.Text = value; }
		}

		public IComparer ListViewItemSorter
		{
			get { return listViewDevices.ListViewItemSorter; }
			set { listViewDevices.ListViewItemSorter = value; }
		}

		public SortOrder ListViewSortOrder
		{
			get { return listViewDevices.Sorting; }
			set { listViewDevices.Sorting = value; }
		}

		public Button ButtonSaveResult
		{
			get { return buttonSaveResult; }
		}

		public ProgressBar ProgressBar
		{
			get { return progressBar; }
		}

		#endregion

		#region Construction

		/// <summary>
		/// Builds each list row from a device and keeps the link from the row back to that device,
		/// which UpdateDevice relies on.
		/// </summary>
		private readonly InnerDeviceToListViewItemConverterWithResult _converter = ConverterHelper.InnerDeviceToListViewItemConverterWithResult;

		public OperationProcessStep()
		{
			InitializeComponent();
			InitializeStep();
		}

		private void InitializeStep()
		{
			Title = StringResource.WIZARD_STEP_OPERATION_PROCESS_TITLE;
			Subtitle = StringResource.WIZARD_STEP_OPERATION_PROCESS_SUBTITLE;
		}

		#endregion

		#region Public Methods

		public void ShowDevices(IEnumerable<IInnerDevice> devices)
		{
			// When called from a thread other than the list view's own, the call is run again on
			// that thread through Invoke and this invocation returns.
			if (listViewDevices.InvokeRequired)
			{
				listViewDevices.Invoke(new Action(() => ShowDevices(devices)));
				return;
			}

			// Holds off repainting until EndUpdate, so clearing and refilling a long list draws
			// only once.
			listViewDevices.BeginUpdate();

			listViewDevices.Items.Clear();

			foreach (var device in devices)
			{
				var item = _converter.GetListViewItem(device);
				// Index 0 is the only image in the image list, keyed printer.ico.
				item.ImageIndex = 0;

				listViewDevices.Items.Add(item);
			}

			listViewDevices.EndUpdate();
		}

		public void UpdateDevice(IInnerDevice device)
		{
			if (listViewDevices.InvokeRequired)
			{
				listViewDevices.Invoke(new Action(() => UpdateDevice(device)));
				return;
			}

			// Linear search that compares devices by reference; a device with no row is ignored.
			var item = listViewDevices.Items.Cast<ListViewItem>().FirstOrDefault(x => _converter.GetAssociatedObject(x) == device);
			if (item != null)
			{
				_converter.RefreshListViewItem(item, device);
			}
		}

		public IList<string> GetColumnHeaderNames()
		{
			return listViewDevices.Columns.Cast<ColumnHeader>().Select(column => column.Text).ToList();
		}

		public void SortListViewItems()
		{
			listViewDevices.Sort();
		}

		public void UpdateProgressInfo(OperationStatistics statistics)
		{
			// Counts use the invariant culture; for example, Completed 3 of Total 10 gives labels
			// "3" and "10", and the message format receives 3 and then 10.
			labelTotalCount.Text = statistics.Total.ToString(CultureInfo.InvariantCulture);
			labelCompletedCount.Text = statistics.Completed.ToString(CultureInfo.InvariantCulture);
			labelProcessingCount.Text = statistics.Processing.ToString(CultureInfo.InvariantCulture);
			labelFailedCount.Text = statistics.Failed.ToString(CultureInfo.InvariantCulture);
			labelWaitingCount.Text = statistics.Waiting.ToString(CultureInfo.InvariantCulture);
			labelCanceledCount.Text = statistics.Canceled.ToString(CultureInfo.InvariantCulture);

			labelMessage.Text = string.Format(StringResource.PROGRESS_STRING, statistics.Completed, statistics.Total);
		}

		#endregion

		#region Event handlers

		private void ButtonSaveResultClick(object sender, EventArgs e)
		{
			// With no subscriber the click does nothing.
			if (SaveResult != null)
			{
				SaveResult();
			}
		}

		private void ListViewDevicesColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (ListViewColumnClick != null)
			{
				// Forwards the zero-based index of the clicked column.
				ListViewColumnClick(e.Column);
			}
		}

		#endregion
	}
}
