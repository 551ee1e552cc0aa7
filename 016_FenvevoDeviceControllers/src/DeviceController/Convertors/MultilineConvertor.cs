using System;
using System.Linq;
using System.Text;
using System.Xml;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// This convertor is used to normalize the multiline format specific for some SNMP
    /// parameters, by replacing character sequence "\r\n" with a "\n" on which case the controller
    /// can represent each line on the client smartly instead of putting everything on a single line.
    /// </summary>
    /// <remarks>
    /// It is not very clear from MIBs but, the representation that is coming from the device is
    /// totally different from the setter behavior (i.e. is asymmetric), the value coming from the device
    /// uses "\r\n" (CRLF) while the setter only accepts "\n" (LF).
    /// This convertor assumes that the NETWORK INFO is initially configured with "\r\n" (CRLF).
    /// </remarks>
    class MultiLineConvertor:IPropertyConvertor
    {
        private KmwsProperty kmwsProperty;

        public void Initialize(XmlNodeList convertorData,KmwsProperty kmwsProperty)
        {
            this.kmwsProperty = kmwsProperty;
        }

        public Object Vo2Ui(Object value)
        {
            try
            {
                if (value is string)
                {
                    StringBuilder builder = new StringBuilder();
                    // Splitting on '\n' leaves any '\r' at the end of each piece; that '\r' is
                    // dropped and a single '\n' is added after each piece but the last.
                    string[] lines = ((string)value).Split('\n');

                    for (int i = 0; i < lines.Length; i++)
                    {
                        // The last piece gets no line break, so a trailing newline in the input is
                        // not doubled and an input without '\n' comes back unchanged.
                        if (i + 1 < lines.Length) builder.Append(lines[i].EndsWith("\r", StringComparison.Ordinal) ? lines[i].Substring(0, lines[i].Length - 1) : lines[i]).Append('\n');
                        else builder.Append(lines[i]);
                    }

                    return builder.ToString();
                }
                else
                {
                    return value;
                }
            }
            catch (Exception e)
            {
                ILog log = LogManager.GetLogger("fenvevo.log");
                // The logged name is another convertor's, so search the log for that text.
                log.Debug("Exception in EncryptionKeyListConvertor.Vo2Ui()", e);
                return null;
            }
        }

        public Object Ui2Vo(Object value)
        {
            try
            {
                // Every '\r' is removed, including a lone one, so only '\n' reaches the device
                // setter.
                return ((value is string) ? ((string)value).Replace("\r", "") : value);
            }
            catch (Exception e)
            {
                ILog log = LogManager.GetLogger("fenvevo.log");
                log.Debug("Exception in EncryptionKeyListConvertor.Ui2Vo()", e);
                return null;
            }
        }
    }

}
