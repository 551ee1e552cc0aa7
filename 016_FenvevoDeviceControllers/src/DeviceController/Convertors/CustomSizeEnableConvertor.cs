/*
 * Converts per-slot on/off flags for two custom size properties, IDs 60328 and 60329, between
 * device enum values and the strings "On" and "Off". Initialize stores the property whose ID both
 * conversions test, so it must run first. The two IDs are handled the same way, and element order
 * is kept in both directions.
 */
using System.Collections.Generic;
using System.Xml;
using System.Collections;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using DeviceSettings = Fenvevo.Device.Controllers.SOAP.DeviceSettings;
using log4net;
namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    class CustomSizeEnableConvertor : IPropertyConvertor
    {
        private static readonly ILog Logger = LogManager.GetLogger("fenvevo.log");
        #region fields and properties
        private readonly Dictionary<string, string> _vo2UI = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _ui2Vo = new Dictionary<string, string>();
        private int custom1 = 0;
        private int custom2 = 1;
        private int custom3 = 2;
        private int custom4 = 3;

        private KmwsProperty _torlelinProperty;
        #endregion fields and properties
        public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {
            _torlelinProperty = torlelinProperty;
        }

        /// <summary>
        /// Returns null for null or non-enumerable input, and otherwise a list of strings in input
        /// order. An ID other than 60328 or 60329 gives an empty list. Elements are cast to
        /// ON_OFF_TYPE, and a value that is neither ON nor OFF adds nothing, so the output can be
        /// shorter than the input.
        /// </summary>
        public object Vo2Ui(object value)
        {
            List<string> list = new List<string>();
            if (value == null)
                return null;
            if (_torlelinProperty.ID == 60328)
            {
                IEnumerable customXVO = value as IEnumerable;
                if (customXVO == null)
                    return null;
                int verticalCount = 0;
                foreach (DeviceSettings.ON_OFF_TYPE item in customXVO)
                {
                    if (item == DeviceSettings.ON_OFF_TYPE.ON)
                        list.Add("On");
                    if (item == DeviceSettings.ON_OFF_TYPE.OFF)
                        list.Add("Off");
                    verticalCount = verticalCount + 1;
                }
            }
            if (_torlelinProperty.ID == 60329)
            {
                IEnumerable customXVO = value as IEnumerable;
                if (customXVO == null)
                    return null;
                int horizontalCount = 0;
                foreach (DeviceSettings.ON_OFF_TYPE item in customXVO)
                {
                    if (item == DeviceSettings.ON_OFF_TYPE.ON)
                        list.Add("On");
                    if (item == DeviceSettings.ON_OFF_TYPE.OFF)
                        list.Add("Off");
                    horizontalCount = horizontalCount + 1;
                }
            }
            return list;
        }

        /// <summary>
        /// Matches "On" and "Off" exactly and case-sensitively and drops any other text, so
        /// ["On","off","Off"] gives [ON, OFF]. Null input makes the loop throw, and an ID other
        /// than 60328 or 60329 gives an empty array.
        /// </summary>
        public object Ui2Vo(object value)
        {
            List<DeviceSettings.ON_OFF_TYPE> list = new List<DeviceSettings.ON_OFF_TYPE>();
            IEnumerable valueUI = value as IEnumerable;
            List<string> list1 = new List<string>();
            // Items are turned into text first, so any object whose ToString yields "On" or "Off"
            // converts.
            foreach (var item in valueUI)
            {
                list1.Add(item.ToString());
            }
            if (_torlelinProperty.ID == 60328)
            {               
                foreach (string item in list1)
                {
                    if (item == "On")
                        list.Add(DeviceSettings.ON_OFF_TYPE.ON);
                    if (item == "Off")
                        list.Add(DeviceSettings.ON_OFF_TYPE.OFF);
                }
            }
            if (_torlelinProperty.ID == 60329)
            {
                foreach (string item in list1)
                {
                    if (item == "On")
                        list.Add(DeviceSettings.ON_OFF_TYPE.ON);
                    if (item == "Off")
                        list.Add(DeviceSettings.ON_OFF_TYPE.OFF);
                }
            }
            return list.ToArray();
        }
    }
}
