/*
 * Edits one group address entry: its display name, optional subname, index number and the per-type
 * lists of member IDs held in groupAddressValue. The constructor sets up validation, the grid
 * filter and progress cancel. Load then fills the index combo and starts the first member load.
 * Each LoadDataToGrid call queues a thread-pool pass that walks the cache by index. That pass
 * clears the grid through a blocking Invoke and posts each matching member back through
 * BeginInvoke. Adding or deleting members changes the ID arrays directly and then reloads. All
 * loads, progress cancel and closing share loaderSyncObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Fenvevo.Device.Controllers.DeviceAddressBookController;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ValueObjects;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Controllers.DeviceAddressBookController.ModelHandling;
using System.Threading;
using log4net;
using log4net.Core;
using Fenvevo.Device.Applications.CommonDeviceProperties.NetViewerInterface;
using Fenvevo.Device.Applications.CommonDeviceProperties.DeviceSettingsInterface;
using Fenvevo.Device.Applications.CommonDeviceProperties.DeviceConnectionInterface;
using DataGridFilterHandler = Fenvevo.Device.Applications.AddressBookIndividual.DataGridFilterHandler;
using Fenvevo.Device.Applications.CommonDeviceProperties.MultiSetServiceInterface;

namespace Fenvevo.Device.Applications.AddressBook.Gui
{
	public partial class GroupSettings : Form
	{
		/// <summary>
		/// Edits from the name boxes, the number combo and member deletion are written into this
		/// object as they happen. Callers read it back through the GroupAddressValue property.
		/// </summary>
		private GroupAddressValue groupAddressValue;
		private IDeviceAddressBookController controller;
		/// <summary>
		/// LoadDataToGrid brackets each pass with Enter and Exit on this object. Progress cancel
		/// and form closing call TryStopOperation, and the loading loop polls NeedTerminate before
		/// each record.
		/// </summary>
		private UILoaderSyncObject loaderSyncObject;
		private AddressRecordTOCCache cache;
		/// <summary>
		/// Holds localized type names. AddPersonal picks the Type column text with
		/// types[(int)type], so each GroupTypes value must match the slot holding its name.
		/// </summary>
		private string[] types;
		/// <summary>
		/// Stays null unless the subname field is shown, which is why btnOk_Click checks it for
		/// null.
		/// </summary>
		private SubnameChecker subnameCheker;
		private DataGridFilterHandler filter;
		private bool isAddNewGroup;
		private bool isMultiset;

		private static ILog log = LogManager.GetLogger( "fenvevo.log" );

		/// <summary>
		/// ctor.
		/// </summary>
		/// <param name="groupAddressValue">value object for group.</param>
		/// <param name="controller">controller  of AB.</param>
		/// <param name="loaderSyncObject">loader sync object.</param>
		/// <param name="isAddNewGroup">whether the new group is to be added.</param>
		/// <param name="isMultiSetState">whether the ComboBox is enable.</param>
		public GroupSettings( GroupAddressValue groupAddressValue, IDeviceAddressBookController controller, UILoaderSyncObject loaderSyncObject, bool isAddNewGroup, bool isMultiSetState )
		{
			InitializeComponent();

			this.isAddNewGroup = isAddNewGroup;
			this.groupAddressValue = groupAddressValue;
			this.controller = controller;
			this.loaderSyncObject = loaderSyncObject;

			// The five fixed assignments below need GroupTypes to have at least five values, or
			// they throw IndexOutOfRangeException.
			types = new string[Enum.GetValues( typeof( GroupTypes ) ).Length];

			types[0] = LocalizeManager.GetLocalized( "type_mail" );
			types[1] = LocalizeManager.GetLocalized( "type_ftp" );
			types[2] = LocalizeManager.GetLocalized( "type_smb" );
			types[3] = LocalizeManager.GetLocalized( "type_fax" );
			types[4] = LocalizeManager.GetLocalized( "type_ifax" );

			cache = new AddressRecordTOCCache( controller );

			emptyChecker.RegisterTextBox( txtName );

			isMultiset = isMultiSetState;
			AddressBookModel.DeviceGenerations generation;

			// If the model can't be read, the generation falls back to Fax, which takes the branch
			// that hides the subname.
			try
			{
				generation = controller.GetModel().DeviceGeneration;
			}
			catch
			{
				// default for fax
				generation = AddressBookModel.DeviceGenerations.Fax;
			}

			// The subname is shown, required and checked only for Engine3 or Engine4 devices under
			// a Japanese, Chinese or Korean locale. Otherwise its panel and grid column are
			// hidden.
			if ( ( AddressBookModel.DeviceGenerations.Engine3 == generation ||
				AddressBookModel.DeviceGenerations.Engine4 == generation ) &&
				LocaleChecker.IsJapanChineseKorean
				)
			{
				emptyChecker.RegisterTextBox( textBoxSubname );

				subnameCheker = new SubnameChecker();
				subnameCheker.RegisterTextBox( textBoxSubname );
			}
			else
			{
				splitContainer.Panel2.Visible = false;
				gridMembers.Columns[subnameDataGridViewTextBoxColumn.Index].Visible = false;
			}

			// With no rows yet, Delete starts disabled, and the filter controls stay disabled
			// unless filter text is present.
			UpdateButtonsState();

			filter = new DataGridFilterHandler( gridMembers, toolStripComboBoxFilter, toolStripTextBoxFilter, toolStripButtonApplyFilter );
			filter.FilterChanged += new EventHandler( filter_FilterChanged );

			progress.Canceled += new System.EventHandler( progress_Canceled );
		}

		// access to info about group
		public GroupAddressValue GroupAddressValue
		{
			get
			{
				return groupAddressValue;
			}
		}

		private void btnOk_Click( object sender, EventArgs e )
		{
			// The && short-circuits, so the subname checker runs only if the empty-field check
			// passed. Setting DialogResult closes the modal dialog; on failure an error box is
			// shown and the dialog stays open.
			bool result = true;

			if ( null != emptyChecker )
				result = result && emptyChecker.CheckAllAndAlarm( false );

			if ( null != subnameCheker )
				result = result && subnameCheker.CheckAllAndAlarm( false );

			if ( result )
				DialogResult = DialogResult.OK;
			else
				TextBoxValueChecker.ShowErrorMessageBox( Text );
		}

		private void btnCancel_Click( object sender, EventArgs e )
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void progress_Canceled( object sender, System.EventArgs e )
		{
			// This only requests a stop; the loading loop sees it at the next index and breaks.
			loaderSyncObject.TryStopOperation( false );
		}

		private void toolStripButton_Add_Click( object sender, EventArgs e )
		{
			// The child dialog gets the same group value, cache and sync object. The grid is
			// reloaded after it closes, whatever its result.
			AddGroupMembers addGroupMembers = new AddGroupMembers( controller, controller.GetModel().DeviceGeneration, groupAddressValue, controller.GetModel(), cache, loaderSyncObject );

			addGroupMembers.ShowDialog();
			LoadDataToGrid();
		}

		private void toolStripButton_Delete_Click( object sender, EventArgs e )
		{
			DialogResult result = MessageBox.Show( LocalizeManager.GetLocalized( "AbDeleteConfirm" ), LocalizeManager.GetLocalized( "AbDeleteConfirmHeader" ), MessageBoxButtons.YesNo, MessageBoxIcon.Question );

			if ( DialogResult.Yes == result )
			{
				// For each selected row, the Number cell gives the id and the IType cell picks
				// which ID array loses it. The same id listed under another type is kept.
				Int32 id = 0;

				foreach ( DataGridViewRow row in gridMembers.SelectedRows )
				{
					id = Int32.Parse( row.Cells[numberDataGridViewTextBoxColumn.Index].Value.ToString() );

					switch ( ( (GroupTypes)row.Cells[iTypeDataGridViewTextBoxColumn.Index].Value ) )
					{
						case GroupTypes.Fax:
							groupAddressValue.IdFAX = removeFromArray( groupAddressValue.IdFAX, id );
						break;

						case GroupTypes.FTP:
							groupAddressValue.IdFTP = removeFromArray( groupAddressValue.IdFTP, id );
						break;

						case GroupTypes.IFax:
							groupAddressValue.IdIFax = removeFromArray( groupAddressValue.IdIFax, id );
						break;

						case GroupTypes.Mail:
							groupAddressValue.IdMail = removeFromArray( groupAddressValue.IdMail, id );
						break;

						case GroupTypes.SMB:
							groupAddressValue.IdSMB = removeFromArray( groupAddressValue.IdSMB, id );
							break;
					}
				}

				LoadDataToGrid();
			}
		}

		private void GroupSettings_Load( object sender, EventArgs e )
		{
			// Switches off the Fill sizing set in the designer before the grid is filled.
			typeDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;

			txtName.Text = groupAddressValue.DisplayName;
			textBoxSubname.Text = groupAddressValue.DisplayNameKana;

			// GetUnusedIndexes is asked for indexes here. Remove(-1) drops only the first -1,
			// which is then reinserted at the front for a new group. For an existing group, its
			// own Id goes first instead so it stays selectable.
			List<Int32> indexes = null;
			if ( isAddNewGroup )
			{
				indexes = controller.GetUnusedIndexes( true, true );
				indexes.Remove( -1 );
				indexes.Insert( 0, -1 );
				cmbxNumber.Enabled = true;
			}
			else
			{
				indexes = controller.GetUnusedIndexes( true, true );
				indexes.Remove( -1 );
				indexes.Insert( 0, groupAddressValue.Id );
				cmbxNumber.Enabled = isMultiset;
			}

			cmbxNumber.Items.Clear();
			// Non-positive indexes are shown as AutoString. For example, the list [-1, 5, 7]
			// becomes Auto, "5", "7".
			foreach ( Int32 index in indexes )
				if ( 0 < index )
					cmbxNumber.Items.Add( index.ToString() );
				else
					cmbxNumber.Items.Add( AddressBookPropertyController.AutoString );
			// An Id of 0 or below selects Auto; this setting fires
			// cmbxNumber_SelectedIndexChanged, which writes the Id back.
			if ( groupAddressValue.Id <= 0 )
				cmbxNumber.SelectedItem = AddressBookPropertyController.AutoString;
			else
				cmbxNumber.SelectedItem = groupAddressValue.Id.ToString();

			LoadDataToGrid();
		}

		private void txtName_TextChanged( object sender, EventArgs e )
		{
			// Trimmed text is stored on every keystroke, so the value object always matches the
			// box.
			groupAddressValue.DisplayName = txtName.Text.Trim();
		}

		private void txtSubname_TextChanged( object sender, EventArgs e )
		{
			groupAddressValue.DisplayNameKana = textBoxSubname.Text.Trim();
		}

		private void cmbxNumber_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( null != cmbxNumber.SelectedItem )
			{
				// This is a reference comparison: Load adds the same AutoString object, so
				// choosing it maps to Id -1. Any other item is a number string and is parsed.
				if ( cmbxNumber.SelectedItem == (object)AddressBookPropertyController.AutoString )
					groupAddressValue.Id = -1;
				else
				{
					groupAddressValue.Id = Int32.Parse( cmbxNumber.SelectedItem.ToString() );
				}
			}
		}

		private void gridMembers_RowStateChanged( object sender, DataGridViewRowStateChangedEventArgs e )
		{
			UpdateButtonsState();
		}

		private void filter_FilterChanged( object sender, EventArgs e )
		{
			UpdateButtonsState();
		}

		private void panelNameSubname_Resize( object sender, EventArgs e )
		{
		}

		private void GroupSettings_HelpRequested( object sender, HelpEventArgs hlpevent )
		{
			CommonOperations.ShowHelp( this, CommonOperations.FenvevoWindow.GroupSettings );
		}

		protected override void OnClosing( CancelEventArgs e )
		{
			// The progress control is disposed before the stop request, so a running pass is told
			// to stop as the form closes.
			progress.Dispose();

			loaderSyncObject.TryStopOperation( false );

			base.OnClosing( e );
		}

		private void LoadDataToGrid()
		{
			// Runs the load on a pool thread to keep the UI responsive. Each call queues its own
			// pass.
			ThreadPool.QueueUserWorkItem( new WaitCallback( LoadDataToGrid ) );
		}

		private void LoadDataToGrid( Object obj )
		{
			// When every list is empty, the grid is still cleared but the record loop is skipped.
			bool needToLoad = 0 < groupAddressValue.IdFTP.Length
					 || 0 < groupAddressValue.IdSMB.Length
					 || 0 < groupAddressValue.IdFAX.Length
					 || 0 < groupAddressValue.IdMail.Length
					 || 0 < groupAddressValue.IdIFax.Length;

			try
			{
				progress.SetLoadingStyle( ProgressLoadingStyle.ProgressUndefined );

				loaderSyncObject.Enter();

				ClearGrid();

				if ( needToLoad )
				{
					bool needToTerminate = false;

					progress.SetProgressMax( cache.Count );
					progress.SetProgressPosition( 0 );
					progress.SetLoadingStyle( ProgressLoadingStyle.ProgressDefined );

					// Cache indexes run from 1 to Count inclusive. One record can add up to five
					// rows, one per type whose list holds its Id and whose address is non-empty.
					// For example, Id 12 in both IdMail and IdFAX, with both fields set, gives two
					// rows.
					for ( Int32 i = 1; i <= cache.Count && !needToTerminate; i++ )
					{
						if ( loaderSyncObject.NeedTerminate() )
							break;

						try
						{
							// Security is unlocked on every iteration but locked only once, in the
							// finally block.
							controller.UnlockSecurity();

							PersonalAddressValue personalAddressValue = cache[i];
							if ( null == personalAddressValue )
								continue;

							if ( isIdInList( groupAddressValue.IdFTP, personalAddressValue.Id )
								&& !String.IsNullOrEmpty( personalAddressValue.FtpHostName ) )
								AddPersonal( personalAddressValue, GroupTypes.FTP );

							if ( isIdInList( groupAddressValue.IdSMB, personalAddressValue.Id )
								&& !String.IsNullOrEmpty( personalAddressValue.SmbHostName ) )
								AddPersonal( personalAddressValue, GroupTypes.SMB );

							if ( isIdInList( groupAddressValue.IdFAX, personalAddressValue.Id )
								&& !String.IsNullOrEmpty( personalAddressValue.FaxNumber ) )
								AddPersonal( personalAddressValue, GroupTypes.Fax );

							if ( isIdInList( groupAddressValue.IdMail, personalAddressValue.Id )
								&& !String.IsNullOrEmpty( personalAddressValue.MailAddress ) )
								AddPersonal( personalAddressValue, GroupTypes.Mail );

							if ( isIdInList( groupAddressValue.IdIFax, personalAddressValue.Id )
								&& !String.IsNullOrEmpty( personalAddressValue.InetFAXAddr ) )
								AddPersonal( personalAddressValue, GroupTypes.IFax );
						}
						catch ( Exception ex )
						{
							// The error is logged and shown, and the loop moves on to the next
							// index.
							log.Debug( "GroupSettings->LoadDataToGrid(object obj) (1) Exception catch : ", ex );
							switch ( MessageBox.Show( String.Format( LocalizeManager.GetLocalized( "AbLoadingError" ), ex.Message ), Text, MessageBoxButtons.OK, MessageBoxIcon.Error ) )
							{
								case DialogResult.Retry:
									--i;
									break;
								case DialogResult.Abort:
									needToTerminate = true;
									break;
							}
						}

						// The position advances for skipped and failed records too, so the bar
						// reaches cache.Count.
						progress.SetProgressPosition( i );
					}
				}
			}
			catch ( Exception ex )
			{
				log.Debug( "GroupSettings->LoadDataToGrid(object obj) (2) Exception catch : ", ex );
			}
			finally
			{
				try
				{
					// A failed lock is reported only while the form is alive and no stop was
					// requested.
					controller.LockSecurity();
				}
				catch ( Exception ex )
				{
					log.Debug( "GroupSettings->LoadDataToGrid(object obj) (3) Exception catch : ", ex );
					if ( !IsDisposed && !loaderSyncObject.NeedTerminate() )
						MessageBox.Show( String.Format( LocalizeManager.GetLocalized( "AbLoadingError" ), ex.Message ), Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
				}

				// Hides the bar and releases the sync object even if loading threw.
				progress.SetLoadingStyle( ProgressLoadingStyle.NoProgress );
				loaderSyncObject.Exit();
			}
		}

		private bool isIdInList( Int32[] ids, Int32 id )
		{
			foreach ( Int32 compId in ids )
			{
				if ( compId == id )
					return true;
			}

			return false;
		}

		/// <summary>
		/// Removes every occurrence, so [3, 5, 3] with id 3 gives [5]. An id that isn't present
		/// returns an equal copy.
		/// </summary>
		private Int32[] removeFromArray( Int32[] ids, Int32 id )
		{
			List<Int32> listArr = new List<int>();

			foreach ( Int32 compId in ids )
			{
				if ( compId != id )
					listArr.Add( compId );
			}

			return ListToArray( listArr );
		}

		private Int32[] ListToArray( List<Int32> list )
		{
			Int32[] arr = new Int32[list.Count];

			for ( int i = 0; i < list.Count; i++ )
				arr[i] = list[i];

			return arr;
		}

		private delegate void ClearGridDelegate();

		private void ClearGrid()
		{
			// Invoke blocks the worker until the table is cleared, so no posted row can land
			// before the clear.
			if ( InvokeRequired )
				Invoke( new ClearGridDelegate( ClearGrid ) );
			else
			{
				groupMembersDataSet.Tables[0].Clear();
				UpdateButtonsState();
			}
		}

		private delegate void AddPersonalDelegate( PersonalAddressValue personal, GroupTypes type );

		private void AddPersonal( PersonalAddressValue personal, GroupTypes type )
		{
			// BeginInvoke posts rows in order without making the worker wait for each one.
			if ( InvokeRequired )
				BeginInvoke( new AddPersonalDelegate( AddPersonal ), personal, type );
			else
			{
				GroupMembersDataSet.GroupMembersTableDataTable members = (GroupMembersDataSet.GroupMembersTableDataTable)groupMembersDataSet.Tables[0];

				string address = null;
				switch ( type )
				{
					case GroupTypes.FTP:
						address = personal.FtpHostName;
						break;
					case GroupTypes.Fax:
						address = personal.FaxNumber;
						break;
					case GroupTypes.IFax:
						address = personal.InetFAXAddr;
						break;
					case GroupTypes.Mail:
						address = personal.MailAddress;
						break;
					case GroupTypes.SMB:
						address = personal.SmbHostName;
						break;
				}

				members.AddGroupMembersTableRow( personal.Id, personal.DisplayName, personal.DisplayNameKana, address, types[(int)type], (int)type );

				UpdateButtonsState();
			}
		}

		private void UpdateButtonsState()
		{
			// Delete is enabled only with a selection. The filter controls stay enabled while
			// filter text is present even if no rows are visible, so the filter can still be
			// changed.
			int countSelected = gridMembers.SelectedRows.Count;

			toolStripButton_Delete.Enabled = ( countSelected > 0 );

			toolStripComboBoxFilter.Enabled = toolStripTextBoxFilter.Enabled =
				!String.IsNullOrEmpty( toolStripTextBoxFilter.Text ) || gridMembers.Rows.Count > 0;
		}

		private void progress_VisibleChanged( object sender, EventArgs e )
		{
			// Keeps the panel's visibility in step with the progress control so the panel
			// disappears when progress is hidden.
			pnlProgress.Visible = progress.Visible;
		}

		// Keydown handler for txtName
		// Fix for Ctrl-A works only from menu(!!!)
		private void txtName_OnKeyDown( object sender, KeyEventArgs e )
		{
			// Ctrl+A selects all of the name and suppresses the key. Other keys go to the form's
			// OnKeyDown.
			if ( e.Control && e.KeyCode == Keys.A )
			{
				txtName.SelectAll();
				e.SuppressKeyPress = true;
				e.Handled = true;
			}
			else
			{
				base.OnKeyDown( e );
			}
		}

	}
}
