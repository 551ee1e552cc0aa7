/*
 * Converts the device's print-job status display items between an array of
 * PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE values and a list of English labels. Initialize fills two
 * per-instance dictionaries from a fixed five-row table, one keyed by label and one by enum name.
 * It must run before either conversion: until then Vo2Ui yields only empty strings, and Ui2Vo
 * throws on any non-null entry. Vo2Ui goes from enum to name to label. Ui2Vo goes from label to
 * name, then GetEnumValue turns the name back into the enum value.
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
     internal sealed class PrintJobStatusDisplayItemsConvertor : IPropertyConvertor {
        public const string JOB_NAME = "Job name";
        public const string USER_NAME = "User name";
        public const string COPIES = "Printed pages x copies";
        public const string ORIGINAL_INFORMATION = "Color/Black & White";
        public const string PRINT_OUT_COUNT = "Total printed pages";

        /// <summary>
        /// convertorData and torlelinProperty are not read; the mapping comes only from the table
        /// below.
        /// </summary>
        public void Initialize(XmlNodeList convertorData, KmwsDeviceController.KmwsProperty torlelinProperty) {
            // Each row pairs an enum member's ToString name with its label; that name is the only
            // link between the two dictionaries and GetEnumValue.
            string[][] valueArray = new string[][] {
                new string[] { DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.JOB_NAME.ToString(),           JOB_NAME,           },
                new string[] { DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.USER_NAME.ToString(),          USER_NAME,          },
                new string[] { DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.COPIES.ToString(),             COPIES,             },
                new string[] { DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_INFORMATION.ToString(), ORIGINAL_INFORMATION, },
                new string[] { DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.PRINT_OUT_COUNT.ToString(),     PRINT_OUT_COUNT,    },
            };
            
            foreach(string[] value in valueArray) {             //  項目数 
                string item = value[0];
                string itemName = value[1];
                
                // Indexer assignment instead of Add means a second Initialize call overwrites the
                // same five keys rather than throwing on duplicates.
                DoUi2Vo[itemName] = item;                           //  キーが、名称コードのデータ 
                DoVo2Ui[item]     = itemName;                       //  キーが、項目のデータ 
            }
        }

        public object Vo2Ui(object value) {
            // Only a typed array of this enum is accepted; null or any other collection, even one
            // holding the same values, returns null.
            DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE[] itemTypes = value as DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE[];
            if (itemTypes == null)
                return null;
            
            ArrayList list = new ArrayList();
            
            foreach (DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE itemType in itemTypes) {
                string item = itemType.ToString();                              //  対応する文字 
                // A name missing from the table becomes an empty string, so the result keeps one
                // entry per input element, in order; for example, [USER_NAME, JOB_NAME] gives
                // ["User name", "Job name"].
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
            
            List<DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE> itemTypeList
                = new List<DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE>();
            
            // Null entries are skipped, so the array can be shorter than the input: ["Job name",
            // null] gives the one-element array [JOB_NAME].
            for (int index=0; index<ilist.Count; index++) {
                //  該当はない可能性あり 
                if ( ilist[index] != null ) {
                    DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE itemType;
                    // Labels must match exactly, case included; an unknown label makes the indexer
                    // throw KeyNotFoundException and ends the whole conversion.
                    string item = DoUi2Vo[ilist[index].ToString()];
                    // Every value in DoUi2Vo is one of the five names GetEnumValue tests, so this
                    // succeeds for any label found above.
                    if (GetEnumValue(item, out itemType)) {
                        itemTypeList.Add(itemType);
                    }
                }    
            }
            return itemTypeList.ToArray();
        }

        /// <summary>
        /// Compares the name ordinally against each member's ToString in turn; JOB_NAME is assigned
        /// first only so the out parameter is set, and it means nothing when false is returned.
        /// </summary>
        private bool GetEnumValue(string item, out DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE itemType) {
            bool extracted = false;
            itemType = DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.JOB_NAME; 
            if (item.Equals(DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.JOB_NAME.ToString())) {
                itemType = DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.JOB_NAME;
                extracted = true;
            } else if (item.Equals(DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.USER_NAME.ToString())) {
                itemType = DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.USER_NAME;
                extracted = true;
            } else if (item.Equals(DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.COPIES.ToString())) {
                itemType = DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.COPIES;
                extracted = true;
            } else if (item.Equals(DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_INFORMATION.ToString())) {
                itemType = DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_INFORMATION;
                extracted = true;
            } else if (item.Equals(DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.PRINT_OUT_COUNT.ToString())) {
                itemType = DeviceSettingsSystem.PRINT_JOB_STATUS_DISPLAY_ITEM_TYPE.PRINT_OUT_COUNT;
                extracted = true;
            } 
            return extracted;
        }

        /// <summary>
        /// Label to enum name, read by Ui2Vo.
        /// </summary>
        private readonly Dictionary<string, string> DoUi2Vo = new Dictionary<string, string>();
        /// <summary>
        /// Enum name to label, read by Vo2Ui.
        /// </summary>
        private readonly Dictionary<string, string> DoVo2Ui = new Dictionary<string, string>();
    }
}
