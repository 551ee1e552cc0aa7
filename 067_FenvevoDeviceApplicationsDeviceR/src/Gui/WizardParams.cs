/*
 * Holds the state that a restart wizard run shares between its steps and the dialog: the chosen
 * action, the target devices, two flags and the type of the first step. InnerDevice is the
 * per-device record, from which the restart code reads DeviceID, DisplayName and IpAddress. The
 * dialog sets Wizard itself and reads DestDevices and Action when the last step finishes.
 */
using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Applications.DeviceRestart.Gui
{
    public class WizardParams
    {
        #region Definition

        /// <summary>
        /// Fixed status strings, visible only within this assembly.
        /// </summary>
        internal const string STATUS_NOT_CONNECTED = "NOT CONNECTED";
        internal const string STATUS_UPGRADING = "UPGRADING";
        internal const string STATUS_CONFIGURING = "CONFIGURING";

        #endregion Definition

        #region Field

        /// <summary>
        /// IsValidData starts as true until a step changes it.
        /// </summary>
        private bool _isValidData = true;
        private bool _isConfirmed;
        /// <summary>
        /// Until a step sets it, Action holds the zero value of ActionType.
        /// </summary>
        private ActionType _action;
        /// <summary>
        /// Starts as an empty list, so reading DestDevices before a step fills it yields no devices
        /// rather than null; the setter can still replace the list.
        /// </summary>
        private List<InnerDevice> _destDevices = new List<InnerDevice>();

        #endregion Field

        #region Properties

        public bool IsValidData
        {
            get { return _isValidData; }
            set { _isValidData = value; }
        }

        public IWizard Wizard { get; set; }
        /// <summary>
        /// Must be set before the dialog is constructed, because the constructor builds this step
        /// at once; a null value sends the dialog straight down its finish path.
        /// </summary>
        public Type FirstWizardStepType { get; set; }

        public ActionType Action
        {
            get { return _action; }
            set { _action = value; }
        }

        public bool IsConfirmed
        {
            get { return _isConfirmed; }
            set { _isConfirmed = value; }
        }

        public List<InnerDevice> DestDevices
        {
            get { return _destDevices; }
            set { _destDevices = value; }
        }

        #endregion Properties
    }

    /// <summary>
    /// Per-device record: DeviceID selects the connection, and IpAddress is what the restart check
    /// pings.
    /// </summary>
    public class InnerDevice : ICloneable
    {
        #region Field

        private string _deviceId;
        private string _displayName;
        private string _ipAddress;
        private string _hostName;
        private string _model;
        private string _serialNumber;

        #endregion

        #region Property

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

        #endregion Property

        /// <summary>
        /// MemberwiseClone makes a shallow copy; every field is an immutable string, so the copy
        /// shares nothing with the original that could later change.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
