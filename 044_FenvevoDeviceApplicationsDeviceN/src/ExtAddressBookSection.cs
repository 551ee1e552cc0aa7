/*
 * Shows a device's external address book settings as a table of up to four books in a collapsible
 * property section, and lets the user edit one book at a time. The section entity holds each
 * setting as a list with one element per book. UpdateSectionView spreads those lists across
 * ExtAddressBook objects by reflection, using the UIProperty-to-property-name maps filled in the
 * constructor, and GetPropertyValue gathers them back into lists the same way. FinishLoading
 * resets the four books, copies the option lists, fills the table and then hands over to the base
 * class. The Modify button edits the selected book in a dialog and, inside a SectionsDialog,
 * reports each setting whose value changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DeviceNetworkSettings.Gui.PropValidating;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Services.DeviceSettings;

using log4net;

namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    public class ExtAddressBookSection : PropSectionControl
    {

        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log"); 

        private IContainer components = null;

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

        private string sectionId = "ExtAddressBookSection";
        /// <summary>
        /// Number of blank rows shown when the entity holds no list values. initial_array builds
        /// its four books separately, so the two must agree.
        /// </summary>
        private const int NUM_EXT_ADDRESS_BOOK = 4;

        private ExtAddressBook emptyExtAddressBook = new ExtAddressBook();
        private string NETWORK_AUTHENTICATION = "NETWORK_AUTHENTICATION";
        private string KERBEROS = "KERBEROS";

        /// <summary>
        /// Maps a UIProperty id to the ExtAddressBook property name that is read or written by
        /// reflection. prop_namedict is the reverse map, used to find the entity for a changed
        /// property name.
        /// </summary>
        private Dictionary<int, string> prop_dict = new Dictionary<int, string>();
        private Dictionary<string, int> prop_namedict = new Dictionary<string, int>();
        private Label labelExtAddrBooks;
        private ExtAddrBookEntBuilder sectionEntityBuilder = new ExtAddrBookEntBuilder();
        /// <summary>
        /// Backing objects for the table rows: row N of lvExtBooks is book N of this list, which
        /// btnModify_Click relies on when it looks up the book by the row index.
        /// </summary>
        private List<ExtAddressBook> listExtAddressBook = new List<ExtAddressBook>();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtAddressBookSection));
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
            // ExtAddressBookSection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cpnlSection);
            this.Name = "ExtAddressBookSection";
            resources.ApplyResources(this, "$this");
            this.cpnlSection.ResumeLayout(false);
            this.cpnlSection.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.panelExtAddressBooks.ResumeLayout(false);
            this.panelExtAddressBooks.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Fills both maps at once so they stay inverse to each other; Dictionary.Add throws
        /// ArgumentException if an id or a name is registered twice.
        /// </summary>
        private void AddToPropDictionary(int propID, string propName)
        {
            prop_dict.Add(propID, propName);
            prop_namedict.Add(propName, propID);
        }

        public ExtAddressBookSection()
        {
            components = null;
            InitializeComponent();
            //Name in prop_dict must be as property-names from ExtAddressBook class !
            //Then we can map the property name from PropEntities to the property 
            // Entity key in ExtAddressBook (values by reflection)
            // and can pass the value from the entity to the ExtAddressBook in UpdateSectionView()
            AddToPropDictionary(UIProperty.KMWS_EXTERNAL_ADDRESS_BOOK, "Enable");
            AddToPropDictionary(UIProperty.KMWS_EXTERNAL_ADDRESS_BOOK_NAME, "AddressBookName");
            AddToPropDictionary(UIProperty.KMWS_EXTERNAL_ADDRESS_BOOK_LDAP_SERVER_NAME, "ServerName");
            AddToPropDictionary(UIProperty.KMWS_EXTERNAL_ADDRESS_BOOK_LDAP_PORT_NUMBER, "PortNumber");
            AddToPropDictionary(UIProperty.KMWS_EXTERNAL_ADDRESS_BOOK_SEARCH_TIMEOUT, "SearchTimeout");
            AddToPropDictionary(UIProperty.KMWS_EXTERNAL_ADDRESS_BOOK_AUTHENTICATION_TYPE, "AuthenticationMode");
            AddToPropDictionary(UIProperty.KMWS_EXTERNAL_ADDRESS_BOOK_LOGIN_USER_NAME, "UserName");
            AddToPropDictionary(UIProperty.KMWS_EXTERNAL_ADDRESS_BOOK_LOGIN_PASSWORD, "Password");
            AddToPropDictionary(UIProperty.KMWS_EXTERNAL_ADDRESS_BOOK_MAX_SEARCH_RESULTS, "MaxSearchResult");
            AddToPropDictionary(UIProperty.KMWS_EXTERNAL_ADDRESS_BOOK_SEARCH_BASE, "SearchBase");
            AddToPropDictionary(UIProperty.KMWS_EXTERNAL_ADDRESS_BOOK_DISPLAY_MODE, "DisplayMode");
            AddToPropDictionary(UIProperty.KMWS_EXTERNAL_ADDRESS_BOOK_LDA_SECURITY, "LdapsProtocolMode");

            // Expanding the collapsible panel calls cpnlSection_OnPanelExpanding.
            cpnlSection.PanelExpanding += new EventHandler(this.cpnlSection_OnPanelExpanding);

        }

        public override string SectionId
        {
            get { return sectionId; }
            set { sectionId = value;}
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

        /// <summary>
        /// The builder decides the entity's properties, given whether the section edits several
        /// devices at once (MultiSetStyle).
        /// </summary>
        protected override SectionEntity InitSectionEntity()
        {
            return sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        public override void FinishLoading()
        {
            logger.Debug("ExtAddressBookSection.FinishLoading");
            SectionEntity extAddressBook = GetSectionEntity();
        
            // Resets to four fresh books on each load so values from an earlier load do not
            // survive; UpdateSectionView then overwrites them from the entity.
            listExtAddressBook.Clear();
            listExtAddressBook.AddRange(initial_array());

            // The table must be empty here, because UpdateSectionView builds rows from the list
            // only when lvExtBooks has no items.
            lvExtBooks.Items.Clear();
            if (listExtAddressBook != null)
            {
                int bookNumber = 0;
                foreach (ExtAddressBook item in listExtAddressBook)
                {
                    bookNumber++;
                    if (item == null)
                        continue;
                    // Each book gets the selectable values for its drop-down settings; the casts
                    // require the entity to hold these three properties as ListPropertyEntity.
                    item.ListAuthType = ((ListPropertyEntity)extAddressBook.GetProperty(UIProperty.KMWS_EXTERNAL_ADDRESS_BOOK_AUTHENTICATION_TYPE)).Values;
                    item.ListDisplayMode = ((ListPropertyEntity)extAddressBook.GetProperty(UIProperty.KMWS_EXTERNAL_ADDRESS_BOOK_DISPLAY_MODE)).Values;
                    item.ListLdapSecurity = ((ListPropertyEntity)extAddressBook.GetProperty(UIProperty.KMWS_EXTERNAL_ADDRESS_BOOK_LDA_SECURITY)).Values;
                }
            }

            // Order matters: the books exist and carry their option lists before the view copies
            // values into them and builds rows, and the button state then follows the new,
            // unselected table.
            UpdateSectionView(extAddressBook);
            EnableButtons();

            base.FinishLoading();
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            base.SetStandartAdditinalMultiSetPanel();
        }

        /// <summary>
        /// Reads the matching property from every book in the list, in list order, and returns
        /// their string forms, keeping null as null. For example, books named "A" and "B" give
        /// ["A", "B"] for AddressBookName. The property id must be a key in prop_dict and must name
        /// an ExtAddressBook property.
        /// </summary>
        protected override object GetPropertyValue(PropertyEntity property)
        {           
            List<string> valueList = new List<string>();
            PropertyInfo info;
            object val;
            foreach (ExtAddressBook book in listExtAddressBook)
            {
                info = book.GetType().GetProperty(prop_dict[property.PropertyID]);
                val = info.GetValue(book, null);
                valueList.Add(val == null ? null : val.ToString());
            }
            return valueList;
        }

        /// <summary>
        /// Only ever sets IsPropertyRendered to true; a property already marked rendered stays so
        /// even when its access is -1 or 0.
        /// </summary>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            //it should not render if Access is "-1" or "0"
            if (property.Access != (PropertyEntity.PropertyAccess)(-1)
                && property.Access != (PropertyEntity.PropertyAccess)(0))
                property.IsPropertyRendered = true;
            base.RenderPropertyValue(property);
        }

        /// <summary>
        /// Adds one row with the given display number. Tag is true for a placeholder row for a book
        /// the entity did not supply, and false for a loaded book.
        /// </summary>
        private void SetValueToList(ExtAddressBook addrBook, int index, bool isNew)
        {
            if (addrBook != null)
            {
                ArrayList auth = null;
                // In multi-set mode auth stays null, so the row always shows the localized
                // "Simple" auth type.
                if (!MultiSetStyle)
                    auth = GetPropertyById(UIProperty.KMWS_NETWORK_AUTHENTICATION_SERVER_TYPE).Value as ArrayList;
                ListViewItem listItem;
                // The real authentication mode is shown only when the network authentication
                // server type is a two-element list of exactly KERBEROS followed by
                // NETWORK_AUTHENTICATION; any other value, count or order takes the else branch.
                if (auth != null && (auth.Count == 2) && ((auth[0] != null) && (auth[1] != null)) &&
                     (string.Equals(auth[0].ToString(), KERBEROS) && string.Equals(auth[1].ToString(), NETWORK_AUTHENTICATION)))
                    listItem = new ListViewItem(new string[] { index.ToString(), LocalizeManager.GetLocalized(addrBook.Enable), addrBook.AddressBookName, 
                    LocalizeManager.GetLocalized(addrBook.AuthenticationMode), LocalizeManager.GetLocalized(addrBook.DisplayMode),
                LocalizeManager.GetLocalized(addrBook.LdapsProtocolMode)});
                else
                    //not show Authentication mode if it not have's property (because it is not valid in ExtAddrBook entity)
                    listItem = new ListViewItem(new string[] { index.ToString(), LocalizeManager.GetLocalized(addrBook.Enable), addrBook.AddressBookName, 
                    LocalizeManager.GetLocalized("Simple"), LocalizeManager.GetLocalized(addrBook.DisplayMode),
                LocalizeManager.GetLocalized(addrBook.LdapsProtocolMode)});
                listItem.Tag = isNew;
                lvExtBooks.Items.Add(listItem);
            }
        }

        private void EnableButtons()
        {
            // Modify works on a single book, so it is enabled only when exactly one row is
            // selected; the list view has MultiSelect set to false.
            btnModify.Enabled = lvExtBooks.SelectedItems.Count == 1;
        }

        private ExtAddressBook[] initial_array()
        {
            return new ExtAddressBook[] { new ExtAddressBook(), new ExtAddressBook(), new ExtAddressBook(), new ExtAddressBook() };
        }

        private void lvExtBooks_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableButtons();
        }

        /// <summary>
        /// Copies the entity into the books and builds the rows. Each enumerable property value,
        /// except the network authentication server type, is a per-book list: element 0 goes to
        /// book 0, element 1 to book 1, and so on. Each element is written as a string, with null
        /// turned into an empty string. Elements beyond the list's count are skipped, so a
        /// five-element name list fills four books and drops the fifth.
        /// </summary>
        private void UpdateSectionView(SectionEntity sec)
        {
            bool foundListElements = false;
            int count;
            PropertyInfo propInfo;
            foreach (PropertyEntity prop in sec.Properties)
            {
                count = 0;
                if (prop.Value is IEnumerable && (prop.PropertyID != UIProperty.KMWS_NETWORK_AUTHENTICATION_SERVER_TYPE))
                {
                    foreach (object val in prop.Value as IEnumerable)
                    {
                        if (count < listExtAddressBook.Count)
                        {
                            propInfo = listExtAddressBook[count].GetType().GetProperty(prop_dict[prop.PropertyID]);
                            propInfo.SetValue(listExtAddressBook[count], val == null ? string.Empty : val.ToString(), null);
                        }
                        count++;
                    }
                    foundListElements = true;
                }
            }
            int i;
            ExtAddressBook b;
            // When values were loaded for a single device, books that still equal a blank
            // ExtAddressBook are removed, so only configured books get rows. Iterating over a
            // ToArray copy lets Remove run inside the loop.
            if (foundListElements && !MultiSetStyle)
            {
                foreach (ExtAddressBook book in listExtAddressBook.ToArray())
                {
                    if (book.Equals(new ExtAddressBook()))
                        listExtAddressBook.Remove(book);
                }
            }
            else if (!foundListElements)
            {
                // With no list values at all, four blank numbered rows are added and flagged new.
                // The books themselves stay in listExtAddressBook, so row indexes still match the
                // list, and the block below is skipped because the table is no longer empty.
                for (i = 1; i <= NUM_EXT_ADDRESS_BOOK; i++)
                {
                    b = new ExtAddressBook();
                    SetValueToList(b, i, true);
                }
            }
            if ((listExtAddressBook != null) && (lvExtBooks.Items.Count == 0))
            {
                // Numbers start at 1 and also count null entries, so a row's number is the book's
                // position in the list.
                i = 0;
                foreach (ExtAddressBook bk in listExtAddressBook)
                {
                    i++;
                    if (bk == null)
                        continue;
                    SetValueToList(bk, i, false);                    
                }
            }
        }

        /// <summary>
        /// Edits the selected row's book in a dialog. The dialog is given addrBook itself, and
        /// after OK the row is refreshed from it. The clone taken before the dialog is the snapshot
        /// that the change check compares against.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (lvExtBooks.SelectedItems.Count > 0)
            {
                ListViewItem item = lvExtBooks.SelectedItems[0];
                ExtAddressBook addrBook = listExtAddressBook[item.Index];

                EditDialogs.EditExtAddressBook dlg = new EditDialogs.EditExtAddressBook(addrBook, GetSectionEntity());
                dlg.MultisetStyle = MultiSetStyle;
                ExtAddressBook refAddrBook = (ExtAddressBook)addrBook.Clone();
                 
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    item.SubItems[1].Text = LocalizeManager.GetLocalized(addrBook.Enable);
                    item.SubItems[2].Text = LocalizeManager.GetLocalized(addrBook.AddressBookName);
                    item.SubItems[3].Text = LocalizeManager.GetLocalized(addrBook.AuthenticationMode);
                    item.SubItems[4].Text = LocalizeManager.GetLocalized(addrBook.DisplayMode);
                    item.SubItems[5].Text = LocalizeManager.GetLocalized(addrBook.LdapsProtocolMode);
                    // Change reporting runs only inside a SectionsDialog owner. Every public
                    // property of ExtAddressBook is compared by its string form; valBefore holds
                    // the edited book's value and valAfter the snapshot's. Any property that
                    // differs must have its name in prop_namedict, or the lookup throws
                    // KeyNotFoundException.
                    if (Owner is SectionsDialog)
                    {
                        PropertyInfo info;
                        object valBefore;
                        object valAfter;
                        PropertyEntity propEnt;
                        PropertyInfo[] refeAddrBookPrps = refAddrBook.GetType().GetProperties();
                        for (int i = 0; i < refeAddrBookPrps.Length; i++)
                         {
                            info = refeAddrBookPrps[i];
                            valBefore = addrBook.GetType().GetProperty(info.Name).GetValue(addrBook, null);
                            valAfter = info.GetValue(refAddrBook, null);
                            if (valBefore != null && valAfter != null)
                            {
                                //this could be in the beginning a different type
                                if (valBefore.ToString() != valAfter.ToString())
                                {
                                    propEnt = GetSectionEntity().GetProperty(prop_namedict[info.Name]);
                                    propEnt.IsChanged = true;
                                    ((SectionsDialog)Owner).NotifyAboutPropertyChanged(propEnt);
                                }
                            }
                            else if (valBefore != null || valAfter != null)
                            {
                                // Exactly one side is null here. A change is reported only when
                                // the edited book has a value and the snapshot has none, so
                                // clearing a value to null is not reported.
                                if (valBefore != null)
                                {
                                    propEnt = GetSectionEntity().GetProperty(prop_namedict[info.Name]);
                                    propEnt.IsChanged = true;
                                    ((SectionsDialog)Owner).NotifyAboutPropertyChanged(propEnt);
                                }
                            }
                        }
                    }//if Owner is SectionsDialog
                }//if Dialog OK
                // Runs after Cancel as well, so the button state and focus always return to the
                // table.
                EnableButtons();
                lvExtBooks.Focus();
            }//if item selected
        }//btnModify click
    }
}
