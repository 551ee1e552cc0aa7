using System;
using System.Collections;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Services.SnmpDiscovery {

  /// <summary>
  /// Event args that contain the responding Target
  /// <para>
  /// This class gives access to the responding 
  /// SnmpTarget for a particular Response event.
  /// </para>
  /// </summary>
  internal class CandidateFoundEventArgs : EventArgs {
    private readonly SnmpTarget target = null;
    /// <summary>
    /// Defaults to an empty string, never null, when the reply carries no serial number.
    /// </summary>
    private readonly string serialNumber = "";

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="target">Target that made a response</param>
    internal CandidateFoundEventArgs(SnmpTarget target) {
      this.target = target;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="target">Target that made a response</param>
    internal CandidateFoundEventArgs(SnmpTarget target, string serialNumber) {
      this.target = target;
      this.serialNumber = serialNumber;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="parameters">Parameters of Target that made a response</param>
    internal CandidateFoundEventArgs(Hashtable parameters) {
      this.target = new SnmpTarget(parameters);
      // Only the "serial-number" key is read here; the remaining entries go to SnmpTarget.
      if (parameters.ContainsKey("serial-number"))
        this.serialNumber = parameters["serial-number"].ToString();
    }

    /// <summary>
    /// Get target.
    /// </summary>
    public SnmpTarget Target {
      get { return target; }
    }

    public string SerialNumber {
      get { return serialNumber; }
    }
  }
}
