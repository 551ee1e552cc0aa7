/*
 * A dialog that lets the user pick address book entries and add them to one group's member lists,
 * with one list per delivery type. The constructor copies the group's five ID arrays into working
 * lists and fills the type combo with only the types the group model and fax settings allow. Each
 * type change reloads the grid on a thread-pool thread from the record cache. The grid shows
 * entries that have an address of that type and are not yet in that type's list. Add appends the
 * selected entries' IDs within per-type and overall caps, and OK writes the lists back and closes.
 * The loader, the progress cancel button and closing all coordinate through loaderSyncObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.AddressBookIndividual.Properties;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using log4net;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ModelHandling;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ValueObjects;
using Fenvevo.Device.Controllers.DeviceAddressBookIndividualController;

namespace Fenvevo.Device.Applications.AddressBookIndividual.Gui
{
	internal partial class AddGroupMembers : Form
	{
		private static ILog log = LogManager.GetLogger("fenvevo.log");

		private GroupModel groupModel;
        private AddressBookModel addressBookModel;
        private IndvGroupAddressValue groupAddressValue;
		private AddressRecordTOCCache cache;
		private UILoaderSyncObject loaderSyncObject;

        private List<int> idFTP;
        private List<int> idSMB;
        private List<int> idFAX;
        private List<int> idMail;
        private List<int> idIFax;
        /// <summary>
        /// Working ID lists indexed by the numeric value of a GroupTypes value. Both the loader and
        /// Add use idLists[(int)type], so the slot order set in the constructor must match that
        /// enum's numbering.
        /// </summary>
        private List<int>[] idLists;
		
		private DataGridFilterHandler filter;

		/// <summary>
		/// Parallel to cmbType's items. Every item added to the combo adds its type here at the
		/// same index, so GetSelectedType can map SelectedIndex straight to a type.
		/// </summary>
		private List<GroupTypes> availableTypes = new List<GroupTypes>();
		private IDeviceIndvAddressBookController _controller;
		int faxIndependent;
		bool isFaxInstalled;
		bool isMultiset;

		/// <summary>
		/// Set once Add has been clicked. OK copies it into the controller's flag with OR, so an
		/// earlier true there is never cleared.
		/// </summary>
		private bool isDataChanged;

		public AddGroupMembers(IDeviceIndvAddressBookController controller, AddressBookModel.DeviceGenerations dg, IndvGroupAddressValue groupAddressValue, AddressBookModel addressBookModel, AddressRecordTOCCache cache, UILoaderSyncObject loaderSyncObject, bool isMultiset, bool isFaxInstalled)
		{
            InitializeComponent();
            _controller = controller;
            
            this.addressBookModel = addressBookModel;
            this.groupModel = addressBookModel.GroupModel;
			this.groupAddressValue = groupAddressValue;
            this.cache = cache;
            this.loaderSyncObject = loaderSyncObject;

            // Copies rather than references: edits stay local until OK writes fresh arrays back.
            // Cancel therefore leaves groupAddressValue unchanged.
            this.idFTP = new List<int>(groupAddressValue.IdFTP);
            idSMB = new List<int>(groupAddressValue.IdSMB);
            idFAX = new List<int>(groupAddressValue.IdFAX);
            idMail = new List<int>(groupAddressValue.IdMail);
            idIFax = new List<int>(groupAddressValue.IdIFax);

			idLists = new List<int>[Enum.GetValues(typeof(GroupTypes)).Length];
			idLists[0] = idMail;
			idLists[1] = idFTP;
			idLists[2] = idSMB;
			idLists[3] = idFAX;
			idLists[4] = idIFax;

			lblName.Text = groupAddressValue.DisplayName + " ";
			lblName.Visible = true;
			// Setting the index raises SelectedIndexChanged, which queues a load. At this point
			// availableTypes is still empty, so GetSelectedType falls back to Mail.
			cmbType.SelectedIndex = 0;
			toolTip.SetToolTip(lblName, groupAddressValue.DisplayName + " ");

			this.isFaxInstalled = isFaxInstalled;
			this.isMultiset = isMultiset;
			faxIndependent = groupModel.FaxIndependent;

			// The subname (kana) label and grid column are shown only for these generations and
			// only under a Japanese, Chinese or Korean locale; every other case hides both.
			if (GenerationNames.Is(dg, "GEN3G", "GEN4", "GEN5"))
			{
				if (LocaleChecker.IsJapanChineseKorean)
				{
					lblSubnameValue.Text = groupAddressValue.DisplayNameKana;
					toolTip.SetToolTip(lblSubnameValue, groupAddressValue.DisplayNameKana);
					lblSubnameValue.Visible = true;
				}
				else
				{
					splitContainer.Panel2.Visible = false;
					gridMembers.Columns[subnameDataGridViewTextBoxColumn.Index].Visible = false;
				}
			}
			else
			{
				splitContainer.Panel2.Visible = false;
				gridMembers.Columns[subnameDataGridViewTextBoxColumn.Index].Visible = false;
			}            

			// On a Japanese UI the backslash in names is shown as the yen sign. This overrides the
			// text set above, including the trailing space added to lblName.
			if (LocaleChecker.IsJapan && System.Globalization.CultureInfo.InstalledUICulture.TwoLetterISOLanguageName.Equals("ja"))
			{
				lblName.Text = groupAddressValue.DisplayName.Replace('\\', '¥');
				lblSubnameValue.Text = groupAddressValue.DisplayNameKana.Replace('\\', '¥');
			}

			UpdateButtonsState();
			// Must run after the designer has filled cmbType with its five resource strings,
			// because it reorders and filters exactly those items. It ends by selecting index 0
			// again, which triggers the load for the first allowed type.
			SetComboBoxMethodValues();
			filter = new DataGridFilterHandler(gridMembers, toolStripComboBoxFilter, toolStripTextBoxFilter, toolStripButtonApplyFilter);
			filter.FilterChanged += new EventHandler(filter_FilterChanged);
			progress.Canceled += new EventHandler(progress_Canceled);
		}

		/// <summary>
		/// Writes each working list back by its idLists slot. Nothing is written back on Cancel or
		/// on closing by any other route.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			if (isDataChanged)
			{
                _controller.isDataChanged |= isDataChanged;
			}

            groupAddressValue.IdFAX = ListToArray(idLists[3]);
            groupAddressValue.IdFTP = ListToArray(idLists[1]);
            groupAddressValue.IdIFax = ListToArray(idLists[4]);
            groupAddressValue.IdMail = ListToArray(idLists[0]);
            groupAddressValue.IdSMB = ListToArray(idLists[2]);

			Close();
		}

		void progress_Canceled(object sender, EventArgs e)
		{
			loaderSyncObject.TryStopOperation(false);
		}

		/// <summary>
		/// For each selected row, checks the type's remaining room and the group-wide cap before
		/// adding the row's Number to the current type's list. FTP and SMB share one limit counted
		/// over both lists. When more rows remain than there is room for, leading rows are skipped
		/// until the count fits. Example: Mail max 10 with 8 present gives room 2. With 5 rows
		/// selected, three are skipped (total goes 5, 4, 3), then two are added. The room drops to
		/// 1 before the last add, so the limit message shows once.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			bool bAdded = true;
			int total = gridMembers.SelectedRows.Count;
			bool addSubtraction = false;
			foreach (DataGridViewRow row in gridMembers.SelectedRows)
			{
				int cacheCode = int.Parse(row.Cells[numberDataGridViewTextBoxColumn.Index].Value.ToString());

				GroupTypes addType = GetSelectedType();
				int addCount = 1;
				int maximum = 1;
				string local_Message = "AbMaxUsersInGroupReach";

				switch (addType)
				{
					case GroupTypes.FTP:
					case GroupTypes.SMB:
						maximum = groupModel.MaxFtpSmb;
						addCount = maximum - idLists[1].Count - idLists[2].Count;
						// A room of 0 is not skipped here. It falls through so the check below
						// reports the full list and stops the loop.
						if ((total > addCount) && (addCount != 0))
						{
							total--;
							addSubtraction = true;
							continue;
						}
						else
						{
							local_Message = "AbMaxUsersInGroupReach_ftp_smb";
						}
						break;

					case GroupTypes.Fax:
						maximum = groupModel.MaxFax;
						addCount = maximum - idLists[3].Count;
						if ((total > addCount) && (addCount != 0))
						{
							total--;
							addSubtraction = true;
							continue;
						}
						else
						{
							local_Message = "AbMaxUsersInGroupReach_fax";
						}
						break;

					case GroupTypes.Mail:
						maximum = groupModel.MaxEmail;
						addCount = maximum - idLists[0].Count;
						if ((total > addCount) && (addCount != 0))
						{
							total--;
							addSubtraction = true;
							continue;
						}
						else
						{
							local_Message = "AbMaxUsersInGroupReach_mail";
						}
						break;

          case GroupTypes.IFax:
            maximum = groupModel.MaxIFax;
            addCount = maximum - idLists[4].Count;
            if ((total > addCount) && (addCount != 0))
            {
              total--;
              addSubtraction = true;
              continue;
            }
            else
            {
              local_Message = "AbMaxUsersInGroupReach_ifax";
            }
            break;

				}

				// The type list is already full, so the user is told the limit and no further rows
				// are processed.
				if (addCount <= 0)
				{
					local_Message = LocalizeManager.GetLocalized(local_Message);
                    local_Message = string.Format(local_Message, maximum);
					if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
					{
						MessageBox.Show(local_Message, LocalizeManager.GetLocalized("iab_message"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					}
					else
					{
						MessageBox.Show(local_Message, LocalizeManager.GetLocalized("iab_message"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}

					break;
				}
				else if ((addressBookModel.MaxPersonsInGroup - idLists[1].Count - idLists[2].Count - idLists[3].Count - idLists[0].Count - idLists[4].Count) <= 0)
				{
					string groupFullMessage = LocalizeManager.GetLocalized("AbTotalMaxUsersInGroupReach");
					groupFullMessage = string.Format(groupFullMessage, addressBookModel.MaxPersonsInGroup);
					if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
					{
						MessageBox.Show(groupFullMessage, LocalizeManager.GetLocalized("iab_message"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					}
					else
					{
						MessageBox.Show(groupFullMessage, LocalizeManager.GetLocalized("iab_message"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
										
					break;
				}

				idLists[(int)addType].Add(cacheCode);
				// Shown when this add fills the type's last slot after rows were skipped for lack
				// of room.
				if (addCount == 1 && addSubtraction == true)
				{
					local_Message = LocalizeManager.GetLocalized(local_Message);
					local_Message = string.Format(local_Message, maximum);
					if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
					{
						MessageBox.Show(local_Message, LocalizeManager.GetLocalized("iab_message"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					}
					else
					{
						MessageBox.Show(local_Message, LocalizeManager.GetLocalized("iab_message"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
				total--;
			}

			// Reload so rows just added disappear, since the loader excludes IDs already in the
			// current list.
			LoadDataToGrid();
			this.isDataChanged |= bAdded;
		}
		private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadDataToGrid();
		}

		private void panelNameSubname_Resize(object sender, EventArgs e)
		{
		}

		private void filter_FilterChanged(object sender, EventArgs e)
		{
			UpdateButtonsState();
		}

		private void gridMembers_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
		{
			UpdateButtonsState();
		}

		private void AddGroupMembers_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			CommonOperations.ShowHelp(this, CommonOperations.FenvevoWindow.AddGroupMember);
		}

      private void lblName_MouseEnter(object sender, EventArgs e)
      {
         RefreshToolTip();
      }
      
      private void lblSubnameValue_MouseEnter(object sender, EventArgs e)
      {
         RefreshToolTip();
      }


		/// <summary>
		/// Disposes the progress control before asking the loader to stop. The loader's finally
		/// block tolerates a disposed progress control.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			progress.Dispose();
			loaderSyncObject.TryStopOperation(false);
			base.OnClosing(e);
		}

		/// <summary>
		/// Falls back to Mail when no type has been registered, for example before
		/// SetComboBoxMethodValues runs or when every type is disabled.
		/// </summary>
		private GroupTypes GetSelectedType()
		{
            if (availableTypes.Count > 0)
				return availableTypes[cmbType.SelectedIndex];
			else
				return GroupTypes.Mail;
		}

		private void LoadDataToGrid()
		{
			// The type is read here on the UI thread and passed as state, so the worker never
			// touches cmbType.
			System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(LoadDataToGrid_proxy), GetSelectedType());
		}

		/// <summary>
		/// If the load throws and the controller is the concrete device controller, it is
		/// reinitialized and the load retried once. A second failure is only logged.
		/// </summary>
		private void LoadDataToGrid_proxy(object o)
		{
			try
			{
				LoadDataToGrid(o);
			}
			catch
			{
				if (_controller is Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.DeviceAddressBookIndividualController)
				{
					try
					{
						((Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.DeviceAddressBookIndividualController)_controller).ReInitialize();
						LoadDataToGrid(o);
					}
					catch (Exception ex)
					{
						AddGroupMembers.log.Debug("AddGroupMembers->LoadDataToGrid_proxy (0) Exception catch : ", ex);
					}
				}
			}
		}

		private void LoadDataToGrid(object o)
		{
			GroupTypes type = (GroupTypes)o;
			try
			{
				progress.SetLoadingStyle(ProgressLoadingStyle.ProgressUndefined);
				// Held until the finally block's Exit. NeedTerminate is polled each record so
				// OnClosing or the progress cancel can end the loop early.
				loaderSyncObject.Enter();

				// Uses Invoke, which waits, so the table is empty before any row from this run is
				// queued by AddPersonal.
				ClearGrid();
				progress.SetProgressMax(cache.Count);
				progress.SetProgressPosition(0);
				progress.SetLoadingStyle(ProgressLoadingStyle.ProgressDefined);
				bool bExit = false;
				
				// The cache is indexed from 1 through Count inclusive. Null entries are skipped
				// but still advance the progress position.
				for (int i = 1; i <= cache.Count; i++)
				{
					if (bExit)
						break;

					if (loaderSyncObject.NeedTerminate())
						break;

					try
					{
						_controller.UnlockSecurity();
						IndvPersonalAddressValue personal = cache[i];
						if (personal == null)
							continue;

						string address = string.Empty;
						switch (type)
						{
							case GroupTypes.Fax: address = personal.FaxNumber; break;
							case GroupTypes.FTP: address = personal.FtpHostName; break;
							case GroupTypes.IFax: address = personal.InetFAXAddr; break;
							case GroupTypes.Mail: address = personal.MailAddress; break;
							case GroupTypes.SMB: address = personal.SmbHostName; break;
						}
						// A record is listed only if it is not already a member of this type and
						// has a non-empty address for the type. For example, a record with no SMB
						// host never appears under SMB.
						bool isInList = isIdInList(idLists[(int)type], personal.Id);
						if ((isInList == false) && (string.IsNullOrEmpty(address) == false))
						{
							AddPersonal(personal);
						}

					}
					catch (Exception e)
					{
                        log.Debug("AddGroupMembers->LoadDataToGrid(object o) (0) Exception catch : ", e);
						// An index error is rethrown, ending the whole load through the outer
						// catch. Other per-record errors show a message and the loop moves on.
						if (e is IndexOutOfRangeException)
							throw;

						DialogResult res;
						if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
						{
							res = MessageBox.Show(string.Format(LocalizeManager.GetLocalized("AbLoadingError"), e.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
						}
						else
						{
							res = MessageBox.Show(string.Format(LocalizeManager.GetLocalized("AbLoadingError"), e.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
                        switch (res)
                        {
                            case DialogResult.Abort:
                                bExit = true;
                                break;

                            case DialogResult.Retry:
                                i--;
                                break;
                        }
					}

					progress.SetProgressPosition(i);
				}   
			}
			catch (Exception e)
			{
                log.Debug("AddGroupMembers->LoadDataToGrid(object o) (1) Exception catch : ", e);
			}
			finally
			{
				// Security is unlocked per record inside the loop and locked once here. A lock
				// failure is reported only if the dialog is still open and no stop was requested.
				try { _controller.LockSecurity(); }
				catch (Exception ex)
				{
					log.Debug("AddGroupMembers->LoadDataToGrid(object o) (2) Exception catch : ", ex);
					if (!IsDisposed && !loaderSyncObject.NeedTerminate())
					{
						if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
						{
							MessageBox.Show(string.Format(LocalizeManager.GetLocalized("AbLoadingError"), ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
						}
						else
						{
							MessageBox.Show(string.Format(LocalizeManager.GetLocalized("AbLoadingError"), ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}

				// The progress is disposed when the dialog closes during a load: a failure here
				// must not skip the Exit.
				try { progress.SetLoadingStyle(ProgressLoadingStyle.NoProgress); }
				catch (Exception) { }
				// Runs even when the progress update above fails, so the sync object is always
				// released.
				loaderSyncObject.Exit();
			}
		}

		/// <summary>
		/// Linear search, so each record costs time proportional to that type's list length.
		/// </summary>
		private bool isIdInList(List<int> ids, int id)
		{
			foreach (int idFromList in ids)
			{
				if (idFromList == id)
					return true;
			}
			return false;
		}

		private delegate void AddPersonalDelegate(IndvPersonalAddressValue personal);

		/// <summary>
		/// Called from the worker thread. BeginInvoke queues the row on the UI thread without
		/// blocking, and the last column fills the IsGroup column with false.
		/// </summary>
		private void AddPersonal(IndvPersonalAddressValue personal)
		{
			if (InvokeRequired)
				BeginInvoke(new AddPersonalDelegate(AddPersonal), new Object[] { personal });
			else
			{
				addressBookDataSet.AddressBookTable.AddAddressBookTableRow(personal.Id, personal.DisplayName, personal.DisplayNameKana, personal.MailAddress, personal.FtpHostName, personal.SmbHostName, personal.FaxNumber, personal.InetFAXAddr, false);
				UpdateButtonsState();
			}
		}

		private delegate void ClearGridDelegate();

		private void ClearGrid()
		{
			if (InvokeRequired)
				Invoke(new ClearGridDelegate(ClearGrid), null);
			else
			{
				addressBookDataSet.Tables[0].Clear();
				UpdateButtonsState();
			}
		}

		/// <summary>
		/// Copies the list into a new array so the group value does not share the working list.
		/// </summary>
		private int[] ListToArray(List<int> list)
		{
			int[] result = new int[list.Count];
			for (int i = 0; i < list.Count; i++)
				result[i] = list[i];
			return result;
		}

		/// <summary>
		/// Add needs at least one selected row. The filter controls stay enabled while filter text
		/// exists even if no rows are shown, so an active filter can still be changed.
		/// </summary>
		private void UpdateButtonsState()
		{
			int total = gridMembers.SelectedRows.Count;
			btnAdd.Enabled = (total > 0);
			toolStripComboBoxFilter.Enabled = toolStripTextBoxFilter.Enabled = (!string.IsNullOrEmpty(toolStripTextBoxFilter.Text) || (gridMembers.Rows.Count != 0));
		}

		/// <summary>
		/// Rebuilds cmbType from the designer's five items in slot order: mail, FTP, SMB, fax and
		/// Internet fax. A zero maximum hides the matching grid column instead of offering the
		/// type.
		/// </summary>
		private void SetComboBoxMethodValues()
		{
			object[] comboItems = new object[this.cmbType.Items.Count];
			cmbType.Items.CopyTo(comboItems, 0);
			cmbType.Items.Clear();
			if (groupModel.MaxEmail == 0)
			{
				emailDataGridViewTextBoxColumn.Visible = false;
			}
			else
			{
				cmbType.Items.Add(comboItems[0]);
				this.availableTypes.Add(GroupTypes.Mail);
			}

			if (groupModel.MaxFtpSmb == 0)
			{
				sMBDataGridViewTextBoxColumn.Visible = false;
				fTPDataGridViewTextBoxColumn.Visible = false;
			}
			else
			{
				cmbType.Items.Add(comboItems[1]);
				cmbType.Items.Add(comboItems[2]);
				this.availableTypes.Add(GroupTypes.FTP);
				this.availableTypes.Add(GroupTypes.SMB);
			}

			if (groupModel.MaxFax == 0)
			{
				fAXNumberDataGridViewTextBoxColumn.Visible = false;
			}
			else
			{
				// With faxIndependent 1 on a non-multiset device, fax is offered only when fax is
				// installed. On a multiset device it is always offered.
				if (faxIndependent == 1)
				{
					if (isMultiset == false)
					{
						if (isFaxInstalled)
						{
							cmbType.Items.Add(comboItems[3]);
							this.availableTypes.Add(GroupTypes.Fax);
						}
						else
						{
							fAXNumberDataGridViewTextBoxColumn.Visible = false;
						}
					}
					else
					{
						cmbType.Items.Add(comboItems[3]);
						this.availableTypes.Add(GroupTypes.Fax);
					}
				}
				else if (faxIndependent == 2)
				{
					fAXNumberDataGridViewTextBoxColumn.Visible = false;
				}
                else
                {
                    if (isMultiset == false)
                    {
                        // Evaluated before fax is considered: if neither mail nor FTP/SMB was
                        // added, the type selector and its label are disabled even if fax is added
                        // next.
                        if (this.cmbType.Items.Count == 0)
                        {
                            label3.Enabled = false;
                            cmbType.Enabled = false;
                        }

                        if (isFaxInstalled)
                        {
                            cmbType.Items.Add(comboItems[3]);
                            this.availableTypes.Add(GroupTypes.Fax);
                        }
                        else
                        {
                            fAXNumberDataGridViewTextBoxColumn.Visible = false;
                        }
                    }
                    else
                    {
                        cmbType.Items.Add(comboItems[3]);
                        this.availableTypes.Add(GroupTypes.Fax);
                    }
                }
			}

			if (groupModel.MaxIFax == 0)
			{
				internetFAXNumberDataGridViewTextBoxColumn.Visible = false;
			}
			else
			{
				// Internet fax follows the same gating as fax only when faxIndependent is 1. Any
				// other value offers it whenever its maximum is non-zero, including 2.
				if (faxIndependent == 1)
				{
					if (isMultiset == false)
					{
						if (isFaxInstalled)
						{
							cmbType.Items.Add(comboItems[4]);
							this.availableTypes.Add(GroupTypes.IFax);
						}
						else
						{
							internetFAXNumberDataGridViewTextBoxColumn.Visible = false;
						}
					}
					else
					{
						cmbType.Items.Add(comboItems[4]);
						this.availableTypes.Add(GroupTypes.IFax);
					}
				}
				else
				{
					cmbType.Items.Add(comboItems[4]);
					this.availableTypes.Add(GroupTypes.IFax);
				}
			}
 
            if (this.cmbType.Items.Count > 0)
            {
                cmbType.SelectedIndex = 0;
            }
		}

    /// <summary>
    /// Turns the tooltip off and on again to reset it whenever the pointer enters one of the name
    /// labels.
    /// </summary>
    private void RefreshToolTip()
    {
      toolTip.Active = false;
      toolTip.Active = true;
    }

		private void AddGroupMembers_Load(object sender, EventArgs e)
		{
			// Fill columns are switched to None so they keep the width they had when loaded
			// instead of being re-stretched.
			foreach (DataGridViewColumn col in gridMembers.Columns)
			{
				if (col.AutoSizeMode == DataGridViewAutoSizeColumnMode.Fill)
					col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			}

			// The name values take label3's font, so they match the form's labels after resources
			// are applied.
			lblName.Font = label3.Font;
			lblSubnameValue.Font = label3.Font;
		}
	}
}
