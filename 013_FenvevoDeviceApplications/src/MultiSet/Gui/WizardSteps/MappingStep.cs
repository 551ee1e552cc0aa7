/*
 * Lets the user match each column of a delimited source file to a destination property, then
 * writes the chosen columns to a temporary CSV file that the copier reads next. On load it picks
 * the mapping copier, lists that copier's value-type properties as grid rows and offers every
 * source column holding a non-empty value as a combo choice. A choice must pass the copier's field
 * checkers before the row keeps it. Next and Back both write the chosen columns to the temp file
 * and store all rows in the shared wizard parameters, which the grid restores when the step is
 * shown again; only Next enforces required properties and hands the temp file to the copier.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.CommonMultiSet;
using Fenvevo.Device.Applications.CommonMultiSet.Copiers;
using Fenvevo.Device.Applications.CommonMultiSet.Gui;
using Fenvevo.Device.Services.MultiSetService;
using SourceCommunicationException = Fenvevo.Device.Applications.CommonMultiSet.SourceCommunicationException;

namespace Fenvevo.Device.Applications.MultiSet.Gui.WizardSteps
{
    /// <summary>
    /// A wizard page driven by its host through IBaseStep: the host reads the title and the next
    /// and previous step types, and calls the ParentForm methods when the user presses Back, Next
    /// or the custom buttons.
    /// </summary>
    public class MappingStep : UserControl, IBaseStep
    {
        #region Designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCustom2;
        private System.Windows.Forms.Label lblCustom1;
        private System.Windows.Forms.DataGridView dgMapped;
        private System.Windows.Forms.CheckBox cbHasHeaders;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the mapping grid as a fixed list: users cannot add, delete or resize rows, and no
        /// headers are shown. Edit-on-enter lets a single click open a cell's combo box. The grid's
        /// binding, editing and data-error events and the header checkbox are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MappingStep));
            this.lblCustom2 = new System.Windows.Forms.Label();
            this.lblCustom1 = new System.Windows.Forms.Label();
            this.dgMapped = new System.Windows.Forms.DataGridView();
            this.cbHasHeaders = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgMapped)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCustom2
            // 
            resources.ApplyResources(this.lblCustom2, "lblCustom2");
            this.lblCustom2.Name = "lblCustom2";
            // 
            // lblCustom1
            // 
            resources.ApplyResources(this.lblCustom1, "lblCustom1");
            this.lblCustom1.Name = "lblCustom1";
            // 
            // dgMapped
            // 
            this.dgMapped.AllowUserToAddRows = false;
            this.dgMapped.AllowUserToDeleteRows = false;
            this.dgMapped.AllowUserToResizeColumns = false;
            this.dgMapped.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgMapped, "dgMapped");
            this.dgMapped.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgMapped.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgMapped.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgMapped.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgMapped.ColumnHeadersVisible = false;
            this.dgMapped.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgMapped.GridColor = System.Drawing.SystemColors.Control;
            this.dgMapped.MultiSelect = false;
            this.dgMapped.Name = "dgMapped";
            this.dgMapped.RowHeadersVisible = false;
            this.dgMapped.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgMapped.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMapped.BindingContextChanged += new System.EventHandler(this.DataGridMappedBindingContextChanged);
            this.dgMapped.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridMappedEditingControlShowing);
            this.dgMapped.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridMappedDataError);
            // 
            // cbHasHeaders
            // 
            resources.ApplyResources(this.cbHasHeaders, "cbHasHeaders");
            this.cbHasHeaders.Name = "cbHasHeaders";
            this.cbHasHeaders.UseVisualStyleBackColor = true;
            this.cbHasHeaders.CheckedChanged += new System.EventHandler(this.cbHasHeaders_CheckedChanged);
            // 
            // MappingStep
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbHasHeaders);
            this.Controls.Add(this.dgMapped);
            this.Controls.Add(this.lblCustom2);
            this.Controls.Add(this.lblCustom1);
            this.Name = "MappingStep";
            this.Load += new System.EventHandler(this.MappingStepLoad);
            ((System.ComponentModel.ISupportInitialize)(this.dgMapped)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer

        /// <summary>
        /// This step shows neither custom button and gives them no titles, so the matching click
        /// handlers further down are left empty.
        /// </summary>
        public bool CustomButton1Visible
        {
            get
            {
                return false;
            }
        }

        public bool CustomButtonVisible
        {
            get
            {
                return false;
            }
        }

        public string CustumButton1Title
        {
            get
            {
                return null;
            }
        }

        public string CustumButtonTitle
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Next goes to the confirmation step; that move is allowed only when ParentFormNextClick
        /// returns true.
        /// </summary>
        public Type NextStep
        {
            get
            {
                return typeof(Fenvevo.Device.Applications.CommonMultiSet.Gui.ConfirmStep);
            }
        }

        WizardParams parameters;
        /// <summary>
        /// Shared wizard state: the source path, the header flag, the copier, the destination type
        /// and the saved mapping are all read from and written to this object. It must be set
        /// before the step loads.
        /// </summary>
        public WizardParams Parameters
        {
            set
            {
                parameters = value;
            }
            get
            {
                return parameters;
            }
        }

        /// <summary>
        /// Back saves the mapping the same way Next does, so returning to this step can restore it.
        /// The required-property result is discarded here, because going back never blocks.
        /// </summary>
        public void ParentFormBackClick()
        {
            int maxLength;
            List<List<string>> mappedLists = GetMappedList(out maxLength);
            SaveMappedDataToCsv(mappedLists, maxLength);
            bool isRequiredPropertiesMapped = false;
            parameters.MappedData = GetMappedData(out isRequiredPropertiesMapped);
        }

        public void ParentFormClose()
        {
        }

        public void ParentFormCustomButton1Click()
        {
        }

        public void ParentFormCustomButtonClick()
        {
        }

        /// <summary>
        /// The steps run in a fixed order. GetMappedList briefly sets MappedData to the mapped rows
        /// only, and the CSV is written. Then GetMappedData replaces MappedData with every row in
        /// grid order, which is the shape SetMappedData needs when it restores the grid.
        /// </summary>
        public bool ParentFormNextClick()
        {
            bool isRequiredPropertiesMapped = false;
            int maxLength;
            List<List<string>> mappedLists = new List<List<string>>();
            mappedLists = GetMappedList(out maxLength);
            SaveMappedDataToCsv(mappedLists, maxLength);
            parameters.MappedData = GetMappedData(out isRequiredPropertiesMapped);
            // Lists the localized names of all required properties, joined by the separator and a
            // space, with no separator after the last one, and stays on this step.
            if (isRequiredPropertiesMapped == false)
            {
                StringBuilder requiredProperties = new StringBuilder();
                foreach (string str in Copier.RequiredProperties)
                {
                    if (Copier.RequiredProperties.IndexOf(str) == Copier.RequiredProperties.Count - 1)
                        requiredProperties.Append(LocalizeManager.GetLocalized(str));
                    else
                        requiredProperties.Append(LocalizeManager.GetLocalized(str) + separator + " ");
                }
                // Right-to-left UI cultures get right-aligned, RTL-reading message boxes; the same
                // split is repeated for every message on this page.
                if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                {
                    MessageBox.Show(this, string.Format(LocalizeManager.GetLocalized("incorrect_mapping_message"), Environment.NewLine, requiredProperties.ToString()),
                                    this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show(this, string.Format(LocalizeManager.GetLocalized("incorrect_mapping_message"), Environment.NewLine, requiredProperties.ToString()),
                                    this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return false;
            }
            else
            {
                try
                {
                    // The copier's source is cleared first and then pointed at the temp CSV that
                    // was just written, so what it reads is the mapped columns rather than the
                    // user's original file.
                    parameters.Copier.SetSourceFile(null);
                    parameters.Copier.SetSourceFile(tempFilePath);
                }
                catch (SourceCommunicationException)
                {
                    // If the copier cannot read the temp file, an error is shown and the wizard
                    // stays on this step.
                    if(System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        MessageBox.Show(LocalizeManager.GetLocalized("incorrect_mapp_format_message"), this.Parent.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(LocalizeManager.GetLocalized("incorrect_mapp_format_message"),
                                        this.Parent.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return false;
                }
                catch (NoSuitableFilesException)
                {
                    if(System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        MessageBox.Show(LocalizeManager.GetLocalized("incorrect_mapp_format_message"), this.Parent.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(LocalizeManager.GetLocalized("incorrect_mapp_format_message"),
                                        this.Parent.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return false;
                }
                // An uninitialized service only triggers an information message; Next still
                // succeeds.
                if (parameters.Copier.IsServiceInitialized == false)
                {
                    if(System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        MessageBox.Show(LocalizeManager.GetLocalized("msNotAllFeaturesInFile"), this.Parent.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(LocalizeManager.GetLocalized("msNotAllFeaturesInFile"),
                                        this.Parent.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                return true;
            }
        }

        public Type PreviousStep
        {
            get
            {
                return typeof(Fenvevo.Device.Applications.CommonMultiSet.Gui.SelectSourceFileStep);
            }
        }

        public string SubTitle
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The title depends on whether the wizard targets an account or a device.
        /// </summary>
        public string Title
        {
            get
            {
                return (parameters.MultiSetDestinationType == (int)MultiSetDestinationType.Account) ?
                    LocalizeManager.GetLocalized("mapp_step_title_account") : LocalizeManager.GetLocalized("mapp_step_title_device");
            }
        }

        public MappingStep()
        {
            InitializeComponent();
        }


        #region DataBoundClasses

        /// <summary>
        /// One grid row per destination property. ColumnKey is the property name without
        /// underscores, MappedObj holds the chosen source column's values or null, and
        /// BoundItem.MValue holds the chosen combo value, where 0 means unmapped.
        /// </summary>
        public class DataBoundItem
        {
            string columnKey;

            public string ColumnKey
            {
                get
                {
                    return this.columnKey;
                }
                set
                {
                    this.columnKey = value;
                }
            }
            public string DisplayName
            {
                get
                {
                    if (reqFields != null)
                        if (reqFields.Contains(columnKey))
                            return LocalizeManager.GetLocalized(columnKey) + "*";
                    return LocalizeManager.GetLocalized(columnKey);
                }
            }

            object mappedObj;

            public object MappedObj
            {
                get
                {
                    return this.mappedObj;
                }
                set
                {
                    this.mappedObj = value;
                }
            }

            MappedBoundItem boundItem;
            public MappingStep.MappedBoundItem BoundItem
            {
                get
                {
                    return this.boundItem;
                }
                set
                {
                    this.boundItem = value;
                }
            }

            List<string> reqFields;

            public DataBoundItem(List<string> requiredFields)
            {
                this.reqFields = requiredFields;
            }

            public DataBoundItem()
            {
            }
        }

        /// <summary>
        /// One combo entry for a source column. MappedValue holds the column's values including
        /// empty ones, DisplayedValue is the text shown, and MValue is the combo value. Entry 0 is
        /// blank with MValue 0 and stands for "not mapped".
        /// </summary>
        public class MappedBoundItem
        {
            int columnKey;
            string displayedValue;

            List<string> mappedValue;

            public List<string> MappedValue
            {
                get
                {
                    return this.mappedValue;
                }
                set
                {
                    this.mappedValue = value;
                }
            }

            int mValue;

            public int ColumnKey
            {
                get
                {
                    return this.columnKey;
                }
                set
                {
                    this.columnKey = value;
                }
            }
            public string DisplayedValue
            {
                get
                {
                    return this.displayedValue;
                }
                set
                {
                    this.displayedValue = value;
                }
            }
            public int MValue
            {
                get
                {
                    return this.mValue;
                }
                set
                {
                    this.mValue = value;
                }
            }
        }
        #endregion Class DataBoundItem

        List<MappedBoundItem> mappedItemList;

        /// <summary>
        /// The list order matters: GetMappedList replaces a SendKeisyou value that equals one of
        /// these localized texts with its position here, 0 to 3.
        /// </summary>
        List<string> GetKeisyouValues()
        {
            return new List<string>()
            {
                LocalizeManager.GetLocalized("keisyou_0"),
                LocalizeManager.GetLocalized("keisyou_1"),
                LocalizeManager.GetLocalized("keisyou_2"),
                LocalizeManager.GetLocalized("keisyou_3")
            };
        }

        /// <summary>
        /// For each row with a chosen column, copies the values and puts the row's ColumnKey in
        /// front. Rows with no choice are left out. maxLength is the length of the longest list
        /// including that key. For example, a key with values a and b gives the list [key, a, b]
        /// and maxLength 3. The lists then go through the copier's GetMappedContent before being
        /// returned.
        /// </summary>
        List<List<string>> GetMappedList(out int maxLength)
        {
            maxLength = 0;
            parameters.MappedData = new List<object>();
            List<List<string>> mapped_lists = new List<List<string>>();
            List<DataBoundItem> items_for_params = new List<DataBoundItem>();
            List<string> kisyouValues = GetKeisyouValues();
            for (int i = 0; i < dgMapped.Rows.Count; i++)
            {
                if ((dgMapped.Rows[i].DataBoundItem as DataBoundItem).MappedObj != null)
                {
                    List<string> mapped = new List<string>(((dgMapped.Rows[i].DataBoundItem as DataBoundItem).MappedObj as List<string>));
                    // For example, in the SendKeisyou row, a value equal to the localized
                    // "keisyou_2" is written as "2". Values that match none of the four texts are
                    // kept as they are.
                    if ((dgMapped.Rows[i].DataBoundItem as DataBoundItem).ColumnKey.Equals("SendKeisyou"))
                    {
                        int index = -1;
                        for (int j = 0; j < mapped.Count; j++)
                        {
                            index = kisyouValues.IndexOf(mapped[j]);
                            if (index != -1)
                                mapped[j] = index.ToString();
                        }
                    }
                    mapped.Insert(0, (dgMapped.Rows[i].DataBoundItem as DataBoundItem).ColumnKey);
                    mapped_lists.Add(mapped);
                    if (mapped.Count > maxLength)
                        maxLength = mapped.Count;
                    items_for_params.Add(dgMapped.Rows[i].DataBoundItem as DataBoundItem);
                }
            }
            parameters.MappedData = items_for_params;
            return Copier.GetMappedContent(mapped_lists);
        }


        /// <summary>
        /// Reads the whole source file with the system default encoding. FileShare.ReadWrite lets
        /// the read succeed while another program has the file open for writing. Lines are split on
        /// Environment.NewLine, and empty lines are dropped before the columns are built.
        /// </summary>
        List<MappedBoundItem> GetMappedColumnsContent()
        {
            List<string> lineStrings = new List<string>();
            string[] lines = null;

            using (FileStream sw = new FileStream(parameters.SourceFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {

                using (StreamReader sr = new StreamReader(sw, System.Text.Encoding.Default))
                {
                    string strText = sr.ReadToEnd();
                    lines = strText.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    lineStrings.AddRange(lines);
                    sr.Close();
                }
            }
            mappedItemList = new List<MappedBoundItem>();
            StringBuilder builder;
            int maxElementCount = 0;
            string line;
            List<List<string>> listOfcolumns;
            foreach (string str in lineStrings)
            {
                line = str;
                if (line.Split(separator.ToCharArray()).Length > maxElementCount)
                {
                    maxElementCount = (TryToSplitString(line) as List<string>).Count;
                }
            }
            // Builds each column from the field at position i of every line, skipping lines that
            // are too short. When the header box is checked, the first value of each column
            // becomes that column's header in lines[i] and is removed from its data.
            listOfcolumns = new List<List<string>>(maxElementCount);
            lines = new string[maxElementCount];
            for (int i = 0; i < maxElementCount; i++)
            {
                List<string> currentColumn = new List<string>();
                foreach (string str in lineStrings)
                {
                    line = str;
                    var fields = TryToSplitString(line);
                    if ((fields as List<string>).Count > i)
                    {
                        currentColumn.Add((fields as List<string>)[i]);
                    }
                }
                if (cbHasHeaders.Checked)
                {
                    lines[i] = currentColumn[0];
                    currentColumn.RemoveAt(0);
                }
                listOfcolumns.Add(currentColumn);
            }

            // mainCount is the zero-based position of a source column. currentCount counts only
            // the columns that get an entry, so MValue runs 1, 2, 3 without gaps. For example, if
            // column 0 is all empty and column 1 holds x and y, column 1 becomes entry 1, labelled
            // "1" or by its quoted header.
            int mainCount = 0;
            int currentCount = 0;
            foreach (var list in listOfcolumns)
            {
                MappedBoundItem mappedItem = new MappedBoundItem();
                builder = new StringBuilder();
                foreach (string str in list)
                {
                    if (!string.IsNullOrEmpty(str))
                    {
                        builder.Append(str + separator);
                    }
                }
                if (!string.IsNullOrEmpty(builder.ToString()))
                {
                    currentCount++;
                    // The shown sample joins the non-empty values with the separator and trims
                    // trailing separators. MappedValue still keeps the full list, empty values
                    // included.
                    string b = builder.ToString().TrimEnd(separator.ToCharArray());
                    string column = cbHasHeaders.Checked ? String.Format("\"{0}\"",lines[mainCount].Trim()) : mainCount.ToString();
                    mappedItem.DisplayedValue = String.Format(LocalizeManager.GetLocalized("mapped_column_str"), column, b);
                    mappedItem.MappedValue = list;
                    mappedItem.MValue = currentCount;
                    mappedItemList.Add(mappedItem);
                }
                mainCount++;
            }

            // The blank entry at index 0 makes each entry's list index equal to its MValue.
            // ComboBoxSelectedIndexChanged relies on this when it uses SelectedIndex both as the
            // list index and as the stored MValue.
            mappedItemList.Insert(0, new MappedBoundItem());
            return mappedItemList;
        }

        /// <summary>
        /// Splits a line on commas only, whatever the separator field holds, and rejoins pieces
        /// that belong to one quoted field. For example, a,"b,c",d splits into a, "b, c" and d. The
        /// piece "b opens a quoted field, c" closes it, and the result is a, b,c and d. A piece
        /// quoted at both ends loses the quotes, so "x" becomes x.
        /// </summary>
        private IEnumerable<string> TryToSplitString(string r)
        {
            string[] StrArray;

            List<string> LogArray = new List<string>();
            bool isPrevQuote = false;
            string PreLevelStr = "";

            StrArray = r.Split(new char[] { ',' }, StringSplitOptions.None);

            foreach (string Str_temp in StrArray)
            {
                string Str = Str_temp;
                if (isPrevQuote)
                {
                    if (Str.EndsWith("\""))
                    {
                        PreLevelStr = PreLevelStr + "," + Str.Substring(0, Str.Length - 1);
                        LogArray.Add(PreLevelStr);
                        PreLevelStr = "";
                        isPrevQuote = false;
                    }
                    else
                    {
                        PreLevelStr = PreLevelStr + "," + Str;
                    }
                }
                else if (Str.StartsWith("\"") && Str.EndsWith("\""))
                {
                    // A piece that starts with a quote and ends with exactly two quotes, other
                    // than a bare "", is kept with its quotes and starts a field that continues
                    // past the next comma.
                    if (Str.EndsWith("\"\"") && !Str.EndsWith("\"\"\"") && Str != "\"\"")
                    {
                        isPrevQuote = true;
                        PreLevelStr = Str;
                    }
                    else
                        LogArray.Add(Str.Substring(1, Str.Length - 2));

                }
                else if (Str.StartsWith("\""))
                {
                    isPrevQuote = true;
                    PreLevelStr =  PreLevelStr + Str.Substring(1);
                }
                else
                {
                    LogArray.Add(Str);
                }
            }
            return LogArray;
        }

        /// <summary>
        /// Returns every row's item in grid order. The flag is true only when the number of rows
        /// whose key is required and whose MValue is above 0 equals the number of required
        /// properties. With no required properties, the flag is always true.
        /// </summary>
        List<DataBoundItem> GetMappedData(out bool isRequiredPropertiesMapped)
        {
            isRequiredPropertiesMapped = true;
            List<DataBoundItem> dataBoundItems = new List<DataBoundItem>();
            int countOfMandatoryPropsMapped = 0;
            for (int i = 0; i < dgMapped.Rows.Count; i++)
            {
                dataBoundItems.Add(dgMapped.Rows[i].DataBoundItem as DataBoundItem);
                if (Copier.RequiredProperties.Contains((dgMapped.Rows[i].DataBoundItem as DataBoundItem).ColumnKey) &&
                    (dgMapped.Rows[i].DataBoundItem as DataBoundItem).BoundItem.MValue > 0)
                {
                    countOfMandatoryPropsMapped++;
                }
            }
            isRequiredPropertiesMapped = (countOfMandatoryPropsMapped == Copier.RequiredProperties.Count);
            return dataBoundItems;
        }
        /// <summary>
        /// Set on load to a file in the system temp folder. Both Next and Back write the mapping
        /// there.
        /// </summary>
        string tempFilePath;
        /// <summary>
        /// The separator for the written CSV, the shown samples and the required-property message.
        /// Field splitting in TryToSplitString uses commas no matter what this holds.
        /// </summary>
        string separator = ",";
        /// <summary>
        /// The mapping-capable copier chosen on load. Every other method reads its required,
        /// invisible and checker lists from it.
        /// </summary>
        private IMapper Copier;

        /// <summary>
        /// Writes the lists side by side, so line i holds the i-th value of each list. Shorter
        /// lists give empty cells, and no separator follows the last list. For example, lists
        /// [A,1,2] and [B,3] with maxLength 3 give the lines "A,B", "1,3" and "2,". With no lists,
        /// nothing is written.
        /// </summary>
        void SaveMappedDataToCsv(List<List<string>> mappedLists, int maxLength)
        {
            if (mappedLists.Count != 0)
            {
                string currentSeparator;
                using (StreamWriter newTask = new StreamWriter(tempFilePath))
                {
                    for (int i = 0; i < maxLength; i++)
                    {
                        foreach (List<string> currentList in mappedLists)
                        {
                            currentSeparator = separator;
                            if (mappedLists.IndexOf(currentList).Equals(mappedLists.Count - 1))
                            {
                                currentSeparator = String.Empty;
                            }
                            if (currentList.Count > i)
                            {
                                newTask.Write(currentList[i] + currentSeparator);
                            }
                            else
                            {
                                newTask.Write(String.Empty + currentSeparator);
                            }
                        }
                        newTask.WriteLine();
                    }
                    newTask.Close();
                }
            }
        }
        /// <summary>
        /// For an account target, the copier itself is the mapper. Otherwise the first IMapper
        /// among the composite's selected copiers is used. The grid is built before the header flag
        /// is restored.
        /// </summary>
        void MappingStepLoad(object sender, EventArgs e)
        {
            if (parameters.MultiSetDestinationType == MultiSetDestinationType.Account)
            {
                Copier = parameters.Copier as IMapper;
            }
            else
            {
                Copier = GetIMapCopier((parameters.Copier as MultiSetCompositeCopier).SelectedCopiers);
            }
            lblCustom1.Text = Copier.CustomTitle1;
            lblCustom2.Text = Copier.CustomTitle2;
            SetDestinationDataSource(Copier);

            // The temp file keeps the source file's name inside the system temp folder, unless
            // the source itself lies there. Two sources with the same name share one temp file.
            tempFilePath = Path.GetTempPath() + Path.GetFileName(parameters.SourceFilePath);
            if (string.Equals(Path.GetFullPath(tempFilePath), Path.GetFullPath(parameters.SourceFilePath), StringComparison.OrdinalIgnoreCase))
                tempFilePath = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(tempFilePath) + "_" + Guid.NewGuid().ToString("N") + Path.GetExtension(tempFilePath));
            // If the saved flag differs from the checkbox, CheckedChanged fires and rebuilds the
            // grid with the restored header setting, before any saved mapping is applied.
            cbHasHeaders.Checked = parameters.BHeader;
            if (parameters.MappedData != null)
                SetMappedData();
        }

        /// <summary>
        /// Rebuilds the grid from scratch. It makes one row for each public property of the
        /// copier's value type that is not listed as invisible, with names compared after
        /// underscores are removed. Each new row starts unmapped, so choices made earlier are lost
        /// unless they are restored.
        /// </summary>
        private void SetDestinationDataSource(IMapper mapp_copier)
        {
            List<DataBoundItem> dataBoundItems = new List<DataBoundItem>();
            DataBoundItem dataBoundItem = new DataBoundItem(Copier.RequiredProperties);
            PropertyInfo[] propertyInfos = null;
            propertyInfos = mapp_copier.GetValueType.GetProperties();
            dgMapped.Columns.Clear();
            foreach (PropertyInfo pi in propertyInfos)
            {
                if (!Copier.InvisibleProperties.Contains(pi.Name.Replace("_", string.Empty)))
                {
                    dataBoundItem = new DataBoundItem(Copier.RequiredProperties);
                    dataBoundItem.ColumnKey = pi.Name.Replace("_", string.Empty);
                    dataBoundItem.MappedObj = null;
                    dataBoundItem.BoundItem = new MappedBoundItem();
                    dataBoundItems.Add(dataBoundItem);
                }
            }
            // Binding the list creates a column for each public DataBoundItem property; hiding
            // three of them leaves DisplayName as the row label.
            dgMapped.DataSource = dataBoundItems;
            dgMapped.Columns["ColumnKey"].Visible = false;
            dgMapped.Columns["MappedObj"].Visible = false;
            dgMapped.Columns["BoundItem"].Visible = false;

            List<MappedBoundItem> mapped_content = GetMappedColumnsContent();
            // The combo's value is MValue, so cells hold integers. 0 selects the blank entry, and
            // n selects the n-th non-empty source column.
            DataGridViewComboBoxColumn comboBoxColumn = new DataGridViewComboBoxColumn();
            comboBoxColumn.DataPropertyName = "MappedValue";
            comboBoxColumn.DataSource = mapped_content;
            comboBoxColumn.DisplayMember = "DisplayedValue";
            comboBoxColumn.ValueType = typeof(MappedBoundItem);
            comboBoxColumn.Name = "MappedData";
            comboBoxColumn.ValueMember = "MValue";
            comboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            dgMapped.Columns.Add(comboBoxColumn);
        }

        /// <summary>
        /// Restores the saved mapping by row position, so MappedData must hold at least one item
        /// per grid row, in the same order as the rows. ParentFormNextClick and ParentFormBackClick
        /// leave it in that shape.
        /// </summary>
        void SetMappedData()
        {
            for (int i = 0; i < dgMapped.Rows.Count; i++)
            {
                DataBoundItem dataItem = (parameters.MappedData as List<DataBoundItem>)[i];
                dgMapped.Rows[i].Cells[dgMapped.Columns["MappedData"].Index].Value = dataItem.BoundItem.MValue;
                (dgMapped.Rows[i].DataBoundItem as DataBoundItem).BoundItem.MValue = dataItem.BoundItem.MValue;
                (dgMapped.Rows[i].DataBoundItem as DataBoundItem).MappedObj = dataItem.MappedObj;
            }
        }

        void DataGridMappedEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dgMapped.CurrentCell.ColumnIndex == dgMapped.Columns["MappedData"].Index)
            {
                ComboBox combo = e.Control as ComboBox;
                if (combo == null) return;
                // Remove an existing event-handler, if present, to avoid
                // adding multiple handlers when the editing control is reused.
                combo.SelectionChangeCommitted -= new EventHandler(ComboBoxSelectedIndexChanged);
                combo.Enter -= new EventHandler(this.cmbOnEnter);
                combo.SelectionChangeCommitted += new EventHandler(ComboBoxSelectedIndexChanged);
                combo.Enter += new EventHandler(this.cmbOnEnter);
            }
        }

        /// <summary>
        /// Opens the list as soon as the combo gets focus, so one click both enters the cell and
        /// shows the choices.
        /// </summary>
        public void cmbOnEnter(object sender, EventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (cmb != null)
            {
                cmb.DroppedDown = true;
            }
        }
        /// <summary>
        /// SelectedIndex is also the combo list index and the MValue, because of the blank entry at
        /// 0. An index of 0, or -1 for no selection, clears the row's values and stores that index,
        /// which GetMappedData treats as unmapped.
        /// </summary>
        void ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            int selVal = (sender as ComboBox).SelectedIndex;
            if (selVal > 0)
            {
                List<string> mapped_list = new List<string>();
                string currentKeyProp = (dgMapped.CurrentRow.DataBoundItem as DataBoundItem).ColumnKey;
                mapped_list = ((dgMapped.Columns["MappedData"] as DataGridViewComboBoxColumn).DataSource as List<MappedBoundItem>)[selVal].MappedValue;
                // A rejected column is cleared from the row before returning, so MValue and
                // MappedObj both show it as unmapped.
                if (!CheckMappedColumn(currentKeyProp, mapped_list))
                {
                    if(System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                    {
                        MessageBox.Show(this, LocalizeManager.GetLocalized("invalid_mapping"), this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        MessageBox.Show(this, LocalizeManager.GetLocalized("invalid_mapping"),
                                        this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    (sender as ComboBox).SelectedIndex = 0;
                    (dgMapped.CurrentRow.DataBoundItem as DataBoundItem).MappedObj = null;
                    (dgMapped.CurrentRow.DataBoundItem as DataBoundItem).BoundItem.MValue = 0;
                    return;
                }
                (dgMapped.CurrentRow.DataBoundItem as DataBoundItem).MappedObj = mapped_list;
            }
            else
            {
                (dgMapped.CurrentRow.DataBoundItem as DataBoundItem).MappedObj = null;
            }
            (dgMapped.CurrentRow.DataBoundItem as DataBoundItem).BoundItem.MValue = selVal;
        }

        /// <summary>
        /// Accepts the column when the copier has no checker list, or when no checker's FiledName
        /// equals the property. Otherwise every value must pass, including the empty values kept in
        /// MappedValue; one failure rejects the whole column.
        /// </summary>
        bool CheckMappedColumn(string propName, List<string> mapped_list)
        {
            if (Copier.mappedFieldCheckerList == null)
                return true;
            MappedFieldChecker mfc = null;
            foreach (MappedFieldChecker fc in Copier.mappedFieldCheckerList)
                if (propName.Equals(fc.FiledName))
                {
                    mfc = fc;
                    break;
                }
            bool result = true;
            if (mfc == null)
                return true;
            foreach (string str in mapped_list)
                if (!mfc.Checker.CheckValue(str))
                    result = false;
            return result;
        }

        /// <summary>
        /// Reapplies a saved mapping whenever the grid gets a new binding context, for example once
        /// it is placed on the wizard form.
        /// </summary>
        void DataGridMappedBindingContextChanged(object sender, EventArgs e)
        {
            if (parameters.MappedData != null)
            {
                SetMappedData();
            }
        }

        /// <summary>
        /// Shows a message naming the row's localized property. Because this handler exists, the
        /// grid does not show its own default error dialog.
        /// </summary>
        void DataGridMappedDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            string columnKey = LocalizeManager.GetLocalized((dgMapped.Rows[e.RowIndex].DataBoundItem as DataBoundItem).ColumnKey);
            if(System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                MessageBox.Show(string.Format(LocalizeManager.GetLocalized("data_error_string"), columnKey),
                                this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                MessageBox.Show(string.Format(LocalizeManager.GetLocalized("data_error_string"), columnKey),
                                this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns the first selected copier that implements IMapper, or null when none does.
        /// </summary>
        IMapper GetIMapCopier(List<IMultiSetCopier> copiers)
        {
            foreach (IMultiSetCopier copier in copiers)
            {
                if (copier is IMapper)
                {
                    return (copier as IMapper);
                }
            }
            return null;
        }

        /// <summary>
        /// Toggling headers stores the flag in the wizard parameters and rebuilds all rows and
        /// combo entries, because column labels and data change when the first line is treated as
        /// headers. Any choices already made are lost.
        /// </summary>
        void cbHasHeaders_CheckedChanged(object sender, EventArgs e)
        {
            parameters.BHeader = cbHasHeaders.Checked;
            SetDestinationDataSource(Copier);
        }
    }
}
