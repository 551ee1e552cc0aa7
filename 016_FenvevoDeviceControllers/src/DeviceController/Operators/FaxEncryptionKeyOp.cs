/*
 * Reads and writes a fax encryption key held as a 16-digit hexadecimal string. Before each get or
 * set, ckeckDeviceInfo queries the device settings block. If the byte at offset 17 is 1, it turns
 * off both AllowGet and AllowSet, and nothing in this class turns them back on.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Log;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
  public class FaxEncryptionKeyOp : TemplateStringArrayOp
  {
    private const string deviceInfoKey="kmFaxDeviceSettingInfo";
    private const int deviceInfoEyeIndex=17;

    public FaxEncryptionKeyOp(): base( 6179, "kmFaxEncryptionKey", (int)FaxCommonIndex.MASTER_INDEX)
    {
    }

    private void ckeckDeviceInfo(object idparam)
    {
      ContextData cx=null;
      RequestResult r=sendMessage(ref cx, deviceInfoKey, null, (Hashtable)idparam, target, null);

      if(r==null) // Ok
      {
        sbyte[] resp=cx.getBytesAt(0);
        if(resp.Length > deviceInfoEyeIndex)
        {
          sbyte infoValue=resp[deviceInfoEyeIndex];
        
          if(infoValue==1) // Hidden value.
          {
            AllowGet=false;
            AllowSet=false;
          }
        }
      }
    }

    /// <summary>
    /// Empty or NUL input becomes the NUL marker. Otherwise the value is upper-cased and must be
    /// exactly 16 hex digits, so "0123456789abcdef" yields "0123456789ABCDEF" and a 15-character
    /// key yields null.
    /// </summary>
    protected override object translateSetValue(object value)
    {
      if(string.Empty.Equals(value.ToString()) || (""+(char)(0)).Equals(value.ToString()) ) return (""+(char)(0));
      bool isCorrect = true;
      String strValue=value.ToString().ToUpper();
      
      if(strValue.Length>0)
      {
        isCorrect = isCorrect && (strValue.Length==16);

        if(isCorrect)
        {
          foreach(char item in strValue)
            isCorrect = isCorrect && ((item>='0' && item<='9') || (item>='A' && item<='F'));
        }
      }
      return isCorrect?strValue:null;
    }

    public override RequestResult GetProperty(object idparam)
    {
      ckeckDeviceInfo(idparam);
      if(IsValid() && AllowGet)
      {
        RequestResult r = null;
        r = sendMessage(idparam, target, null);
        
        // A missing response gives error 4. If sendMessage reported an error, or the response does
        // not hold exactly 20 entries, its own result is returned. Only a 20-entry response is
        // converted into the value.
        if (context.CXData == null) return new ErrorResult(4);
        else if (r!=null && (r.isError() || context.CXData.Count != 20)) return r;
        else
        {
          at = context.CXData;
          return toRequestResult(false);
        }
      }
      else
        return null;
    }

    public override RequestResult SetProperty(object idparam, object value)
    {
      ckeckDeviceInfo(idparam);
      return base.SetProperty (idparam, value);
    }
  }
}
