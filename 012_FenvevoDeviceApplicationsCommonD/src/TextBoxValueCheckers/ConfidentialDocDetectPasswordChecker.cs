/*
 * Checks a confidential document detection password: with Format 0 it must be MinLength to
 * MaxLength characters long, 6 to 16 by default, and pass the CharSets pattern check; any other
 * Format fails. The constructor chosen decides whether a pattern or an alternative message is set.
 */
using System;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueCheckers
{
  /// <summary>
  /// Checks the length and the characters of a confidential document detection password.
  /// </summary>
  public class ConfidentialDocDetectPasswordChecker : TextBoxValueChecker
  {
    int format;
    string alternativeMessage;
    /// <summary>
    /// Left at the enum's default value unless the pattern constructor is used.
    /// </summary>
    CharSets.CharPatterns pattern;
    private int minLength = 6;
    private int maxLength = 16;

    public ConfidentialDocDetectPasswordChecker(int pFormat)
      : this( pFormat, null )
    {
    }

    public ConfidentialDocDetectPasswordChecker(int pFormat, string pAlternativeMessage)
    {
      format = pFormat;
      alternativeMessage = pAlternativeMessage;
    }

    public ConfidentialDocDetectPasswordChecker(int pFormat, CharSets.CharPatterns pattern)
    {
      format = pFormat;
      this.pattern = pattern;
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

    public override string ValueDescription
    {
      get
      {
        if (AlternativeMessage != null)
          return AlternativeMessage;

        // The numbers filled into the message are the fixed strings 6 and 16, not the current
        // MinLength and MaxLength.
        return String.Format(LocalizeManager.GetLocalized("messageConfidentialDocDetectPassCheck"), "6", "16");
      }
    }

    public override bool CheckValue(string s)
    {
      bool rt = false;
      if (Format == 0)
      {
        // IsMatchPattern returns an empty string when the text matches, so equality with
        // String.Empty means success; a 5-character password fails before the pattern is checked.
        rt = s.Length >= minLength && s.Length <= maxLength && CharSets.IsMatchPattern(pattern, s) == String.Empty;
      }
      return rt;
    }
  }
}
