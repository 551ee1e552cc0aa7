/*
 * Returns a list of model entries looked up locally by firmware code, without contacting a device.
 * GetAdaptorType lists no adaptor, and init only stores the model name.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Log;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
  public class ModelListOp : OperatorImpl
  {
    const string PARAM_FIRMWARE_CODE = "firmware_code";
    // Caracter de espacio que sustituimos para devolver el resultado sin espacios
    const string REPLACE_SPACE_KEY = "-@@-";
    // Patron de separacion de la cadena
    const string JOIN_KEY = "__--";
    const string SPACE = " ";

    public ModelListOp()
      : base()
    {
      propID = 2104753;
    }

    public override int init( string modelName, int propID )
    {
      this.modelName = modelName;
      return 0;
    }

    public override string [] GetAdaptorType(  )
    {
      return new string [] { };
    }

    /// <summary>
    /// The idparam table must carry a "firmware_code" string. The stored text is split on "__--"
    /// with empty pieces dropped, so "A__--B__--__--C" gives A, B and C. If no data is stored, the
    /// result is OP_UNEXPECTED_RESPONSE.
    /// </summary>
    public override RequestResult GetProperty(object idparam)
    {
      ArrayList r = ArrayList.Synchronized( new ArrayList( 1 ) );

      string idParam = (string)((Hashtable)idparam)[PARAM_FIRMWARE_CODE];
      ModelHandler modelHandler = ModelHandler.getModelHandler();
      string data = modelHandler.getTableData( propID, idParam );
      if( data == null ) 
        return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);

      string[] lista = data.Split(new string[] {JOIN_KEY}, StringSplitOptions.RemoveEmptyEntries);
      for( int i = 0; i < lista.Length; i++ )
      {
        r.Add( lista[i] );
      }
      return new RequestResult( r );
    }
  }
}
