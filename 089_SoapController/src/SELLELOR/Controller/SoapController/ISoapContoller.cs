/*
 * Declares a settings controller contract covering startup, service details, authentication
 * status, login and logout, the current user's details, device settings, and creating, reading,
 * updating, deleting, counting and searching workflow records by integer id, some guarded by a
 * password.
 */
using System.Collections.Generic;
using SELLELOR.Controller.SoapController.ValueObject;
using SELLELOR.Data.DeviceInfoData.ValueObject;

namespace SELLELOR.Controller.SoapController
{
    public interface ISoapContoller
    {
        bool InitProc();

        ServiceInformation GetServiceInformation();
        /// <summary>
        /// The result comes back through a ref argument, so the caller must pass a variable that is
        /// already assigned.
        /// </summary>
        void GetAuthStatus(ref AuthenticationStatus o_Auth);
        bool Login(UserInfo userInfo, AuthenticationStatus authStatus, string information);
        bool Logout();
        void GetUserInfomation(ref UserInformation o_UserInfo);
        List<WorkflowSettingsValue> GetWorkflowList();
        WorkflowSettingsValue GetWorkflowDetailData(int id, string password);
        int SetWorkflowData(WorkflowSettingsValue data);
        void UpdateWorkflowData(WorkflowSettingsValue data, string sOriginalPassword);
        void DeleteWorkflowData(int id, string password);
        void DeleteAllWorkflowData();
        bool SetDeviceInfoData(DeviceSettingsValue deviceSettingsValue);

        int GetWorkflowCount();
        List<WorkflowSettingsValue> SearchWorkflowByName(string sName);
        WorkflowSettingsValue SearchWorkflowById(int nID);
    }
}
