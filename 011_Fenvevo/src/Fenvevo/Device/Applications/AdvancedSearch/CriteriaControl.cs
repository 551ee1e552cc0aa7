/*
 * Builds one row of an advanced-search filter from a property box, a condition box, a value box
 * and an optional sub-value box, all fed from a static list of criteria read from XML.
 * InitCriteriaData fills that shared list, and each control built afterwards copies it into its
 * property box; selecting a property then rebuilds the other boxes from that criterion. Values are
 * set as strings matched case-insensitively against the listed items, and VerifyValidateValue
 * hands the row to a single registered handler, showing an error icon beside the value when the
 * handler rejects it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;


using System.ComponentModel;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.AdvancedSearch.Resources;

namespace Fenvevo.Device.Applications.AdvancedSearch
{
    public class CriteriaControl : UserControl
    {
        /// <summary>
        /// Receives the selected condition, the raw text of the value and sub-value boxes, and the
        /// selected criterion; returning false marks the row invalid.
        /// </summary>
        public delegate bool VerifyValideValueHandler(string Condition, string Value,string subalue, CCriteriaViewData criteriaViewData);
        /// <summary>
        /// Only the first add is accepted and any later add throws, because the counter counts adds
        /// and remove leaves it unchanged.
        /// </summary>
        public event VerifyValideValueHandler OnVerifyValidateValue
        {
            add
            {
                if (_verify_valide_value_handler_couner == 0)
                {
                    _verify_valide_value_handler += value;
                    _verify_valide_value_handler_couner++;
                }
                else
                    throw new Exception("VerifyValidateValue may have one handler!");
            }
            remove
            {
                _verify_valide_value_handler -= value;
            }
        }

        /// <summary>
        /// Raised at the end of each property change, once the condition and value boxes have been
        /// rebuilt.
        /// </summary>
        public event EventHandler OnChangeCriteria;
        private TextBoxValueCharSetChecker numberChecker = null;

        protected CriteriaControl.VerifyValideValueHandler _verify_valide_value_handler = null;
        protected int _verify_valide_value_handler_couner = 0;
        /// <summary>
        /// True while the error icon is shown; the value box's Validated handler re-checks the
        /// value only in that state.
        /// </summary>
        protected bool _validate_error_flag = false;
        /// <summary>
        /// Shared by every instance; index 0 is the entry built from null that InitCriteriaData
        /// always adds first, and it is the fallback selection.
        /// </summary>
        protected static List<CCriteriaViewData> _s_criteria_datas = new List<CCriteriaViewData>();

        private System.ComponentModel.IContainer components = null;
        private ComboBox comboBox_property;
        private ComboBox comboBox_condition;
        private ComboBox comboBox_value;
        private ErrorProvider errorProvider1;
        private ComboBox comboBox_subvalue;

        public CriteriaControl()
        {
            InitializeComponent();

            // Attached to the value box only while a criterion of type "number" is selected; the
            // property change handler registers and unregisters it.
            numberChecker = new TextBoxValueCharSetChecker(CharSets.CharPatterns.N1);
            // InitCriteriaData must have run before construction, since the property box is filled
            // from the shared list only here.
            foreach (CCriteriaViewData criteria in _s_criteria_datas)
                comboBox_property.Items.Add(criteria);

            // Setting SelectedIndex to 0 raises SelectedValueChanged, which fills the condition
            // and value boxes for the first entry.
            if (comboBox_property.Items.Count > 0)
                comboBox_property.SelectedIndex = 0;

            errorProvider1.Icon = Resources.ImageResource.warning;
            // With a right-to-left layout the error icon is placed to the left of the box it
            // marks.
            errorProvider1.RightToLeft = this.RightToLeft == RightToLeft.Yes;
        }


        #region 清除条件
        public void ClearCriteria()
        {
            // Selecting the first entry resets the other boxes through the property change
            // handler; the indexer throws ArgumentOutOfRangeException if InitCriteriaData has not
            // filled the list.
            comboBox_property.SelectedItem = _s_criteria_datas[0];
            Refresh();
        }
        #endregion

        public CCriteriaViewData SelectCriteria
        {
            get
            {
                return comboBox_property.SelectedItem as CCriteriaViewData;
            }
        }

        public string FieldName
        {
            get
            {
                // Throws InvalidOperationException when nothing is selected, whereas Condition and
                // Value fall back to text.
                CCriteriaViewData criteria = comboBox_property.SelectedItem as CCriteriaViewData;
                if (criteria != null)
                    return criteria.FieldName;
                else
                    throw new InvalidOperationException();
            }
            set
            {
                // Matches case-insensitively, so "ip" selects an entry whose FieldName is "IP";
                // null or no match selects the first entry. Set this before Condition and Value,
                // because a changed selection clears and refills those boxes.
                CCriteriaViewData select_criteria = null;
                if (value != null)
                    foreach (CCriteriaViewData criteria in _s_criteria_datas)
                    {
                        if ((criteria != null) && (criteria.FieldName != null) && (criteria.FieldName.ToUpper() == value.ToUpper()))
                        {
                            select_criteria = criteria;
                            break;
                        }
                    }

                if (select_criteria == null)
                    comboBox_property.SelectedItem = _s_criteria_datas[0];
                else
                    comboBox_property.SelectedItem = select_criteria;

                Refresh();
            }
        }

        public string Condition
        {
            get
            {
                ComboItem condition = comboBox_condition.SelectedItem as ComboItem;
                if (condition != null)
                    return condition.Value;
                else
                    return "";
            }
            set
            {
                // No match, including null, clears the selection, after which the getter returns
                // an empty string.
                ComboItem select_condition = null;
                if (value != null)
                    foreach (ComboItem condition in comboBox_condition.Items)
                    {
                        if ((condition != null) && (condition.Value != null) && (condition.Value.ToUpper() == value.ToUpper()))
                        {
                            select_condition = condition;
                            break;
                        }
                    }
                comboBox_condition.SelectedItem = select_condition;
                Refresh();
            }
        }
        public string Value
        {
            get
            {
                // A listed item yields its Value; text typed into a free-text box is returned as
                // entered.
                ComboItem value = comboBox_value.SelectedItem as ComboItem;
                if (value != null)
                    return value.Value;
                else
                    return comboBox_value.Text;
            }
            set
            {
                SetValueCombobox(value, comboBox_value);
            }
        }
        public string FilterValue
        {
            get
            {

                // Reads FilterValueString at the index of the selected value item, so
                // SelectedIndex 2 returns FilterValueString[2]; null when nothing is selected or
                // that entry is null. A criterion must be selected.
                if ((SelectCriteria.FilterValueString != null) &&
                    (comboBox_value.SelectedItem != null) &&
                    (SelectCriteria.FilterValueString[comboBox_value.SelectedIndex] != null))
                    return SelectCriteria.FilterValueString[comboBox_value.SelectedIndex];
                else
                    return null;
            }
        }
        public string SubValue
        {
            get
            {
                ComboItem value = comboBox_subvalue.SelectedItem as ComboItem;

                if (value != null)
                    return value.Value;
                else
                    return comboBox_subvalue.Text;
            }
            set
            {
                SetValueCombobox(value, comboBox_subvalue);
            }
        }

        private void SetValueCombobox(string value, ComboBox comboBox)
        {
            // Picks the first item whose Value matches case-insensitively; with no match the
            // string is written into the box's Text instead.
            ComboItem select_value = null;

            if (value != null)
            {
                foreach (ComboItem comboValue in comboBox.Items)
                {
                    if ((comboValue != null) && (comboValue.Value != null) && (comboValue.Value.ToUpper() == value.ToUpper()))
                    {
                        select_value = comboValue;
                        break;
                    }
                }
            }
            if (select_value == null)
            {
                comboBox.Text = value;
                Refresh();
            }
            else
            {
                comboBox.SelectedItem = select_value;
                Refresh();
            }
        }




        public bool VerifyValidateValue()
        {
            // A criterion whose Property is null is accepted without calling the handler.
            if (this.SelectCriteria.Property == null)
                return true;
            else
            {
                // With no handler registered the result stays false, so the row is reported
                // invalid.
                bool ret_bool = false;
                if (_verify_valide_value_handler != null)
                    ret_bool = _verify_valide_value_handler(this.Condition, this.comboBox_value.Text, comboBox_subvalue.Text, this.SelectCriteria);

                // Clears any earlier icon first so a passing check leaves none behind.
                if (_validate_error_flag)
                    HideErrorValidateIcon();

                if (!ret_bool)
                {
                    // Criteria of type "stringfirmware" get their own error message.
                    if (this.SelectCriteria.Type == "stringfirmware")
                        ShowErrorValidateIcon(StringResource.incorrectFirmwareValue);
                    else
                        ShowErrorValidateIcon(StringResource.incorrectValue);
                }

                return ret_bool;
            }
        }


        public override void Refresh()
        {
            base.Refresh();
        }
        private void comboBox_property_SelectedValueChanged(object sender, EventArgs e)
        {
            // Every dependent box is emptied before the new criterion is read, so conditions and
            // values never carry over from the previous property.
            comboBox_condition.Items.Clear();

            comboBox_value.Items.Clear();
            comboBox_value.Text = "";

            comboBox_subvalue.Items.Clear();
            comboBox_subvalue.Text = "";
            comboBox_subvalue.Enabled = false;
            comboBox_subvalue.Visible = false;

            // With the sub-value box hidden the value box stretches over its slot: value Left 100
            // and sub-value Right 300 give width 200. Right to left, it instead extends leftward
            // to the sub-value box's Left edge.
            if (this.RightToLeft != RightToLeft.Yes)
            {
                comboBox_value.Width = comboBox_subvalue.Right - comboBox_value.Left;
            }
            else
            {
                comboBox_value.Width = comboBox_value.Right - comboBox_subvalue.Left;
                comboBox_value.Left = comboBox_subvalue.Left;
            }

            CCriteriaViewData criteria = comboBox_property.SelectedItem as CCriteriaViewData;
            if ((criteria != null) && (criteria.Property != null))
            {
                if (criteria.Type == "number")
                    numberChecker.RegisterControl(comboBox_value, false);
                else
                    numberChecker.UnregisterControl(comboBox_value);

                // IsConditionEnable sets the condition box's state; conditions are listed, with
                // the first selected, only when any exist.
                comboBox_condition.Enabled = criteria.IsConditionEnable;
                if (criteria.IsConditionEnable)
                {
                    comboBox_condition.Enabled = true;
                    if (criteria.Conditions.Length > 0)
                    {
                        comboBox_condition.Items.AddRange(criteria.Conditions);
                        comboBox_condition.SelectedIndex = 0;
                    }
                }
                comboBox_value.Enabled = criteria.IsValueEnable;
                if (criteria.IsValueEnable)
                {
                    comboBox_value.Enabled = true;
                    // A fixed value list makes the box a drop-down list with its first item
                    // selected; with none the box accepts free text.
                    if (criteria.Values.Length > 0)
                    {
                        comboBox_value.DropDownStyle = ComboBoxStyle.DropDownList;
                        comboBox_value.Items.AddRange(criteria.Values);
                        comboBox_value.SelectedIndex = 0;
                    }
                    else
                    {
                        comboBox_value.DropDownStyle = ComboBoxStyle.Simple;
                    }

                    // MaxLength 0 means no limit on a ComboBox, so a ValueMaxLen of zero or less
                    // removes the limit.
                    if (criteria.ValueMaxLen > 0)
                        comboBox_value.MaxLength = criteria.ValueMaxLen;
                    else
                        comboBox_value.MaxLength = 0;

                    // Sub-values shrink the value box to end 5 pixels before the sub-value box:
                    // value Left 100 and sub-value Left 220 give width 115.
                    if (criteria.SubValues.Length > 0)
                    {
                        comboBox_subvalue.Enabled = true;
                        comboBox_subvalue.Visible = true;
                        if (this.RightToLeft != RightToLeft.Yes)
                        {
                            comboBox_value.Width = comboBox_subvalue.Left - comboBox_value.Left - 5;
                        }
                        else
                        {
                            comboBox_value.Width = comboBox_value.Right - comboBox_subvalue.Right - 5;
                            comboBox_value.Left = comboBox_subvalue.Right + 5;
                        }

                        comboBox_subvalue.DropDownStyle = ComboBoxStyle.DropDownList;
                        comboBox_subvalue.Items.AddRange(criteria.SubValues);
                        comboBox_subvalue.SelectedIndex = 0;

                        comboBox_subvalue.MaxLength = 0;
                    }
                }


            }
            else
            {
                // A criterion with a null Property, or no selection, disables every box after the
                // property box.
                comboBox_condition.Enabled = false;

                comboBox_value.Enabled = false;
                comboBox_value.SelectedItem = null;

                comboBox_subvalue.Enabled = false;
                comboBox_subvalue.Visible = false;
                comboBox_subvalue.SelectedItem = null;

                if (this.RightToLeft != RightToLeft.Yes)
                {
                    comboBox_value.Width = comboBox_subvalue.Right - comboBox_value.Left;
                }
                else
                {
                    comboBox_value.Width = comboBox_value.Right - comboBox_subvalue.Left;
                    comboBox_value.Left = comboBox_subvalue.Left;
                }
            }





            // The error icon referred to the previous criterion, so it is cleared before listeners
            // are notified.
            HideErrorValidateIcon();
            Refresh();
            if (OnChangeCriteria != null)
                OnChangeCriteria(this, EventArgs.Empty);
        }

        private void comboBox_condition_SelectedIndexChanged(object sender, EventArgs e)
        {
            HideErrorValidateIcon();
        }

        private void comboBox_value_SelectedIndexChanged(object sender, EventArgs e)
        {
            HideErrorValidateIcon();
        }

        private void comboBox_value_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Re-checks on leaving the box only while an error is shown, so a corrected value clears
        /// the icon; when no error is shown nothing is checked here.
        /// </summary>
        private void comboBox_value_Validated(object sender, EventArgs e)
        {
            if (_validate_error_flag)
            {
                if (_verify_valide_value_handler != null)
                {
                    HideErrorValidateIcon();
                    if (!_verify_valide_value_handler(this.Condition, this.comboBox_value.Text, comboBox_subvalue.Text, this.SelectCriteria))
                    {
                        if (this.SelectCriteria.Type == "stringfirmware")
                            ShowErrorValidateIcon(StringResource.incorrectFirmwareValue);
                        else
                            ShowErrorValidateIcon(StringResource.incorrectValue);
                    }
                }
            }
        }


        /// <summary>
        /// The icon goes beside the sub-value box when it is visible, otherwise beside the value
        /// box.
        /// </summary>
        protected void ShowErrorValidateIcon(string messagaError)
        {
            //显示 错误图片
            if (comboBox_subvalue.Visible)
                errorProvider1.SetError(comboBox_subvalue, messagaError);
            else
                errorProvider1.SetError(comboBox_value, messagaError);

            _validate_error_flag = true;
        }
        protected void HideErrorValidateIcon()
        {
            errorProvider1.Clear();
            _validate_error_flag = false;
        }

        public static void InitCriteriaData(XmlElement FilterForm, ManageType type)
        {
            // Rebuilds the shared list: the null-based entry first, then each direct child element
            // named "property" whose "managetype" attribute, split on ';', contains the integer
            // value of type. For example "1;3" is kept for a type whose value is 3; a missing or
            // empty attribute skips the element. Controls already built keep their old property
            // items.
            _s_criteria_datas.Clear();
            _s_criteria_datas.Add(new CCriteriaViewData(null));
            foreach (XmlNode propertyNode in FilterForm.ChildNodes)
                if (propertyNode is XmlElement)
                    if (propertyNode.Name == "property")
                    {//如果 匹配 指定管理类型
                        if ((propertyNode.Attributes["managetype"] != null) && (!string.IsNullOrEmpty(propertyNode.Attributes["managetype"].Value)))
                        {
                            List<string> list = new List<string>(propertyNode.Attributes["managetype"].Value.Split(';'));
                            if (list.Contains(((int)type).ToString()))
                                _s_criteria_datas.Add(new CCriteriaViewData((XmlElement)propertyNode));
                        }
                    }
        }

        public static CCriteriaViewData FindCriteria(string FieldName)
        {
            // Exact, case-sensitive match on FieldName, unlike the FieldName setter; returns null
            // when none matches.
            foreach (CCriteriaViewData criteria in _s_criteria_datas)
                if (criteria.FieldName == FieldName)
                    return criteria;

            return null;
        }




        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 
        /// <summary>
        /// Creates the boxes and error provider, takes their positions and sizes from the control's
        /// resources, and wires the handlers; the property box's SelectedValueChanged wiring is
        /// what lets the constructor's first selection fill the other boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CriteriaControl));
            this.comboBox_property = new System.Windows.Forms.ComboBox();
            this.comboBox_condition = new System.Windows.Forms.ComboBox();
            this.comboBox_value = new System.Windows.Forms.ComboBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);

            this.comboBox_subvalue = new ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox_property
            // 
            this.comboBox_property.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_property.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_property, "comboBox_property");
            this.comboBox_property.Name = "comboBox_property";
            this.comboBox_property.SelectedValueChanged += new System.EventHandler(this.comboBox_property_SelectedValueChanged);
            // 
            // comboBox_condition
            // 
            this.comboBox_condition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_condition, "comboBox_condition");
            this.comboBox_condition.FormattingEnabled = true;
            this.comboBox_condition.Name = "comboBox_condition";
            this.comboBox_condition.SelectedIndexChanged += new System.EventHandler(comboBox_condition_SelectedIndexChanged);
            // 
            // comboBox_value
            // 
            this.comboBox_value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            resources.ApplyResources(this.comboBox_value, "comboBox_value");
            this.comboBox_value.FormattingEnabled = true;
            this.comboBox_value.Name = "comboBox_value";
            this.comboBox_value.SelectedIndexChanged += new System.EventHandler(comboBox_value_SelectedIndexChanged);
            this.comboBox_value.Validated += new System.EventHandler(comboBox_value_Validated);
            this.comboBox_value.KeyDown += new System.Windows.Forms.KeyEventHandler(comboBox_value_KeyDown);


            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // comboBox_subvalue
            // 
            this.comboBox_subvalue.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_subvalue, "comboBox_subvalue");
            this.comboBox_subvalue.Name = "comboBox_subvalue";
            // 
            // CriteriaControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.comboBox_subvalue);
            this.Controls.Add(this.comboBox_value);
            this.Controls.Add(this.comboBox_condition);
            this.Controls.Add(this.comboBox_property);
            this.Name = "CriteriaControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion





  
    }
}
