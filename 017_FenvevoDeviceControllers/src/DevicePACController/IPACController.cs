using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Device.Controllers.DevicePACController.Exceptions;
using Fenvevo.Device.Controllers.DevicePACController.ModelHandling;
using Fenvevo.Device.Controllers.DevicePACController.ValueObjects;

namespace Fenvevo.Device.Controllers.DevicePACController {
	/// <summary>
	/// A device's PAC (print accounting by group) settings: its model's limits, the groups, the
	/// authentication (security) settings and their lock, as FakePACController implements them.
	/// </summary>
	public interface IPACController {
		PACModel GetModel();
		void Reinitialize();
		void Submit();
		void LockSecurity();
		void UnlockSecurity();
		void SetIgnoreLock(bool pIgnoreLock);
		void Clear();
		int GetGroupsCount();
		GroupValue GetGroupByIndex(int index, bool isTOC);
		GroupValue GetGroup(int id);
		void AddNewGroup(GroupValue groupvalue);
		void AddNewOrEditExistingGroup(GroupValue groupvalue);
		void RemoveGroup(GroupValue groupvalue);
		void EditGroup(GroupValue groupvalue);
		SecurityValue GetSecurityValue();
		string SetSecurityValue(SecurityValue securityValue);
		SecurityModel GetSecurityModel();
		SecurityValue GetSettingsValue();
		void SetSettingsValue(SecurityValue settingsValue);
		bool GetGroupAuthorizationOnOff();
		void SetGroupAuthorizationOnOff(bool value);
		void WakeUp();
	}
}
