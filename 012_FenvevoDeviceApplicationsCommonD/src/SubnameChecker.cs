/*
 * Accepts a string only if every character, encoded on its own as UTF-8, falls in printable ASCII
 * or one of a fixed set of multi-byte ranges. Each checked value is also written to the debug log
 * as the hex of its UTF-16 bytes.
 */
using System;
using System.Text;
using log4net;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
  public class SubnameChecker : TextBoxValueChecker
  {
    private ILog log = LogManager.GetLogger("fenvevo.log");

    public override String ValueDescription
    {
      get
      {
        return LocalizeManager.GetLocalized( "incorrectValue" );
      }
    }
    public override bool CheckValue( String s )
    {
      bool isValid = false;
      // Length is never negative, so every non-null string reaches the check; an empty string has
      // no characters to reject and passes.
      if ( s.Length >= 0 )
      {
        //for debug
        byte[] unicodeBytes = System.Text.Encoding.Unicode.GetBytes( s );
        log.Debug( "SubnameCheker: CheckValue: " + BitConverter.ToString( unicodeBytes ).Replace( "-", "" ) );
        isValid = ValidateJapaneseString( s );
      }
      return isValid;
    }

    private bool ValidateJapaneseString( string s)
    {
        char[] a = new char[1];
      //Validate the string
      //convert to unicode to arry byte
        foreach (char c in s)
        {
            a[0] = c;
            // Code page 65001 is UTF-8. The bytes are then packed big-endian into one integer, for
            // example the two bytes C3 A9 give 0xC3A9, which is 50089.
            byte[] outBytes = System.Text.Encoding.GetEncoding(65001).GetBytes(a);
            int k = 0;
            for (int i = 0; i < outBytes.Length; i++)
            {
                int t = (outBytes.Length - i) - 1;
                // Each byte is shifted by 8 bits for every byte that follows it; the last byte is
                // added unshifted.
                if (t > 0) k += ((outBytes[i] << (8 * t)));
                else k += ((outBytes[i]));
            }
            //if it is not printable ascii or in the perscraped range 
            if ((k < 32 || k > 127) &&
            (k < 49792 || k > 57279) &&
            (k < 14721152 || k > 14779327) &&
            (k < 15711649 || k > 15711903) &&
            (k < 14844051 || k > 14844052) &&
            (k < 14844056 || k > 14844057) &&
            (k < 14844060 || k > 14844062) &&
            (k != 14844070) && (k != 14844080) &&
            (k < 14844089 || k > 14844090) &&
            (k != 14844588) && (k != 14845090))
            {
                // One character outside every allowed range rejects the whole string at once.
                return false;
            }
        }
        return true;
    }

  }
}
