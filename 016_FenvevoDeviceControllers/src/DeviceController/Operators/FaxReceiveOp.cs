/*
 * Integer fax reception-mode setting whose values 1 to 5 carry the display names used on the
 * device panel. Before each set, ckeckDeviceInfo reads the device settings string and checks the
 * character at offset 7. Depending on it, some modes are disabled, or in one case with logicType
 * 2, setting is forbidden altogether. Gets do not run this check.
 */
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Log;

using System.Collections;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
  public class FaxReceiveOp : TemplateIntOp
  {
    private const string deviceInfoKey="kmFaxDeviceSettingInfo";
    private const int deviceInfoEyeIndex=7;

    public FaxReceiveOp()
      : base( 6160, "kmFaxIncomeMode", (int)FaxCommonIndex.MASTER_INDEX)
    {

      // These values mustn't be changed (the order is the very same as defined in the device, and the text between quote (")
      // must match exactly the one configured in the panel at the device.

      Dictionary<int, string> modes=new Dictionary<int,string>();
      modes[1]="Auto(Normal)";
      modes[2]="Auto(FAX/Tel)";
      modes[3]="Auto(TAD)";
      modes[4]="Auto(DRD)";
      modes[5]="Manual";
      setValuesTable(modes);
    }

    private void ckeckDeviceInfo(object idparam)
    {
      ContextData cx=null;
      RequestResult r=sendMessage(ref cx, deviceInfoKey, null, (Hashtable)idparam, target, null);

      if(r==null) // Ok
      {
        // The character at offset 7 is compared by its numeric code with KATDeviceFaxEnums values.
        // A string of 7 or fewer characters leaves every mode enabled.
        string responseValue=cx.getStringAt(0);

        if(responseValue.Length>deviceInfoEyeIndex)
        {
          int infoValue=responseValue[deviceInfoEyeIndex];

          if(infoValue==(int)KATDeviceFaxEnums.BYPASS_FAX)
            disableValue((int)JalrovikFaxReceptionModeBasic.AUTO_DRD);
          
          if(infoValue==(int)KATDeviceFaxEnums.LINAEMTRANS_WITHOUT_TEL)
          {

            // For this value, logicType decides the outcome: 1 disables the FAX/Tel, TAD and DRD
            // modes, 2 blocks writes instead, and any other value changes nothing.
            if(logicType==1)
            {
              disableValue((int)JalrovikFaxReceptionModeBasic.AUTO_FAX_TEL);
              disableValue((int)JalrovikFaxReceptionModeBasic.AUTO_TAD);
              disableValue((int)JalrovikFaxReceptionModeBasic.AUTO_DRD);
            }

            if(logicType==2)
            {
              AllowSet = false;
            }
          }
          
          if(infoValue==(int)KATDeviceFaxEnums.VIRTUAL_HANGUP)
          {
            disableValue((int)JalrovikFaxReceptionModeBasic.AUTO_FAX_TEL);
            disableValue((int)JalrovikFaxReceptionModeBasic.AUTO_TAD);
            disableValue((int)JalrovikFaxReceptionModeBasic.MANUAL);
          }

          if(infoValue==(int)KATDeviceFaxEnums.SIMPLIFIED_FINE)
          {
            disableValue((int)JalrovikFaxReceptionModeBasic.AUTO_TAD);
            disableValue((int)JalrovikFaxReceptionModeBasic.AUTO_DRD);
          }

          if(infoValue==(int)KATDeviceFaxEnums.BUS_LINE)
          {
            disableValue((int)JalrovikFaxReceptionModeBasic.AUTO_TAD);
          }

          
        }
      }

    }

    public override RequestResult SetProperty(object idparam, object value)
    {
      ckeckDeviceInfo(idparam);
      return base.SetProperty (idparam, value);
    }
  }
}
