/*
 * Exposes the default input tray setting as an integer whose allowed values carry the device's own
 * tray names. An InputTrayNameOp helper is given the same adaptor, target and model as this
 * operator. Before every get or set it is queried again to rebuild the value table, so the labels
 * match the device at the time of the call.
 */
using System.Collections;
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Log;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
  public class DefaultInputOp : TemplateIntOp
  {
    InputTrayNameOp parametOp;

    public DefaultInputOp() : 
      base( 5033, "prtInputDefaultIndex", (int)JalrovikPrinterTrayIndex.tray1 )
    {
      parametOp = new InputTrayNameOp();
    }

    public override void SetAdaptor(Adaptor adaptor)
    {
      parametOp.SetAdaptor(adaptor);
      base.SetAdaptor (adaptor);
    }

    public override void SetTarget(Target target)
    {
      parametOp.SetTarget(target);
      base.SetTarget (target);
    }

    public override int init( string modelName, int propID )
    {
      parametOp.init(modelName, propID);
      return base.init (modelName, propID);
    }

    public override RequestResult GetProperty(object idparam)
    {
      InitPropertyParams(idparam);
      return base.GetProperty (idparam);
    }

    public override RequestResult SetProperty(object idparam, object value)
    {
      InitPropertyParams(idparam);
      return base.SetProperty(idparam, value);
    }

    /// <summary>
    /// Builds a 1-based table from the returned name list, so names {"Cassette 1","MP Tray"} give
    /// 1→"Cassette 1" and 2→"MP Tray". A null result or a non-list value leaves the previous table
    /// unchanged.
    /// </summary>
    private void InitPropertyParams(object idparam)
    {
      parametOp.SetPropertyID( 5422 );
      RequestResult rr = parametOp.GetProperty(idparam);
      if(rr != null)
      {
        ArrayList inputNames = rr.getValue () as ArrayList;
        if(inputNames != null)
        {
          Dictionary<int, string> inputTable = new Dictionary<int, string>();
          for(int i=0; i < inputNames.Count; i++)
            inputTable[i+1] = (string)inputNames[i];

          setValuesTable( inputTable );
        }
      }
    }
  }
}
