#region Type references

//** Directives: system

using System;
using System.Collections.Generic;
using System.Windows.Forms;

//** Directives: user

using ICSharpCode.Core;
using Fenvevo.Core.Extension;
using System.Reflection;

#endregion

/// <summary>implementation of the Common project</summary>
namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Liefert die Bedingungen zu einem Eintrag der ConditionList und wertet sie aus.
    /// </summary>
    public static class ConditionHelper
    {
        /// <summary>
        /// Each ConditionList entry maps to a fixed, ordered set of evaluator type names. Each name
        /// is resolved to a Type and then instantiated fresh on every call, so evaluators keep no
        /// state between calls. None, or any value without a case, yields an empty list.
        /// </summary>
        public static List<IConditionEvaluator> GetConditionsByName(ConditionList conditionItem)
        {
            List<IConditionEvaluator> conditions = new List<IConditionEvaluator>();

            List<Type> conditionTypes = new List<Type>();

            // The order of AddCondition calls within a case matters, because IsValid stops calling
            // evaluators after the first one that returns false.
            switch(conditionItem)
            {
                case ConditionList.DeviceInfo_Refresh:
                    {
                        // Both single-item refresh entries run the CommunicationSettings evaluator
                        // first, ahead of the view-specific one.
                        AddCondition(conditionTypes, "Fenvevo.Device.Applications.CommunicationSettings.SelectValidDeviceConditionEvaluator");
                        AddCondition(conditionTypes, "Fenvevo.Device.Applications.DeviceInfo.DeviceInfoConditionEvaluator");
                    } break;
                case ConditionList.DeviceMap_Refresh:
                    {
                        AddCondition(conditionTypes, "Fenvevo.Device.Applications.CommunicationSettings.SelectValidDeviceConditionEvaluator");
                        AddCondition(conditionTypes, "Fenvevo.Device.Applications.DeviceMap.DeviceMapConditionEvaluator");
                    } break;
                case ConditionList.AccountInfo_Refresh:
                    {
                        AddCondition(conditionTypes, "Fenvevo.Account.Applications.AccountInfo.AccountingDevicesViewExcludeCondition");
                        AddCondition(conditionTypes, "Fenvevo.Account.Applications.AccountInfo.SelectedMultiManagedDeviceConditionEvaluator");
                    } break;
                case ConditionList.DeviceInfo_RefreshAll:
                    {
                        AddCondition(conditionTypes, "Fenvevo.Device.Applications.DeviceInfo.RefreshAllConditionEvaluator");
                    } break;
                case ConditionList.DeviceMap_RefreshAll:
                    {
                        AddCondition(conditionTypes, "Fenvevo.Device.Applications.DeviceMap.DeviceMapRefreshAllConditionEvaluator");
                    } break;
                case ConditionList.AccountInfo_RefreshAll:
                    {
                        AddCondition(conditionTypes, "Fenvevo.Account.Applications.AccountInfo.AccountingRefreshAllStatesConditionEvaluator");
                    } break;
                case ConditionList.DeviceInfo_RemoveFromView:
                    {
                        AddCondition(conditionTypes, "Fenvevo.Device.Applications.DeviceInfo.RemoveFromViewConditionEvaluator");
                    } break;
                case ConditionList.DeviceMap_RemoveFromView:
                    {
                        AddCondition(conditionTypes, "Fenvevo.Device.Applications.DeviceMap.RemoveFromViewConditionEvaluator");
                    } break;
                case ConditionList.AccountInfo_RemoveFromView:
                    {
                        AddCondition(conditionTypes, "Fenvevo.Account.Applications.AccountInfo.RemoveFromViewAccountConditionEvaluator");
                    } break;
                case ConditionList.AccountDevices_RemoveFromView:
                    {
                        AddCondition(conditionTypes, "Fenvevo.Account.Applications.AccountInfo.RemoveFromViewConditionEvaluator");
                    } break;
            }

            if (conditionTypes != null && conditionTypes.Count > 0)
            {
                foreach (Type conditionType in conditionTypes)
                {
                    // CreateInstance needs a parameterless constructor on each resolved type; the
                    // cast result is added as-is.
                    conditions.Add(Activator.CreateInstance(conditionType) as IConditionEvaluator);
                }
            }

            return conditions;
        }

        /// <summary>
        /// A name is resolved only if it starts with one of four namespace prefixes; any other
        /// name, or a null or empty one, adds nothing. Calling it twice with the same name adds the
        /// type twice.
        /// </summary>
        public static void AddCondition(List<Type> conditionTypes, string condItem)
        {
            if (string.IsNullOrEmpty(condItem))
            {
                return;
            }

            string name = null;

            // These are separate ifs rather than else-ifs, but the prefixes are disjoint, so at
            // most one sets name. For example,
            // "Fenvevo.Account.Applications.AccountInfo.RemoveFromViewConditionEvaluator" sets
            // name to "Account.AccountInfo".
            if (condItem.StartsWith("Fenvevo.Device.Applications.DeviceInfo"))
            { name = "Device.DeviceInfo"; }

            if (condItem.StartsWith("Fenvevo.Device.Applications.DeviceMap"))
            { name = "Device.DeviceMap"; }

            if (condItem.StartsWith("Fenvevo.Account.Applications.AccountInfo"))
            { name = "Account.AccountInfo"; }

            if (condItem.StartsWith("Fenvevo.Device.Applications.CommunicationSettings"))
            { name = "Device.CommunicationSettings"; }

            // name serves only as a gate here; its text is not used in the lookup.
            if (name != null)
            {
                // Only assemblies already loaded into the current AppDomain are searched. If none
                // of them defines the type, nothing is added, and the entry is evaluated with
                // fewer evaluators. For example, DeviceInfo_Refresh would then rest on the
                // CommunicationSettings evaluator alone.
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    // The parts are built into one assembly, so the type is looked up in each
                    // loaded assembly and the first that holds it wins.
                    if (assembly.GetType(condItem) != null)
                    {
                        conditionTypes.Add(assembly.GetType(condItem));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The result drives both the return value and condition.Action, so condition must not be
        /// null. The evaluators are rebuilt from currentConditionName on every call.
        /// </summary>
        public static bool IsValid(ConditionList currentConditionName, object caller, Condition condition)
        {
            List<IConditionEvaluator> conditions = GetConditionsByName(currentConditionName);

            if ((conditions != null) && (conditions.Count > 0))
            {
                bool isValid = true;

                foreach (IConditionEvaluator condEvaluator in conditions)
                {
                    // && short-circuits, so once one evaluator returns false the rest are not
                    // called. With results true, false, true, the third evaluator is never invoked
                    // and the result is false.
                    isValid = isValid && condEvaluator.IsValid(caller, condition);
                }

                if (isValid == true)
                {
                    // On success no failed-action applies, so the item stays enabled.
                    condition.Action = ConditionFailedAction.Nothing;
                }
                else
                {
                    // If any evaluator fails, the item is shown disabled rather than hidden.
                    condition.Action = ConditionFailedAction.Disable;
                }

                return isValid;
            }
            else
            {
                //bei keiner vorhandenene Condition wird der Button ausgegraut, er löst dann beim Klick auch keine Aktion aus!
                condition.Action = ConditionFailedAction.Disable;
            }

            // This is reached only when no evaluator was found, for example for None.
            return false;
        }

        /// <summary>
        /// Nested in the static class, so callers refer to it as ConditionHelper.ConditionList.
        /// None is the default value 0 and has no case in GetConditionsByName.
        /// </summary>
        public enum ConditionList
        {
            /// <summary>Die Conditionliste ist leer.</summary>
            None,
            /// <summary>Einzelnen Device refreshen</summary>
            DeviceInfo_Refresh,
            /// <summary>DeviceMap refreshen</summary>
            DeviceMap_Refresh,
            /// <summary>AccountInfo refreshen</summary>
            AccountInfo_Refresh,
            /// <summary>Alle Devices refreshen!</summary>
            DeviceInfo_RefreshAll,
            /// <summary>Alle Devices der DeviceMap refreshen</summary>
            DeviceMap_RefreshAll,
            /// <summary>Alle Account-Zustände refreshen</summary>
            AccountInfo_RefreshAll,
            /// <summary>Device aus der DeviceInfo-Ansicht entfernen</summary>
            DeviceInfo_RemoveFromView,
            /// <summary>Device aus der DeviceMap entfernen</summary>
            DeviceMap_RemoveFromView,
            /// <summary>Account aus der Ansicht entfernen</summary>
            AccountInfo_RemoveFromView,
            /// <summary>Alle AccountDevices entfernen</summary>
            AccountDevices_RemoveFromView,
        }
    }

}
