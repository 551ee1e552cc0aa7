/*
 * Reads the maximum print speed over SNMP and reports it per minute. GetProperty fetches the speed
 * unit and then the speed into a fresh cxDataArray, stopping at the first failed request. The
 * PrintSpeed property then combines the two replies. Only three unit codes are accepted, and any
 * other unit gives OP_UNEXPECTED_RESPONSE.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class PrintSpeedOp : OperatorImpl
    {
        /// <summary>
        /// Positions in keyArray and cxDataArray; the unit must stay at 0 and the speed at 1.
        /// </summary>
        private const int INDEX_UNIT = 0;
        private const int INDEX_SPEED = 1;

        private const int IMPRESSIONS = 7; //page/min
        private const int SHEETS = 8;	//sheet/min
        private const int TENTHOUSAND_OF_INCHES = 3;	//ppm(no unit resource, not supported normally)

        //Unit of prtMarkerSupplies group
        private const int UNIT_IMPRESSIONS = 7;	//page/min
        private const int UNIT_SHEETS = 8;	//sheet/min
        private const int UNIT_TENTHOUSAND_OF_INCHES = 3;	//ppm(no unit resource, not supported normally)

        private string[] keyArray = null;
        private ContextData[] cxDataArray = null;

        public PrintSpeedOp()
        {
            propID = (int)OperatorTypes.PRINT_SPEED;
            keyArray = new string[] { "prtMediaPathMaxSpeedPrintUnit",
				 "prtMediaPathMaxSpeed"
			    };
        }

        /**********************************************
		 * This method will be called by the application
		 * in order to deterine the type of adaptors this
		 * object requires.
		 *********************************************/
        public override String[] GetAdaptorType()
        {
            return new String[] { "Snmp" };
        }

        /********************************************
		 * These methods will be called by the
		 * application in order to get/set properties.
		 ********************************************/
        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid()) return null;

            //init
            cxDataArray = new ContextData[keyArray.Length];

            // GET Unit
            RequestResult result = null;
            // sendMessage returns null on success, so a non-null result is an error to pass back.
            result = sendMessage(INDEX_UNIT, (Hashtable)idparam, target);
            if (result != null)
            {
                return result;
            }

            // GET Speed
            result = sendMessage(INDEX_SPEED, (Hashtable)idparam, target);
            if (result != null)
            {
                return result;
            }

            return PrintSpeed;
        }

        /// <summary>
        /// Only valid after both requests in GetProperty have succeeded, because it reads both
        /// slots of cxDataArray.
        /// </summary>
        private RequestResult PrintSpeed
        {
            get
            {
                // Calculate print speed(ipm to ppm)
                int unit = cxDataArray[INDEX_UNIT].getIntegerAt(0);
                int speed = cxDataArray[INDEX_SPEED].getIntegerAt(0);
                if (IMPRESSIONS.Equals(unit) || SHEETS.Equals(unit) ||
                    TENTHOUSAND_OF_INCHES.Equals(unit))
                {
                    speed = convertPPM(speed, unit);
                    return new RequestResult(speed);
                }

                return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
        }

        /// <summary>
        /// Units 7 and 8 are divided by 60 with integer truncation, so 3000 becomes 50 and 59
        /// becomes 0; unit 3 is divided by 7500000 instead.
        /// </summary>
        private int convertPPM(int speed, int unit)
        {
            int rtn = speed;
            if (TENTHOUSAND_OF_INCHES.Equals(unit))
            {
                rtn /= 7500000;
            }
            else
            {
                rtn /= 60;	//ipm change ppm
            }
            return rtn;
        }

        private ErrorResult sendMessage(int index, Hashtable idparam, Target dt)
        {
            AdaptorMessage msg = AdaptorMessage.create(adaptor);
            msg.Key = keyArray[index];
            msg.setType(AdaptorMessage.TYPE_GET);
            msg.setParameter(idparam);

            // The reply is stored even on error, and callers read it only after a null return.
            cxDataArray[index] = context.sendMessage(adaptor, dt, msg);
            ErrorObject err = context.getError();
            if (err.Error)
            {
                return new ErrorResult(err);
            }

            return null;
        }
    }
}
