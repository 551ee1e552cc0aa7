/*
 * Presents the fax-forward FTP server name (property 6201, up to 64 characters) as a single string
 * that carries the port as a ":port" suffix when the port is not 21. A get first fetches the port
 * into portData, then the host through the base op, whose toRequestResult joins the two. A set
 * splits the input at ':' and writes the port before the host. A port request that returns an
 * error ends either operation, and that error is returned.
 */
using System.Collections;
using Core.CoreServices;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class FaxForwardFtpHostOp : TemplateStringOp
    {
        private const int FTP_DEFAULT_PORT = 21;

        private const string portKey = "kmFaxForwardFTPport";
        /// <summary>
        /// Filled by sendPortMessage and read in toRequestResult, so the port request must come
        /// before the base get or set.
        /// </summary>
        private ContextData portData = null;

        public FaxForwardFtpHostOp()
            : base(6201, "kmFaxForwardFTPserverName", 4)
        {
            setMaxLen(64);
        }

       
        protected override RequestResult toRequestResult(bool isSetOperation)
        {
            RequestResult result;
            ArrayList indexArray = at.SubList;
            string value = getStringValue(isSetOperation);
            if (value != null)
            {
                int port = portData.getIntAt(0);
                    
                // Example: host value h with port 2121 becomes "h:2121"; with port 21 it stays
                // "h".
                if (port != FTP_DEFAULT_PORT)
                    value = value + ":" + port;

                result = new RequestResult(value);
                result.Index = indexArray;
            }
            else
                result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            return result;
        }

        private RequestResult sendPortMessage(object idparam, object port)
        {
            return sendMessage(ref portData, portKey, null, (Hashtable)idparam, target, port);
        }

        public override RequestResult GetProperty(object idparam)
        {
            // The port must be fetched first, because toRequestResult, reached through
            // base.GetProperty, reads portData.
            RequestResult reqResult = sendPortMessage(idparam, null);
            //reqResult is ErrorResult is bad cause reqResult can be null

            if (reqResult == null || !reqResult.isError())
            {
                reqResult = base.GetProperty(idparam);
            }
            return reqResult;
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            string svalue = value.ToString();
            int port = FTP_DEFAULT_PORT;
            // Example: "h:2121" gives port 2121 and value "h"; "h" keeps port 21 and the value as
            // given; a non-numeric port makes the value null; three or more parts replace the
            // value with the integer 2. In these last two cases the port is still sent as 21.
            string[] svalues = svalue.Split(":"[0]);
            if (svalues.Length > 2)
                //invalid input
                value = 2;
            else if (svalues.Length == 2)
            {
                try
                {
                    port = System.Int32.Parse(svalues[1]);
                    value = svalues[0];
                }
                catch (System.FormatException e)
                {
                    value = null;
                }
            }

            var reqResult = sendPortMessage(idparam, port);
            if (reqResult == null || !reqResult.isError())
            {
                reqResult = base.SetProperty(idparam, value);
            }
            return reqResult;
        }
    }
}
