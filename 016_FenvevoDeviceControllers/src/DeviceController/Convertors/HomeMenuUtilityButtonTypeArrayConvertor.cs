/*
 * Converts between an array of home-menu utility area entries and a list of their item-type
 * strings. Vo2Ui writes item_type as text. Ui2Vo maps each string back through the
 * HomeMenuUtilityButtonTypeConvertor2 instance and wraps the result in a new entry. The object
 * overloads adapt the interface calls to these typed methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using log4net;
using Fenvevo.Device.Controllers.SOAP.PanelSettings;
using System.Xml;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    internal sealed class HomeMenuUtilityButtonTypeArrayConvertor : IPropertyConvertor
	{
	    private readonly ILog _logger = LogManager.GetLogger("fenvevo.log");

		public object Vo2Ui(HOME_MENU_UTILITY_AREA_ITEM_ENTRY[] value)
		{
			var items = new List<string>();

			// Null or empty input gives an empty list, and null entries are skipped, so the list
			// can be shorter than the array.
			if (value != null && value.Length > 0)
			{
				foreach (HOME_MENU_UTILITY_AREA_ITEM_ENTRY entry in value)
				{
				    if (entry != null)
				    {
                        items.Add(entry.item_type.ToString());
				    }
				}
			}
			return items;
		}

		public object Ui2Vo(IList<string> items)
		{
			// Stays null for null or empty input. If any item fails to convert, it also stays
			// null, because the partial list is dropped.
			HOME_MENU_UTILITY_AREA_ITEM_ENTRY[] entries = null;
			
			if (items != null && items.Count > 0)
			{
                List<HOME_MENU_UTILITY_AREA_ITEM_ENTRY> entryList = new List<HOME_MENU_UTILITY_AREA_ITEM_ENTRY>();

				try
				{
					foreach (string item in items )
					{
                        // The other convertor's method named Vo2Ui is what turns the string into
                        // an item type here.
                        HOME_MENU_UTILITY_ITEM_TYPE voItem = HomeMenuUtilityButtonTypeConvertor2.GetInstance().Vo2Ui(item); 
						
                        HOME_MENU_UTILITY_AREA_ITEM_ENTRY entry = new HOME_MENU_UTILITY_AREA_ITEM_ENTRY();
                        entry.item_type = voItem;	 

                        entryList.Add( entry  );
					}
                    entries = entryList.ToArray();
				}
				catch (Exception e)
				{
                    _logger.Error("Exception while converting utility button from UI to VO", e);
				}
			}

			return entries;
		}

        #region IPropertyConvertor Members

        public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {
        }

        public object Vo2Ui(object value)
        {
            // Input of any other type becomes null through the as cast, and so yields an empty
            // list.
            return Vo2Ui(value as HOME_MENU_UTILITY_AREA_ITEM_ENTRY[]);
        }

        public object Ui2Vo(object value)
        {
            IList<string> items = null;
            if (value != null)
            {
                // A non-IList value throws here and is not caught in this method; each element is
                // turned into text with ToString.
                IList objectList = (IList)value;
                items = new List<string>();
                foreach (object someObject in objectList)
                {
                    items.Add(someObject.ToString());
                }
            }
            return Ui2Vo(items);
        }

        #endregion
    }
}
