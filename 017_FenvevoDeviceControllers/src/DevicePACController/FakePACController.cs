/*
 * Implements IPACController with all state held in this instance: a group dictionary, security and
 * settings values, and an authorization flag, all seeded by the constructor. Group methods that
 * look up or change entries lock the dictionary, store a Clone of the value passed in, and throw a
 * plain Exception when a key is missing or the group limit is hit. Getters return Clone results
 * rather than the stored objects.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Device.Controllers.DevicePACController.ModelHandling;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;

namespace Fenvevo.Device.Controllers.DevicePACController {
	public class FakePACController : IPACController {
		PACModel model;
		/// <summary>
		/// Keyed by each group's Index, not its Id.
		/// </summary>
		Dictionary<int, GroupValue> groups = new Dictionary<int, GroupValue>();
		SecurityModel securityModel = new SecurityModel();
		SecurityValue security = new SecurityValue();
		SecurityValue settings = new SecurityValue();
		bool groupAuthorizationOnOff = true;

		public FakePACController() {
			security.DomainName = "DomainName";
			security.PermitUnknownJob = true;
			security.ServerName = "ServerName";
			security.ServerType = SecurityValue.ServerTypes.Net_NTLM;

			securityModel.AllowEnableUserLogin = true;
			securityModel.AllowLocalAuthentication = true;
			securityModel.AllowNetworkAuthentication = true;
			securityModel.AllowPermitUnknownJob = true;
			securityModel.AllowServerTypes = new List<string>(new string[] {"user_auth_type_ntlm", "user_auth_type_kerberos_wc2", "user_auth_type_kerberos_wc3"});
			securityModel.DomainName = new FieldDescription();
			securityModel.DomainName.CharacterSet = "A1";
			securityModel.DomainName.Length = 254;
			securityModel.ServerName = new FieldDescription();
			securityModel.ServerName.CharacterSet = "A1";
			securityModel.ServerName.Length = 62;

			settings.EmailAddress = "";
			settings.LDAPEcryption = SecurityValue.LDAPEncryption.OFF;
			settings.LDAPPortNumber = 123;
			settings.LDAPServerName = "";
			settings.Name1 = "";
			settings.Name2 = "";
			settings.ObtainNetworkUserProperty = false;
			settings.SearchTimeout = 5;

			// Seeds the Other group at Index 1 with Id 0 and two default groups at Index 2 and 3,
			// leaving key 0 free, so the first AddNewGroup gets Index 0.
			GroupValue groupvalue = new GroupValue();
			groupvalue.IsOther = true;
			groupvalue.Name = GroupValue.pac_group_Other;
			groupvalue.Index = 1;
			groupvalue.Id = 0;
			groups.Add(groupvalue.Index, groupvalue);
			groupvalue = new GroupValue();
			groupvalue.Id = 12345;
			groupvalue.Name = "Default group 0";
			groupvalue.Index = 2;
			groups.Add(groupvalue.Index, groupvalue);
			groupvalue = new GroupValue();
			groupvalue.Id = 67890;
			groupvalue.Name = "Default group 1";
			groupvalue.Index = 3;
			groups.Add(groupvalue.Index, groupvalue);

			// Loaded once per instance by a fixed model name; GetModel returns this same object,
			// not a clone.
			model = ModelHandler.GetModelHandler().GetPACModelGroupHandler().GetPACModel("TASKalfa 300ci");
		}


		#region IPACController Members

		public PACModel GetModel() {
			return model;
		}

		/// <summary>
		/// Reinitialize, Submit, the lock methods, SetIgnoreLock and WakeUp have empty bodies, so
		/// changes take effect without any call order.
		/// </summary>
		public void Reinitialize() {}

		public void Submit() {}

		public void LockSecurity() {}


		public void UnlockSecurity() {}

		public void SetIgnoreLock(bool pIgnoreLock) {}


		/// <summary>
		/// Leaves only the Other group at Index 1, as the constructor seeds it.
		/// </summary>
		public void Clear() {
			groups.Clear();
			GroupValue groupvalue = new GroupValue();
			groupvalue.IsOther = true;
			groupvalue.Name = GroupValue.pac_group_Other;
			groupvalue.Index = 1;
			groupvalue.Id = 0;
			groups.Add(groupvalue.Index, groupvalue);
		}

		public int GetGroupsCount() {
			return groups.Count;
		}

		/// <summary>
		/// Index is a position in the dictionary's enumeration order, not a key, and isTOC is
		/// ignored; with keys 1, 2, 3 enumerated in that order, index 0 returns the group keyed 1,
		/// and index 3 throws.
		/// </summary>
		public GroupValue GetGroupByIndex(int index, bool isTOC) {
			lock (groups) {
				int i = 0;
				foreach (GroupValue group in groups.Values) {
					if (index == i) {
						return (GroupValue) group.Clone();
					}
					i++;
				}
				throw new Exception("Index out of range " + index + " id.");
			}
		}

		/// <summary>
		/// The argument is matched against the keys, which are Index values, not Id values.
		/// </summary>
		public GroupValue GetGroup(int id) {
			lock (groups) {
				GroupValue groupvalue = null;
				if (!groups.TryGetValue(id, out groupvalue)) {
					throw new Exception("Can not find group by " + id + " index.");
				}
				return (GroupValue) groupvalue.Clone();
			}
		}

		public void AddNewGroup(GroupValue groupvalue) {
			lock (groups) {
				// The check runs before adding, so a count of 21 still passes and the dictionary
				// can reach 22 groups; the next add then throws.
				if (this.GetGroupsCount() > 21) {
					throw new Exception("Can not add new group.");
				}
				// Takes the lowest unused key from 0 upward and writes it into the caller's
				// object, so the caller learns the assigned Index.
				int index = 0;
				while (groups.ContainsKey(index)) {
					index++;
				}
				groupvalue.Index = index;
				groups.Add(groupvalue.Index, (GroupValue) groupvalue.Clone());
			}
		}

		public void AddNewOrEditExistingGroup(GroupValue groupvalue) {
			lock (groups) {
				// An existing Index is overwritten; otherwise the caller's Index is replaced by
				// the lowest free key, as in AddNewGroup.
				if (groups.ContainsKey(groupvalue.Index)) {
					groups[groupvalue.Index] = (GroupValue) groupvalue.Clone();
				}
				else {
					if (this.GetGroupsCount() > 21) {
						throw new Exception("Can not add new group.");
					}
					int index = 0;
					while (groups.ContainsKey(index)) {
						index++;
					}
					groupvalue.Index = index;
					groups.Add(groupvalue.Index, (GroupValue) groupvalue.Clone());
				}
			}
		}

		public void RemoveGroup(GroupValue groupvalue) {
			lock (groups) {
				if (!groups.ContainsKey(groupvalue.Index)) {
					throw new Exception("Can not delete group by " + groupvalue.Index + " index.");
				}
				groups.Remove(groupvalue.Index);
			}
		}

		public void EditGroup(GroupValue groupvalue) {
			lock (groups) {
				if (!groups.ContainsKey(groupvalue.Index)) {
					throw new Exception("Can not edit group by " + groupvalue.Index + " index.");
				}
				groups[groupvalue.Index] = (GroupValue) groupvalue.Clone();
			}
		}

		public SecurityValue GetSecurityValue() {
			return (SecurityValue) security.Clone();
		}

		/// <summary>
		/// Always returns an empty string.
		/// </summary>
		public string SetSecurityValue(SecurityValue securityValue) {
			security = (SecurityValue) securityValue.Clone();
			return string.Empty;
		}

		public SecurityModel GetSecurityModel() {
			return (SecurityModel) securityModel.Clone();
		}

		public SecurityValue GetSettingsValue() {
			return (SecurityValue) settings.Clone();
		}

		public void SetSettingsValue(SecurityValue settingsValue) {
			settings = (SecurityValue) settingsValue.Clone();
		}

		public bool GetGroupAuthorizationOnOff() {
			return groupAuthorizationOnOff;
		}

		public void SetGroupAuthorizationOnOff(bool value) {
			groupAuthorizationOnOff = value;
		}

		public void WakeUp() {}

		#endregion
	}
}
