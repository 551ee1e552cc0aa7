/*
 * Holds one searchable property read from an XML criteria element. The constructor parses
 * attributes in stages. The required ones (name, type, enable flags, conditions, field_name) raise
 * an XmlException wrapping the cause when absent or malformed. Value lists, sub_type and
 * max_lenght fall back quietly instead. List attributes are '@'-separated and each piece becomes a
 * ComboItem; the array properties hand out shallow copies, so callers cannot replace or reorder
 * the stored entries.
 */
using System;
using System.Xml;
using ICSharpCode.Core;
namespace Fenvevo.Device.Applications.AdvancedSearch
{
    public class CCriteriaViewData
    {
        string[] _conditionsStr;
        string[] _valuesStr;
        string[] _filterValueStr;
        protected  string            _property;
        protected  string            _type;
        protected string _sub_type;
        protected  bool              _condition_enable;
        protected  bool              _value_enable;
        protected ComboItem[] _conditions;
        protected ComboItem[] _values;
        protected ComboItem[] _subValues;
        protected string _field_name;
        protected int _max_len;
        protected bool _allow_empty_string = false;
        /// <summary>
        /// A null element leaves every field at its default, so ToString shows the localized
        /// select_property prompt and the item array properties return empty arrays.
        /// </summary>
        public CCriteriaViewData(XmlElement CriteriaNode)
        {
            if (CriteriaNode != null) {

                try {
                    //Attribute
                    _property = Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized(CriteriaNode.Attributes["name"].Value);
                    _type = CriteriaNode.Attributes["type"].Value;
                    // Only the exact lowercase string true enables; any other value, including
                    // True, gives false.
                    _condition_enable = CriteriaNode.Attributes["conditionenabled"].Value == "true" ? true : false;
                    _value_enable = CriteriaNode.Attributes["valueenabled"].Value == "true" ? true : false;
                    // For example 'eq@ne@gt' yields three condition items in that order.
                    _conditionsStr = CriteriaNode.Attributes["conditions"].Value.Split(new char[] { '@' });
                    _field_name = CriteriaNode.Attributes["field_name"].Value;

                    _conditions = new ComboItem[_conditionsStr.Length];
                    for (int i = 0; i < _conditions.Length; i++)
                        _conditions[i] = new ComboItem(_conditionsStr[i]);
                    // allow_empty_string is optional, but a present value that bool.Parse rejects
                    // throws and is wrapped like a missing required attribute.
                    if (CriteriaNode.Attributes["allow_empty_string"] != null)
                        _allow_empty_string = bool.Parse(CriteriaNode.Attributes["allow_empty_string"].Value);
                }
                catch (Exception ex) {
                    throw new XmlException("Parse attribute exception", ex);
                }
                // Failures here are swallowed, so a missing values attribute leaves the value
                // arrays null and Values returns an empty array.
                try {
                    if (CriteriaNode.HasAttribute("filter_values")  && CriteriaNode.Attributes["filter_values"].Value != null)
                        _filterValueStr = CriteriaNode.Attributes["filter_values"].Value.Split(new char[] { '@' });
                    _valuesStr = CriteriaNode.Attributes["values"].Value.Split(new char[] { '@' });
                    _values = new ComboItem[_valuesStr.Length];
                    for (int i = 0; i < _values.Length; i++)
                        _values[i] = new ComboItem(_valuesStr[i]);
                }
                catch {
                    //ignore
                }
                try {
                    // A missing attribute makes the indexer yield null and the Value access throw,
                    // which the catch records as a null sub type.
                    _sub_type = CriteriaNode.Attributes["sub_type"].Value;
                }
                catch {
                    _sub_type = null;
                }

                try {
                    // -1 is stored when max_lenght is missing or not an integer.
                    _max_len = int.Parse(CriteriaNode.Attributes["max_lenght"].Value);
                }
                catch {
                    _max_len = -1;
                }

                // Timespan properties get fixed unit choices for seconds, minutes and hours,
                // independent of the XML.
                if (_type == "timespan") {
                    _subValues = new ComboItem[3];
                    _subValues[0] = new ComboItem("s", "res_seconds");
                    _subValues[1] = new ComboItem("m", "res_minutes");
                    _subValues[2] = new ComboItem("h", "res_hours");
                }
            }
        }
        public override string ToString()
        {
            return _property == null ? Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("select_property") : _property;
        }

        public string Property {
            get { return _property; }
        }

        public bool IsConditionEnable {
            get { return _condition_enable; }
        }
        public bool IsValueEnable {
            get { return _value_enable; }
        }
        public ComboItem[] Conditions {
            // Testing the string array suffices because both condition arrays are filled in the
            // required block, which rethrows on any failure.
            get { return (_conditionsStr == null) ? new ComboItem[0] : (ComboItem[])_conditions.Clone(); }
        }
        public ComboItem[] Values {
            get { return (_valuesStr == null) ? new ComboItem[0] : (ComboItem[])_values.Clone(); }
        }

        public ComboItem[] SubValues {
            get { return (_subValues == null) ? new ComboItem[0] : (ComboItem[])_subValues.Clone(); }
        }

        public string FieldName {
            get { return _field_name; }
        }

        public int ValueMaxLen {
            get { return _max_len; }
        }

        public string Type {
            get { return _type; }
        }

        public string SubType {
            get { return _sub_type; }
        }
        public bool AllowEmptyString {
            get { return _allow_empty_string; }
        }
        /// <summary>
        /// Unlike the other arrays this returns the stored array itself, or null when filter_values
        /// was absent.
        /// </summary>
        public string[] FilterValueString {
            get { return _filterValueStr; }
        }
    }
}
