using System.Collections.Generic;
using ICSharpCode.Core;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Controllers.DevicePACController.Exceptions;
using Fenvevo.Device.Controllers.DevicePACController.ModelHandling;
using Fenvevo.Device.Controllers.DevicePACController.Operators;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;

namespace Fenvevo.Device.Controllers.DevicePACController {
	/// <summary>
	/// The PAC controller of the models whose PAC settings go over SNMP (PACModel.PACControllerType.SNMP
	/// in Conf\PACModelGroup.xml): the device's groups through GroupsOp, read by Reinitialize and
	/// written to the device at each change. The authentication (security) settings have their own
	/// controller (SNMPAuthSettingsController); here they are not supported. The group authorization
	/// on/off goes over SNMP too.
	/// </summary>
	public class SNMPPACController : IPACController {
		private readonly PACModel model;
		private readonly GroupsOp groupsOp;
		private List<GroupValue> groups = new List<GroupValue>();
		private bool ignoreLock;

		private SNMPPACController(PACModel model, Target target) {
			this.model = model;
			groupsOp = new GroupsOp(this);
			groupsOp.Target = target;
		}

		/// <summary>The model's PAC limits; null when the table does not list it or is missing.</summary>
		public static PACModel GetPACModel(string modelName) {
			try {
				return ModelHandler.GetModelHandler().GetPACModelGroupHandler().GetPACModel(modelName);
			} catch (HandlerNotInitedException) {
				return null;
			}
		}

		public static bool CheckSupportedModel(string modelName) {
			PACModel model = GetPACModel(modelName);
			return model != null && model.PACController == PACModel.PACControllerType.SNMP;
		}

		/// <summary>The controller of a device of a model the table lists, with its groups read.</summary>
		public static IPACController GetController(SnmpParams snmpParams, string modelName, string[] authParams, AdaptorParams adaptorParams) {
			if (!CheckSupportedModel(modelName))
				throw new UnsupportedDeviceModelException(modelName);
			SNMPPACController controller = new SNMPPACController(GetPACModel(modelName), new SnmpTarget(snmpParams));
			controller.Reinitialize();
			return controller;
		}

		public PACModel GetModel() {
			return model;
		}

		/// <summary>Reads the groups from the device.</summary>
		public void Reinitialize() {
			int count = groupsOp.GetCount();
			if (count < 0)
				throw new PACControllerException(ResourceService.GetString("pac_cannot_read_group_unexpected"));
			List<GroupValue> read = new List<GroupValue>();
			for (int row = 1; row <= count; row++)
				read.Add(groupsOp.GetGroup(row));
			groups = read;
		}

		/// <summary>Each change is written to the device when it is made.</summary>
		public void Submit() {}

		public void LockSecurity() {
			if (!ignoreLock && !groupsOp.SetLock(true))
				throw new PACControllerException(ResourceService.GetString("pac_locked_by_other"));
		}

		public void UnlockSecurity() {
			if (!ignoreLock)
				groupsOp.SetLock(false);
		}

		public void SetIgnoreLock(bool pIgnoreLock) {
			ignoreLock = pIgnoreLock;
		}

		public void Clear() {
			if (!groupsOp.SetCount(0))
				throw new PACControllerException(ResourceService.GetString("pac_cannot_remove_group_unexpected"));
			groups.Clear();
		}

		public int GetGroupsCount() {
			return groups.Count;
		}

		public GroupValue GetGroupByIndex(int index, bool isTOC) {
			return (GroupValue)groups[index].Clone();
		}

		public GroupValue GetGroup(int id) {
			foreach (GroupValue group in groups)
				if (group.Id == (uint)id)
					return (GroupValue)group.Clone();
			throw new PACControllerException(string.Format(ResourceService.GetString("pac_cannot_find_group_template"), id));
		}

		/// <summary>Writes the group into the row after the last and counts it; the caller's group gets that row as its Index.</summary>
		public void AddNewGroup(GroupValue groupvalue) {
			if (groups.Count >= model.MaxGroups)
				throw new PACControllerException(string.Format(ResourceService.GetString("pac_cannot_add_group_maximum_number_template"), model.MaxGroups));
			foreach (GroupValue group in groups)
				if (group.Id == groupvalue.Id)
					throw new PACControllerException(ResourceService.GetString("pac_cannot_add_group_already_exists"));
			int row = groups.Count + 1;
			if (!groupsOp.SetGroup(row, groupvalue) || !groupsOp.SetCount(row))
				throw new PACControllerException(ResourceService.GetString("pac_cannot_add_group_unexpected"));
			groupvalue.Index = row;
			groups.Add((GroupValue)groupvalue.Clone());
		}

		/// <summary>Adds the group and reads the device's groups again.</summary>
		public void AddNewGroupAndSendGet(GroupValue groupvalue) {
			AddNewGroup(groupvalue);
			Reinitialize();
		}

		public void AddNewOrEditExistingGroup(GroupValue groupvalue) {
			foreach (GroupValue group in groups)
				if (group.Id == groupvalue.Id) {
					groupvalue.Index = group.Index;
					EditGroup(groupvalue);
					return;
				}
			AddNewGroup(groupvalue);
		}

		/// <summary>Moves the rows after the group's one up and counts one less.</summary>
		public void RemoveGroup(GroupValue groupvalue) {
			int position = groups.FindIndex(group => group.Index == groupvalue.Index);
			if (position < 0)
				throw new PACControllerException(ResourceService.GetString("pac_cannot_find_group"));
			for (int i = position + 1; i < groups.Count; i++)
				if (!groupsOp.SetGroup(i, groups[i]))
					throw new PACControllerException(ResourceService.GetString("pac_cannot_remove_group_unexpected"));
			if (!groupsOp.SetCount(groups.Count - 1))
				throw new PACControllerException(ResourceService.GetString("pac_cannot_remove_group_unexpected"));
			Reinitialize();
		}

		public void EditGroup(GroupValue groupvalue) {
			int position = groups.FindIndex(group => group.Index == groupvalue.Index);
			if (position < 0)
				throw new PACControllerException(ResourceService.GetString("pac_cannot_find_group"));
			if (!groupsOp.SetGroup(groupvalue.Index, groupvalue))
				throw new PACControllerException(ResourceService.GetString("pac_cannot_edit_group_unexpected"));
			groups[position] = (GroupValue)groupvalue.Clone();
		}

		public SecurityValue GetSecurityValue() {
			throw new PACControllerException(ResourceService.GetString("paca_unsupported_device"));
		}

		public string SetSecurityValue(SecurityValue securityValue) {
			throw new PACControllerException(ResourceService.GetString("paca_unsupported_device"));
		}

		public SecurityModel GetSecurityModel() {
			throw new PACControllerException(ResourceService.GetString("paca_unsupported_device"));
		}

		public SecurityValue GetSettingsValue() {
			throw new PACControllerException(ResourceService.GetString("paca_unsupported_device"));
		}

		public void SetSettingsValue(SecurityValue settingsValue) {
			throw new PACControllerException(ResourceService.GetString("paca_unsupported_device"));
		}

		/// <summary>Whether the device authorizes by group (its kmGroupAuthorization).</summary>
		public bool GetGroupAuthorizationOnOff() {
			int value = groupsOp.GetAuthorization();
			if (value < 0)
				throw new PACControllerException(ResourceService.GetString("pac_cannot_read_group_unexpected"));
			return value == 1;
		}

		public void SetGroupAuthorizationOnOff(bool value) {
			if (!groupsOp.SetAuthorization(value))
				throw new PACControllerException(ResourceService.GetString("pac_cannot_edit_group_unexpected"));
		}

		public void WakeUp() {}
	}
}
