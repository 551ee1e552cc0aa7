/*
 * String fax setting for a forwarding box ID whose writes are normalised to four digits.
 */
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Log;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
  public class FaxForwardFaxBoxIdOp : TemplateStringOp
  {
    public FaxForwardFaxBoxIdOp()
      : base( 6193, "kmFaxForwardCodedBoxId", (int)FaxCommonIndex.MASTER_INDEX)
    {
    }
    
    /// <summary>
    /// Shorter input is zero-padded, so "42" becomes "0042". Longer or non-numeric input gives
    /// null, and an empty string passes unchanged.
    /// </summary>
    protected override object translateSetValue(object value)
    {
      bool isCorrect = true;
      String strValue=value.ToString();
      
      if(strValue.Length>0)
      {
        // From 0 to 9
        // Has to be 4 digits

        while(strValue.Length<4) strValue= '0' + strValue;
        isCorrect = isCorrect && (strValue.Length==4);
        for( int i = 0 ; isCorrect && i<strValue.Length; i++ )
        {
          isCorrect = isCorrect && (char.IsDigit(strValue[i]));
        }
      }

      return isCorrect?strValue:null;
    }
  }
}
