/*
 * Presents an SMB server name and its port as one "host[:port]" string, although the device stores
 * them under two keys. On both get and set, the port key is sent first and its response is cached
 * in portData. The host key is passed to the base operator only if that step did not fail.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Log;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
  public class FaxForwardSmbHostOp : TemplateStringOp
  {
    const int SMB_DEFAULT_PORT= 139;

    private ContextData portData=null;
    private const string portKey = "kmFaxForwardSMBport";

    public FaxForwardSmbHostOp():base(6197, "kmFaxForwardSMBserverName", (int)FaxCommonIndex.MASTER_INDEX)
    {
      setMaxLen(64);
    }

    /// <summary>
    /// Reads the port from portData, so it depends on an earlier sendPortMessage. The default 139
    /// is left out, so host "srv" with port 445 reads as "srv:445".
    /// </summary>
    protected override RequestResult toRequestResult(bool isSetOperation)
    {
      RequestResult r;

      System.Collections.ArrayList paramIndex = at.SubList;
      string id = getStringValue(isSetOperation);

      if(id!=null)
      {
        int port=portData.getIntAt(0);
        if(port!=SMB_DEFAULT_PORT) id+=":"+port;
        r = new RequestResult(id);
        r.Index = paramIndex;
      }
      else r = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);

      return r;
    }

    private RequestResult sendPortMessage( object idparam, object port)
    {
      RequestResult r=sendMessage(ref portData, portKey, null, (Hashtable)idparam, target, port);

      return r;
    }

    public override RequestResult GetProperty(object idparam)
    {
      RequestResult r=sendPortMessage(idparam, null);

      if(r==null || !r.isError()) r=base.GetProperty(idparam);
      return r;
    }

    public override RequestResult SetProperty(object idparam, object value)
    {
      string strValue=value.ToString();
      int port=SMB_DEFAULT_PORT;
      // "srv:445" sends port 445 and host "srv". Input without a colon writes port 139. A
      // non-numeric port keeps 139 and sets the host value to null.
      string[] serverPort=strValue.Split(new char[]{':'});

      if(serverPort.Length>2) value=2; // To generate an error soon.
      else if(serverPort.Length==2)
      {
        try
        {
          port=int.Parse(serverPort[1]);
          value=serverPort[0];
        }
        catch (System.FormatException )
        {
          value=null;
        }
      }
      
      RequestResult r=sendPortMessage(idparam, port);
      if(r==null || !r.isError()) r=base.SetProperty(idparam, value);

      return r;
    }

  }
}
