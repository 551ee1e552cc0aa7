/*
 * Sends a test-chart print request to a device over a TCP connection. SetProperty checks that the
 * operator is valid and that the value is a TestChartValue, then connects with the id parameters,
 * writes the value's text form and disconnects.
 */
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Tcp;
using System.Collections;
using Fenvevo.Core.Config;
using Fenvevo.Core.Log;
using Fenvevo.Core.DevicePropertiesModel;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class PrintTestChartOp : OperatorImpl
    {
        //control point인 set_print_test_chart는 Tcp에만 설정 하기로 결정
        public override string[] GetAdaptorType()
        {
            return (new string[] { "Tcp" });
        }

        /// <summary>
        /// Only the model name is kept and 0 is always returned; the property id argument is not
        /// stored.
        /// </summary>
        public override int init(string modelName, int propID)
        {
            this.modelName = modelName;
            return (0);
        }


        public override RequestResult SetProperty(Object idparam, Object value)
        {
            if (!this.IsValid()) 
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);

            TestChartValue tVal = value as TestChartValue;
            if (tVal == null)
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);

            ITcpAdaptor adaptor = AdaptorFactory.Instance.GetTcpAdaptor();

            // idparam is cast straight to Hashtable, so any other object type throws instead of
            // giving an error result.
            int errorCode = adaptor.Connect(new TcpParams((Hashtable)idparam));
            

            // Any nonzero connect code is reported as an unexpected response, and Disconnect is
            // not called on this path.
            if (errorCode != 0)
            {
               return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }

            adaptor.Write(tVal.ToString());
            adaptor.Disconnect();

            // Success is returned once the connection has opened; the outcome of Write is not
            // inspected.
            return new RequestResult();
        }

    }
}
