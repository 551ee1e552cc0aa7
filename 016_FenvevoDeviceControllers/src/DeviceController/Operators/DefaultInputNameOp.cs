/*
 * Reports the name of a device's default input tray over SNMP using two dependent GETs. The first
 * reads the default input index into prtInputIndex, and the second reads the tray name at that
 * index. toRequestResult takes the name from the second reply and the Index from the first,
 * shortening "Multi Purpose Tray" to "MP Tray".
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Snmp;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class DefaultInputNameOp : OperatorImpl
	{
		private const int INDEX_DEFAULTINPUT = 0 ;
		private const int INDEX_INPUTMODELNAME = 1 ;

		private String[] keyArray = null ;
		private ContextData[] cxDataArray = null ;

		private int hrDeviceIndex = 1;
		/// <summary>
		/// Zero means no default index is known; the name GET is then sent without indices.
		/// </summary>
		private int prtInputIndex = 0;

		public DefaultInputNameOp()
		{
			propID = 5046 ;
			keyArray = new String[]{"prtInputDefaultIndex", "prtInputTrayName"} ;
		}

		public override String[] GetAdaptorType()
		{
			return new String[]{"Snmp"} ;
		}

		public virtual String InputModelName
		{
			// Reads from the second reply, so it is only usable after GetProperty has filled
			// cxDataArray.
			get { return cxDataArray[INDEX_INPUTMODELNAME].getStringAt(0) ;  }
		}

		public override RequestResult GetProperty(Object idparam)
		{
			if(IsValid() == false)
				return null ;

			cxDataArray = new ContextData[keyArray.Length] ;
			RequestResult res = null ;

			res = sendMessage(INDEX_DEFAULTINPUT, (Hashtable) idparam, target) ;
			if(res != null)
				return res ;
			else
				prtInputIndex = cxDataArray[INDEX_DEFAULTINPUT].getIntAt(0);

			res = sendMessage(INDEX_INPUTMODELNAME, (Hashtable) idparam, target) ;
			if(res != null)
				return res ;

			return toRequestResult() ;
		}

		private RequestResult toRequestResult()
		{
			RequestResult res ;
			ArrayList subList = cxDataArray[INDEX_DEFAULTINPUT].SubList ;
			String val = InputModelName ;
			if(val != null)
			{
				// The comparison ignores case, so "MULTI PURPOSE TRAY" also becomes "MP Tray".
				if(val.Equals("Multi Purpose Tray", StringComparison.InvariantCultureIgnoreCase)) val = "MP Tray";
				res = new RequestResult(val) ;
				res.Index = subList ;
			}
			else
				res = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE) ;

			return res ;
		}

		private ErrorResult sendMessage(int index, Hashtable idparam, Target dt)
		{
			AdaptorMessage msg = AdaptorMessage.create(adaptor) ;
			msg.Key = keyArray[index] ;
			msg.setType(AdaptorMessage.GET) ;
			// Indices are added only for the name key; the default-index GET uses just idparam.
			// Example: a default index of 2 gives indices 1, then 2.
			if(prtInputIndex != 0 && index == INDEX_INPUTMODELNAME)
			{
				msg.addIndex(hrDeviceIndex);
				msg.addIndex(prtInputIndex);
			}
			msg.setParameter(idparam) ;

			cxDataArray[index] = context.sendMessage(adaptor, dt, msg) ;
			ErrorObject err = context.getError() ;
			if(err.Error)
			{
				return new ErrorResult(err) ;
			}
			return null;

		}
	}
}
