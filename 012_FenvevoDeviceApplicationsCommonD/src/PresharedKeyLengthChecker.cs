/*
 * Checks only the length of a preshared key, choosing the rule by Format: 0 means MinLength to
 * MaxLength characters, 1 means exactly 64, and any other value means MinLength to 64. The
 * characters themselves are not checked.
 */
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
  /// <summary>
  /// Return true if the string passed to CheckValue() is a valid preshared key.
  /// </summary>
  public class PresharedKeyLengthChecker : TextBoxValueChecker
  {
    int format;
    /// <summary>
    /// Defaults give 8 to 63 characters for format 0; both bounds can be changed through MinLength
    /// and MaxLength.
    /// </summary>
    private int minLength = 8;
    private int maxLength = 63;
    string alternativeMessage;

    public PresharedKeyLengthChecker(int pFormat)
      : this( pFormat, null )
    {
    }

    public PresharedKeyLengthChecker(int pFormat, string pAlternativeMessage)
    {
      format = pFormat;
      alternativeMessage = pAlternativeMessage;
    }

    public int MinLength
    {
      set { minLength = value; }
      get { return minLength; }
    }

    public int MaxLength
    {
      set { maxLength = value; }
      get { return maxLength; }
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

    /// <summary>
    /// A non-null AlternativeMessage replaces the localized default description.
    /// </summary>
    public override string ValueDescription
    {
      get
      {
        if (AlternativeMessage != null)
          return AlternativeMessage;

        return LocalizeManager.GetLocalized("string_preshared_key");
      }
    }

    public override bool CheckValue(string s)
    {
      bool rt;
      if (Format == 0)
      {
        rt = s.Length >= minLength && s.Length <= maxLength;
      }
      else if (Format == 1)
      {
        rt = s.Length == 64;
      }
      else
      {
        // Other formats keep MinLength as the lower bound but a fixed upper bound of 64, so with
        // defaults a 10-character key passes and a 65-character key fails.
        rt = s.Length >= minLength && s.Length <= 64;
      }
      return rt;

    }

  }
}
