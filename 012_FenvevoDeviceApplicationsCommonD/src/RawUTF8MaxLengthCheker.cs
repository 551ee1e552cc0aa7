using System;
using System.Text;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Refuses a value longer than the given number of bytes in UTF-8, the form the device keeps.
    /// </summary>
    public class RawUTF8MaxLengthCheker : TextBoxValueChecker
    {
        private int maxBytes;

        public RawUTF8MaxLengthCheker(int maxBytes)
        {
            this.maxBytes = maxBytes;
        }

        public override string ValueDescription
        {
            get { return String.Format(LocalizeManager.GetLocalized("utf8MaxLength"), maxBytes); }
        }

        public override bool CheckValue(string s)
        {
            return Encoding.UTF8.GetByteCount(s) <= maxBytes;
        }
    }
}
