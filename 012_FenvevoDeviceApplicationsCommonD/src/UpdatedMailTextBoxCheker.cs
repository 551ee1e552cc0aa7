using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
  /// <summary>
  /// modified from CommonDeviceProperties.MailTextBoxChecker
  /// suited to new mail address check scheme
  /// (i.e, mail address should not be empty and should not begin or end with a space)
  /// </summary>
  public class UpdatedMailTextBoxCheker : TextBoxValueChecker
  {
    bool isEmpty = false;

    public override string ValueDescription
    {
      get
      {
        if ( isEmpty == true )
        {
          return LocalizeManager.GetLocalized("StringCannotBeEmpty");
        }
        else
        {
          return LocalizeManager.GetLocalized("EnterValidMail");
        }
      }
    }

    public override bool CheckValue( string s )
    {
     // Reset on every call, so ValueDescription reflects the most recent check.
     isEmpty = false;
     if (s.Length == 0)
      {
        isEmpty = true;
        return false;
      }
      else
        return s.Length <= 0 || mailRegEx.Match( s.ToLower() ).Success;
    }

    private static String mail = @"^(?! ).*(?<! )$";
    private static Regex mailRegEx = new Regex( mail );
  }
}
