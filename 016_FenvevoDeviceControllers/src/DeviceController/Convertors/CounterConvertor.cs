/*
 * Turns a device value object into a list of integer counters by following two-level property
 * paths through reflection. Initialize splits each node's "property" attribute at dots and stores
 * pairs of an outer and an inner property name. Vo2Ui reads each outer property from the value,
 * then the inner property from that, and parses the result as an int. Ui2Vo returns its input
 * unchanged.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
	/// <summary>
	/// This converter is for converting counters which depend on many properies while fetching , and only one property id being 
	/// set again. The most important example is SumColorCoverageCounter, which depends on 3 properites for Red Green and Blue.
	/// </summary>
	internal class CounterConvertor : IPropertyConvertor
	{
		/// <summary>
		/// Maps an outer property name to its inner property name; if an outer name repeats, only
		/// the first inner name is kept.
		/// </summary>
		Dictionary<string, string> properties = new Dictionary<string, string>();
		private const string SPECIFIED = "Specified";
		DeviceSettingsController.KmwsDeviceController.KmwsProperty kmwsProperty;
		private static log4net.ILog log = log4net.LogManager.GetLogger("fenvevo.log");
		
		#region IPropertyConvertor Members

		public void Initialize(XmlNodeList convertorData, DeviceSettingsController.KmwsDeviceController.KmwsProperty kmwsProperty)
		{
			//Get the nested properties from MMIDataTypeDefinition
			this.kmwsProperty = kmwsProperty;
			for (int i = 0; i < convertorData.Count; i++)
			{
				try
				{
					XmlNode propertyNode = convertorData[i];
					// A node without a "property" attribute throws here; the catch logs it and
					// goes on to the next node.
					string nestedPropertyType = propertyNode.Attributes.GetNamedItem("property").Value;
					string[] nestedPropertyParts = nestedPropertyType.Split('.');
					AddToProperties(nestedPropertyParts);
				}
				catch (Exception e)
				{
					log.Debug("Exception while initializing ArrayConvertor", e);
				}
			}				
		}

		public object Vo2Ui(object value)
		{
			if (value == null)
			{
				return null;
			}
			
			ArrayList counterValues = new ArrayList();
			bool valueFound = false;
			foreach (KeyValuePair<string, string> kv in properties)
			{
				try
				{
					
					object outerValue = GetPropertyValue(value, kv.Key);
					if (outerValue != null)
					{
						object innerValue = GetPropertyValue(outerValue, kv.Value);
						// A missing inner value still counts as found and adds -1. If int.Parse
						// throws, the catch skips the entry and valueFound is left as it was.
						if (innerValue != null)
							counterValues.Add(int.Parse(innerValue.ToString()));
						else
							counterValues.Add(-1);
						valueFound = true;
					}
				}
				catch (Exception e)
				{
					log.Debug("SumColorCoverageCounterConverter.Vo2Ui addding value " + value, e);
					
				}
			}
			// Also reached when no pairs were configured, so an empty map yields the error result.
			if (!valueFound)
			{
				log.Debug("SumColorCoverageCounterConverter.Vo2Ui No value was found. Returning error");
				return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
			}
			return counterValues;
		}   
		
		public object Ui2Vo(object value)
		{
			return value;
		}
		#endregion
		
		private void AddToProperties(string[] propertyParts)
		{
			// Only exactly two non-empty parts are used: "A.B" adds A→B, while "A", "A.B.C" or
			// ".B" are dropped.
			if (propertyParts.Length == 2 && !String.IsNullOrEmpty(propertyParts[0]) 
				&& !String.IsNullOrEmpty(propertyParts[1]))
			{
				if (!properties.ContainsKey(propertyParts[0]))
				{
					properties.Add(propertyParts[0], propertyParts[1]);
				}
			}
		}
		
		private object GetPropertyValue(object value, string propertyName)
		{
			try
			{
				
				string specifiedProperty = propertyName + SPECIFIED;
				System.Reflection.PropertyInfo Property = value.GetType().GetProperty(propertyName);
				// If the type has a "<name>Specified" property, it must read true for the value to
				// be returned. A missing property leaves Property null, so GetValue throws and the
				// catch returns null.
				System.Reflection.PropertyInfo specifiedInfo = value.GetType().GetProperty(specifiedProperty);
				
				bool specified = true;
				if (specifiedInfo != null)
				{
					specified = Boolean.Parse(specifiedInfo.GetValue(value, null).ToString());
				}
				
				if (specified)
				{
					return Property.GetValue(value, null);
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
