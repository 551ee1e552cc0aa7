/*
 * Writes scanner offset calibration to the device over a plain TCP connection instead of SNMP.
 * ScannerOffsetOp sends the command text that ScannerOffsetValue.ToString builds from an original,
 * a unit, a timing and a center offset. The text selects the unit and then sets two KCFG "SRSV"
 * entries for that original, sub-entry 0 for timing and 1 for center.
 */
using System.Globalization;
using Fenvevo.Core.Adaptors.Tcp;
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Interfaces;
using Fenvevo.Core.Adaptors.Snmp;
using System.Collections;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Core.Adaptors.Printer;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Summary description for ScannerOffsetOp.
    /// </summary>
    public class ScannerOffsetOp : OperatorImpl
    {
        public override string[] GetAdaptorType()
        {
            return new string[] { "Tcp" };
        }

        public override int init(string modelName, int propID)
        {
            // Only the model name is stored; the propID argument is ignored and 0 is always
            // returned.
            this.modelName = modelName;
            return 0;
        }

        public override RequestResult SetProperty(object idparam, object value)
        {
            // Unlike the SNMP operators, an invalid state returns OP_NOT_SUPPORTED rather than
            // null.
            if (!IsValid())
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);

            var scannerOffsetValue = value as ScannerOffsetValue;
            if (scannerOffsetValue == null)
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);

            ITcpAdaptor tcpAdaptor = AdaptorFactory.Instance.GetTcpAdaptor();
            var ret = tcpAdaptor.Connect(new TcpParams((Hashtable) idparam));

            // 0 means connected; any other code yields OP_UNEXPECTED_RESPONSE and nothing is
            // written.
            if (ret == 0)
            {
                // No reply is read; success is returned once the text is written and the
                // connection closed.
                tcpAdaptor.Write(scannerOffsetValue.ToString());
                tcpAdaptor.Disconnect();
            }
            else
            {
                return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return new RequestResult();
        }

    }

    public class ScannerOffsetValue
    {
        private readonly Original original;
        private readonly Unit unit;
        private readonly double timing;
        private readonly double center;

        public enum Original
        {
            Platen = 0,
            DocumentProcessor
        };

        public enum Unit
        {
            mm = 0,
            inch
        };

        public ScannerOffsetValue(Original original, double timing, double center, Unit unit)
        {
            this.original = original;
            this.timing = timing;
            this.center = center;
            this.unit = unit;
        }

        public override string ToString()
        {
            // mm selects "C" and inch selects "I".
            var val = "!R! UNIT " + (unit == 0 ? "C" : "I") + "; ";
            // Millimetre values are divided by 10 and printed with three decimals and a period:
            // Platen, mm, timing 12.5 and center 3 give !R! UNIT C; KCFG "SRSV", 0,0,1.250; KCFG
            // "SRSV", 0,1,0.300; EXIT;
            val += string.Format(@"KCFG ""SRSV"", {0},{1},{2}; ", (int)original, 0,
                                             (unit == 0 ? timing / 10 : timing).ToString("0.000", CultureInfo.GetCultureInfo("en-US").NumberFormat));
            val += string.Format(@"KCFG ""SRSV"", {0},{1},{2}; ", (int)original, 1,
                                             (unit == 0 ? center / 10 : center).ToString("0.000", CultureInfo.GetCultureInfo("en-US").NumberFormat));
            return val + "EXIT;";
        }
    }
}
