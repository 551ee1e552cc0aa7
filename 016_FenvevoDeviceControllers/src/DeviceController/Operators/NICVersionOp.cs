namespace Fenvevo.Device.Controllers.DeviceController.Operators
{

	using System;
	using System.Collections;
	using System.Text;
	using Fenvevo.Core.Adaptors;

    using Device.Settings.Aspects;

	/// <summary>Operator that returns the version of the network interface module running in the printer. </summary>
	public class NICVersionOp : OperatorImpl
	{
		/// <summary>
		/// The keyword for KM4100.
		/// Getting "prtGeneralServerVersion" has failed.
		/// sysDescr is used when that happen.
		/// </summary>
		private const string KEYWORD_IB2X = "JALROVIK Printer I/F IB";

		/// <summary>
		/// The keyword for KM7100.
		/// </summary>
		private const string KEYWORD_IB1X = "JALROVIK Print System IB";

		/// <summary>
		/// IB Head in description
		/// </summary>
		private const string IB_HEAD = "IB";
		/// <summary>
		/// SEH Head in Major line (int) 
		/// </summary>
		private const string SEH_HEAD = "SEH ";
		/// <summary>
		/// delimiter chars
		/// </summary>
		private const char DOT = '.';

		/// <summary>
		/// sysDescr index in keyArray
		/// </summary>
		private const int INDEX_DESCR = 0;
		/// <summary>
		/// sehNicVersionMajor index in keyArray.
		/// sehNicVersionRelease index is "+1",
		/// sehNicVersionSub index is "+2"
		/// </summary>
		private const int INDEX_SEH = 1;

		private String[] keyArray		= null;
		private ContextData[] cxDataArray	= null;

		/// <summary>
		/// Constructor.
		/// </summary>
		public NICVersionOp()
		{
            propID	= DeviceProperty.NicFirmwareVersion;

			keyArray = new String[]{"sysDescr", "sehNicVersionMajor", "sehNicVersionRelease", "sehNicVersionSub"};
		}

        // Get supported modes for adaptor
        /// <summary>
        /// Get supported modes for adaptor
        /// </summary>
        /// <returns>String[]</returns>
        public override string[] GetAdaptorType()
        {
            return new String[] { Adaptor.SNMP };
        }

		/// <summary> Gets the network interface firmware version of current device. </summary>
		/// <remarks>
		/// Return value is "IB" + version if the description holds an IB keyword,
		/// otherwise "SEH " + the SEH version.
		/// </remarks>
		public override RequestResult GetProperty(System.Object idparam)
		{
            if (IsValid() == false)
            {
                return null;
            }

            /* Initialize */
            cxDataArray = new ContextData[keyArray.Length];
            RequestResult rr = null;		// Return value


            /* Retrieve Device description */
            rr = sendMessage(INDEX_DESCR, (Hashtable)idparam, target);
            if (rr == null)
            {
                String descr = cxDataArray[INDEX_DESCR].getStringAt(0);
                // An IB-type interface reports its version in the description; the text from "IB"
                // onward is returned, e.g. "...IB-21 V1.0" gives "IB-21 V1.0".
                if (descr.StartsWith(KEYWORD_IB2X) || descr.StartsWith(KEYWORD_IB1X))
                {
                    descr = descr.Substring(descr.IndexOf(IB_HEAD));
                    return new RequestResult(descr);
                }
            }
            else
            {
                // Stop on timeout
                if (rr.getError() == Operator_Fields.OP_TIMEOUT)
                {
                    return rr;
                }
            }

            /* Retrieve SEH version */
            rr = null;
            StringBuilder sb = new StringBuilder();

            // Reads the major, release and sub version in turn; any failure returns that error
            // right away.
            for (int idx = INDEX_SEH; idx < (INDEX_SEH + 3); idx++)
            {
                rr = sendMessage(idx, (Hashtable)idparam, target);
                if (rr == null)
                {
                    sb.Append(cxDataArray[idx].getIntegerAt(0)).Append(DOT);
                }
                else
                {
                    return rr;
                }
                rr = null;
            }

            if (sb.Length > 0)
            {
                // Drops the trailing dot and prefixes "SEH ", so 2, 1, 5 becomes "SEH 2.1.5".
                sb.Remove(sb.Length - 1, 1);
                sb.Insert(0, SEH_HEAD);
            }

			return new RequestResult(sb.ToString());
		}

        private ErrorResult sendMessage(int index, Hashtable idparam, Target dt)
        {

            // Setup device message
            AdaptorMessage msg = AdaptorMessage.create(this.adaptor);
            msg.Key = keyArray[index];
            msg.setType(AdaptorMessageType.SERVICE_OPERATION_GET);
            msg.setParameter(idparam);

            // Send device message
            cxDataArray[index] = this.context.sendMessage(this.adaptor, dt, msg);
            ErrorObject eo = this.context.getError();
            if (eo.Error)
            {
                return new ErrorResult(eo);
            }
            return null;
        }
	}
}
