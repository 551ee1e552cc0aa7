#region Using directives

using System;
using System.Collections;

#endregion

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Used internally to model the messagegen_status.nextstring MIB attribute.
	/// </summary>
	public class TCPReadDataOp:OperatorImpl
	{
		#region Public methods
		/// <summary>
		/// implements abstract init from parent
		///</summary>
		public override String[] GetAdaptorType() 
		{
			return new String[] {"Snmp"};
		}

		/// <summary>
		/// Used internally to populate the operator's dynamic fields 
		/// </summary>
		/// <param name="modelName">the model name passed from the property file
		/// needed to process correct init function of parent</param>
		override public int init(String modelName, int propID) 
		{
			// propID is not stored here. Only the model name is kept.
			this.modelName = modelName;			
            return 0;
		}

		/// <summary>
		/// implementation of abstract get
		/// </summary>
		/// <param name="idparam">the id string stored 
		///in the oidtable that corresponds to the variable that should be retrieved</param>
		/// <returns>the value passed back from the device</returns>
		public override RequestResult GetProperty(Object idparam) 
		{
            if (IsValid())
            { // continue
            }
            else { return null; }
            AdaptorMessage msg = AdaptorMessage.create(adaptor);
			// set the command type to GET
			msg.setType(AdaptorMessage.GET);
			// set the parameter hashtable so at the device adaptor level, it knows what to 
			// query the device for.  The hashtable contains REGEXP sobstitution parameters
			// the host IP address, and the OID number.  The only one that matters for
			// this command is the OID which is put within the adaptor message
			msg.setParameter((Hashtable)idparam);
			// used to aggregate all returned values from the device into one 
			// single piece of Context Data.  If a query for one attribute only 
			// returns one value from the device not set in the Context Data
			ContextData cd = context.sendMessage(adaptor, target, msg);

            ErrorObject err = context.getError();
            if (err.Error) { return new ErrorResult(err); }

            // The whole reply is returned as a single string.
            return new RequestResult(cd.getString());
		}	
        #endregion
	}
}
