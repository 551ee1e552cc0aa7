/*
 * Translates store-job status display items between STORE_JOB_STATUS_DISPLAY_ITEM_TYPE arrays and
 * English labels using a four-row table. Initialize loads the table into ui2vo (keyed by label)
 * and vo2ui (keyed by enum name) and must be called before Vo2Ui or Ui2Vo. Vo2Ui turns each enum
 * value into its label. Ui2Vo looks each label up to get a name, and GetEnumValue then parses that
 * name back into the enum.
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
     internal sealed class StoreJobStatusDisplayItemsConvertor : IPropertyConvertor {
        public const string JOB_NAME = "Job name";
        public const string USER_NAME = "User name";
        public const string ORIGINAL_PAGES = "Original pages";
        public const string ORIGINAL_INFORMATION = "Color/Black & White";

        /// <summary>
        /// The arguments go unused; repeat calls rewrite the same four keys instead of throwing.
        /// </summary>
        public void Initialize(XmlNodeList convertorData, KmwsDeviceController.KmwsProperty torlelinProperty) {
            string[][] valueArray = new string[][] {
                new string[] { DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE.JOB_NAME.ToString(),           JOB_NAME,           },
                new string[] { DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE.USER_NAME.ToString(),          USER_NAME,          },
                new string[] { DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_PAGES.ToString(),     ORIGINAL_PAGES,     },
                new string[] { DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_INFORMATION.ToString(), ORIGINAL_INFORMATION, },
            };
            
            foreach(string[] value in valueArray) {             //  項目数 
                string item = value[0];
                string itemName = value[1];
                
                ui2vo[itemName] = item;                           //  キーが、名称コードのデータ 
                vo2ui[item]     = itemName;                       //  キーが、項目のデータ 
            }
        }

        public object Vo2Ui(object value) {
            // Returns null for null or for anything that is not a typed array of this enum.
            DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE[] itemTypes = value as DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE[];
            if (itemTypes == null)
                return null;
            
            ArrayList list = new ArrayList();
            
            foreach (DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE itemType in itemTypes) {
                string item = itemType.ToString();                              //  対応する文字 
                // A name not in vo2ui yields an empty string, keeping input and output aligned;
                // for example, [ORIGINAL_PAGES] gives ["Original pages"].
                string itemName = vo2ui.ContainsKey(item) ?
                    vo2ui[item] : string.Empty;                               //  返却文字列 
                list.Add(itemName);                                         //  文字列の配列 
            }
            
            return list;
        }
        public object Ui2Vo(object value) {
            IList ilist = value as IList;
            if (ilist == null)
                return null;
            
            // Allocated at the input's length, so the result always has exactly one slot per
            // entry.
            DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE[] itemTypeList
                = new DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE[ilist.Count];
            
            for (int index=0; index<ilist.Count; index++) {
                DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE itemType;
                // Entries must be non-null, exact labels: a null throws at ToString, and an
                // unmatched label throws KeyNotFoundException, stopping the conversion.
                string item = ui2vo[ilist[index].ToString()];
                // Values in ui2vo are always among the four names GetEnumValue checks, so this
                // branch is taken for every label that was found.
                if (GetEnumValue(item, out itemType)) {
                    itemTypeList[index] = itemType;
                }
            }
            return itemTypeList;
        }

        /// <summary>
        /// Ordinal match of the name against each member's ToString; the JOB_NAME assignment only
        /// satisfies the out parameter and is meaningless when false is returned.
        /// </summary>
        private bool GetEnumValue(string item, out DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE itemType) {
            bool extracted = false;
            itemType = DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE.JOB_NAME; 
            if (item.Equals(DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE.JOB_NAME.ToString())) {
                itemType = DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE.JOB_NAME;
                extracted = true;
            } else if (item.Equals(DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE.USER_NAME.ToString())) {
                itemType = DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE.USER_NAME;
                extracted = true;
            } else if (item.Equals(DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_PAGES.ToString())) {
                itemType = DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_PAGES;
                extracted = true;
            } else if (item.Equals(DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_INFORMATION.ToString())) {
                itemType = DeviceSettingsSystem.STORE_JOB_STATUS_DISPLAY_ITEM_TYPE.ORIGINAL_INFORMATION;
                extracted = true;
            } 
            return extracted;
        }

        /// <summary>
        /// Label to enum name, used by Ui2Vo.
        /// </summary>
        protected Dictionary<string, string> ui2vo = new Dictionary<string, string>();
        /// <summary>
        /// Enum name to label, used by Vo2Ui.
        /// </summary>
        protected Dictionary<string, string> vo2ui = new Dictionary<string, string>();
    }
}
