using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
  /// <summary>
  /// This class overloads default mail checker as it needs to be separated by semicolon.
  /// </summary>
  public class MultiMailTextBoxChecker : MailTextBoxCheker
  {
    public override bool CheckValue( string s )
    {
      // An empty value passes. Addresses may be chained with semicolons and optional whitespace.
      return s.Length <= 0 || mailRegEx.Match( s.ToLower() ).Success;
    }

    private static String mail = @"^([0-9a-zA-Z]([-+_\.\w]*[0-9a-zA-Z])@([0-9a-zA-Z][-_\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9}(\s*;\s*|\s*$)+)+$";
    private static Regex mailRegEx = new Regex( mail );
  }
}
