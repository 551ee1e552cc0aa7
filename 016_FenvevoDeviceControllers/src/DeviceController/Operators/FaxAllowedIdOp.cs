/*
 * Holds a list of 4-digit fax IDs. translateSetValue normalises each entry, and SetProperty first
 * asks the device how many entries it accepts, then trims or rejects the excess before the base
 * write.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Log;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
  public class FaxAllowedIdOp : TemplateStringArrayOp
  {
    private UiSupportedParameterOp parametOp=new UiSupportedParameterOp();

    public FaxAllowedIdOp():base(6208, "kmFaxAllowedID", (int)FaxCommonIndex.MASTER_INDEX)
    {
    }

    /// <summary>
    /// A lone NUL character marks an empty entry: it passes through, and an empty string is turned
    /// into it. Other values are left-padded with zeros, so "7" becomes "0007". "12345" stays five
    /// characters long and yields null, as does any non-digit.
    /// </summary>
    protected override object translateSetValue(object value)
    {
      if((""+(char)(0)).Equals(value.ToString())) return value;
      if(string.Empty.Equals(value.ToString()) ) return (""+(char)(0));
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

    public override int init( string modelName, int propID )
    {
      parametOp.init(modelName, propID);
      return base.init(modelName, propID);
    }
    
    public override RequestResult SetProperty(object idparam, object value)
    {
      RequestResult result = null;
      int maxIds=25;

      try
      {
        parametOp.SetPropertyID( 2104341 );
        RequestResult rr = parametOp.GetProperty(idparam);

        // Yes, it's an array.
        if ( rr!=null && !rr.isError() && rr.VectorValue!=null && rr.VectorValue.Count>1 )
          maxIds=int.Parse((string)rr.VectorValue[1]);
      }
      catch(Exception)
      {
        // Perhaps it´s not supported.
      }

      System.Collections.IList aux=value as System.Collections.IList;
      // Walks down from the end so RemoveAt never shifts an index still to be visited. Empty
      // entries past the limit are dropped. A non-empty one is kept, and the result becomes
      // OP_NOT_SUPPORTED even though the base write still runs.
      for ( int i = aux.Count - 1; i >= maxIds; i-- )
      {
        if ( !string.IsNullOrEmpty(aux[i] as string) ) result = new ErrorResult( Operator_Fields.OP_NOT_SUPPORTED );
        else aux.RemoveAt(i);
      }

      RequestResult rs=base.SetProperty(idparam, value);
      return result??rs;
    }
  }
}
