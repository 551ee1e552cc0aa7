/*
 * Converts tray group settings between the device's CASSETTE_GROUP_SETTING_ENTRY arrays and nested
 * ArrayLists of UI strings. Each cassette value is mapped through two lookup tables built from the
 * "vo" and "ui" attributes of the converter data. Initialize must run before either direction, or
 * every lookup fails. Each outer list element corresponds to one entry, and each inner element to
 * one item of that entry's group_setting, in the same order. Both directions return null rather
 * than a partial result when any step throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using Fenvevo.Device.Controllers.SOAP;
using Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
	internal class TrayGroupModeConvertor : IPropertyConvertor
	{
		private readonly ILog logger = LogManager.GetLogger("fenvevo.log");
		
		private KmwsProperty torlelinProperty;
		/// <summary>
		/// Built together in Initialize; when two nodes share a ui or vo value, the later node
		/// overwrites the earlier mapping in that table.
		/// </summary>
		private readonly Dictionary<string, string> ui2vo = new Dictionary<string, string>();
		private readonly Dictionary<string, string> vo2ui = new Dictionary<string, string>();


		#region IPropertyConvertor implementation

		public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
		{
			for (int i  = 0; i < convertorData.Count; i++)
			{
				try
				{
					XmlNode node = convertorData[i];
					string vo = node.Attributes.GetNamedItem("vo").Value;
					string ui = node.Attributes.GetNamedItem("ui").Value;
					// A node missing either attribute throws before these assignments and is only
					// logged, so it adds to neither table.
					ui2vo[ui] = vo;
					vo2ui[vo] = ui;
				}
				catch (Exception ex)
				{
					logger.Debug("Exception while initializing TrayGroupModeConvertor", ex);
				}
			}
			this.torlelinProperty = torlelinProperty;
		}

		#endregion
		#region Vo2Ui

		public object Vo2Ui(object value)
		{

			try
			{
				logger.Debug("Fenvevo.Device.Controllers.DeviceController.Convertors.TrayGroupModeConvertor.Vo2Ui()");
				if(value == null)
				{
					logger.Debug("Fenvevo.Device.Controllers.DeviceController.Convertors.TrayGroupModeConvertor.Vo2Ui() value is null");
					return null;
				}

				// Any input that is not this array type yields null, not an error result.
				CASSETTE_GROUP_SETTING_ENTRY[] flatEntries = value as CASSETTE_GROUP_SETTING_ENTRY[];
				if (flatEntries == null)
				{
					logger.Debug("Fenvevo.Device.Controllers.DeviceController.Convertors.TrayGroupModeConvertor.Vo2Ui() entry is null");
					return null;
				}

				logger.Debug("Fenvevo.Device.Controllers.DeviceController.Convertors.TrayGroupModeConvertor.Vo2Ui() => entries not null");

				ArrayList entries = new ArrayList();

				foreach (CASSETTE_GROUP_SETTING_ENTRY cassetteEntry in flatEntries)
				{
					logger.Debug("Fenvevo.Device.Controllers.DeviceController.Convertors.TrayGroupModeConvertor.Vo2Ui() => new cassetEntry");
					ArrayList cassetGroup = new ArrayList();

					// An entry with no group_setting still produces an empty inner list, so the
					// output has exactly one list per input entry.
					if (cassetteEntry.group_setting != null)
					{

						foreach (string cassetteType in cassetteEntry.group_setting)
						{

							// Null cassette values are skipped; a value with no mapping throws
							// KeyNotFoundException, which the outer catch turns into a null result
							// for the whole conversion.
							if (cassetteType != null) cassetGroup.Add(vo2ui[cassetteType]);
							try
							{
								if (cassetteType != null) logger.DebugFormat("Fenvevo.Device.Controllers.DeviceController.Convertors.TrayGroupModeConvertor.Vo2Ui() {0} => {1}", cassetteType, vo2ui[cassetteType]);
								else logger.Debug("Fenvevo.Device.Controllers.DeviceController.Convertors.TrayGroupModeConvertor.Vo2Ui() cassetteType is null"); ;
							}
							catch{}

						}
					}
					else
					{
						logger.Debug("Fenvevo.Device.Controllers.DeviceController.Convertors.TrayGroupModeConvertor.Vo2Ui() cassetteEntry.group_setting is null");
					}
					entries.Add(cassetGroup);
				}
				logger.Debug("Fenvevo.Device.Controllers.DeviceController.Convertors.TrayGroupModeConvertor.Vo2Ui() end");

				return entries;
			}
			catch (Exception ex)
			{
				logger.Debug("Fenvevo.Device.Controllers.DeviceController.Convertors.TrayGroupModeConvertor.Vo2Ui() exception", ex);
				return null;
			}
		}
		#endregion

		#region Ui2Vo

		public object Ui2Vo(object value)
		{
			try
			{
				logger.Debug("Fenvevo.Device.Controllers.DeviceController.Convertors.TrayGroupModeConvertor.Ui2Vo()");
				if(value == null)
				{
					logger.Debug("Fenvevo.Device.Controllers.DeviceController.Convertors.TrayGroupModeConvertor.Ui2Vo() value is null");
					return null;
				}

				List<CASSETTE_GROUP_SETTING_ENTRY> cassetEntries = new List<CASSETTE_GROUP_SETTING_ENTRY>();

				// Expects an ArrayList whose elements are themselves ArrayLists of UI values; for
				// example [[A, B], [C]] becomes two entries, the first holding the mapped values
				// of A and B, the second that of C.
				ArrayList cassets = value as ArrayList;
				if (cassets == null)
				{
					logger.Debug("Fenvevo.Device.Controllers.DeviceController.Convertors.TrayGroupModeConvertor.Ui2Vo() cassettes is null");
					return null;
				}

				// looping throgh cassets
				foreach (object obj in cassets)
				{
					logger.Debug("Fenvevo.Device.Controllers.DeviceController.Convertors.TrayGroupModeConvertor.Ui2Vo() new cassetGroup");
					ArrayList cassetGroups = obj as ArrayList;
					if (cassetGroups == null)
					{
						logger.Debug("Fenvevo.Device.Controllers.DeviceController.Convertors.TrayGroupModeConvertor.Ui2Vo() cassetGroups is null");
						// A single element that is not an ArrayList discards all groups already
						// converted and returns null.
						return null;
					}

					// creating a new cassetentry
					CASSETTE_GROUP_SETTING_ENTRY entry = new CASSETTE_GROUP_SETTING_ENTRY();
					List<string> cassetteList = new List<string>();

					// looping through the cassets within this group
					foreach (object cassette in cassetGroups)
					{
						// Lookup uses the element's string form; a null element or an unmapped
						// value throws, and the outer catch returns null.
						cassetteList.Add(ui2vo[cassette.ToString()]);
						try
						{
							logger.DebugFormat("Fenvevo.Device.Controllers.DeviceController.Convertors.TrayGroupModeConvertor.Ui2Vo() {0} => {1}", cassette.ToString(), ui2vo[cassette.ToString()]);
						}
						catch{}
					}

					// An empty inner list yields an entry with an empty, not null, group_setting
					// array.
					entry.group_setting = cassetteList.ToArray();

					// adding the cassetenty to the list of entries
					cassetEntries.Add(entry);
				}

				logger.Debug("Fenvevo.Device.Controllers.DeviceController.Convertors.TrayGroupModeConvertor.Ui2Vo() end");
				return cassetEntries.ToArray();
			}
			catch (Exception ex)
			{
				logger.Debug("Fenvevo.Device.Controllers.DeviceController.Convertors.TrayGroupModeConvertor.Ui2Vo() exception", ex);
				return null;
			}
		}

		#endregion
	}
}
