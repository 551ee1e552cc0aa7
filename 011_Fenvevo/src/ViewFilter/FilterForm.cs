/*
 * Shows a modal dialog with a configured number of criterion rows, checks each row, and turns the
 * filled rows into a row filter expression joined by AND or OR. The constructor reads
 * conf\filter.xml to set the row count and the criteria definitions, builds the rows, then calls
 * LoadData to restore an earlier filter. OK runs VerifyValidValue on every row through each
 * CriteriaControl, then SaveData builds the expression with _save_get_condition_str and the
 * escaping helpers. SaveData also writes the rows as XML and appends that XML, with its length, to
 * the expression. LoadData reads that trailer back, so a returned filter string can be passed in
 * again to reopen the same criteria.
 */
#pragma warning disable 0108
#pragma warning disable 1591
#pragma warning disable 0168
#pragma warning disable 0219

using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Fenvevo.Device.Applications.AdvancedSearch;
using Fenvevo.Device.Applications.AdvancedSearch.Resources;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Core.Workbench;
using System.Xml;
using System.Net.Sockets;
using System.Net;
using System.Text.RegularExpressions;

#pragma warning disable 0105
using System.Runtime.CompilerServices;
#pragma warning restore 0105

namespace ViewFilter
{
	/// <summary>
	/// Filter Form
	/// </summary>
	public class FilterForm : Form
	{
		/// <summary>
		/// Components Container
		/// </summary>
		private IContainer components = null;

		private Button okButton;
		private Button cancelButton;
		private RadioButton orRadio;
		private RadioButton andRadio;
		private Panel panel2;

		/// <summary>
		/// One expression per saved row, followed by the whole row filter; GetCriterionString joins
		/// these with _criterionOperator.
		/// </summary>
		private List<string> _criterionValues = new List<string>();
		
		/// <summary>
		/// Filled by SaveData and returned by GetRowFilterString; it is an empty string when no row
		/// was used, and null until OK is first pressed.
		/// </summary>
		private string _row_filter;
		/// <summary>
		/// Separator that SaveData sets from the AND/OR radio buttons, used only when joining
		/// _criterionValues.
		/// </summary>
		private string _criterionOperator;
		
		private ErrorProvider errorProvider;
		private Label label_criteria;
		private Button button_clear;
		private Label label_value;
		private Label label_condition;
		private Label label_property;

		/// <summary>
		/// Thresholds for ACCOUNT_STATUS_INT filters: below 2 is Normal, 2 to 3 is Warning, 4 or
		/// more is Exceeded.
		/// </summary>
		public const int ACC_LIMIT_CONSTANT_UNLIMIT		= 0;
		public const int ACC_LIMIT_CONSTANT_NORMAL		= 1;
		public const int ACC_LIMIT_CONSTANT_WARNING		= 2;
		public const int ACC_LIMIT_CONSTANT_EXCEEDED	= 4;

		/// <summary>
		/// Number of criterion rows, 5 unless filter.xml gives property_count; it is static, so
		/// each new form overwrites the value for all instances.
		/// </summary>
		static private int _s_iControlNumber = 5;
		/// <summary>
		/// Folder of the running assembly, used to find conf\filter.xml.
		/// </summary>
		static private string _s_root = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
		/// <summary>
		/// Sized to _s_iControlNumber in the constructor; the row index is also the N in the ctrl_N
		/// XML nodes.
		/// </summary>
		private CriteriaControl[] _criteria_controls;

		/// <summary>
		/// public Constructor
		/// </summary>
		public FilterForm(string xml_data, ManageType type)
		{
			InitializeComponent();

			// Load is outside the try, so a missing or malformed filter.xml throws out of the
			// constructor.
			XmlDocument doc = new XmlDocument();
			doc.Load(_s_root + @"\conf\filter.xml");

			try
			{
				// A missing attribute or a non-numeric value is ignored, which keeps the previous
				// count.
				_s_iControlNumber = int.Parse(doc["filterform"].Attributes["property_count"].Value);
			}
			catch{}
			
			// Must run before any CriteriaControl is created or restored, since LoadData looks up
			// fields through CriteriaControl.FindCriteria.
			CriteriaControl.InitCriteriaData(doc["filterform"], type);

			errorProvider.Icon = Fenvevo.Device.Applications.AdvancedSearch.Resources.ImageResource.warning;

			// Rows are stacked 27 pixels apart starting at y=120, and the form grows by 27 per
			// row; with 5 rows the last one sits at y=228 and the form is 135 pixels taller.
			int y = 120;
			_criteria_controls = new CriteriaControl[_s_iControlNumber];
			for(int i = 0; i < _s_iControlNumber; ++i)
			{
				CriteriaControl new_control = new CriteriaControl();
				// The form supplies the validation logic each row calls, and hears about row
				// changes so it can update the Clear button.
				new_control.OnVerifyValidateValue += new CriteriaControl.VerifyValideValueHandler(VerifyValidValue);
				new_control.OnChangeCriteria += new EventHandler(cc_OnChangeCriteria);
				_criteria_controls[i] = new_control;
				new_control.Location = new Point(10, y);
				Controls.Add(new_control);
				y += 27;
				Height += 27;
			}
			
			// Runs after all rows exist, because restored values are written into
			// _criteria_controls by index.
			LoadData(xml_data);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			
			// Done here rather than in the constructor so the Clear button reflects any criteria
			// that LoadData restored.
			update_button_clear_state();
		}

		public string GetRowFilterString()
		{
			// Each call opens the dialog modally; null means the user cancelled or closed it.
			if (ShowDialog() == DialogResult.OK)
			{
				return _row_filter;
			}
			return null;
		}

		public string GetCriterionString()
		{
			if (ShowDialog() == DialogResult.OK)
			{
				// Also shows the dialog again, so it should not be called after GetRowFilterString
				// for the same choice.
				return string.Join(_criterionOperator, _criterionValues.ToArray());
			}
			return null;
		}

		/**
		 * 保存数据/修改显示信息
		 */
		protected void SaveData()
		{
			// Called only from OK after every row has passed validation; it rebuilds _row_filter,
			// _criterionValues and the XML snapshot from scratch.
			if (andRadio.Checked) 
			{
				_criterionOperator = "(|AND|)";
			}
			else 
			{
				_criterionOperator = "(|OR|)";
			}
			_criterionValues.Clear();

			XmlDocument doc = new XmlDocument();

			XmlElement root = null;
			string root_node_name = "root";
			XmlDeclaration xmldecl;
			xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
			doc.AppendChild(xmldecl);
			root = doc.CreateElement(root_node_name);
			doc.AppendChild(root);

			// Stores the AND/OR choice so LoadData can restore the radio buttons.
			XmlAttribute new_attribute = doc.CreateAttribute( "and_mode" );
			root.Attributes.Append(new_attribute);
			new_attribute.Value = andRadio.Checked.ToString();
            
			_row_filter = "";
            
			if (_s_iControlNumber > 0)
			{
				for(int i = 0; i < _s_iControlNumber; ++i)
				{
					CriteriaControl cc = _criteria_controls[i];
					if (cc.FieldName == null) continue;
					
					// A row with an empty value is kept only when its criterion allows empty
					// strings and the condition is "equals" or "does not equal"; for example, an
					// empty "contains" row is dropped. VerifyValidValue uses the same rule.
					if (cc.Value == "" && (!cc.SelectCriteria.AllowEmptyString || 
                        (cc.Condition != "equals" && cc.Condition != "does not equal"))) 
						continue;

					// The node name carries the row index, so LoadData puts each criterion back in
					// the same row.
					string node_name = string.Format("ctrl_{0}", i);
					XmlElement child = doc.CreateElement(node_name);
					root.AppendChild(child);

					string attribute_name = "field_name";
					new_attribute = doc.CreateAttribute( attribute_name );
					child.Attributes.Append(new_attribute);
					new_attribute.Value = cc.FieldName;

					attribute_name = "condition";
					new_attribute = doc.CreateAttribute( attribute_name );
					child.Attributes.Append(new_attribute);
					new_attribute.Value = cc.Condition;

					attribute_name = "value";
					new_attribute = doc.CreateAttribute( attribute_name );
					child.Attributes.Append(new_attribute);
					new_attribute.Value = cc.Value;

					attribute_name = "subvalue";
					new_attribute = doc.CreateAttribute( attribute_name );
					child.Attributes.Append(new_attribute);
					new_attribute.Value = cc.SubValue;

					// The separator goes only between rows that were kept, so skipped rows leave
					// no dangling AND or OR.
					if (_row_filter != "") {
						if (andRadio.Checked) _row_filter += " AND ";
						else _row_filter += " OR ";
					}

					// FilterValue, when the row supplies one, takes the place of the displayed
					// Value in the expression, while the XML keeps the displayed Value.
					string new_filter = _save_get_condition_str(cc.Condition, cc.FieldName, (cc.FilterValue != null ? cc.FilterValue : cc.Value), cc.SubValue);
					_criterionValues.Add(new_filter);
					_row_filter += new_filter;
				}
			}

			try
			{
				if (!string.IsNullOrEmpty(_row_filter))
				{
					// Apostrophes are replaced so the XML cannot close the quoted literal it is
					// embedded in; the length recorded is taken after this change.
					string xml_text = doc.InnerXml.Replace("'", "&apos;");
					// The snapshot trails the real filter as a literal that differs from '0', so
					// the comparison does not narrow the rows. For a 120-character XML text the
					// string ends with ":00120'", which is the layout LoadData parses.
					_row_filter = string.Format("({0}) AND '0'<>'{1}:{2:00000}'", _row_filter, xml_text, xml_text.Length);
					_criterionValues.Add(_row_filter);
				}
			}
			catch{ _row_filter = "";}
		}

		/**
		 保存时条件处理
		 */
		protected string _save_get_condition_str(string Condition, string Field, string Value, string SubValue)
		{
			// Entered memory is multiplied by 1024 before comparing; for example "512" becomes
			// "524288", and text that is not a number becomes "0".
			if (Field.ToUpper() == "TOTAL_MEMORY")
			{
				try	{
					Value = (uint.Parse(Value) * 1024).ToString();
				}
				catch {	Value = "0"; }	//不能识别情况
			}
			if (Field.ToUpper() == "FAX_TRANSMISSION_TIME")
			{
				try	{
					// The value is turned into seconds from the unit in SubValue: "5" with "h"
					// gives 18000 and with "m" gives 300; any other unit leaves the value as
					// entered.
					if (SubValue == "m")
						Value = (uint.Parse(Value) * 60).ToString(); 
					else if (SubValue == "h")
						Value = (uint.Parse(Value) * 60 * 60).ToString();
				}
				catch {	Value = "0"; }	//不能识别情况
			}
			

			string new_filter;
			switch (Condition)
			{
				case "equals":
					// "any error" ignores Field and matches any of a fixed list of DEVICE_STATUS
					// values.
					if (Value.ToLower() == "any error")
					{
						new_filter = @"(DEVICE_STATUS='Paper Jam' OR DEVICE_STATUS='Cover Open' OR DEVICE_STATUS='Add Toner' OR DEVICE_STATUS='Add Paper' OR DEVICE_STATUS='Offline' OR DEVICE_STATUS='Needs Attention')";
						break;
					}
                    // Only single quotes need escaping inside a quoted literal; see
                    // _convert_to_filtervalue.
                    new_filter = string.Format("{0}='{1}'", Field, _convert_to_filtervalue(Value));
                    break;
				case "does not equal":
					new_filter = string.Format("{0}<>'{1}'", Field, _convert_to_filtervalue(Value));		
					break;
				case "starts with":
					// The user's text is escaped so that *, %, [ and ] match themselves, and only
					// the appended * acts as a wildcard.
					new_filter = string.Format("{0} LIKE '{1}*'", Field, _convert_to_likevalue(Value));		
					break;	
				case "does not start with":
					new_filter = string.Format("{0} NOT LIKE '{1}*'", Field, _convert_to_likevalue(Value));		
					break;		
				case "contains":
					new_filter = string.Format("{0} LIKE '*{1}*'", Field, _convert_to_likevalue(Value));		
					break;	
				case "does not contain":
					new_filter = string.Format("{0} NOT LIKE '*{1}*'", Field, _convert_to_likevalue(Value));		
					break;
				case "less than":
					new_filter = string.Format("{0}<{1}", Field, _convert_to_filtervalue(Value));		
					break;	
				case "more than":	
					new_filter = string.Format("{0}>{1}", Field, _convert_to_filtervalue(Value));		
					break;
				case "is":	
					// The literal is trimmed inside the expression before it is compared with the
					// field.
					new_filter = string.Format("{0}=TRIM('{1}')", Field, _convert_to_filtervalue(Value));		
					break;
				case "single IP":
                    // An unparsable address throws here; OK validates the value first with
                    // CheckIsIP.
                    IPAddressExtend LibSingleTmp = new IPAddressExtend(IPAddressExtend.Parse(Value));
					new_filter = string.Format("{0}='{1}'", Field, LibSingleTmp.ToFilterString());
					break;
				case "in range IPv4":
					{
                        // The value is "min-max". Both ends are parsed and compared as filter
                        // strings, so the field must hold values in the same ToFilterString form.
                        string[] SavedIPV4Value = Value.Split(new Char[] { '-' });
						Debug.Assert(SavedIPV4Value.Length == 2);

						IPAddressExtend LibMinIPV4 = new IPAddressExtend(IPAddressExtend.Parse(SavedIPV4Value[0].Trim()));
						IPAddressExtend LibMaxIPV4 = new IPAddressExtend(IPAddressExtend.Parse(SavedIPV4Value[1].Trim()));
						// Either end that is not IPv4 throws; VerifyValidValue rejects such ranges
						// before SaveData runs.
						if (LibMinIPV4.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
						{
							throw new System.Exception();
						}
						if (LibMaxIPV4.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
						{
							throw new System.Exception();
						}
						
						new_filter = string.Format("({0}>='{1}' AND {0}<='{2}')",
												   Field,
												   LibMinIPV4.ToFilterString(),
												   LibMaxIPV4.ToFilterString());
					}
					break;
				case "in range IPv6":
					{
						string[] SavedIPV6Value = Value.Split(new Char[] { '-' });
						Debug.Assert(SavedIPV6Value.Length == 2);

						IPAddressExtend LibMinIPV6 = new IPAddressExtend(IPAddressExtend.Parse(SavedIPV6Value[0].Trim()));
						IPAddressExtend LibMaxIPV6 = new IPAddressExtend(IPAddressExtend.Parse(SavedIPV6Value[1].Trim()));
						if (LibMinIPV6.AddressFamily != System.Net.Sockets.AddressFamily.InterNetworkV6)
						{
							throw new System.Exception();
						}
						if (LibMaxIPV6.AddressFamily != System.Net.Sockets.AddressFamily.InterNetworkV6)
						{
							throw new System.Exception();
						}
						
						new_filter = string.Format("({0}>='{1}' AND {0}<='{2}')",
												   Field,
												   LibMinIPV6.ToFilterString(),
												   LibMaxIPV6.ToFilterString());
					}
					break;

				// Any condition not listed throws, and this propagates out of SaveData and the OK
				// click.
				default:
					throw new NotImplementedException("Condition: " + Condition + " not implement");
			}

			// A second pass rewrites the expression built above for cases that must also match
			// NULL or that use a special mapping.
			switch (Condition)
			{
				case "equals":
					// "No" also matches rows where the field has no value; for example, a field
					// named PAPER gives "(PAPER='No' OR PAPER IS NULL)".
					if (Value.ToLower() == "no")
						new_filter = string.Format("({0}='No' OR {0} IS NULL)", Field);
					break;
				case "does not equal":
				case "does not contain":
				case "does not start with":
					// For these text fields a negative condition also keeps rows with no value,
					// which the comparison alone would not match.
					switch(Field.ToUpper())
					{
						case "DESCRIPTION":
						case "MODEL_NAME":
						case "BRAND_NAME":
						case "SYS_LOCATION":
						case "FIRMWARE_SYSTEM":
						case "FIRMWARE_ENGINE":
						case "FIRMWARE_SCANNER":
						case "FIRMWARE_FAX":
						case "FIRMWARE_FAX_2":
						case "FIRMWARE_PANEL":
						case "FIRMWARE_NIC":
							new_filter = string.Format("({0} OR {1} IS NULL)", new_filter, Field);
							break;
					}
					break;
				default:
					break;
			}
			
			// The status text is mapped to ranges of ACCOUNT_STATUS_INT using the constants; any
			// other text gives "(1==1)".
			if (Field.ToUpper() == "ACCOUNT_STATUS")
			{
				if (Value == "Normal")
					new_filter = string.Format("(ACCOUNT_STATUS_INT < {0})", FilterForm.ACC_LIMIT_CONSTANT_WARNING);
				else if (Value == "Warning")
					new_filter = string.Format("(ACCOUNT_STATUS_INT >= {0}) AND (ACCOUNT_STATUS_INT < {1})", FilterForm.ACC_LIMIT_CONSTANT_WARNING, FilterForm.ACC_LIMIT_CONSTANT_EXCEEDED);
				else if (Value == "Exceeded")
					new_filter = string.Format("(ACCOUNT_STATUS_INT >= {0})", FilterForm.ACC_LIMIT_CONSTANT_EXCEEDED);
				else
					new_filter = "(1==1)";
			}
			else if (Field.ToUpper().StartsWith("ACCOUNT_STATUS_INT"))
			{
				// The field suffix picks the threshold; "YES" matches at or above it and any other
				// value matches below it. For example, ACCOUNT_STATUS_INT_WARNING with "yes" gives
				// "(ACCOUNT_STATUS_INT >= 2)".
				int LimitValue = 0;
				if (Field.ToUpper() == "ACCOUNT_STATUS_INT_EXCEEDED")
				{
					LimitValue = ACC_LIMIT_CONSTANT_EXCEEDED;
				}
				else if (Field.ToUpper() == "ACCOUNT_STATUS_INT_WARNING")
				{
					LimitValue = ACC_LIMIT_CONSTANT_WARNING;
				}
				else if (Field.ToUpper() == "ACCOUNT_STATUS_INT_LIMIT")
				{
					LimitValue = ACC_LIMIT_CONSTANT_NORMAL;
				}
				if (Value.ToUpper() == "YES")
					new_filter = string.Format("(ACCOUNT_STATUS_INT >= {0})", LimitValue);
				else
					new_filter = string.Format("(ACCOUNT_STATUS_INT < {0})", LimitValue);
			}

			return new_filter;
		}

		/**
		 * 读取数据/修改显示信息
		 */
		protected void LoadData(string xml_data)
		{
			XmlDocument doc = new XmlDocument();
			// Without a resolver, no external DTDs or entities are fetched while the embedded XML
			// is parsed.
			doc.XmlResolver = null;

            int xml_length;
            string xml_string;
            try
            {
                // Reads the trailer written by SaveData: the five digits before the final quote
                // give the XML length, and the XML ends seven characters before the end (five
                // digits, a colon and the quote).
                string xml_length_string = xml_data.Substring(xml_data.Length - 6, 5);
                xml_length = int.Parse(xml_length_string);
                xml_string = xml_data.Substring(xml_data.Length - (xml_length + 7), xml_length);

                doc.InnerXml = xml_string;
            }
            catch
            {
                // Input that is null, too short, not a number or not valid XML leaves the form at
                // its defaults.
                return;
            }

			XmlElement root = null;
			string root_node_name = "root";
			try	{ root = doc[root_node_name]; }			
			catch { root = null;}
			if (root == null) return;

			XmlElement root_node = root;
			if (root_node == null) {}
			else
			{
				bool and_mode;
				try{
					// A missing or unparsable and_mode stops the restore, so none of the rows are
					// filled.
					and_mode = bool.Parse(root_node.Attributes["and_mode"].Value);
				}
				catch {
					return;
				}
				if (and_mode) andRadio.Checked = true; else orRadio.Checked = true;

				string new_row_find_name = string.Format("ctrl_{0}", 1);
				foreach(XmlNode ch in root_node.ChildNodes)
					if (ch is XmlElement)
					{
                        string node_name = ch.Name;

                        // Only elements named ctrl_ followed by a number are used; other children
                        // are ignored.
                        if (node_name.Length > @"ctrl_".Length && node_name.Substring(0, @"ctrl_".Length) == @"ctrl_")
                        {
                            string node_number = node_name.Substring(@"ctrl_".Length);
                            int icontrol;
                            if (int.TryParse(node_number, out icontrol))
                            {
                                string field_name;
                                string str_condition;
                                string str_value;
                                string str_subvalue;
                                try
                                {
                                    field_name = ch.Attributes["field_name"].Value;
                                    str_condition = ch.Attributes["condition"].Value;
                                    str_value = ch.Attributes["value"].Value;
                                    str_subvalue = ch.Attributes["subvalue"].Value;
                                }
                                catch
                                {
                                    // A node without all four attributes is skipped, and the other
                                    // rows are still restored.
                                    continue;
                                }

                                CCriteriaViewData cd = CriteriaControl.FindCriteria(field_name);
                                // The field must still be defined in filter.xml, and the index
                                // must fit the current row count, which can be smaller than when
                                // the filter was saved.
                                if (cd != null && icontrol >= 0 && icontrol < _criteria_controls.Length)
                                {
                                    CriteriaControl cc = _criteria_controls[icontrol];
                                    cc.FieldName = cd.FieldName;
                                    cc.Condition = str_condition;
                                    cc.Value = str_value;
                                    cc.SubValue = str_subvalue;
                                }
                            }
                        }
                    }
			}
		}

		private void _split_filter_string(string FilterRow, out string[] parts, out string match)
		{
			if (FilterRow.Contains(" OR "))
      		{
				match = "OR";
				parts = FilterRow.Split(new string[] {" OR "}, StringSplitOptions.RemoveEmptyEntries);
			}
      		else
      		{
				match = "AND";
				parts = FilterRow.Split(new string[] {" AND "}, StringSplitOptions.RemoveEmptyEntries);
			}
		}

		protected string _convert_to_likevalue(string Value)
		{
			// Brackets wrap each wildcard or bracket so it matches literally, and quotes are
			// doubled; for example, "50%'s*" becomes "50[%]''s[*]".
			int i = 0;
			int MaxIndex = Value.Length;
			string LikeValue = "";
			while (i < MaxIndex)
			{
				char ch = Value[i++];
				switch (ch)
				{
					case '*':
						LikeValue += "[*]";
						break;
					case '%':
						LikeValue += "[%]";
						break;
					case '[':
						LikeValue += "[[]";
						break;
					case ']':
						LikeValue += "[]]";
						break;
					case '\'':
						LikeValue += "''";
						break;
					default:
						LikeValue += ch;
						break;
				}
			}
			return LikeValue;
		}

		protected string _convert_from_likevalue(string LikeValue)
		{
			int i = 0;
			int MaxIndex = LikeValue.Length;
			string Value = "";
			while (i < MaxIndex)
			{
				char ch = LikeValue[i++];
				switch (ch)
				{
					case '[':
						if (i+1 < MaxIndex && LikeValue[i+1] == ']')
						{
							ch = LikeValue[i];
							i+=2;
						}
						else
							throw new ArgumentException("LikeValue not correct: " + LikeValue);
						break;
					case '\'':
						if (i < MaxIndex && LikeValue[i] == '\'')
						{
							i++;
						}
						else
							throw new ArgumentException("LikeValue not correct: " + LikeValue);
						break;
				}
				Value += ch;
			}
			return Value;
		}

		protected string _convert_to_filtervalue(string Value)
		{
			// Doubles each single quote so the value can sit inside '...'; for example, "it's"
			// becomes "it''s".
			int i = 0;
			int MaxIndex = Value.Length;
			string TrimValue = "";
			while (i < MaxIndex)
			{
				char ch = Value[i++];
				switch (ch)
				{
					case '\'':
						TrimValue += "''";
						break;
					default:
						TrimValue += ch;
						break;
				}
			}
			return TrimValue;
		}

		protected string _convert_from_filtervalue(string TrimValue)
		{
			int i = 0;
			int MaxIndex = TrimValue.Length;
			string Value = "";
			try
			{
				while (i < MaxIndex)
				{
					char ch = TrimValue[i++];
					switch (ch)
					{
						case '\'':
							if (i < MaxIndex && TrimValue[i] == '\'')
							{
								i++;
							}
							else
								throw new ArgumentException("TrimValue not correct: " + TrimValue);
							break;
					}
					Value += ch;
				}
			}
			catch {}
			return Value;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// &= is used instead of && so every row is checked and shows its own error, not just
			// the first invalid one.
			bool valid = true;
			foreach(CriteriaControl cc in _criteria_controls)
				valid &= cc.VerifyValidateValue();
			if (!valid) return;
			
			this.SaveData();
			// The result is set only after SaveData succeeds, so an exception leaves the dialog
			// open with no OK result.
			DialogResult = DialogResult.OK;
			this.Close();
		}

		private void button_clear_Click(object sender, EventArgs e)
		{
			// Each row is cleared; OnChangeCriteria may call update_button_clear_state, and the
			// button is disabled afterwards in any case.
			foreach(CriteriaControl cc in _criteria_controls)
				cc.ClearCriteria();

			((Button)sender).Enabled = false;
		}

		//===验证数据合法性
		private bool VerifyValidValue(string Condition, string Value, string SubValue,
								   CCriteriaViewData criteriaViewData)
		{
			// Called by each CriteriaControl through OnVerifyValidateValue; the criterion's Type
			// picks the rule, and any unknown type is invalid.
			switch (criteriaViewData.Type)
			{
				case "stringcombo":
					return Value != "";
				case "string":
					// Same empty-value rule that SaveData uses to skip rows.
					if (string.IsNullOrEmpty(Value) &&
						!(criteriaViewData.AllowEmptyString && 
							(Condition == "equals" || Condition == "does not equal")))
						return false;
					if (!string.IsNullOrEmpty(criteriaViewData.SubType))
						return string.IsNullOrEmpty(CharSets.IsMatchPattern(criteriaViewData.SubType, Value));
					return true;
				case "timespan":
					// A timespan needs a whole number and a chosen unit; for example, "5" with no
					// unit fails.
					if (int.TryParse(Value, out int parsed_number))
					{
						return SubValue != "";
					}
					else
					{
						return false;
					}
				case "number":
					int value;
					return int.TryParse(Value, out value);
				case "positive_number":
					uint unsignedValue;
					return uint.TryParse(Value, out unsignedValue);
				case "addressrange":
					switch (Condition)
					{
						// The trimmed address must pass CheckIsIP and parse; a parse exception
						// falls through to false.
						case "single IP":
							try
							{
                                Value = Value.Trim();
                                if (!IPAddressValidator.CheckIsIP(Value))
                                {
                                    return false;
                                }
                                IPAddress LibSingleTmp = IPAddressExtend.Parse(Value);
								return true;
							}
							catch {} 
							break;
							
						case "in range IPv4":
						case "in range IPv6":
							{
								string[] SavedIPValue = Value.Split(new Char[] {'-'});
								// The range must have exactly one '-', and both ends must be of
								// the family that the condition names.
								if (SavedIPValue.Length == 2)
								{
									try
									{
										IPAddress LibIPMin = null;
										IPAddress LibIPMax = null;

										SavedIPValue[0] = SavedIPValue[0].Trim();
										SavedIPValue[1] = SavedIPValue[1].Trim();
										switch (Condition)
										{
											case "in range IPv4":
												if (IPAddressValidator.CheckIsIPv4(SavedIPValue[0]) == false)
												{
													return false;
												}
												if (IPAddressValidator.CheckIsIPv4(SavedIPValue[1]) == false)
												{
													return false;
												}
												LibIPMin = IPAddressExtend.Parse(SavedIPValue[0]);
												LibIPMax = IPAddressExtend.Parse(SavedIPValue[1]);
												if (LibIPMin.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
												{
													return false;
												}
												if (LibIPMax.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
												{
													return false;
												}
                                                
												break;
											case "in range IPv6":
												if (IPAddressValidator.CheckIsIPv6(SavedIPValue[0]) == false)
												{
													return false;
												}
												if (IPAddressValidator.CheckIsIPv6(SavedIPValue[1]) == false)
												{
													return false;
												}
												LibIPMin = IPAddressExtend.Parse(SavedIPValue[0]);
												LibIPMax = IPAddressExtend.Parse(SavedIPValue[1]);
												if (LibIPMin.AddressFamily != System.Net.Sockets.AddressFamily.InterNetworkV6)
												{
													return false;
												}
												if (LibIPMax.AddressFamily != System.Net.Sockets.AddressFamily.InterNetworkV6)
												{
													return false;
												}
												break;
											default:
												return false;
										}

										IPAddressComparer LibIpComparer = new IPAddressComparer();
										// The minimum must be strictly below the maximum, so a
										// range whose two ends are equal is rejected.
										if (LibIpComparer.Compare(LibIPMin, LibIPMax) < 0)
											return true;
									}
									catch {}
								}
							} 
							break;
					}
					return false;
				case "stringfirmware":
					try
					{
						// For these four conditions the value follows the "string" rules; the
						// empty-value exception cannot apply, because the condition is never
						// "equals" or "does not equal" here.
						if (Condition.Equals("contains") || Condition.Equals("does not contain") ||
							Condition.Equals("starts with") || Condition.Equals("does not start with"))
						{
							if (string.IsNullOrEmpty(Value) &&
								!(criteriaViewData.AllowEmptyString && 
									(Condition == "equals" || Condition == "does not equal")))
								return false;
							if (!string.IsNullOrEmpty(criteriaViewData.SubType))
								return string.IsNullOrEmpty(CharSets.IsMatchPattern(criteriaViewData.SubType, Value));
							return true;
						}
						// Other conditions need a whole version such as "AB1_C2D3.E4F.G5H": 3
						// characters, underscore, 4, dot, 3, dot, 3, using only uppercase letters
						// and digits.
						string pattern = "^([A-Z0-9]{3}[_][A-Z0-9]{4}[.][A-Z0-9]{3}[.][A-Z0-9]{3})$";
						Regex r = new Regex(pattern);
						Match m = r.Match(Value);
						return m.Success;
					}
					catch (System.Exception)
					{
					}
					return false;
			}
			return false;
		}

		private void cc_OnChangeCriteria(object sender, EventArgs e)
		{
			update_button_clear_state();
		}

		private void FilterForm_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
            Form helpForm = new Form();
			Help.ShowHelp(helpForm, WorkbenchForm.Instance.HelpFilePath, HelpNavigator.Topic, "76055.html");
		}

        #region Helper Methods

        private void update_button_clear_state()
		{
			// Clear is enabled as soon as any row has a field chosen.
			bool all_empty = true;
			foreach(CriteriaControl cc in _criteria_controls)
				if (cc.FieldName != null)
				{
					all_empty = false;
					break;
				}
			button_clear.Enabled = !all_empty;
		}

		private static XmlElement find_data_element_by_guid(XmlElement root_node, Guid identifier)
		{
			XmlNodeList list;
			try {list = root_node.ChildNodes;} catch {list = null;}
			if (list != null)
				foreach (XmlNode node in list)
					if (node is XmlElement && node.Name == "criteria")
					{
						XmlAttribute idAttribute;
						try {idAttribute = node.Attributes["id"];	} 
						catch {idAttribute = null;}
						if (idAttribute != null && idAttribute.Value == identifier.ToString())
							return (XmlElement)node;
					}
			return null;
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FilterForm));
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.orRadio = new RadioButton();
			this.andRadio = new RadioButton();
			this.panel2 = new Panel();
			this.errorProvider = new ErrorProvider(this.components);
			this.label_criteria = new Label();
			this.button_clear = new Button();
			this.label_property = new Label();
			this.label_condition = new Label();
			this.label_value = new Label();
			this.panel2.SuspendLayout();
			((ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			// 
			// orRadio
			// 
			resources.ApplyResources(this.orRadio, "orRadio");
			this.orRadio.Name = "orRadio";
			this.orRadio.UseVisualStyleBackColor = true;
			// 
			// andRadio
			// 
			resources.ApplyResources(this.andRadio, "andRadio");
			this.andRadio.Checked = true;
			this.andRadio.Name = "andRadio";
			this.andRadio.TabStop = true;
			this.andRadio.UseVisualStyleBackColor = true;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.andRadio);
			this.panel2.Controls.Add(this.orRadio);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			this.errorProvider.ContainerControl = this;
			// 
			// label_criteria
			// 
			resources.ApplyResources(this.label_criteria, "label_criteria");
			this.label_criteria.Name = "label_criteria";
			// 
			// button_clear
			// 
			resources.ApplyResources(this.button_clear, "button_clear");
			this.button_clear.Name = "button_clear";
			this.button_clear.UseVisualStyleBackColor = true;
			this.button_clear.Click += new EventHandler(this.button_clear_Click);
			// 
			// label_property
			// 
			resources.ApplyResources(this.label_property, "label_property");
			this.label_property.Name = "label_property";
			// 
			// label_condition
			// 
			resources.ApplyResources(this.label_condition, "label_condition");
			this.label_condition.Name = "label_condition";
			// 
			// label_value
			// 
			resources.ApplyResources(this.label_value, "label_value");
			this.label_value.Name = "label_value";
			// 
			// FilterForm
			// 
			this.AcceptButton = this.okButton;
			this.AccessibleRole = AccessibleRole.Dialog;
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.cancelButton;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.label_value);
			this.Controls.Add(this.label_condition);
			this.Controls.Add(this.label_property);
			this.Controls.Add(this.label_criteria);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.button_clear);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FilterForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.HelpRequested += new HelpEventHandler(this.FilterForm_HelpRequested);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
