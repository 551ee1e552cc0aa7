/*
 * Decides whether a device command is enabled. It first scans the assemblies loaded in the current
 * domain for a DeviceConditionEvaluator type in the DeviceInfo namespace and, if it can create
 * one, returns that evaluator's answer. Only when no such type is found, the object cannot be used
 * or something throws does it fall back to its own check. That check requires the workspace
 * evaluator to pass and every selected item id to resolve to an entry in the device info memory
 * database. Any failure of the fallback sets Disable on the condition, and success sets Nothing.
 */
#region using directives
using System;
using System.Diagnostics;
using System.Reflection;

using ICSharpCode.Core;
using log4net;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Gui;using Fenvevo.Core.Workbench;
#endregion

namespace Fenvevo.Device.Applications.CommunicationSettings
{
	/// <summary>
	/// Description of DeviceConditionEvaluator.
	/// </summary>
    public sealed class DeviceConditionEvaluator : IConditionEvaluator
    {
        #region IConditionEvaluator Members

        public bool IsValid(object caller, Condition condition)
        {
            // The logger is fetched on each call and only used for debug messages on the two
            // failure paths.
            ILog logger = LogManager.GetLogger("fenvevo.log");
            try
            {
                Assembly[] assemblyList = AppDomain.CurrentDomain.GetAssemblies();
                Assembly targetAsm = null;
                foreach (Assembly asm in assemblyList)
                {
                    if (asm == null || asm.FullName == null)
                        continue;
                    // The parts are built into one assembly, so the assembly that holds the
                    // DeviceInfo evaluator is taken.
                    if (asm.GetType("Fenvevo.Device.Applications.DeviceInfo.DeviceConditionEvaluator") != null)
                    {
                        targetAsm = asm;
                        break;
                    }
                }
                // This exception is caught just below, so a missing type only leads to a debug
                // entry and the local fallback check.
                if (targetAsm == null)
                    throw new System.Exception("Can't find DeviceInfo assembly");
                IConditionEvaluator DeviceInfoVerifier = System.Activator.CreateInstance(
                    targetAsm.GetType("Fenvevo.Device.Applications.DeviceInfo.DeviceConditionEvaluator")) as IConditionEvaluator;
                // The as-cast gives null when the created object does not implement
                // IConditionEvaluator, and that case also drops through to the fallback.
                if (DeviceInfoVerifier != null)
                    return DeviceInfoVerifier.IsValid(caller, condition);
            }
            catch (Exception ex)
            {
                logger.Debug("DeviceConditionEvaluator: Unable to load condition from DeviceInfo: ", ex);
            }

            WorkspaceConditionEvaluator workspaceVerifier = new WorkspaceConditionEvaluator();
            // Whatever action the workspace evaluator wrote is replaced with Disable here.
            if (workspaceVerifier.IsValid(caller, condition) == false)
            {
                condition.Action = ConditionFailedAction.Disable;
                return false;
            }

            // A selected id missing from the memory database, or a lookup that throws, disables
            // the command at once; an empty selection passes this loop untouched.
            foreach (string devId in WorkbenchForm.Instance.ActiveManagerView.SelectedItemIds)
            {
                try
                {
                    ObjectEntry entry = DeviceInfoMemoryDB.GetDeviceInfoEntry(devId);
                    if (entry == null)
                    {
                        condition.Action = ConditionFailedAction.Disable;
                        return false;
                    }
                    
                }
                catch (Exception e)
                {
                    logger.Debug("DeviceConditionEvaluator (Comunication settings)",e);
                    condition.Action = ConditionFailedAction.Disable;
                    return false;
                }
            }

            condition.Action = ConditionFailedAction.Nothing;
            return true;
        }

        #endregion
    }
}
