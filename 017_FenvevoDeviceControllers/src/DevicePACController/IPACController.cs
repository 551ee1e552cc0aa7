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

	/// <summary>
	/// The PAC controller of the models whose PAC settings go over SNMP (PACModel.PACControllerType.SNMP);
	/// its operators (Operators.BaseOperator) keep it as their parent. The models are those of
	/// Conf\PACModelGroup.xml; no table ships (no PAC operation over SNMP is known), so no model is
	/// supported and GetController refuses every model.
	/// </summary>
	public class SNMPPACController {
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

		public static IPACController GetController(SnmpParams snmpParams, string modelName, string[] authParams, AdaptorParams adaptorParams) {
			throw new UnsupportedDeviceModelException(modelName);
		}
	}
}
