/*
 * Shows up to four fax-server external address books as rows in a list view inside a collapsible
 * section, and lets the user edit one row at a time. Two dictionaries map numeric property IDs to
 * FaxServerExtAddressBook property names and back, and reflection uses them to move values between
 * the section entity's per-book value lists and the book objects. FinishLoading resets four books,
 * gives them their option lists, fills them in UpdateSectionView and then builds the rows. Modify
 * opens an edit dialog on the selected book and, inside a SectionsDialog, reports each property
 * whose value differs from a snapshot taken before the dialog.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceNetworkSettings.Gui.EditDialogs;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Services.DeviceSettings;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
	public class ExtAddressBookFAXServerSection : PropSectionControl
	{
		private static readonly log4net.ILog logger = log4net.LogManager.GetLogger("fenvevo.log");

		string sectionId = "ExtAddressBookFAXServerSection";
		/// <summary>
		/// Number of book slots; both FinishLoading and the placeholder rows use exactly four.
		/// </summary>
		const int NUM_EXT_ADDRESS_BOOK = 4;
		FaxServerExtAddressBook emptyExtAddressBook = new FaxServerExtAddressBook();
		
		/// <summary>
		/// Compared with the second entry of the authentication server type value to decide what
		/// the authentication column shows.
		/// </summary>
		string NETWORK_AUTHENTICATION = "NETWORK_AUTHENTICATION";

		string KERBEROS = "KERBEROS";

		/// <summary>
		/// Looked up by ID when reading or writing book properties by reflection.
		/// </summary>
		private Dictionary<int, string> prop_dict = new Dictionary<int, string>();
		/// <summary>
		/// Reverse of prop_dict, looked up by book property name when reporting edits.
		/// </summary>
		private Dictionary<string, int> prop_namedict = new Dictionary<string, int>();
		private FaxServerExtAddrBookEntBuilder sectionEntityBuilder = new FaxServerExtAddrBookEntBuilder();
		private List<FaxServerExtAddressBook> listExtAddressBook = new List<FaxServerExtAddressBook>();

		/// <summary>
		/// Registers one ID and name pair in both directions; Dictionary.Add throws on a duplicate
		/// ID or name, so each pair may be added only once.
		/// </summary>
		private void AddToPropDictionary(int propID, string propName)
		{
			prop_dict.Add(propID, propName);
			prop_namedict.Add(propName, propID);
		}

		public ExtAddressBookFAXServerSection()
			: base()
		{
			InitializeComponent();
			// Each name must exactly match a public property of FaxServerExtAddressBook, because
			// the reflection lookups by this name would otherwise fail with a null reference.
			AddToPropDictionary(10420, "Enable");
			AddToPropDictionary(10421, "AddressBookName");
			AddToPropDictionary(10422, "ServerName");
			AddToPropDictionary(10423, "PortNumber");
			AddToPropDictionary(10424, "SearchTimeout");
			AddToPropDictionary(10425, "AuthenticationMode");
			AddToPropDictionary(10426, "UserName");
			AddToPropDictionary(10427, "Password");
			AddToPropDictionary(10428, "MaxSearchResult");
			AddToPropDictionary(10429, "SearchBase");
			AddToPropDictionary(10440, "DisplayMode");
			AddToPropDictionary(10441, "LdapsProtocolMode");
			AddToPropDictionary(10442, "SearchCriteriaDisplayName");
			AddToPropDictionary(10443, "SearchCriteriaLDAPAttribute");
			AddToPropDictionary(10444, "ReturnValueLDAPattribute");
			AddToPropDictionary(10445, "OptionalReturnValueDisplayName");
			AddToPropDictionary(10446, "OptionalReturnValueLDAPAttribute");

			cpnlSection.PanelExpanding += new EventHandler(base.cpnlSection_OnPanelExpanding);
		}
		
		public override string SectionId
		{
			get
			{
				return this.sectionId;
			}
			set
			{
				this.sectionId = value;
			}
		}

		public override Panel SectionPanel
		{
			get
			{
				return cpnlSection;
			}
		}

		protected override Panel FlowPanel
		{
			get
			{
				return flowPanel;
			}
		}

		protected override SectionEntity InitSectionEntity()
		{
			return sectionEntityBuilder.InitSectionEntity(base.MultiSetStyle);
		}

		#region ISectionControl members

		public override void FinishLoading()
		{
			logger.Debug("ExtAddressBookFAXServerSection.FinishLoading");

			// The list is rebuilt with four default books so that slots 0 to 3 line up with
			// positions 0 to 3 of each property's value list.
			SectionEntity sectionEntity = base.GetSectionEntity();
			listExtAddressBook.Clear();
			listExtAddressBook.AddRange(new FaxServerExtAddressBook[] {
				new FaxServerExtAddressBook(),
				new FaxServerExtAddressBook(),
				new FaxServerExtAddressBook(),
				new FaxServerExtAddressBook()
			});
		
			lvExtBooks.Items.Clear();
			if (listExtAddressBook != null)
			{
				int i = 0;
				foreach (FaxServerExtAddressBook addrBook in listExtAddressBook)
				{
					i++;
					if (addrBook != null)
					{
						// Properties 10425, 10440 and 10441 must be list properties, or the
						// as-cast yields null and reading Values throws.
						addrBook.ListAuthType = (sectionEntity.GetProperty(10425) as ListPropertyEntity).Values;
						addrBook.ListDisplayMode = (sectionEntity.GetProperty(10440) as ListPropertyEntity).Values;
						addrBook.ListLdapSecurity = (sectionEntity.GetProperty(10441) as ListPropertyEntity).Values;
					}
				}
			}
			// The books must have their option lists before their values are filled and their rows
			// are built.
			this.UpdateSectionView(sectionEntity);
			this.EnableButtons();
			base.FinishLoading();
		}

		protected override void SetAdditinalMultiSetPanel()
		{
			base.SetStandartAdditinalMultiSetPanel();
		}

		/// <summary>
		/// Returns one string per book in list order, with null kept as null; for ID 10421 with
		/// books named "A" and "B" the result is ["A", "B"].
		/// </summary>
		protected override object GetPropertyValue(PropertyEntity property)
		{
			List<string> values = new List<string>();
			foreach(FaxServerExtAddressBook addrBook in listExtAddressBook)
			{
				object value = addrBook.GetType().GetProperty(prop_dict[property.PropertyID]).GetValue(addrBook, null);
				values.Add(value == null?null:value.ToString());
			}
			
			return values;
		}

		protected override void RenderPropertyValue(PropertyEntity property)
		{
			// Only properties with usable access are marked as rendered; the base class still
			// renders every property.
			if (property.Access != PropertyEntity.PropertyAccess.INVALID && property.Access != PropertyEntity.PropertyAccess.NO_ACCESS)
			{
				property.IsPropertyRendered = true;
			}
			base.RenderPropertyValue(property);
			return;
		}

		#endregion
		
		/// <summary>
		/// Adds a six-column row: number, enable, name, authentication mode, display mode and LDAPS
		/// mode; Tag holds isNew.
		/// </summary>
		private void SetValueToList(FaxServerExtAddressBook addrBook, int index, bool isNew)
		{
			if (addrBook != null)
			{
				ArrayList authMethodValue = null;
				if (!this.MultiSetStyle)
				{
					// Outside multi-set mode the authentication server type is read, and it is
					// used only if it is an ArrayList.
					authMethodValue = base.GetPropertyById(UIProperty.KMWS_NETWORK_AUTHENTICATION_SERVER_TYPE).Value as ArrayList;
				}
				ListViewItem item;

				// The book's own authentication mode is shown in multi-set mode, or when the
				// server type is exactly [KERBEROS, NETWORK_AUTHENTICATION]; every other case
				// shows the localized "Simple".
				if (this.MultiSetStyle || (authMethodValue != null && authMethodValue.Count == 2 &&
					(authMethodValue[0] != null && authMethodValue[1] != null) &&
					(string.Equals(authMethodValue[0].ToString(), this.KERBEROS) &&
					 string.Equals(authMethodValue[1].ToString(), this.NETWORK_AUTHENTICATION))))
				{
					item = new ListViewItem(
						new string[6] { index.ToString(), 
							LocalizeManager.GetLocalized(addrBook.Enable), 
							addrBook.AddressBookName, 
							LocalizeManager.GetLocalized(addrBook.AuthenticationMode),
							LocalizeManager.GetLocalized(addrBook.DisplayMode),
							LocalizeManager.GetLocalized(addrBook.LdapsProtocolMode)});
				}
				else
				{
					item = new ListViewItem(
						new string[6] { index.ToString(), 
							LocalizeManager.GetLocalized(addrBook.Enable), 
							addrBook.AddressBookName, 
							LocalizeManager.GetLocalized("Simple"),
							LocalizeManager.GetLocalized(addrBook.DisplayMode),
							LocalizeManager.GetLocalized(addrBook.LdapsProtocolMode)});
				}
				item.Tag = isNew;
				this.lvExtBooks.Items.Add(item);
			}
		}

		private void EnableButtons()
		{
			// Modify needs exactly one selected row; the list view allows no multi-selection.
			this.btnModify.Enabled = this.lvExtBooks.SelectedItems.Count == 1;
		}

		private void lvExtBooks_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.EnableButtons();
		}

		/// <summary>
		/// Copies each list-valued property into the books: element i goes to book i, null becomes
		/// an empty string and extra elements are skipped. Every such property ID, except the
		/// authentication server type, must be present in prop_dict or the lookup throws.
		/// </summary>
		private void UpdateSectionView(SectionEntity sec)
		{
			bool isInitializedProperty = false;
			foreach (PropertyEntity p in sec.Properties)
			{
				int i = 0;
				if (p.Value is IEnumerable && p.PropertyID != UIProperty.KMWS_NETWORK_AUTHENTICATION_SERVER_TYPE)
				{
					foreach (object val in (p.Value as IEnumerable))
					{
						if (i < this.listExtAddressBook.Count)
						{
							this.listExtAddressBook[i].GetType().GetProperty(prop_dict[p.PropertyID]).SetValue(
						this.listExtAddressBook[i], val == null ? string.Empty : val.ToString(), null);
						}
						i++;
					}
					isInitializedProperty = true;
				}
			}

			if (isInitializedProperty)
			{
				if (!this.MultiSetStyle)
				{
					// Iterates over a copy so books can be removed during the loop; in single-set
					// mode a book equal to a default instance is dropped.
					foreach (FaxServerExtAddressBook book in listExtAddressBook.ToArray())
					{
						if (book.Equals(new FaxServerExtAddressBook()))
						{
							this.listExtAddressBook.Remove(book);
						}
					}
				}
			}
			else
			{
				// When no property supplied values, four placeholder rows numbered 1 to 4 are
				// added; the list view is then no longer empty, so the next block adds nothing.
				for (int i = 1; i <= NUM_EXT_ADDRESS_BOOK; i++)
				{
					FaxServerExtAddressBook emptyBook = new FaxServerExtAddressBook();
					SetValueToList(emptyBook, i, true);
				}
			}

			// Rows are numbered by surviving books, not by original slot: if slots 2 and 4 were
			// removed, the remaining books get rows 1 and 2.
			if (listExtAddressBook != null && lvExtBooks.Items.Count == 0)
			{
				int i = 0;
				foreach (FaxServerExtAddressBook addrBook in listExtAddressBook)
				{
					i++;
					if (addrBook != null)
					{
						this.SetValueToList(addrBook, i, false);
					}
				}
			}
		}

		private void btnModify_Click(object sender, EventArgs e)
		{
			if (this.lvExtBooks.SelectedItems.Count > 0)
			{
				ListViewItem item = this.lvExtBooks.SelectedItems[0];
				// Row index maps straight to list index, which holds because the rows were built
				// from the list in order.
				FaxServerExtAddressBook oldItem = this.listExtAddressBook[item.Index];

				EditExtAddressBookFAXServer editForm = new EditExtAddressBookFAXServer(
					oldItem, base.GetSectionEntity());
				editForm.MultisetStyle = this.MultiSetStyle;
				// The clone keeps the values from before the dialog; after OK the row is refreshed
				// from oldItem and compared against this snapshot.
				FaxServerExtAddressBook book = (FaxServerExtAddressBook)oldItem.Clone();

				if (editForm.ShowDialog(this) == DialogResult.OK)
				{
					item.SubItems[1].Text = LocalizeManager.GetLocalized(oldItem.Enable);
					item.SubItems[2].Text = LocalizeManager.GetLocalized(oldItem.AddressBookName);
					item.SubItems[3].Text = LocalizeManager.GetLocalized(oldItem.AuthenticationMode);
					item.SubItems[4].Text = LocalizeManager.GetLocalized(oldItem.DisplayMode);
					item.SubItems[5].Text = LocalizeManager.GetLocalized(oldItem.LdapsProtocolMode);

					if (this.Owner is SectionsDialog)
					{
						// Every public property is compared by its string form; a differing
						// property whose name is not in prop_namedict makes the lookup throw.
						foreach (PropertyInfo pi in book.GetType().GetProperties())
						{
							object oldpiObj = oldItem.GetType().GetProperty(pi.Name).GetValue(oldItem, null);
							object newpiObj = pi.GetValue(book, null);
							if (oldpiObj != null && newpiObj != null)
							{
								if (oldpiObj.ToString() != newpiObj.ToString())
								{
									// For example, a name that goes from "Sales" to "Fax" resolves
									// to ID 10421, which is flagged as changed and reported to the
									// owner.
									PropertyEntity pe = this.GetSectionEntity().GetProperty(prop_namedict[pi.Name]);
									pe.IsChanged = true;
									(this.Owner as SectionsDialog).NotifyAboutPropertyChanged(pe);
								}
							}
							else if (oldpiObj != null || newpiObj != null)
							{
								// When only one side is null, the change is reported only if the
								// value after editing is non-null.
								if (oldpiObj != null)
								{
									PropertyEntity pe = this.GetSectionEntity().GetProperty(prop_namedict[pi.Name]);
									pe.IsChanged = true;
									(this.Owner as SectionsDialog).NotifyAboutPropertyChanged(pe);
								}
							}
						}
					}
				}

				this.EnableButtons();
				this.lvExtBooks.Focus();
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Generated code

		private AutoSizeCollapsible cpnlSection;

		private FlowLayoutPanel flowPanel;

		private Panel panelExtAddressBooks;

		private ListView lvExtBooks;

		private ColumnHeader columnNumber;

		private ColumnHeader columnAddressBook;

		private ColumnHeader columnName;

		private ColumnHeader columnAuthType;

		private ColumnHeader columnDisplayMode;

		private ColumnHeader columnLdapSecurity;

		private Button btnModify;

		private Label labelExtAddrBooks;

		/// <summary>
		/// Builds the section's controls and takes their layout and text from resources; the
		/// selection and Modify click handlers are connected here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtAddressBookFAXServerSection));
			this.cpnlSection = new Fenvevo.Device.Applications.CommonDeviceProperties.AutoSizeCollapsible(this.components);
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.panelExtAddressBooks = new System.Windows.Forms.Panel();
			this.lvExtBooks = new System.Windows.Forms.ListView();
			this.columnNumber = new System.Windows.Forms.ColumnHeader();
			this.columnAddressBook = new System.Windows.Forms.ColumnHeader();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnAuthType = new System.Windows.Forms.ColumnHeader();
			this.columnDisplayMode = new System.Windows.Forms.ColumnHeader();
			this.columnLdapSecurity = new System.Windows.Forms.ColumnHeader();
			this.btnModify = new System.Windows.Forms.Button();
			this.labelExtAddrBooks = new System.Windows.Forms.Label();
			this.cpnlSection.SuspendLayout();
			this.flowPanel.SuspendLayout();
			this.panelExtAddressBooks.SuspendLayout();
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
			this.flowPanel.BackColor = System.Drawing.Color.White;
			this.flowPanel.Controls.Add(this.panelExtAddressBooks);
			this.flowPanel.Name = "flowPanel";
			// 
			// panelExtAddressBooks
			// 
			this.panelExtAddressBooks.Controls.Add(this.lvExtBooks);
			this.panelExtAddressBooks.Controls.Add(this.btnModify);
			this.panelExtAddressBooks.Controls.Add(this.labelExtAddrBooks);
			resources.ApplyResources(this.panelExtAddressBooks, "panelExtAddressBooks");
			this.panelExtAddressBooks.Name = "panelExtAddressBooks";
			// 
			// lvExtBooks
			// 
			this.lvExtBooks.AutoArrange = false;
			this.lvExtBooks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnNumber,
            this.columnAddressBook,
            this.columnName,
            this.columnAuthType,
            this.columnDisplayMode,
            this.columnLdapSecurity});
			this.lvExtBooks.FullRowSelect = true;
			this.lvExtBooks.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			resources.ApplyResources(this.lvExtBooks, "lvExtBooks");
			this.lvExtBooks.MultiSelect = false;
			this.lvExtBooks.Name = "lvExtBooks";
			this.lvExtBooks.UseCompatibleStateImageBehavior = false;
			this.lvExtBooks.View = System.Windows.Forms.View.Details;
			this.lvExtBooks.SelectedIndexChanged += new System.EventHandler(this.lvExtBooks_SelectedIndexChanged);
			// 
			// columnNumber
			// 
			resources.ApplyResources(this.columnNumber, "columnNumber");
			// 
			// columnAddressBook
			// 
			resources.ApplyResources(this.columnAddressBook, "columnAddressBook");
			// 
			// columnName
			// 
			resources.ApplyResources(this.columnName, "columnName");
			// 
			// columnAuthType
			// 
			resources.ApplyResources(this.columnAuthType, "columnAuthType");
			// 
			// columnDisplayMode
			// 
			resources.ApplyResources(this.columnDisplayMode, "columnDisplayMode");
			// 
			// columnLdapSecurity
			// 
			resources.ApplyResources(this.columnLdapSecurity, "columnLdapSecurity");
			// 
			// btnModify
			// 
			this.btnModify.BackColor = System.Drawing.SystemColors.ButtonFace;
			resources.ApplyResources(this.btnModify, "btnModify");
			this.btnModify.Name = "btnModify";
			this.btnModify.UseVisualStyleBackColor = false;
			this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
			// 
			// labelExtAddrBooks
			// 
			resources.ApplyResources(this.labelExtAddrBooks, "labelExtAddrBooks");
			this.labelExtAddrBooks.Name = "labelExtAddrBooks";
			// 
			// ExtAddressBookFAXServerSection
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cpnlSection);
			this.Name = "ExtAddressBookFAXServerSection";
			resources.ApplyResources(this, "$this");
			this.cpnlSection.ResumeLayout(false);
			this.cpnlSection.PerformLayout();
			this.flowPanel.ResumeLayout(false);
			this.panelExtAddressBooks.ResumeLayout(false);
			this.panelExtAddressBooks.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
