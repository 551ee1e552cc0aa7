/*
 * Read-only SNMP query of the general configuration changes value, returned as an integer.
 */
using System.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Log;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
  public class GeneralConfigOp : OperatorImpl
  {
    string key = null;
    ContextData cxData = null;

    public GeneralConfigOp() : base()
    {
      propID = 5018;
      key = "prtGeneralConfigChanges";
    }

    public override string [] GetAdaptorType(  )
    {
      return new string [] { "Snmp" };
    }

    /// <summary>
    /// Returns null when the operator is not valid. Otherwise it sends one GET for the fixed key
    /// and keeps the response in cxData. The result is the context's error if one was reported, or
    /// else the first integer of the response.
    /// </summary>
    public override RequestResult GetProperty(object idparam)
    {
      if(!IsValid())
        return null;
      AdaptorMessage am = AdaptorMessage.create(adaptor);
      am.Key = key;
      am.setType(AdaptorMessage.GET);
      am.setParameter((Hashtable)idparam);
      cxData = context.sendMessage(adaptor, target, am);

      // mira si ha habido error
      ErrorObject eo = context.getError();
      RequestResult r;
      if( eo.Error )
      {
        r = new ErrorResult(eo);
      }
      else
      {
        r = new RequestResult( cxData.getIntegerAt( 0 ) );
      }
      return r;
    }
  }
}
