/*
 * Maps a value object to a list of its configured property values for display, and passes UI
 * values back unchanged. Initialize turns each "property" attribute into a dictionary entry from a
 * top-level property name to an optional nested property name. Vo2Ui then reads those names by
 * reflection on the given object, and returns an error result if none of them produced a value.
 * Initialize must run first, since Vo2Ui only walks the entries it built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using log4net;


namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
	internal class AuthTypeConvertor : IPropertyConvertor
	{
		private const string SPECIFIED = "Specified";
		private KmwsProperty torlelinProperty;
		/// <summary>
		/// Key is the top-level property name; value is the nested property to read from it, or
		/// null to use the top-level value itself.
		/// </summary>
		private readonly Dictionary<string, string> properties = new Dictionary<string, string>();
		private static readonly ILog log = LogManager.GetLogger("fenvevo.log");

		#region IPropertyConvertor implementation

		public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
		{
			this.torlelinProperty = torlelinProperty;
			for (int i  = 0; i < convertorData.Count; i++)
			{
				try
				{
					XmlNode node = convertorData[i];
					string property = node.Attributes.GetNamedItem("property").Value;
					string[] parts = property.Split('.');
					AddToProperties(parts);
				}
				catch (Exception ex)
				{
					log.Debug("Exception while initializing AuthTypeConvertor", ex);
				}
			}
		}
		#endregion
		#region Vo2Ui

		public object Vo2Ui(object value)
		{
			if (value == null)
			{
				return null;
			}
			ArrayList uiValue = new ArrayList();
			bool isValueFound = false;
			foreach (KeyValuePair<string, string> prop in properties)
			{
			    object propertyValue;
			    object subPropertyValue;
				try
				{
					propertyValue = GetPropertyValue(value, prop.Key);
					// A null nested name means the top-level value is wanted as is, so it is added
					// and counted as found even when that value is null.
					if (prop.Value == null)
					{
						uiValue.Add(propertyValue);
						isValueFound = true;
						continue;
					}
					// A missing top-level value skips the nested read for this entry without
					// marking anything found.
					if (propertyValue == null)
					{
						continue;
					}
					subPropertyValue = GetPropertyValue(propertyValue, prop.Value);
					uiValue.Add(subPropertyValue);
					isValueFound = true;
				}
				catch (Exception ex)
				{
					log.Debug("AuthTypeConvertor.Vo2Ui" + value, ex);
				}
			}
			if (isValueFound)
			{
				return uiValue;
			}
			log.Debug("AuthTypeConvertor.Vo2Ui No value was found. Returning error");
			return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
		}
		#endregion

		#region Ui2Vo

		public object Ui2Vo(object value)
		{
			return value;
		}

		#endregion
		private void AddToProperties(string[] propertyParts)
		{
			// Accepts "a.b" as a→b and "a" as a→null; the first entry for a key wins, and forms
			// such as "a.", "a.b.c" or an empty string are dropped.
			if (propertyParts.Length == 2 && !string.IsNullOrEmpty(propertyParts[0]) && !string.IsNullOrEmpty(propertyParts[1]) && !properties.ContainsKey(propertyParts[0]))
			{
				properties.Add(propertyParts[0], propertyParts[1]);
			}
			else
			{
				if (propertyParts.Length != 1 || string.IsNullOrEmpty(propertyParts[0]))
				{
					return;
				}
				if (!properties.ContainsKey(propertyParts[0]))
				{
					properties.Add(propertyParts[0], null);
				}
			}
		}

		/// <summary>
		/// Returns the named property's value unless a sibling bool property named with the
		/// "Specified" suffix is false; a missing property, an unparsable flag or any reflection
		/// error yields null instead of throwing.
		/// </summary>
		private object GetPropertyValue(object value, string propertyName)
		{
			try
			{
				string specifiedPropertyName = propertyName + SPECIFIED;
				PropertyInfo valueProp = value.GetType().GetProperty(propertyName);
				PropertyInfo specifiedProp = value.GetType().GetProperty(specifiedPropertyName);
				bool isValueSpecified = true;
				if (specifiedProp != null)
				{
					isValueSpecified = bool.Parse(specifiedProp.GetValue(value, null).ToString());
				}
				if (isValueSpecified)
				{
					return valueProp.GetValue(value, null);
				}
			}
			catch
			{
				return null;
			}
			return null;
		}
	}
}
