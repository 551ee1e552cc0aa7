/*
 * A buzzer-setting operator that starts with reading and writing disabled. Before each get or set,
 * it reads the settings-type table and looks for the row whose value equals the configured
 * settings index. That row's sub-index becomes the SNMP index for the state key, and access is
 * then enabled. BuzzerReadyOp fixes the property ID, the settings index and the enum type.
 */
#pragma warning disable 1591
#region Using directives
using System;
using System.Collections;
using Fenvevo.Core.Parsers;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Parsers.Functions;
using Fenvevo.Core.Utilities;
using Fenvevo.Device.Controllers.DeviceController.Enums;

#endregion

namespace Fenvevo.Device.Controllers.DeviceController.Operators {
    public class TemplateBuzzerOp : TemplateIntOp {
        private const string settingsTypeKey = "kmBuzzerSettingType";

        /// <summary>
        /// The settings-type value to search for in the kmBuzzerSettingType table.
        /// </summary>
        private int settingsIndex;

        public TemplateBuzzerOp(int id, int settingsIndex, Type enumType) : base(id, "kmBuzzerSettingState", -1, enumType) {
            this.settingsIndex = settingsIndex;
            // Stays false until ckeckDeviceInfo finds a matching row.
            this.AllowGet = false;
            this.AllowSet = false;
        }

        public TemplateBuzzerOp(int id, int settingsIndex) : base(id, "kmBuzzerSettingState", -1) {
            this.settingsIndex = settingsIndex;
            this.AllowGet = false;
            this.AllowSet = false;
        }

        private void ckeckDeviceInfo(object idparam) {
            ContextData contextData = null;

            RequestResult errorResult = sendMessage(ref contextData, settingsTypeKey, null, (Hashtable)idparam, target, null);

            // A null errorResult counts as success, and the rows in contextData are then scanned.
            if (errorResult == null || !errorResult.isError()) {
                for (int i = 0; i < contextData.Count; i++) {
                    // For example, with settingsIndex 4, if row 2 holds 4, then SubList[2] becomes
                    // the SNMP index. The scan stops at the first match.
                    if (contextData.getIntAt(i) == settingsIndex) {
                        setSnmpIndex((int)(contextData.SubList[i]));
                        // Nothing here sets these flags back to false, so once a match is found,
                        // later calls stay enabled even if a later lookup finds none.
                        this.AllowGet = true;
                        this.AllowSet = true;
                        ar.Debug("TemplateBuzzerOp ckeckDeviceInfo settingsIndex is found. (settingsIndex = " + settingsIndex + "). getSnmpIndex() = " + getSnmpIndex());

                        break;
                    }
                }
            }

            ar.Debug("TemplateBuzzerOp ckeckDeviceInfo getSnmpIndex() = " + getSnmpIndex());
        }

        public override RequestResult GetProperty(object idparam) {
            // The lookup is repeated on every call so that the SNMP index is set before the base
            // read.
            ckeckDeviceInfo(idparam);

            return base.GetProperty(idparam);
        }

        public override RequestResult SetProperty(object idparam, object value) {
            ckeckDeviceInfo(idparam);

            return base.SetProperty(idparam, value);
        }
    }

    public class BuzzerReadyOp : TemplateBuzzerOp {
        /// <summary>
        /// Property 5055, matched against settings-type value 4, with values mapped through
        /// On1Off0Enum.
        /// </summary>
        public BuzzerReadyOp() : base(5055, 4, typeof(On1Off0Enum)) { }
    }
}
