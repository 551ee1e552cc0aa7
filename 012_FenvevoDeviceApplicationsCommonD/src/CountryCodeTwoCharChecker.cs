/*
 * Accepts exactly two characters that also pass the base class's A25 pattern check, and registers
 * its text box with that base checker on construction.
 */
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
  public class CountryCodeTwoCharChecker : TextBoxValueCharSetChecker
  {
    TextBox textBox;

    public CountryCodeTwoCharChecker( TextBox textBox )
      : base( CharSets.CharPatterns.A25 )
    {
      this.textBox = textBox;
      RegisterTextBox( textBox );
    }

    public override string ValueDescription
    {
      get
      {
        return LocalizeManager.GetLocalized( "enter_2_characters" );
      }
    }

    public override bool CheckValue( string s )
    {
      // The base pattern check runs first; the length rule then rejects a one- or three-character
      // entry even if its characters match.
      return base.CheckValue( s )
        && s.Length == 2
        ;
    }
  }
}
