/*
 * Accepts an empty value, or one or more characters drawn only from letters, digits, space and the
 * punctuation listed in the pattern; any other character makes the value fail.
 */
using System;
using System.Text.RegularExpressions;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
  /// <summary>
  /// Checks that an equipment id holds only the allowed characters.
  /// </summary>
  public class EquipmentIdTextboxChecker : TextBoxValueChecker
  {
    public override bool CheckValue( string s )
    {
      // The pattern allows both letter cases, so lowercasing does not change the outcome.
      return s.Length <= 0 || equipmentIdRegEx.Match( s.ToLower() ).Success;
    }

    public override string ValueDescription
    {
      get
      {
        return LocalizeManager.GetLocalized( "msg_invalid_field" );
      }
    }

    private static String equipmentId = @"^([0-9a-zA-Z.!@#$%^&,;` '()~{}[\]_=+-]*[0-9a-zA-Z.!@#$%^&,;` '()~{}[\]_=+-])$";
    private static Regex equipmentIdRegEx = new Regex( equipmentId );
  }
}
