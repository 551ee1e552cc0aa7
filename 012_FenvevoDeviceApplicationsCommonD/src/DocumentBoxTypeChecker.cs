/*
 * Accepts only the exact box type names user_box, fax_box or subaddress_box; a null or empty value
 * fails.
 */
using System;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
  public class DocumentBoxTypeChecker : TextBoxValueChecker
  {
    public enum BoxKind
    {
      user_box,
      fax_box,
      fax_polling_box
    }

    public override bool CheckValue(String s)
    {
      try
      {
        if (!String.IsNullOrEmpty(s))
        {
          // Enum ToString yields the member name, so these compare against the exact,
          // case-sensitive text user_box and fax_box.
          if ((s == BoxKind.user_box.ToString()) ||
            (s == BoxKind.fax_box.ToString())
            || (s == ("subaddress_box")))
          {
            return true;
          }
          else
          {
            return false;
          }
        }
      }
      catch (Exception)
      {
        // No Exception
      }
      return false;
    }
  }
}
