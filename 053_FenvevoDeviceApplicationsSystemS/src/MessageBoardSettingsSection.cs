/*
 * Shows a device's message boards in a list view and lets the user add, edit, delete and reorder
 * them through toolbar buttons and a dialog. Loaded properties arrive through FinishLoading, which
 * caches the option lists the dialog offers, and RenderPropertyValue, which fills the list from
 * the title property's MessageBoard values. Each row keeps its MessageBoard in its Tag, so edits
 * change those objects, and GetPropertyValue returns them in row order as one array for every
 * message board property. After each change the handlers mark the affected properties changed and
 * tell the owning SectionsDialog, then RefreshControls updates the count and the button states.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.SystemSettings.Gui.Dialogs;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Services.DeviceSettings;
using Fenvevo.Device.Services.DeviceSettings.SectionEntityBuilders.System;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    public class MessageBoardSettingsSection : PropSectionControl
    {
        #region Localization
        #endregion

        #region Constants

        private const string SectionStringIdentifier = "Message board settings";
        /// <summary>
        /// Upper bound on rows: the Add button is disabled once the list holds this many, and
        /// GetVacantOrder searches priorities 1 through this value.
        /// </summary>
        private const uint MaximumMessageBoardCount = 10;
        #endregion

        #region Private fields

        private readonly MessageBoardSettingsSectionEntityBuilder _sectionEntityBuilder;
        /// <summary>
        /// Option lists for the edit dialog, replaced by FinishLoading each time the matching list
        /// property loads and passed by reference to every MessageBoardDialogPresenter.
        /// </summary>
        private readonly List<string> _displaySettings;
        private readonly List<string> _targetScreens;
        private readonly List<string> _types;
        #endregion

        #region Implementaion of abstract Front-end data members

        #region Properties
        public override string SectionId { get { return SectionStringIdentifier; } }
        public override Panel SectionPanel { get { return cpnlSection; } }
        protected override Panel FlowPanel {get { return flowPanel; } }
        #endregion

        #region Methods

        #region Constructors, Destructor
        public MessageBoardSettingsSection()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            components = null;
            // The option lists are created before InitializeComponent so they exist before any
            // event handler it wires up can run.
            _sectionEntityBuilder = new MessageBoardSettingsSectionEntityBuilder();
            _displaySettings = new List<string>();
            _targetScreens = new List<string>();
            _types = new List<string>();
            InitializeComponent();
            cpnlSection.PanelExpanding += cpnlSection_OnPanelExpanding;
        }

        #region Require for designer
        private IContainer components;
        private AutoSizeCollapsible cpnlSection;
        private FlowLayoutPanel flowPanel;
        private Panel panelMessageBoard;
        private RadioButton radioButtonMessageBoardOff;
        private RadioButton radioButtonMessageBoardOn;
        private Label labelMessageBoard;
        private Panel panelMessageBoardList;
        private ListView listViewMessageBoards;
        private ToolStrip toolStripMessageBoard;
        private ToolStripButton toolStripButtonAddMessageBoard;
        private ToolStripButton toolStripButtonEditMessageBoard;
        private ToolStripButton toolStripButtonDeleteMessageBoard;
        private TableLayoutPanel tableLayoutPanelMessageBoard;
        private ToolStripButton toolStripButtonDown;
        private ToolStripButton toolStripButtonUp;
        private StatusStrip statusStripMessageBoard;
        private ToolStripStatusLabel toolStripStatusLabelTotal;
        private ToolStripStatusLabel toolStripStatusLabelMessageCount;
        private ToolStripStatusLabel toolStripStatusLabelItem;
        private ColumnHeader columnHeaderPriority;
        private ColumnHeader columnHeaderTitle;
        private ColumnHeader columnHeaderType;
        private ColumnHeader columnHeaderDateModified;

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; 
        /// otherwise, false</param>
        protected override void Dispose(bool disposing)
        {
            // components owns cpnlSection, which was created with it, so disposing the container
            // also disposes the collapsible panel.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: the collapsible panel holds a flow panel with the on/off radio
        /// row and the list panel, whose table stacks the list view over the status strip.
        /// Selection changes refresh the buttons, and double-clicking a row runs the same handler
        /// as Edit.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(MessageBoardSettingsSection));
            cpnlSection = new AutoSizeCollapsible(components);
            flowPanel = new FlowLayoutPanel();
            panelMessageBoard = new Panel();
            radioButtonMessageBoardOff = new RadioButton();
            radioButtonMessageBoardOn = new RadioButton();
            labelMessageBoard = new Label();
            panelMessageBoardList = new Panel();
            tableLayoutPanelMessageBoard = new TableLayoutPanel();
            listViewMessageBoards = new ListView();
            columnHeaderPriority = new ColumnHeader();
            columnHeaderTitle = new ColumnHeader();
            columnHeaderType = new ColumnHeader();
            columnHeaderDateModified = new ColumnHeader();
            statusStripMessageBoard = new StatusStrip();
            toolStripStatusLabelTotal = new ToolStripStatusLabel();
            toolStripStatusLabelMessageCount = new ToolStripStatusLabel();
            toolStripStatusLabelItem = new ToolStripStatusLabel();
            toolStripMessageBoard = new ToolStrip();
            toolStripButtonAddMessageBoard = new ToolStripButton();
            toolStripButtonEditMessageBoard = new ToolStripButton();
            toolStripButtonDeleteMessageBoard = new ToolStripButton();
            toolStripButtonDown = new ToolStripButton();
            toolStripButtonUp = new ToolStripButton();
            cpnlSection.SuspendLayout();
            flowPanel.SuspendLayout();
            panelMessageBoard.SuspendLayout();
            panelMessageBoardList.SuspendLayout();
            tableLayoutPanelMessageBoard.SuspendLayout();
            statusStripMessageBoard.SuspendLayout();
            toolStripMessageBoard.SuspendLayout();
            SuspendLayout();
            // 
            // cpnlSection
            // 
            resources.ApplyResources(cpnlSection, "cpnlSection");
            cpnlSection.BackColor = Color.White;
            cpnlSection.Collapsed = false;
            cpnlSection.Controls.Add(flowPanel);
            cpnlSection.FocusedTitleColor = Color.DeepSkyBlue;
            cpnlSection.Name = "cpnlSection";
            cpnlSection.TitleBackColor = Color.AliceBlue;
            cpnlSection.TitleForeColor = SystemColors.ControlText;
            // 
            // flowPanel
            // 
            resources.ApplyResources(flowPanel, "flowPanel");
            flowPanel.Controls.Add(panelMessageBoard);
            flowPanel.Controls.Add(panelMessageBoardList);
            flowPanel.Name = "flowPanel";
            // 
            // panelMessageBoard
            // 
            panelMessageBoard.BackColor = Color.Transparent;
            panelMessageBoard.Controls.Add(radioButtonMessageBoardOff);
            panelMessageBoard.Controls.Add(radioButtonMessageBoardOn);
            panelMessageBoard.Controls.Add(labelMessageBoard);
            resources.ApplyResources(panelMessageBoard, "panelMessageBoard");
            panelMessageBoard.Name = "panelMessageBoard";
            // 
            // radioButtonMessageBoardOff
            // 
            resources.ApplyResources(radioButtonMessageBoardOff, "radioButtonMessageBoardOff");
            radioButtonMessageBoardOff.Name = "radioButtonMessageBoardOff";
            radioButtonMessageBoardOff.TabStop = true;
            radioButtonMessageBoardOff.Tag = "Off";
            radioButtonMessageBoardOff.UseVisualStyleBackColor = true;
            // 
            // radioButtonMessageBoardOn
            // 
            resources.ApplyResources(radioButtonMessageBoardOn, "radioButtonMessageBoardOn");
            radioButtonMessageBoardOn.Name = "radioButtonMessageBoardOn";
            radioButtonMessageBoardOn.TabStop = true;
            radioButtonMessageBoardOn.Tag = "On";
            radioButtonMessageBoardOn.UseVisualStyleBackColor = true;
            // 
            // labelMessageBoard
            // 
            resources.ApplyResources(labelMessageBoard, "labelMessageBoard");
            labelMessageBoard.Name = "labelMessageBoard";
            // 
            // panelMessageBoardList
            // 
            panelMessageBoardList.BackColor = Color.Transparent;
            panelMessageBoardList.Controls.Add(tableLayoutPanelMessageBoard);
            panelMessageBoardList.Controls.Add(toolStripMessageBoard);
            resources.ApplyResources(panelMessageBoardList, "panelMessageBoardList");
            panelMessageBoardList.Name = "panelMessageBoardList";
            // 
            // tableLayoutPanelMessageBoard
            // 
            resources.ApplyResources(tableLayoutPanelMessageBoard, "tableLayoutPanelMessageBoard");
            tableLayoutPanelMessageBoard.Controls.Add(listViewMessageBoards, 0, 0);
            tableLayoutPanelMessageBoard.Controls.Add(statusStripMessageBoard, 0, 1);
            tableLayoutPanelMessageBoard.Name = "tableLayoutPanelMessageBoard";
            // 
            // listViewMessageBoards
            // 
            listViewMessageBoards.Columns.AddRange(new[] {
                columnHeaderPriority,
                columnHeaderTitle,
                columnHeaderType,
                columnHeaderDateModified});
            resources.ApplyResources(listViewMessageBoards, "listViewMessageBoards");
            listViewMessageBoards.FullRowSelect = true;
            listViewMessageBoards.HideSelection = false;
            listViewMessageBoards.Name = "listViewMessageBoards";
            listViewMessageBoards.UseCompatibleStateImageBehavior = false;
            listViewMessageBoards.View = View.Details;
            listViewMessageBoards.SelectedIndexChanged += ListViewMessageBoardSelectedIndexChanged;
            listViewMessageBoards.DoubleClick += ToolButtonEditMessageClick;
            // 
            // column headers
            // 
            resources.ApplyResources(columnHeaderPriority, "columnHeaderPriority");
            resources.ApplyResources(columnHeaderTitle, "columnHeaderTitle");
            resources.ApplyResources(columnHeaderType, "columnHeaderType");
            resources.ApplyResources(columnHeaderDateModified, "columnHeaderDateModified");
            // 
            // statusStripMessageBoard
            // 
            statusStripMessageBoard.Items.AddRange(new ToolStripItem[] {
                toolStripStatusLabelTotal,
                toolStripStatusLabelMessageCount,
                toolStripStatusLabelItem});
            resources.ApplyResources(statusStripMessageBoard, "statusStripMessageBoard");
            statusStripMessageBoard.Name = "statusStripMessageBoard";
            // 
            // toolStripStatusLabelTotal
            // 
            toolStripStatusLabelTotal.Name = "toolStripStatusLabelTotal";
            resources.ApplyResources(toolStripStatusLabelTotal, "toolStripStatusLabelTotal");
            // 
            // toolStripStatusLabelMessageCount
            // 
            toolStripStatusLabelMessageCount.Name = "toolStripStatusLabelMessageCount";
            resources.ApplyResources(toolStripStatusLabelMessageCount, "toolStripStatusLabelMessageCount");
            // 
            // toolStripStatusLabelItem
            // 
            toolStripStatusLabelItem.Name = "toolStripStatusLabelItem";
            resources.ApplyResources(toolStripStatusLabelItem, "toolStripStatusLabelItem");
            // 
            // toolStripMessageBoard
            // 
            toolStripMessageBoard.GripStyle = ToolStripGripStyle.Hidden;
            toolStripMessageBoard.Items.AddRange(new ToolStripItem[] {
                toolStripButtonAddMessageBoard,
                toolStripButtonEditMessageBoard,
                toolStripButtonDeleteMessageBoard,
                toolStripButtonDown,
                toolStripButtonUp});
            resources.ApplyResources(toolStripMessageBoard, "toolStripMessageBoard");
            toolStripMessageBoard.Name = "toolStripMessageBoard";
            // 
            // toolStripButtonAddMessageBoard
            // 
            resources.ApplyResources(toolStripButtonAddMessageBoard, "toolStripButtonAddMessageBoard");
            toolStripButtonAddMessageBoard.AutoToolTip = false;
            toolStripButtonAddMessageBoard.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonAddMessageBoard.Name = "toolStripButtonAddMessageBoard";
            toolStripButtonAddMessageBoard.Click += ToolButtonAddMessageClick;
            // 
            // toolStripButtonEditMessageBoard
            // 
            resources.ApplyResources(toolStripButtonEditMessageBoard, "toolStripButtonEditMessageBoard");
            toolStripButtonEditMessageBoard.AutoToolTip = false;
            toolStripButtonEditMessageBoard.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonEditMessageBoard.Name = "toolStripButtonEditMessageBoard";
            toolStripButtonEditMessageBoard.Click += ToolButtonEditMessageClick;
            // 
            // toolStripButtonDeleteMessageBoard
            // 
            resources.ApplyResources(toolStripButtonDeleteMessageBoard, "toolStripButtonDeleteMessageBoard");
            toolStripButtonDeleteMessageBoard.AutoToolTip = false;
            toolStripButtonDeleteMessageBoard.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonDeleteMessageBoard.Name = "toolStripButtonDeleteMessageBoard";
            toolStripButtonDeleteMessageBoard.Click += ToolButtonRemoveMessageClick;
            // 
            // toolStripButtonDown
            // 
            toolStripButtonDown.Alignment = ToolStripItemAlignment.Right;
            resources.ApplyResources(toolStripButtonDown, "toolStripButtonDown");
            toolStripButtonDown.AutoToolTip = false;
            toolStripButtonDown.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonDown.Name = "toolStripButtonDown";
            toolStripButtonDown.Click += ToolButtonMessageDownClick;
            // 
            // toolStripButtonUp
            // 
            toolStripButtonUp.Alignment = ToolStripItemAlignment.Right;
            resources.ApplyResources(toolStripButtonUp, "toolStripButtonUp");
            toolStripButtonUp.AutoToolTip = false;
            toolStripButtonUp.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonUp.Name = "toolStripButtonUp";
            toolStripButtonUp.Click += ToolButtonMessageUpClick;
            // 
            // MessageBoardSettingsSection
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(cpnlSection);
            Name = "MessageBoardSettingsSection";
            resources.ApplyResources(this, "$this");
            cpnlSection.ResumeLayout(false);
            cpnlSection.PerformLayout();
            flowPanel.ResumeLayout(false);
            panelMessageBoard.ResumeLayout(false);
            panelMessageBoard.PerformLayout();
            panelMessageBoardList.ResumeLayout(false);
            panelMessageBoardList.PerformLayout();
            tableLayoutPanelMessageBoard.ResumeLayout(false);
            tableLayoutPanelMessageBoard.PerformLayout();
            statusStripMessageBoard.ResumeLayout(false);
            statusStripMessageBoard.PerformLayout();
            toolStripMessageBoard.ResumeLayout(false);
            toolStripMessageBoard.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        #endregion

        public override void Collapse(bool isCollapsed)
        {
            cpnlSection.Collapsed = isCollapsed;
        }

        protected override SectionEntity InitSectionEntity()
        {
            // Tags both panels with their property ids before the builder creates the section
            // entity, in single or multi-set style.
            panelMessageBoard.Tag = UIProperty.KMWS_DIGITAL_NOTE;
            panelMessageBoardList.Tag = UIProperty.KMWS_DIGITAL_NOTE_TITLE;
            return _sectionEntityBuilder.InitSectionEntity(MultiSetStyle);
        }

        protected override void SetAdditinalMultiSetPanel()
        {
            SetStandartAdditinalMultiSetPanel();
        }

        /// <summary>
        /// Finish loading data to current messageboard section property
        /// </summary>
        /// <param name="property">Property to setup (default implementation)</param>
        /// <remarks>Process specific proproties</remarks>
        public override void FinishLoading(PropertyEntity property)
        {
            base.FinishLoading(property);

            // Only these three list properties are cached; every other property gets just the base
            // handling above.
            switch (property.PropertyID)
            {
                case UIProperty.KMWS_DIGITAL_NOTE_DISPLAY_SETTING:
                    FillListByPropertyValues(property, _displaySettings);
                    break;
                case UIProperty.KMWS_DIGITAL_NOTE_TARGET_SCREEN:
                    FillListByPropertyValues(property, _targetScreens);
                    break;
                case UIProperty.KMWS_DIGITAL_NOTE_TYPE:
                    FillListByPropertyValues(property, _types);
                    break;
            }
        }

        /// <summary>
        /// A property that is not a ListPropertyEntity leaves the list as it was, so earlier values
        /// survive; a list property replaces the contents completely.
        /// </summary>
        private static void FillListByPropertyValues(PropertyEntity property, List<string> values)
        {
            var listProperty = property as ListPropertyEntity;

            if (listProperty != null)
            {
                values.Clear();
                values.AddRange(listProperty.Values);
            }
        }

        /// <summary>
        /// Render panel depend on the last loaded property
        /// </summary>
        protected override void RenderPropertyValue(PropertyEntity property)
        {
            // Every property's rendered flag is saved and cleared so the render below runs as if
            // nothing had been rendered yet. Afterwards the flags are restored by position, which
            // requires the Properties list to keep its count and order during the render; only the
            // given property ends up newly marked.
            var section = GetSectionEntity();
            var properyStateList = new List<bool>();
            foreach(var prop in section.Properties)
            {
                properyStateList.Add(prop.IsPropertyRendered);
                prop.IsPropertyRendered = false;
            }

            switch (property.PropertyID)
            {
                case UIProperty.KMWS_DIGITAL_NOTE_TITLE:
                    RenderMessageBoards(property);
                    break;
                default:
                    base.RenderPropertyValue(property);
                    break;
            }

            for (var t = 0; t < properyStateList.Count; t++)
            {
                section.Properties[t].IsPropertyRendered = properyStateList[t];
            }
            property.IsPropertyRendered = true;
        }


        /// <summary>
        /// Render the message board list
        /// </summary>
        /// <param name="property">Property holding the message boards</param>
        private void RenderMessageBoards(PropertyEntity property)
        {
            var messsageList = new List<MessageBoard>();
            // A null or non-enumerable value gives an empty list. Cast<MessageBoard> throws
            // InvalidCastException when an element is some other type.
            var enumerable = property.Value as IEnumerable;
            if (enumerable != null)
            {
                messsageList.AddRange(enumerable.Cast<MessageBoard>());
            }

            // BeginUpdate and EndUpdate hold repainting until every row has been added.
            listViewMessageBoards.BeginUpdate();
            listViewMessageBoards.Items.Clear();

            foreach (var msg in messsageList)
            {
                var item = MessageItemToListViewItem(msg);
                // Resetting NewPosition makes it count only the moves Exchange makes after this
                // render.
                msg.NewPosition = 0;
                listViewMessageBoards.Items.Add(item);
            }

            listViewMessageBoards.EndUpdate();

            // Buttons and the count are refreshed after the rows change, because
            // SelectedIndexChanged does not fire while the list is refilled.
            SetPropertyEnabled(property);
            RefreshControls();
        }

        /// <summary>
        /// Bubble sort on the list rows by Priority that stops early after a pass with no swap.
        /// Because the comparison is a strict greater-than, equal priorities keep their order. For
        /// priorities 3,1,2 the first pass gives 1,3,2 and then 1,2,3; the second pass swaps
        /// nothing and ends the loop.
        /// </summary>
        private void SortMessageBoardsByPriority()
        {
            for (var i = listViewMessageBoards.Items.Count - 1; i > 0; i--)
            {
                bool changed = false;
                for(var j = 0;j < i;j++)
                {
                    if (ListViewItemToMessage(listViewMessageBoards.Items[j]).Priority>ListViewItemToMessage(listViewMessageBoards.Items[j+1]).Priority)
                    {
                        // A row is moved by removing it and reinserting it one place lower, since
                        // ListViewItemCollection has no swap.
                        var item = listViewMessageBoards.Items[j];
                        listViewMessageBoards.Items.RemoveAt(j);
                        listViewMessageBoards.Items.Insert(j+1, item);
                        changed = true;
                    }
                }
                if (!changed)
                    break;
            }
        }

        /// <summary>
        /// Prepares the selected property value to be stored
        /// </summary>
        /// <param name="property">Property to be stored</param>
        /// <returns>Value to be stored</returns>
        protected override object GetPropertyValue(PropertyEntity property)
        {
            // Every message board property is stored from the same array of MessageBoard objects,
            // so whichever of these ids is asked for, the whole list goes back.
            switch (property.PropertyID)
            {
                case UIProperty.KMWS_DIGITAL_NOTE_TITLE:
                case UIProperty.KMWS_DIGITAL_NOTE_DISPLAY_ORDER:
                case UIProperty.KMWS_DIGITAL_NOTE_DISPLAY_SETTING:
                case UIProperty.KMWS_DIGITAL_NOTE_TARGET_SCREEN:
                case UIProperty.KMWS_DIGITAL_NOTE_TYPE:
                case UIProperty.KMWS_DIGITAL_NOTE_DISPLAY_ON_INFORMATION_BORAD:
                case UIProperty.KMWS_DIGITAL_NOTE_BODY:
                    return GetMessageBoardDisplayOrderPropertyValue();
                default:
                    return base.GetPropertyValue(property);
            }
        }

        private object GetMessageBoardDisplayOrderPropertyValue()
        {
            // In multi-set mode the rows are put in priority order before they are read, so the
            // array order follows Priority rather than the order shown on screen.
            if (MultiSetStyle)
            {
                SortMessageBoardsByPriority();
            }
            // Row order sets array order; each element is the MessageBoard held in that row's Tag.
            var messages =
                from ListViewItem item in listViewMessageBoards.Items
                select ListViewItemToMessage(item);
            return messages.ToArray();
        }
        #endregion
        #endregion --  Implementaion of abstract Front-end data members

        #region Non-standart logic

        #region listViewMessageBoards events handling

        private void ListViewMessageBoardSelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshControls();
        }
        #endregion --  listViewMessageBoards events handling

        #region toolStripMessageBoard events handling

        private void ToolButtonMessageUpClick(object sender, EventArgs e)
        {
            if (listViewMessageBoards.SelectedItems.Count > 0)
            {
                // The indices are copied first because Exchange rebuilds rows and changes the
                // selection while this loop runs. Going in ascending order moves the topmost
                // selected row first, so a contiguous block moves up one step without rows passing
                // each other.
                var selectedIndices = GetSelectedIndices(listViewMessageBoards.SelectedIndices);

                foreach(var index in selectedIndices)
                {
                    // Index 0 is skipped because the top row cannot move higher.
                    if (index > 0)
                    {
                        Exchange(index, index - 1);
                    }
                }
                // Display order is always flagged; in multi-set mode every message board property
                // is flagged as well, display order again among them.
                NotifyAboutPropertyChanged(UIProperty.KMWS_DIGITAL_NOTE_DISPLAY_ORDER);
                if (MultiSetStyle)
                {
                    NotifyMessageBoardPropertyChanged();
                }
            }
        }

        private void ToolButtonMessageDownClick(object sender, EventArgs e)
        {
            if (listViewMessageBoards.SelectedItems.Count > 0)
            {
                var selectedIndices = GetSelectedIndices(listViewMessageBoards.SelectedIndices);

                // Going in descending order moves the lowest selected row first, so rows below it
                // are out of the way before the next one moves.
                foreach (var index in selectedIndices.Reverse())
                {
                    if (index < (listViewMessageBoards.Items.Count-1))
                    {
                        Exchange(index, index + 1);
                    }
                }
                NotifyAboutPropertyChanged(UIProperty.KMWS_DIGITAL_NOTE_DISPLAY_ORDER);
                if (MultiSetStyle)
                {
                    NotifyMessageBoardPropertyChanged();
                }
            }
        }

        private void ToolButtonAddMessageClick(object sender, EventArgs e)
        {
            using(var form = new MessageBoardBoardDialog())
            {
                // The free priority is both set on the model before the dialog opens and applied
                // again after OK, so whatever the dialog does to Priority, the new board keeps the
                // vacant value.
                var vacantOrder = GetVacantOrder();
                var messageBoard = new MessageBoard {Priority = vacantOrder};
                var presenter = new MessageBoardDialogPresenter(form, messageBoard, _displaySettings,_targetScreens,_types);
                presenter.Init();

                if (form.ShowDialog() == DialogResult.OK)
                {
                    presenter.Model.Priority = vacantOrder;
                    // Stamps the modification time that MessageItemToListViewItem shows as a short
                    // date.
                    presenter.Model.LastUpdate.SetDateTimeEntry(DateTime.Now);
                    var itemToAdd = MessageItemToListViewItem(presenter.Model);
                    listViewMessageBoards.Items.Add(itemToAdd);
                    SelectListViewItem(itemToAdd);
                    NotifyMessageBoardPropertyChanged();
                    RefreshControls();
                }
                // The presenter is released whether the dialog was accepted or cancelled; the
                // using block then disposes the form.
                presenter.Release();
            }
        }

        private void ToolButtonEditMessageClick(object sender, EventArgs e)
        {
            if (listViewMessageBoards.SelectedItems.Count > 0)
            {
                var itemToEdit = listViewMessageBoards.SelectedItems[0];
                // The dialog works on the same MessageBoard object held in the row's Tag, not on a
                // copy made here.
                var message = ListViewItemToMessage(itemToEdit);
                using (var form = new MessageBoardBoardDialog())
                {
                    var presenter = new MessageBoardDialogPresenter(form, message, _displaySettings, _targetScreens, _types);
                    presenter.Init();

                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        presenter.Model.LastUpdate.SetDateTimeEntry(DateTime.Now);
                        var sedectedItemIndex = itemToEdit.Index;
                        // The row is rebuilt at the same index so its column text shows the edited
                        // values, then selected again because the new item starts unselected.
                        listViewMessageBoards.Items.RemoveAt(sedectedItemIndex);
                        listViewMessageBoards.Items.Insert(sedectedItemIndex, MessageItemToListViewItem(presenter.Model));
                        listViewMessageBoards.Items[sedectedItemIndex].Selected = true;
                        NotifyMessageBoardPropertyChanged();
                        RefreshControls();
                    }
                    presenter.Release();
                }   
            }
        }

        private bool RemoveConfirmed()
        {
            // Right-to-left UI cultures get a right-aligned, right-to-left message box; both
            // branches return true only when the user picks Yes.
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                var dlgRes = MessageBox.Show(this, LocalizeManager.GetLocalized("mes_question_to_delete_the_notes"),
                                             LocalizeManager.GetLocalized("DeviceSystemSettings"),
                                             MessageBoxButtons.YesNo,
                                             MessageBoxIcon.Question,
                                             MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return (dlgRes == DialogResult.Yes);
            }
            else
            {
                var dlgRes = MessageBox.Show(this, LocalizeManager.GetLocalized("mes_question_to_delete_the_notes"),
                                             LocalizeManager.GetLocalized("DeviceSystemSettings"),
                                             MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                return (dlgRes == DialogResult.Yes);
            }
        }

        private void ToolButtonRemoveMessageClick(object sender, EventArgs e)
        {
            int selectedItemCount = listViewMessageBoards.SelectedItems.Count;
            if (selectedItemCount > 0 && RemoveConfirmed())
            {
                // The selected rows are copied to a list first because removing rows changes
                // SelectedItems while it is being looped over.
                var itemsToDelete =
                    listViewMessageBoards.SelectedItems.Cast<ListViewItem>().ToList();

                foreach (var item in itemsToDelete)
                {
                    listViewMessageBoards.Items.Remove(item);
                }
                // Priorities are renumbered to match the remaining rows: with priorities 1,2,3,
                // deleting the middle row leaves 1,3, which becomes 1,2.
                RefreshItemsOrders();
                NotifyMessageBoardPropertyChanged();
                RefreshControls();
            }
        }

        /// <summary>
        /// Sets each row's Priority to its position plus one and rebuilds the row so the priority
        /// column shows the new number. Each replacement happens at the same index, so the item
        /// count and the loop bound stay the same.
        /// </summary>
        private void RefreshItemsOrders()
        {
            for (var itemIndex = 0; itemIndex < listViewMessageBoards.Items.Count;++itemIndex )
            {
                var item = listViewMessageBoards.Items[itemIndex];
                var message = ListViewItemToMessage(item);
                message.Priority = (itemIndex+1);
                item = MessageItemToListViewItem(message);
                listViewMessageBoards.Items.RemoveAt(itemIndex);
                listViewMessageBoards.Items.Insert(itemIndex, item);
            }
        }
        #endregion --  toolStripMessageBoard events handling

        private void NotifyAboutPropertyChanged(int propertyId)
        {
            var section = GetSectionEntity();
            // A null result for an id this section lacks is handled by the overload, which then
            // does nothing.
            var propertyEntity = section.GetProperty(propertyId);
            NotifyAboutPropertyChanged(propertyEntity);
        }

        private void NotifyAboutPropertyChanged(PropertyEntity property)
        {
            if (property != null)
            {
                // Marks the property as changed and rendered, then forwards it only when Owner is
                // a SectionsDialog; with any other owner the flags are set but nobody is told.
                property.IsChanged = true;
                property.IsPropertyRendered = true;
                var dialog = Owner as SectionsDialog;
                if (dialog != null)
                {
                    dialog.NotifyAboutPropertyChanged(property);
                }
            }
        }

        /// <summary>
        /// All these properties carry the same MessageBoard array in GetPropertyValue, so any list
        /// change flags every one of them; display order is added only in multi-set mode.
        /// </summary>
        private void NotifyMessageBoardPropertyChanged()
        {
            NotifyAboutPropertyChanged(UIProperty.KMWS_DIGITAL_NOTE_TITLE);
            if (MultiSetStyle)
            {
                NotifyAboutPropertyChanged(UIProperty.KMWS_DIGITAL_NOTE_DISPLAY_ORDER);
            }
            NotifyAboutPropertyChanged(UIProperty.KMWS_DIGITAL_NOTE_DISPLAY_SETTING);
            NotifyAboutPropertyChanged(UIProperty.KMWS_DIGITAL_NOTE_TARGET_SCREEN);
            NotifyAboutPropertyChanged(UIProperty.KMWS_DIGITAL_NOTE_TYPE);
            NotifyAboutPropertyChanged(UIProperty.KMWS_DIGITAL_NOTE_DISPLAY_ON_INFORMATION_BORAD);
            NotifyAboutPropertyChanged(UIProperty.KMWS_DIGITAL_NOTE_BODY);
        }

        private static MessageBoard ListViewItemToMessage(ListViewItem listViewItem)
        {
            // Returns null when the Tag is missing or is not a MessageBoard.
            return (listViewItem.Tag as MessageBoard);
        }
        private static ListViewItem MessageItemToListViewItem(MessageBoard digitalNote)
        {
            // Values are listed in column order: priority, title, localized type and modification
            // date as a short date in the current culture. The Tag keeps the model so it can be
            // read back from the row.
            var itemStrings = new string[] { digitalNote.Priority.ToString(), digitalNote.Title, LocalizeManager.GetLocalized(digitalNote.Type), digitalNote.LastUpdate.DateTime.ToShortDateString() };
            return new ListViewItem(itemStrings) { Tag = digitalNote };
        }

        private void EnableToosStripButtons()
        {
            // Edit needs exactly one selected row and Delete at least one. Up and Down need a
            // contiguous selection that does not touch the top or bottom row: with five rows,
            // selection {2,3} enables both, selection {0,1} enables only Down, and selection {1,3}
            // enables neither.
            toolStripButtonAddMessageBoard.Enabled = listViewMessageBoards.Items.Count < MaximumMessageBoardCount;
            toolStripButtonEditMessageBoard.Enabled = listViewMessageBoards.SelectedItems.Count == 1;
            toolStripButtonDeleteMessageBoard.Enabled = listViewMessageBoards.SelectedItems.Count >= 1;

            var itemSelectionPresent = listViewMessageBoards.SelectedIndices.Count > 0;
            var selectedIndices = GetSelectedIndices(listViewMessageBoards.SelectedIndices);
            // When nothing is selected, the && stops before selectedIndices[0] is read from the
            // empty list.
            var isItemSelectionСontinuous = itemSelectionPresent && IsContinuousSequence(selectedIndices);
            toolStripButtonUp.Enabled = isItemSelectionСontinuous && selectedIndices[0] > 0;
            toolStripButtonDown.Enabled = isItemSelectionСontinuous && selectedIndices[selectedIndices.Count - 1] < listViewMessageBoards.Items.Count - 1;
        }

        private void UpdateStatusBar()
        {
            toolStripStatusLabelMessageCount.Text = listViewMessageBoards.Items.Count.ToString();
        }
        private void RefreshControls()
        {
            UpdateStatusBar();
            EnableToosStripButtons();            
        }

        /// <summary>
        /// Returns the smallest value from 1 to the maximum that no row uses as Priority, or -1
        /// when all are taken. Rows with priorities 1,2,4 give 3. With fewer than ten rows at least
        /// one value in that range must be free.
        /// </summary>
        private int GetVacantOrder()
        {
            var vacantOrder = -1;

            var busyOrders = new List<int>();
            foreach (ListViewItem message in listViewMessageBoards.Items)
            {
                var value = ListViewItemToMessage(message);
                busyOrders.Add(value.Priority);
            }
            
            for(var i = 1; i <= MaximumMessageBoardCount;i++)
            {
                if (!busyOrders.Contains(i))
                {
                    vacantOrder = i;
                    break;
                }
            }

            return vacantOrder;
        }

        /// <summary>
        /// Swaps the two rows and their Priority values and tracks the net moves of the first row's
        /// board in NewPosition. Moving down subtracts one and moving up adds one. The result is
        /// then reduced modulo the row count, and since C# % keeps the sign, -1 % 3 stays -1.
        /// </summary>
        private void Exchange(int firstIndex,int secondIndex)
        {
            // For rows 0,1,2 with priorities 1,2,3, Exchange(2,1) gives the board from row 2
            // priority 2 and moves it to row 1. The board from row 1 gets priority 3 and moves to
            // row 2.
            ListViewItem tmpItem1 = listViewMessageBoards.Items[firstIndex];
            ListViewItem tmpItem2 = listViewMessageBoards.Items[secondIndex];

            var message1 = ListViewItemToMessage(tmpItem1);
            var message2 = ListViewItemToMessage(tmpItem2);

            var tmpOrder = message1.Priority;

            message1.Priority = message2.Priority;
            message2.Priority = tmpOrder;

            if (firstIndex < secondIndex) message1.NewPosition -= 1;
            else if (firstIndex > secondIndex) message1.NewPosition += 1;

            message1.NewPosition = message1.NewPosition % listViewMessageBoards.Items.Count;

            // Both rows are rebuilt so their priority column shows the swapped values.
            tmpItem1 = MessageItemToListViewItem(message1);
            tmpItem2 = MessageItemToListViewItem(message2);

            listViewMessageBoards.Items.RemoveAt(firstIndex);
            listViewMessageBoards.Items.Insert(firstIndex, tmpItem2);

            listViewMessageBoards.Items.RemoveAt(secondIndex);
            listViewMessageBoards.Items.Insert(secondIndex, tmpItem1);

            // The newly inserted rows start unselected, so the moved row is selected and focused
            // at its new index, which lets the selection follow it through repeated Up or Down
            // clicks.
            listViewMessageBoards.Items[secondIndex].Selected = true;
            listViewMessageBoards.Items[secondIndex].Focused = true;
        }

        private void SelectListViewItem(ListViewItem itemToSelect)
        {
            // The list allows more than one selected row, so every current selection is cleared
            // before the new row is chosen.
            foreach (ListViewItem item in listViewMessageBoards.SelectedItems)
            {
                item.Selected = false;
            }
            listViewMessageBoards.Focus();
            itemToSelect.Selected = true;
        }

        /// <summary>
        /// Requires ascending indices and reports whether each one is exactly one more than the
        /// previous: {2,3,4} gives true and {2,4} gives false. An empty or single-element list
        /// gives true.
        /// </summary>
        private static bool IsContinuousSequence(IList<int> selectedIndices)
        {
            var isItemSelectionСontinuous = true;
            for (var i = 0; i < selectedIndices.Count - 1; i++)
            {
                if (selectedIndices[i] + 1 != selectedIndices[i + 1])
                {
                    isItemSelectionСontinuous = false;
                    break;
                }
            }
            return isItemSelectionСontinuous;
        }

        /// <summary>
        /// Copies the indices into a list that can be indexed and that does not change when the
        /// list view's selection changes later.
        /// </summary>
        private static IList<int> GetSelectedIndices(IEnumerable selectedCollection)
        {
            var list = new List<int>();
            list.AddRange(selectedCollection.Cast<int>());
            return list;
        }
        #endregion --  Нестандартное поведение
    }
}
