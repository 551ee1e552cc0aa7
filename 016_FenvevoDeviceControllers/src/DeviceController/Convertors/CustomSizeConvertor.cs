/*
 * Converts custom media size settings between device-side entries and lists of strings for the UI,
 * with the property ID given to Initialize choosing which field is read or written. Initialize
 * must run before either conversion, since both read the stored property's ID. Vo2Ui reads the
 * width or height from each entry of a size list, or a single minimum or maximum bound from one
 * capability entry, and renders it as text. Ui2Vo parses one or four strings back into size
 * entries, filling only the width or only the height, and returns them as an array.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using log4net;
using DeviceSettings = Fenvevo.Device.Controllers.SOAP.DeviceSettings;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// Keeps no data between calls beyond the property set by Initialize, so one instance serves
    /// one property ID.
    /// </summary>
    class CustomSizeConvertor : IPropertyConvertor
    {
        private static readonly ILog Logger = LogManager.GetLogger("fenvevo.log");
        #region fields and properties
        private readonly Dictionary<string, string> _vo2UI = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _ui2Vo = new Dictionary<string, string>();
        /// <summary>
        /// Fixed indexes into the parsed UI strings in Ui2Vo: slot one reads position 0, through
        /// slot four at position 3.
        /// </summary>
        private int custom1 = 0;
        private int custom2 = 1;
        private int custom3 = 2;
        private int custom4 = 3;

        /// <summary>
        /// Set by Initialize and read by both conversions, which need Initialize to have run first.
        /// </summary>
        private KmwsProperty _torlelinProperty;
        #endregion fields and properties
        /// <summary>
        /// The convertor XML is ignored; only the property is kept.
        /// </summary>
        public void Initialize(XmlNodeList convertorData, KmwsProperty torlelinProperty)
        {
            _torlelinProperty = torlelinProperty;
        }

        /// <summary>
        /// Returns null for null input or for a value of the wrong shape for its ID, and otherwise
        /// a list of strings. An ID that matches no branch gives an empty list, and at most one
        /// branch runs because each tests a different ID.
        /// </summary>
        public object Vo2Ui(object value)
        {
            List<string> list = new List<string>();
            if (value == null)
                return null;

            // IDs 60330 and 60332 both read widths, and 60331 and 60333 both read heights, from an
            // enumerable of size entries. Each element is cast, so any other element type throws
            // InvalidCastException.
            if (_torlelinProperty.ID == 60330)
            {
                IEnumerable customXVO = value as IEnumerable;
                if (customXVO == null)
                    return null;

                foreach (DeviceSettings.CUSTOM_MEDIA_SIZE_ENTRY item in customXVO)
                {
                    // Every slot is listed, a zero size too, so positions line up with the custom slots.
                    list.Add(item.width.ToString());
                }
            }

            if (_torlelinProperty.ID == 60331)
            {
                IEnumerable customXVO = value as IEnumerable;
                if (customXVO == null)
                    return null;
                foreach (DeviceSettings.CUSTOM_MEDIA_SIZE_ENTRY item in customXVO)
                {
                    list.Add(item.height.ToString());
                }
            }
            if (_torlelinProperty.ID == 60332)
            {
                IEnumerable customXVO = value as IEnumerable;
                if (customXVO == null)
                    return null;
                foreach (DeviceSettings.CUSTOM_MEDIA_SIZE_ENTRY item in customXVO)
                {
                    list.Add(item.width.ToString());

                }
            }
            if (_torlelinProperty.ID == 60333)
            {
                IEnumerable customXVO = value as IEnumerable;
                if (customXVO == null)
                    return null;
                foreach (DeviceSettings.CUSTOM_MEDIA_SIZE_ENTRY item in customXVO)
                {
                    list.Add(item.height.ToString());
                }
            }
            // IDs 60334 to 60341 read one bound from a single capability entry, in the order width
            // minimum, width maximum, height minimum, height maximum, then the same four again for
            // 60338 to 60341.
            if (_torlelinProperty.ID == 60334)
            {
                DeviceSettings.CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY customXVO = value as DeviceSettings.CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY;
                if (customXVO == null)
                    return null;
                // A bound of zero or less is left out, so the result holds one string or none. For
                // example, a min_value of 148 gives ["148"], and 0 gives an empty list.
                if (customXVO.width.min_value > 0)
                     list.Add(customXVO.width.min_value.ToString());
            }
            if (_torlelinProperty.ID == 60335)
            {
                DeviceSettings.CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY customXVO = value as DeviceSettings.CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY;
                if (customXVO == null)
                    return null;
                if (customXVO.width.max_value > 0)
                     list.Add(customXVO.width.max_value.ToString());
            }
            if (_torlelinProperty.ID == 60336)
            {
                DeviceSettings.CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY customYVO = value as DeviceSettings.CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY;
                if (customYVO == null)
                    return null;
                if (customYVO.height.min_value > 0)
                     list.Add(customYVO.height.min_value.ToString());
            }
            if (_torlelinProperty.ID == 60337)
            {
                DeviceSettings.CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY customYVO = value as DeviceSettings.CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY;
                if (customYVO == null)
                    return null;
                if (customYVO.height.max_value > 0)
                     list.Add(customYVO.height.max_value.ToString());
            }
            if (_torlelinProperty.ID == 60338)
            {
                DeviceSettings.CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY customYVO = value as DeviceSettings.CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY;
                if (customYVO == null)
                    return null;
                if (customYVO.width.min_value > 0)
                     list.Add(customYVO.width.min_value.ToString());
            }
            if (_torlelinProperty.ID == 60339)
            {
                DeviceSettings.CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY customYVO = value as DeviceSettings.CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY;
                if (customYVO == null)
                    return null;
                if (customYVO.width.max_value > 0)
                     list.Add(customYVO.width.max_value.ToString());
            }
            if (_torlelinProperty.ID == 60340)
            {
                DeviceSettings.CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY customYVO = value as DeviceSettings.CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY;
                if (customYVO == null)
                    return null;
                if (customYVO.height.min_value > 0)
                    list.Add(customYVO.height.min_value.ToString());
            }
            if (_torlelinProperty.ID == 60341)
            {
                DeviceSettings.CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY customYVO = value as DeviceSettings.CUSTOM_MEDIA_SIZE_CAPABILITY_ENTRY;
                if (customYVO == null)
                    return null;
                if (customYVO.height.max_value > 0)
                    list.Add(customYVO.height.max_value.ToString());
            }
            return list;
        }

        /// <summary>
        /// Expects an enumerable whose items' text parses as Int32. Null input makes the loop below
        /// throw, and a non-numeric or out-of-range text throws FormatException or
        /// OverflowException from Convert.ToInt32.
        /// </summary>
        public object Ui2Vo(object value)
        {
            List<DeviceSettings.CUSTOM_MEDIA_SIZE_ENTRY> list = new List<DeviceSettings.CUSTOM_MEDIA_SIZE_ENTRY>();
            // Four entries are always built, but only the first is returned unless more than one
            // string arrives. Only the fields set below get their Specified flag raised.
            DeviceSettings.CUSTOM_MEDIA_SIZE_ENTRY size = new DeviceSettings.CUSTOM_MEDIA_SIZE_ENTRY();
            DeviceSettings.CUSTOM_MEDIA_SIZE_ENTRY size2 = new DeviceSettings.CUSTOM_MEDIA_SIZE_ENTRY();
            DeviceSettings.CUSTOM_MEDIA_SIZE_ENTRY size3 = new DeviceSettings.CUSTOM_MEDIA_SIZE_ENTRY();
            DeviceSettings.CUSTOM_MEDIA_SIZE_ENTRY size4 = new DeviceSettings.CUSTOM_MEDIA_SIZE_ENTRY();
            IEnumerable settings = value as IEnumerable;
            List<string> settingTexts = new List<string>();
            // Each item is turned into text first, so numbers and numeric strings are both
            // accepted.
            foreach (var item in settings)
            {
                settingTexts.Add(item.ToString());
            }
            // With one string only the first entry is set. With more than one, positions 0 to 3
            // are all read, so two or three strings throw ArgumentOutOfRangeException and any
            // strings past the fourth are ignored. For ID 60330, ["210","297","100","150"] gives
            // four entries with widths 210, 297, 100 and 150.
            if (_torlelinProperty.ID == 60330)
            {
                size.width = Convert.ToInt32(settingTexts[custom1]);
                size.widthSpecified = true;
                if (settingTexts.Count > 1)
                {
                    size2.width = Convert.ToInt32(settingTexts[custom2]);
                    size2.widthSpecified = true;
                    size3.width = Convert.ToInt32(settingTexts[custom3]);
                    size3.widthSpecified = true;
                    size4.width = Convert.ToInt32(settingTexts[custom4]);
                    size4.widthSpecified = true;
                }
            }
            // The height IDs mirror the width branch, setting height and heightSpecified instead
            // and leaving the width fields as constructed.
            if (_torlelinProperty.ID == 60331)
            {
                size.height = Convert.ToInt32(settingTexts[custom1]);
                size.heightSpecified = true;
                if (settingTexts.Count > 1)
                {
                    size2.height = Convert.ToInt32(settingTexts[custom2]);
                    size2.heightSpecified = true;
                    size3.height = Convert.ToInt32(settingTexts[custom3]);
                    size3.heightSpecified = true;
                    size4.height = Convert.ToInt32(settingTexts[custom4]);
                    size4.heightSpecified = true;
                }
            }
            if (_torlelinProperty.ID == 60332)
            {
                size.width = Convert.ToInt32(settingTexts[custom1]);
                size.widthSpecified = true;
                if (settingTexts.Count > 1)
                {
                    size2.width = Convert.ToInt32(settingTexts[custom2]);
                    size2.widthSpecified = true;
                    size3.width = Convert.ToInt32(settingTexts[custom3]);
                    size3.widthSpecified = true;
                    size4.width = Convert.ToInt32(settingTexts[custom4]);
                    size4.widthSpecified = true;
                }
            }
            if (_torlelinProperty.ID == 60333)
            {
                size.height = Convert.ToInt32(settingTexts[custom1]);
                size.heightSpecified = true;
                if (settingTexts.Count > 1)
                {
                    size2.height = Convert.ToInt32(settingTexts[custom2]);
                    size2.heightSpecified = true;
                    size3.height = Convert.ToInt32(settingTexts[custom3]);
                    size3.heightSpecified = true;
                    size4.height = Convert.ToInt32(settingTexts[custom4]);
                    size4.heightSpecified = true;
                }
            }
            // An ID outside 60330 to 60333 still yields one entry, with nothing set on it by this
            // method.
            list.Add(size);
            // The same count test as above decides whether one entry or all four go out.
            if (settingTexts.Count > 1)
            {
                list.Add(size2);
                list.Add(size3);
                list.Add(size4);
            }
            return list.ToArray();
        }
    }
}
