/*
 * Translates a SOAP device-control result code into a call on a ResultObject that the caller
 * passes in; the object is changed in place rather than returned. Most codes map straight to one
 * setter. INVALID_PARAMETER is read according to the activation mode, and codes the switch does
 * not list leave the object as it was.
 */
using FunctionManagement.Controller.Data;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;
using RESULT_CODE_TYPE = Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl.RESULT_CODE_TYPE;

namespace FunctionManagement.Controller.Soap
{

internal class SoapDeviceControlConverter
{
  /// <summary>
  /// Shortcut for callers that have no activation mode: it assumes LICENSE_KEY_ACTIVATE, so
  /// INVALID_PARAMETER is reported as an invalid license key.
  /// </summary>
  public static void ToResultObject(
    RESULT_CODE_TYPE resultCodeType,
    ResultObject resultObject)
  {
    ToResultObject(resultCodeType, ACTIVATE_MODE_TYPE.LICENSE_KEY_ACTIVATE, resultObject);
  }

  public static void ToResultObject(
    RESULT_CODE_TYPE resultCodeType,
    ACTIVATE_MODE_TYPE activateMode,
    ResultObject resultObject)
  {
    switch (resultCodeType)
    {
      case RESULT_CODE_TYPE.OK:
        resultObject.SetSuccess();
        return;
      case RESULT_CODE_TYPE.ALREADY_ACTIVATED:
        resultObject.SetAlreadyActivated();
        return;
      case RESULT_CODE_TYPE.TRIAL_MODE_NOT_SUPPORTED:
        resultObject.SetTrialModeNotSupportedError();
        return;
      case RESULT_CODE_TYPE.INVALID_PARAMETER:
        // The same code means a rejected key under license-key activation but no trials left under
        // the thirty-day trial install.
        switch (activateMode)
        {
          case ACTIVATE_MODE_TYPE.LICENSE_KEY_ACTIVATE:
            resultObject.SetInvalidLicenseKeyError();
            return;
          case ACTIVATE_MODE_TYPE.INSTALL_THIRTY_DAYS_TRIAL:
            resultObject.SetNoMoreTrialIsRemained();
            return;
          // Any other mode sets nothing, so resultObject keeps whatever state it already had.
          default:
            return;
        }
      case RESULT_CODE_TYPE.NOT_SUPPORTED:
        resultObject.SetNotSupportedError();
        return;
      // These four codes have no setter of their own and all fall through to the unknown result.
      case RESULT_CODE_TYPE.ALREADY_DEACTIVATED:
      case RESULT_CODE_TYPE.DUPLICATE_MAILADDRESS:
      case RESULT_CODE_TYPE.DUPLICATE_SERIALNO_AND_OPTIONCODE:
      case RESULT_CODE_TYPE.OTHER_ERROR1:
        resultObject.SetUnknown();
        return;
    }
  }
}
}
