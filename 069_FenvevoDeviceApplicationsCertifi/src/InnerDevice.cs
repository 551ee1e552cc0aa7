/*
 * Holds one target device's identity fields together with the certificate action chosen for it and
 * the result recorded for it, each behind a plain get/set property. ProcessType turns the action
 * into a display label. Clone gives a field-by-field copy, so one device record can be duplicated
 * per operation.
 */
using System;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.CertificationManagement;
using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.CertificateSetup
{
    public class InnerDevice : ICloneable
    {
        #region Private fields
        private string _deviceId;
        private string _displayName;
        private string _ipAddress;
        private string _hostName;
        private string _model;
        private string _serialNumber;
        /// <summary>
        /// Result and Action hold their enum's zero value until a caller sets them, so a fresh
        /// instance never has an unset or null action.
        /// </summary>
        private ResultType _result;
        private ActionType _action;
        #endregion
        #region Public properties
        public string DeviceID
        {
            get { return _deviceId; }
            set { _deviceId = value; }
        }
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }
        public string IpAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }
        public string HostName
        {
            get { return _hostName; }
            set { _hostName = value; }
        }
        public string Model
        {
            get { return _model; }
            set { _model = value; }
        }
        public string SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }
        public ResultType Result
        {
            get { return _result; }
            set { _result = value; }
        }
        public ActionType Action
        {
            get { return _action; }
            set { _action = value; }
        }
        /// <summary>
        /// Import and Import_Assign use the "hypas_process_type_install" key and Delete uses
        /// "cert_action_deletion", both through LocalizeManager. Assign instead reads
        /// StringResource directly. Any other action, such as SetScep, yields the empty string
        /// rather than an error.
        /// </summary>
        public string ProcessType
        {
            get
            {
                string processType = string.Empty;
                switch (_action)
                {
                    case ActionType.Import: processType = LocalizeManager.GetLocalized("hypas_process_type_install"); break;
                    case ActionType.Delete: processType = LocalizeManager.GetLocalized("cert_action_deletion"); break;
                    case ActionType.Assign: processType = Resources.StringResource.cert_action_assign; break;
                    // Import_Assign is shown as the plain Import choice, so it takes the import label.
                    case ActionType.Import_Assign: processType = LocalizeManager.GetLocalized("hypas_process_type_install"); break;
                }
                return processType;
            }
        }
        #endregion

        #region ICloneable implementation
        /// <summary>
        /// MemberwiseClone copies every field. With only strings and enums here, setting a property
        /// on the copy never changes the original, because strings are immutable and enums are
        /// values.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
        #endregion
    }
}
