/*
 * Rejects text that starts or ends with a space, using a lookahead and a lookbehind at the two
 * ends; empty text passes.
 */
using System;
using System.Text.RegularExpressions;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
  /// <summary>
  /// Rejects values that begin or end with a space.
  /// </summary>
  public class LeadingTrailingSpaceChecker : TextBoxValueChecker
  {
    public override string ValueDescription
    {
      get
      {
        return LocalizeManager.GetLocalized( "msg_invalid_field" );
      }
    }

    public override bool CheckValue( string s )
    {
      return s.Length <= 0 || patternRegEx.Match( s.ToLower() ).Success;
    }

    /// <summary>
    /// The dot does not match a newline, so text with a line break between two characters also
    /// fails.
    /// </summary>
    private static String pattern = @"^(?! ).*(?<! )$";
    private static Regex patternRegEx = new Regex( pattern );
  }
}
