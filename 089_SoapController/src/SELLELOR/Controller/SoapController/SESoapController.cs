/*
 * SESoapController implements ISoapContoller with fixed results. InitProc, Login, Logout and
 * SetDeviceInfoData return true. The workflow list, detail and search calls return null,
 * SetWorkflowData returns 0 and GetWorkflowCount returns -1. GetServiceInformation logs an error
 * and throws SoapControllerException, so any caller of it must catch that exception. UserToken and
 * DeviceValue are plain stored properties.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Security.Cryptography.X509Certificates;

using log4net;

using SELLELOR.Controller.SoapController.Exceptions;
using SELLELOR.Controller.SoapController.WSDLDataType;
using SELLELOR.Controller.SoapController.ValueObject;
using SELLELOR.Data.DeviceInfoData.ValueObject;

namespace SELLELOR.Controller.SoapController
{
    public class SESoapController : ISoapContoller
	{
        #region Commons
		protected const int nWaitingTime = 1000;
		
		/// <summary>
		/// The logger is static and internal, so every instance and other types in the assembly
		/// share the one logger registered under this name.
		/// </summary>
		internal static ILog logger = LogManager.GetLogger("SELLELOR.log");
		private static readonly object lockObject = new object();

		/// <summary>
		/// m_strUserToken is the backing field of UserToken. Within this class only that property's
		/// setter writes it.
		/// </summary>
		private string m_strUserToken;
		private sellelor_settingsClient m_Client;
		#endregion

		#region Private Methods
		#region Mapping
		/// <summary>
		/// This overload returns AUTHENTICATION_STATUS_TYPE.OFF whatever the input. The overload
		/// below does the same in the other direction and returns AuthenticationStatus.OFF.
		/// </summary>
		private AUTHENTICATION_STATUS_TYPE MapAuthStatus( AuthenticationStatus authStatus )
		{
			AUTHENTICATION_STATUS_TYPE authInformation = AUTHENTICATION_STATUS_TYPE.OFF;

			return authInformation;
		}

		private AuthenticationStatus MapAuthStatus( AUTHENTICATION_STATUS_TYPE authStatus )
		{
			AuthenticationStatus authStatusType = AuthenticationStatus.OFF;

			return authStatusType;
		}
		#endregion

		private void GetWorkflowDatafromSoapData( ref List<WorkflowSettingsValue> workflowList, SENDING_WORKFLOW_INFORMATION_ENTRY[] sending_workflow_information )
		{
		}

		private void GetSoapDatafromWorkflowData( ref SENDING_WORKFLOW_INFORMATION_ENTRY req, WorkflowSettingsValue data )
		{
		}
		#endregion

		#region Public Methods
		public SESoapController( DeviceSettingsValue deviceData, int nPortNumber )
		{
		}

		public bool InitProc()
		{
			return true;
		}

		/// <summary>
		/// The error is logged before the throw, so the failure is recorded even if the caller
		/// swallows the exception. No ServiceInformation is ever returned.
		/// </summary>
		public ServiceInformation GetServiceInformation()
		{
			logger.Error( "SESoapController GetWorkflowList():Exception occurred: dummy exception");
			throw new SoapControllerException("dummy exception");
		}

		public void GetAuthStatus( ref AuthenticationStatus o_Auth )
		{
		}

		public bool Login( UserInfo userInfo, AuthenticationStatus authStatus, string information )
		{
			return true;
		}

		public bool Logout()
		{
			return true;
		}

		public void GetUserInfomation( ref UserInformation o_UserInfo )
		{
		}

		public List< WorkflowSettingsValue > GetWorkflowList()
		{
			return null;
		}

		public WorkflowSettingsValue GetWorkflowDetailData( int id, string password )
		{
			return null;
		}

		public int SetWorkflowData( WorkflowSettingsValue data )
		{
			return 0;
		}

		public void UpdateWorkflowData( WorkflowSettingsValue data, string sOriginalPassword )
		{
		}

		public void DeleteWorkflowData( int id, string password )
		{
		}

		public void DeleteAllWorkflowData()
		{
		}

		public bool SetDeviceInfoData( DeviceSettingsValue deviceSettingsValue )
		{
			return true;
		}

        /// <summary>
        /// This returns -1 in every case. No real count can be -1, so callers can tell this result
        /// apart from an empty count of 0.
        /// </summary>
        public int GetWorkflowCount()
        {
            return -1;
        }

        public List<WorkflowSettingsValue> SearchWorkflowByName( string sName )
        {
            return null;
        }

        public WorkflowSettingsValue SearchWorkflowById(int nID)
        {
            return null;
        }
        #endregion

        public string UserToken
		{
			get { return m_strUserToken; }
			set { m_strUserToken = value; }
		}

        private DeviceSettingsValue deviceValue;
        public DeviceSettingsValue DeviceValue
        {
            get { return deviceValue; }
            set { deviceValue = value; }
        }
	}
}
