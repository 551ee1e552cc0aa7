/*
 * UI-side record of one logical printer, holding four string settings that LogicalPrinterConvertor
 * fills from and writes back to the SOAP entries. Init adds the four property names to
 * savePropertiesNames. Equals is a lenient field-by-field match. The nested
 * LogicalPrinterComparison compares two lists position by position using that Equals.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public class LogicalPrinter : BaseDeviceControllerType
    {
        private string bidirectionalPrinting;
        private string port;
        private string startJobString;
        private string endJobString;

        public string BidirectionalPrinting
        {
            get { return bidirectionalPrinting; }
            set { bidirectionalPrinting = value; }
        }

        public string Port
        {
            get { return port; }
            set { port = value; }
        }

        public string StartJobString
        {
            get { return startJobString; }
            set { startJobString = value; }
        }

        public string EndJobString
        {
            get { return endJobString; }
            set { endJobString = value; }
        }

        public override bool Equals(object obj)
        {
            bool isEqual = false;
            if (obj is LogicalPrinter)
            {
                LogicalPrinter logicalPrinter = (LogicalPrinter)obj;
                // Each field matches when it is null or empty on either side, or when both strings
                // are equal by case-sensitive ordinal comparison, and all four fields must match.
                // For example, Port "9100" against null matches, but "9100" against "515" does
                // not. Because blanks match anything, A can equal B and B can equal C while A
                // differs from C.
                isEqual = (string.IsNullOrEmpty(logicalPrinter.BidirectionalPrinting)||string.IsNullOrEmpty(BidirectionalPrinting) || logicalPrinter.BidirectionalPrinting.Equals(BidirectionalPrinting)) &&
                          (string.IsNullOrEmpty(logicalPrinter.Port) ||string.IsNullOrEmpty(Port) || logicalPrinter.Port.Equals(Port)) &&
                          (string.IsNullOrEmpty(logicalPrinter.StartJobString) ||string.IsNullOrEmpty(StartJobString) || logicalPrinter.StartJobString.Equals(StartJobString)) &&
                          (string.IsNullOrEmpty(logicalPrinter.EndJobString) ||string.IsNullOrEmpty(EndJobString) || logicalPrinter.EndJobString.Equals(EndJobString));
            }
            return isEqual;
        }

        protected override void Init()
        {
            savePropertiesNames.Add("BidirectionalPrinting");
            savePropertiesNames.Add("Port");
            savePropertiesNames.Add("StartJobString");
            savePropertiesNames.Add("EndJobString");
        }

        public sealed class LogicalPrinterComparison : List<LogicalPrinter>
        {
            /// <summary>
            /// Two nulls are equal, a single null is not, and different counts are not. Otherwise
            /// each pair at the same index is compared with the first list element's Equals. So
            /// order matters: [A,B] does not equal [B,A].
            /// </summary>
            public static bool Compare(IList firstCollection, IList secondCollection)
            {
                if (firstCollection == null && secondCollection == null) return true;
                if (firstCollection == null || secondCollection == null) return false;
                bool isEquals = true;
                if (firstCollection.Count != secondCollection.Count) return false;
                for (int i = 0; i < firstCollection.Count; i++)
                {
                    if (!firstCollection[i].Equals(secondCollection[i]))
                    {
                        isEquals = false;
                        break;
                    }
                }
                return isEquals;

            }
        }
    }
}
