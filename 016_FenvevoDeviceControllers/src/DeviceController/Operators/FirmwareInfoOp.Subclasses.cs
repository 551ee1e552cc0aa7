/*
 * Three firmware-version operators built on FirmwareInfoOp. Each one passes a firmware-type
 * constant to the base class and sets its own propID. FaxPort2FirmwareOp also replaces the read:
 * it builds one adaptor message for instance 2 of its key, sends it through the context, and then
 * checks the context's error state to choose between the returned string and a not-supported
 * result. Feeder500FirmwareOp and Mailbox3000FirmwareOp keep the base behaviour.
 */
using Fenvevo.Core.Adaptors;
using log4net;
using Fenvevo.Core.Parsers.Functions;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxPort2FirmwareOp : FirmwareInfoOp
    {
        /// <summary>
        /// Filled in by the constructor and copied onto every message that GetProperty builds.
        /// </summary>
        string key = null;
        /// <summary>
        /// The instance index added to the READ_MULTI_INSTANCE request, so only instance 2 of the
        /// key is read.
        /// </summary>
        int hrDeviceIndex = 2;

        /// <summary>
        /// constructor
        /// </summary>
        public FaxPort2FirmwareOp() : base(FWTYPE_FAX_PORT2)
        {
            this.propID = 5312;

            key = "kmFaxApliFirmwareVersion2";
        }

        /// <summary>
        /// Gets the firmware version for Fax port2 firmware OID index 2
        /// for cases when Fax (port2) firmware is separate from Printer/Copier/Scanner firmware.
        /// </summary>
        /// <param name="idparam">additional information for identifying a propID</param>
        /// <returns>RequestResult object that contains the fax port2 firmware version</returns>
        public override RequestResult GetProperty(object idparam)
        {
            // An invalid operator returns null, not an ErrorResult, so callers must check for
            // null.
            if (!this.IsValid())
                return null;

            AdaptorMessage message = AdaptorMessage.create(this.adaptor);
            message.Key = key;
            message.setType(AdaptorRequestType.READ_MULTI_INSTANCE);
            message.addIndex(this.hrDeviceIndex);
            // idparam is cast directly to Hashtable, so a non-null value of any other type throws
            // InvalidCastException.
            message.setParameter((System.Collections.Hashtable)idparam);

            ar.DebugFormat("FaxPort2FirmwareOp: trying to read firmware port2 from {0} OID index {1}", key, hrDeviceIndex);

            ContextData res = context.sendMessage(adaptor, target, message);
            // Success is judged by the context's error state after the send, not by inspecting
            // res.
            ErrorObject errObj = context.getError();
            
            if (!errObj.Error) 
            {
                ar.DebugFormat("FaxPort2FirmwareOp:   if (!errObj.Error) ");
                RequestResult result = new RequestResult();

                // Only the first string of the response becomes the firmware version.
                result.setValue(res.getStringAt(0));
                // Any exception raised while writing the debug line is discarded, so the value is
                // still returned.
                try
                {
                    ar.DebugFormat("FaxPort2FirmwareOp: getValue returning {0}", result.getValue());
                }
                catch { }
                return result;
            }
            else 
            {
                // Every reported error is turned into OP_NOT_SUPPORTED.
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
            }
        }
    }

    public class Feeder500FirmwareOp : FirmwareInfoOp
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Feeder500FirmwareOp() :
            base(FWTYPE_FEEDER_500X2)
        {
            this.propID = 5307;
        }
    }

    public class Mailbox3000FirmwareOp : FirmwareInfoOp
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Mailbox3000FirmwareOp() :
            base(FWTYPE_MAILBOX)
        {
            this.propID = 5306;
        }
    }
}
