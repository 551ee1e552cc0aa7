/*
 * Maps the device's NetWare enable flag, read and written over SNMP as 3 or 4, to the strings "On"
 * and "Off". GetProperty and SetProperty each allocate a fresh cxDataArray and send one message
 * for the single key through SendMessage. When no error comes back, ToRequestResult builds the
 * result from that message's response. SetProperty validates the string before anything is sent.
 */
using System;
using System.Collections;

using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Log;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
  public class NetworkNetWareOp : OperatorImpl
  {
    // enumerator
    const String OFF_NETWARE = "Off";
    const String ON_NETWARE = "On";
    const int VALUE_OFF = 4;
    const int VALUE_ON = 3;

    const int INDEX_NETWARE     = 0;

    // key
    string[] keyArray = null;
    ContextData[] cxDataArray = null;
    /// <summary>
    /// Interface index added to SET requests only; GETs send just the caller's parameters.
    /// </summary>
    int kmNetworkIndex = ( int )JalrovikNetworkInterfaceIndex.TCP_IP;
    
    public NetworkNetWareOp()
      : base()
    {
      propID = 5075;

      // keyArray and cxDataArray are parallel: each slot of cxDataArray holds the response to the
      // key at the same index, and INDEX_NETWARE is the only index.
      keyArray = new string[] { "kmNWenable" };
    }

    public override string [] GetAdaptorType(  )
    {
      return new string [] { "Snmp" };
    }

    public override RequestResult GetProperty(object idparam)
    {
      if(!IsValid())
        return null;
      
      cxDataArray = new ContextData[ keyArray.Length ];
      RequestResult r = null;
      r = SendMessage( INDEX_NETWARE, (Hashtable)idparam, target, null );
      if( r != null )
        return r;
      return ToRequestResult();
    }

    private RequestResult ToRequestResult(  )
    {
      RequestResult result;
      ArrayList paramIndex = cxDataArray[INDEX_NETWARE].SubList;
      string strResult = GetNetware();
      if( strResult != null )
      {
        result = new RequestResult( strResult );
        result.Index = paramIndex;
      }
      else
      {
        result = new ErrorResult( Operator_Fields.OP_UNEXPECTED_RESPONSE );
      }
      return result;
    }

    /// <summary>
    /// Any value other than 3 or 4 yields null, which ToRequestResult turns into
    /// OP_UNEXPECTED_RESPONSE.
    /// </summary>
    private String GetNetware()
    {
      int netware = cxDataArray[INDEX_NETWARE].getIntegerAt( 0 );
      if( VALUE_ON.Equals( netware ) )
      {
        return ON_NETWARE;
      }
      else if( VALUE_OFF.Equals( netware ) )
      {
        return OFF_NETWARE;
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Checks run in order. An invalid operator gives null and a non-writable one gives
    /// OP_READ_ONLY. Anything but exactly "On" or "Off" gives OP_INVALID_PARAMETER, so "on" is
    /// rejected. After a successful set, the result is built from the SET response.
    /// </summary>
    public override RequestResult SetProperty( object idparam, object value )
    {
      if(!IsValid())
        return null;
      if( !isWritable )
        return new ErrorResult( Operator_Fields.OP_READ_ONLY );
      if( !(value is string) )
        return new ErrorResult( Operator_Fields.OP_INVALID_PARAMETER );

      value = SetNetware((String)value);
      if( value == null )
        return new ErrorResult( Operator_Fields.OP_INVALID_PARAMETER );

      cxDataArray = new ContextData[ keyArray.Length ];
      RequestResult r = null;
      r = SendMessage( INDEX_NETWARE, (Hashtable)idparam, target, value );
      if( r != null )
        return r;
      return ToRequestResult();
    }

    private int? SetNetware(String value)
    {
      if( ON_NETWARE.Equals( value ) )
      {
        return VALUE_ON;
      }
      else if( OFF_NETWARE.Equals( value ) )
      {
        return VALUE_OFF;
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// A null value selects GET and anything else selects SET. Returns null on success, or an
    /// ErrorResult built from the context's error.
    /// </summary>
    private RequestResult SendMessage( int index, Hashtable idparam, Target dt, object value )
    {
      AdaptorMessage am = AdaptorMessage.create(adaptor);
      am.Key = keyArray[index];
      if( value == null )
      {
        am.setType(AdaptorMessage.GET);
        am.setParameter(idparam);
      }
      else
      {
        am.setType(AdaptorMessage.SET);
        am.addIndex( kmNetworkIndex );
        am.setParameter(idparam);
        am.Value = value;
      }
      cxDataArray[ index ] = context.sendMessage(adaptor, dt, am);

      // mira si ha habido error
      ErrorObject eo = context.getError();
      if( eo.Error )
      {
        return new ErrorResult(eo);
      }
      return null;
    }
  }
}
