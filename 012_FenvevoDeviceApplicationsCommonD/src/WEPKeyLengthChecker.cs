/*
 * Checks only the length of a WEP key against the four entries of ValidLength, 5, 13, 10 and 26 by
 * default, grouped by Format: 0 allows entries 0 and 1, 1 allows entries 2 and 3, and any other
 * value allows all four.
 */
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
  /// <summary>
  /// Return true if the string passed to CheckValue() is a valid WEPKey.
  /// </summary>
  public class WEPKeyLengthChecker : TextBoxValueChecker
  {
    int format;
    /// <summary>
    /// CheckValue reads these by index, so an array set through ValidLength needs at least four
    /// entries in the same grouping.
    /// </summary>
    int[] validLength = { 5, 13, 10, 26 };
    string alternativeMessage;

    public WEPKeyLengthChecker(int pFormat)
      : this( pFormat, null )
    {
    }

    public WEPKeyLengthChecker(int pFormat, string pAlternativeMessage)
    {
      format = pFormat;
      alternativeMessage = pAlternativeMessage;
    }

    public int[] ValidLength
    {
      set { validLength = value; }
      get { return validLength; }
    }


    public int Format
    {
      set { format = value; }
      get { return format; }
    }

    public string AlternativeMessage
    {
      set { alternativeMessage = value; }
      get { return alternativeMessage; }
    }

    public override string ValueDescription
    {
      get
      {
        if (AlternativeMessage != null)
          return AlternativeMessage;

        return LocalizeManager.GetLocalized("string_wep_key");
      }
    }

    public override bool CheckValue(string s)
    {
      bool rt;
      if (Format == 0)
      {
        // With defaults a 13-character key passes in format 0 but fails in format 1, which wants
        // 10 or 26.
        rt = s.Length == validLength[0] || s.Length == validLength[1];
      }
      else if (Format == 1)
      {
        rt = s.Length == validLength[2] || s.Length == validLength[3];
      }
      else
      {
        rt = s.Length == validLength[0] || s.Length == validLength[1] || s.Length == validLength[2] || s.Length == validLength[3];
      }
      return rt;

    }

  }
}
