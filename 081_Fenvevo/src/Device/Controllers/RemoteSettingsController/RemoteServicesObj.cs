/*
 * Holds remote-service settings as mutable properties whose setters store each value unchanged. A
 * new instance starts enabled, with the expiration setting off and an expiration time of 24.
 * Nothing here links ExpirationTime to ExpirationTimeSetting or checks its range.
 */
using System;

namespace Device.Controllers.RemoteSettingsController
{
    public class RemoteServicesObj
    {
        #region Private Fields

        private Nullable<bool> remoteServicesEnable = true;
        /// <summary>
        /// Left unset, this reads Manage, the first enum member, with value 0.
        /// </summary>
        private ConnectionModeType connectionMode;
        private Nullable<bool> expirationTimeSetting = false;
        /// <summary>
        /// Nullable, so a caller may clear it to null, and negative or zero values are accepted as
        /// given.
        /// </summary>
        private Nullable<int> expirationTime = 24;

        

        #endregion

        #region Remote Management Property
        public Nullable<bool> RemoteServicesEnable
        {
            get { return remoteServicesEnable; }
            set { remoteServicesEnable = value; }

        }

        public ConnectionModeType ConnectionMode
        {
            get { return connectionMode; }
            set { connectionMode = value; }
 
        }

        public enum ConnectionModeType
        {
            Manage,
            Monitor
        }

        public Nullable<bool> ExpirationTimeSetting
        {
            get { return expirationTimeSetting; }
            set { expirationTimeSetting = value; }
 
        }

        public Nullable<int> ExpirationTime
        {
            get { return expirationTime; }
            set { expirationTime = value; }

        }

        #endregion


    }
}
