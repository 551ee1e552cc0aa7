using System;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>Default Agents for User logins.</summary>
    public class DefaultAgentValuesOp : OperatorImpl
    {
        /// <summary>Get a list of Default Agents. </summary>
        public enum DefaultAgents
        {
            ///<summary>Default Agent Status screen</summary>
            Status = 1,
            ///<summary>Default Agent Copy screen</summary>
            Copy = 2,
            ///<summary>Default Agent Send screen</summary>
            Send = 3,
            ///<summary>Default Agent DocBox screen</summary>
            DocumentBox = 4,
            ///<summary>Default Agent Program screen</summary>
            Program = 5
        }

        /// <summary>Constructor</summary>
        public DefaultAgentValuesOp()
            : base()
        {
        }


        /// <summary>Method to get Adaptor Type.
        /// 
        /// </summary>
        /// <returns> String[] which represents adaptor type
        /// </returns>
        public override string[] GetAdaptorType()
        {
            // The adaptor type is declared as Snmp, but GetProperty builds its list locally and
            // contacts no device.
            return new string[] { "Snmp" };
        }

        /// <summary>Get capabilities
        /// 
        /// </summary>
        /// <param name="idparam">: object</param>
        /// <returns>: RequestResult
        /// </returns>
        public override RequestResult GetProperty(object idparam)
        {
            // The labels must stay in the same order as the indexes below, which match the
            // DefaultAgents values 1 to 5.
            ArrayList encoders = new ArrayList();
            encoders.Add("Status");
            encoders.Add("Copy");
            encoders.Add("Send");
            encoders.Add("Document Box");
            encoders.Add("Program");

            ArrayList index = new ArrayList();
            index.Add(1);
            index.Add(2);
            index.Add(3);
            index.Add(4);
            index.Add(5);

            // The labels become the result value, and Index carries the matching numbers.
            RequestResult result = new RequestResult(encoders);
            result.Index = index;

            return result;
        }
    }
}
