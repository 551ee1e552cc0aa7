/*
 * Maps send-job status display items in both directions between SEND_JOB_STATUS_DISPLAY_ITEM_TYPE
 * arrays and English labels. Initialize builds a label-keyed and a name-keyed dictionary from five
 * fixed rows and has to run first; the two conversion methods only read them. Vo2Ui returns an
 * ArrayList of labels. Ui2Vo returns an enum array as long as its input, looking each label up in
 * a dictionary and then matching the resulting name in GetEnumValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

using Fenvevo.Device.Controllers.DeviceController.Convertors;
using Fenvevo.Device.Controllers.SOAP;
using DeviceSettingsSystem = Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem;
using Fenvevo.Device.Controllers.DeviceSettingsController;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors {
     internal sealed class SendJobStatusDisplayItemsConvertor : IPropertyConvertor {
        public const string DESTINATION = "Destination";
        public const string USER_NAME = "User name";
        public const string JOB_NAME = "Job name";
        public const string ORIGINAL_PAGES = "Original pages";
        public const string ORIGINAL_INFORMATION = "Color/Black & White";

        /// <summary>
        /// Neither parameter is read; the table below is the whole mapping, and repeated calls
        /// overwrite the same keys.
        /// </summary>
        public void Initialize(XmlNodeList convertorData, KmwsDeviceController.KmwsProperty torlelinProperty) {
            string[][] valueArray = new string[][] {
                new string[] { DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.DESTINATION.ToString(),          DESTINATION,          },
                new string[] { DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.USER_NAME.ToString(),            USER_NAME,            },
                new string[] { DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.JOB_NAME.ToString(),             JOB_NAME,             },
                new string[] { DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_PAGES.ToString(),       ORIGINAL_PAGES,       },
                new string[] { DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_INFORMATION.ToString(), ORIGINAL_INFORMATION, },
            };
            
            foreach(string[] value in valueArray) {             //  項目数 
                string item = value[0];
                string itemName = value[1];
                
                DoUi2Vo[itemName] = item;                           //  キーが、名称コードのデータ 
                // Both directions come from the same row, so a name and its label always map back
                // to each other.
                DoVo2Ui[item]     = itemName;                       //  キーが、項目のデータ 
            }
        }

        public object Vo2Ui(object value) {
            // Input that is not a typed array of this enum, including null, returns null.
            DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE[] itemTypes = value as DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE[];
            if (itemTypes == null)
                return null;
            
            ArrayList list = new ArrayList();
            
            foreach (DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE itemType in itemTypes) {
                string item = itemType.ToString();                              //  対応する文字 
                // A name not in the table gives an empty string at the same position, so the list
                // length always equals the array length.
                string itemName = DoVo2Ui.ContainsKey(item) ?
                    DoVo2Ui[item] : string.Empty;                               //  返却文字列 
                list.Add(itemName);                                         //  文字列の配列 
            }
            
            return list;
        }
        public object Ui2Vo(object value) {
            IList ilist = value as IList;
            if (ilist == null)
                return null;
            
            // The array is sized to the input count up front, so each output position matches its
            // input position one for one.
            DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE[] itemTypeList
                = new DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE[ilist.Count];
            
            for (int index=0; index<ilist.Count; index++) {
                DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE itemType;
                // Each entry must be non-null and exactly one of the five labels: a null entry
                // throws at ToString, and an unknown label throws KeyNotFoundException, which
                // aborts the conversion.
                string item = DoUi2Vo[ilist[index].ToString()];
                // A label found above always names one of the members GetEnumValue tests, so every
                // slot gets set; an unset slot would keep the enum's default value.
                if (GetEnumValue(item, out itemType)) {
                    itemTypeList[index] = itemType;
                }

            }
            return itemTypeList;
        }

        /// <summary>
        /// Tests the name ordinally against each member's ToString; DESTINATION is only there to
        /// satisfy the out parameter and means nothing when the result is false.
        /// </summary>
        private bool GetEnumValue(string item, out DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE itemType) {
            bool extracted = false;
            itemType = DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.DESTINATION; 
            if (item.Equals(DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.DESTINATION.ToString())) {
                itemType = DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.DESTINATION;
                extracted = true;
            } else if (item.Equals(DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.USER_NAME.ToString())) {
                itemType = DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.USER_NAME;
                extracted = true;
            } else if (item.Equals(DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.JOB_NAME.ToString())) {
                itemType = DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.JOB_NAME;
                extracted = true;
            } else if (item.Equals(DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_PAGES.ToString())) {
                itemType = DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_PAGES;
                extracted = true;
            } else if (item.Equals(DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_INFORMATION.ToString())) {
                itemType = DeviceSettingsSystem.SEND_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_INFORMATION;
                extracted = true;
            } 
            return extracted;
        }

        /// <summary>
        /// Label to enum name, filled by Initialize and read by Ui2Vo.
        /// </summary>
        private readonly Dictionary<string, string> DoUi2Vo = new Dictionary<string, string>();
        /// <summary>
        /// Enum name to label, read by Vo2Ui.
        /// </summary>
        private readonly Dictionary<string, string> DoVo2Ui = new Dictionary<string, string>();
    }
}
