using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Generic;
using System;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Controller handler for the IPv6 Domain Name.
    /// This is a public class
    /// </summary>
    /// <remarks>
    /// Please refer to kmdc_standard_growth_mib_2201300.mib for the OID used below:-
    ///                kmnetTcpipIpv6Domain,        .1.3.6.1.4.1.1347.42.2.1.1.1.17
    /// </remarks> 
    public class IPv6DomainNameOp : TemplateStringOp
    {
        private const int kmNetworkIndex = 0;
        private const String key = "kmnetTcpipIpv6Domain";
        /// <summary>
        /// Constructor. This is a public constructor
        /// </summary>    
        public IPv6DomainNameOp()
            : base(10010, key, kmNetworkIndex)
        {
        }


        /// <summary>
        /// Read the IPv6 Domain Name   
        /// This is a public method
        /// </summary>
        /// <param name="idparam">
        /// User credential.
        /// </param>
        public override RequestResult GetProperty(Object idparam)
        {
            // An invalid operator returns null instead of an error result.
            if (IsValid())
            {
                RequestResult result = null;
                result = SendMessage(idparam as Hashtable, target, null);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    // Builds the result from the reply stored in at by SendMessage.
                    return this.toRequestResult(false);
                }
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        ///  Set the IPv6 Domain Name   
        ///  This is a public method
        /// </summary>
        /// <param name="idparam">
        /// User credential
        /// </param>
        /// <param name="value">
        /// Value to set.
        /// </param>
        public override RequestResult SetProperty(Object idparam, Object value)
        {
            // Here an invalid operator is reported as not supported, unlike GetProperty, which
            // returns null.
            if (!this.IsValid())
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);

            if (!this.isWritable)
            {
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            }

            RequestResult requestResult;

            // A value that translateSetValue rejects turns into an invalid parameter error before
            // anything is sent.
            value = this.translateSetValue(value);
            if (value == null)
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            // Writes go through the base sendMessage, not the private SendMessage below.
            requestResult = this.sendMessage(idparam, target, value);
            if (requestResult != null)
            {
                return requestResult;
            }
            return this.toRequestResult(true);
        }



        private RequestResult SendMessage(Hashtable idparam, Target dt, Object value)
        {
            AdaptorMessage adaptorMessage = AdaptorMessage.create(this.adaptor);
            adaptorMessage.Key = key;
            adaptorMessage.setParameter(idparam);
            // The index 0 is always appended to the key.
            adaptorMessage.addIndex(kmNetworkIndex);

            if (value == null)
            {
                adaptorMessage.setType(AdaptorMessage.GET);
            }
            else
            {
                adaptorMessage.setType(AdaptorMessage.SET);
                adaptorMessage.Value = value;
            }
                 
            // The reply is kept in at, which toRequestResult reads.
            at = this.context.sendMessage(this.adaptor, dt, adaptorMessage);
            ErrorObject errorObject = this.context.getError();

            if (errorObject.Error) return new ErrorResult(errorObject);

            return null; 
        }
 
    }
}
