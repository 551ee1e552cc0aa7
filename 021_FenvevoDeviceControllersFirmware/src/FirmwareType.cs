/*
 * Collects fixed display strings naming the firmware components this controller handles. They are
 * exposed as public constants on a sealed class that has no other members.
 */
using Fenvevo.Device.Controllers.FirmwareController.Resources;

namespace Fenvevo.Device.Controllers.FirmwareController
{
    #region FirmwareType
    /// <summary>
    /// Every member is a const, so its string is compiled into each caller, and changing a value
    /// means rebuilding the assemblies that use it. Comparisons against device or file text must
    /// match spaces and case exactly.
    /// </summary>
    public sealed class FirmwareType
    {
        public const string System = "System";
        public const string Fax = "Fax";
        public const string Engine = "Engine";
        public const string Scanner = "Scanner";
        public const string Panel = "Panel";
        public const string Motor = "Motor";
        public const string HighVolt = "HighVolt";
        public const string Mailbox = "Mailbox";
        /// <summary>
        /// From here on several values contain spaces and differ from their identifiers, so code
        /// that matches on text must use the value, not the member name.
        /// </summary>
        public const string Finisher1000 = "Finisher 1000";
        public const string Finisher3000Main = "Finisher 3000 Main";
        public const string SleepCPU = "Sleep CPU";
        public const string OptionalLanguage = "Optional Language";
        public const string Dictionary = "Dictionary";
        public const string Feeder3000 = "Feeder 3000";
        public const string Feeder500 = "Feeder 500";
        public const string Finisher3000Middle = "Finisher 3000 Middle";
        public const string Browser = "Browser";
        public const string DocumentProcessor = "Document Processor";
        public const string Feeder500Ex = "Feeder 500 ex";
        public const string OptionalCassette2 = "Optional Cassette 2";
        public const string OptionalCassette3 = "Optional Cassette 3";
        public const string OptionalCassette4 = "Optional Cassette 4";
        public const string Solution = "Solution";
        public const string SubPanel = "Sub Panel";
        public const string OCR = "OCR";
        public const string CopyColorTable1 = "Copy Color Table 1";
        public const string CopyColorTable2 = "Copy Color Table 2";
        public const string PrinterColorTable1 = "Printer Color Table 1";
        public const string PrinterColorTable2 = "Printer Color Table 2";
    }


    #endregion
}
