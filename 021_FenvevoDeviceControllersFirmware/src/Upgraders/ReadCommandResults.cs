/*
 * Declares two plain value structs that carry upgrade outcomes. One pairs a RESULT_CODE_TYPE with
 * a STATUS_TYPE; the other pairs an integer Id with a RESULT_CODE_TYPE.
 */
using System.Web.Services.Protocols;

using Fenvevo.DeviceConsts;

using Fenvevo.Core.IO;
using Fenvevo.Core.Misc;
using Fenvevo.Core.Misc.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;
using Fenvevo.Core.Adaptors.Snmp.Const;
using Fenvevo.Core.Adaptors.Snmp.Elements;
using Fenvevo.Core.Adaptors.Snmp.Pdu;
using Fenvevo.Core.Proxy;

using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Core.Services.Soap.FeatureExtention.FirmwareUpgrade;
using Fenvevo.Device.Applications.CommonDeviceProperties;

using Fenvevo.Device.Controllers.FirmwareController.ControlPanel;
using Fenvevo.Device.Controllers.FirmwareController.HttpServer;

namespace Fenvevo.Device.Controllers.FirmwareController.Upgraders
{
    /// <summary>
    /// Holds a result code and a status together as one value.
    /// </summary>
    public struct DownloadStatusResult2
    {
        public RESULT_CODE_TYPE Result2;
        public STATUS_TYPE Status;
    };
    /// <summary>
    /// Tags a result code with an integer Id.
    /// </summary>
    public struct FirmwareUpdateResult2
    {
        public int Id;
        
        public RESULT_CODE_TYPE Result2;
    };
}
