/*
 * Defines the contract for a device entry in the wizard model, carrying identity, network and
 * licence fields with the outcome, reason and status of an operation on it, plus the enum of
 * possible outcomes.
 */
using FunctionManagement.Controller.Data;
using System;
using System.Collections.Generic;

namespace FunctionManagement.Presentation.UI.Wizard.Model {
    public interface IInnerDevice {
        string DeviceId { get; set; }
        string DisplayName { get; set; }
        string IpAddress { get; set; }
        string HostName { get; set; }
        string ModelName { get; set; }
        string SerialNumber { get; set; }
        string LicenseKey { get; set; }
        List<String> IsStandardOptional { get; set; }
        OperationResult OperationResult { get; set; }
        Reason Reason { get; set; }
        string DeviceStatus { get; set; }
    }

    /// <summary>
    /// Successful shares the value 3 with Secceeded, so both names denote one outcome.
    /// </summary>
    public enum OperationResult { Waiting = 0, Processing, Failed, Secceeded, Cancelled, Successful = Secceeded }
}
