/*
 * Converts a device's list of output bins into a yes/no value for the UI, using a string map from
 * device values to UI values that Initialize loads from XML nodes. Initialize must run before
 * Vo2Ui can find any match. The UI-to-device direction only logs an error and returns null.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Fenvevo.Core.Converters;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
	class FinisherConvertor : IPropertyConvertor
	{
		/// <summary>
		/// Initialize fills both maps from the same vo/ui pairs. If a "ui" or "vo" string repeats,
		/// the later node's value replaces the earlier one, so the two maps can keep different
		/// pairs for that string.
		/// </summary>
		readonly Dictionary<string, string> _ui2Vo = new Dictionary<string, String>();
		readonly Dictionary<string, string> _vo2UI = new Dictionary<string, String>();

		KmwsProperty _torlelinProperty;

		#region Logger

		private static readonly ILog Logger = LogManager.GetLogger("fenvevo.log");

		#endregion

		#region IPropertyConvertor Members

		/// <summary>
		/// Each node is read inside its own try block. A node that lacks "vo" or "ui" throws on
		/// .Value, is logged, and the loop moves on to the next node. A node whose Attributes is
		/// null is skipped without any log.
		/// </summary>
		public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
		{
			for (int i = 0; i < convertorData.Count; i++)
			{
				try
				{
					XmlNode node = convertorData[i];
					if (node.Attributes != null)
					{
						string voValue = node.Attributes.GetNamedItem("vo").Value;
						string uiValue = node.Attributes.GetNamedItem("ui").Value;
						_ui2Vo[uiValue] = voValue;
						_vo2UI[voValue] = uiValue;
					}
				}
				catch (Exception ex)
				{
					Logger.Error("Exception while initializing FinisherConvertor", ex);
				}
			}
			_torlelinProperty = torlelinProperty;
		}

		#region IValueConverter Members

		public object Vo2Ui(object value)
		{
			string uiValue=null;

			// Input of any other type, including null, returns null. An empty array gives "No".
			// Otherwise the result is the mapped value of the bin that stopped the scan, or else
			// of the last bin. For example, bins mapping to "Yes","No" give "Yes", bins mapping to
			// "No","Maybe" give "Maybe", and an unmapped last bin gives "No".
			if(value is OUTPUT_BIN_INFORMATION_ENTRY[] )
			{
				uiValue = "No";
				foreach (var bin in ((OUTPUT_BIN_INFORMATION_ENTRY[]) value))
				{
					// TryGetValue sets uiValue to null on a miss; that is reset to "No" after the
					// scan. Only an exact, ordinal "Yes" stops the scan.
					if (_vo2UI.TryGetValue(bin.type.ToString(), out uiValue) && string.CompareOrdinal(uiValue, "Yes") == 0)
					{
						break;
					}

				}
				if (uiValue == null)
					uiValue = "No";
			}
			return uiValue;
		}

		/// <summary>
		/// A UI value is never mapped back to the device; every call logs an error and returns
		/// null.
		/// </summary>
		public object Ui2Vo(object value)
		{
			Logger.Error("FinisherConvertor.Ui2Vo: Invalid operation. Attempt to conver read only property \"Is Finisher attached\" (20301)");
			return null;
		}
		#endregion
	}
	#endregion
}
