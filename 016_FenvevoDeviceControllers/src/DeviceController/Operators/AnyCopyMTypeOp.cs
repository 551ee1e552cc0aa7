using System;
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Log;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
  /// <summary>
  /// Default media type changes when user performs an Any Copy operation.
  /// </summary>
  public class AnyCopyMTypeOp : TemplateIntOp
  {
    private readonly UiSupportedParameterOp parametOp = new UiSupportedParameterOp();
    private readonly MediaNameOp mediaNameOp = new MediaNameOp();

    public AnyCopyMTypeOp( int propID, string key, int deviceIndex )
      : base( propID, key, deviceIndex )
    {
    }

    public override int init( string modelName, int propID )
    {
      parametOp.init( modelName, propID );
      mediaNameOp.init( modelName, 5500 );

      return base.init( modelName, propID );
    }

    /// <summary>
    /// Prefers the media names from property 5500, keyed by the device's own indexes. Any failure
    /// falls back to names from parameter 2104168, numbered from 1 and capitalised.
    /// </summary>
    private void initMediaNames( object idparam )
    {
      // new method, using operator in case 1 it returns a vector of strings
      try
      {
        // important!! first assign adaptor and target
        mediaNameOp.SetAdaptor( adaptor );
        mediaNameOp.SetTarget( target );

        RequestResult result = mediaNameOp.GetProperty( idparam );
        if ( result != null && !( result is ErrorResult ) && result.VectorValue != null )
        {

          if ( result.VectorValue.Count >= 1 && result.VectorValue[0] is ArrayList )
          {
            ArrayList names = result.VectorValue[0] as ArrayList;
            ArrayList indexes = result.Index;

            // now names (list of media names) and indexes (KM indexes) must be combined to fill the table
            // the table should be a dictionary of <KM index, name>
            Dictionary<int, string> mediaToKM = new Dictionary<int, string>();
            // Stops at the shorter of the two lists and skips pairs that aren't an int and a
            // string. A repeated index makes Add throw, which drops into the fallback.
            for ( int i = 0; i < indexes.Count && i < names.Count; i++ )
            {
              if ( indexes[i] is int && names[i] is string )
                mediaToKM.Add( (int)indexes[i], (string)names[i] );
            }
            setValuesTable( mediaToKM );
          }
          else throw new Exception();
        }
        else throw new Exception();
      }
      catch ( Exception ){

        // old method, list of media types is taken from ucd values (thus it doesn't take inot account
        // nor possible MP trays and formats to adjust like A5)
        parametOp.SetPropertyID( 2104168 );
        RequestResult rr = parametOp.GetProperty( idparam );
        if ( rr != null )
        {
          ArrayList mediaNames = rr.getValue() as ArrayList;
          if ( mediaNames != null )
          {
            Dictionary<int, string> mediaToKM = new Dictionary<int, string>();
            for ( int i = 0; i < mediaNames.Count; i++ )
              mediaToKM[i + 1] = OperatorUtils.MakeFirsUpperNexLower( (string)mediaNames[i] );

            setValuesTable( mediaToKM );
          }
        }
      }
    }
    public override RequestResult GetProperty(object idparam)
    {
      initMediaNames( idparam );
      return base.GetProperty( idparam );
    }

    public override RequestResult SetProperty( object idparam, object value )
    {
      initMediaNames( idparam );
      return base.SetProperty( idparam, value );
    }
  }
}
