/*
 * Lists the model group names as string constants on one class, for other code to compare against
 * or pass along. Nothing here parses or validates them.
 */
namespace Fenvevo.Device.Controllers.FirmwareController.ModelHandling
{
    /// <summary>
    /// All members are const strings, so their values are compiled into calling assemblies, and any
    /// edit needs those callers rebuilt.
    /// </summary>
    public class ModelGroupName
    {
        /// <summary>
        /// This value begins with a digit and contains a space, which a C# identifier cannot, so
        /// the member name and its text differ. The same holds for SixthPrinter and the Polaris
        /// entries.
        /// </summary>
        public const string FifthPlusA3 = "5thPlus A3";
        public const string DolphinNet = "DolphinNet";
        public const string DolphinNetPlus = "DolphinNetPlus";
        public const string Cassiopeia = "Cassiopeia";
        public const string Cassiopeia30 = "Cassiopeia30";
        public const string Treasure = "Treasure";
        public const string Falcon4 = "Falcon4";
        public const string Matsuri = "Matsuri";
        public const string Hanabi = "Hanabi";
        public const string Mercury = "Mercury";
        public const string Venus = "Venus";
        public const string Gaia = "Gaia";
        public const string Zeus = "Zeus";
        public const string Discovery30 = "Discovery30";
        public const string Discovery35 = "Discovery35";
        public const string SixthPrinter = "6thPrinter";
        public const string Jupiter = "Jupiter";
        public const string MatsuriHyPAS = "MatsuriHyPAS";
        public const string HanabiHyPAS = "HanabiHyPAS";
        public const string VenusPrinter = "VenusPrinter";
        public const string Venus2 = "Venus2";
        public const string Gaia2 = "Gaia2";
        public const string Mercury2 = "Mercury2";
        public const string Zeus2 = "Zeus2";
        public const string Jupiter2 = "Jupiter2";
        public const string Tomcat = "Tomcat";
        public const string PolarisBasic = "Polaris Basic";
        public const string PolarisHyPAS = "Polaris HyPAS";
        /// <summary>
        /// From here the values contain underscores that the member names drop, so lookups by text
        /// must use these exact strings.
        /// </summary>
        public const string EDiscovery3035 = "EDiscovery_30_35";
        public const string EGeminiPrinter = "EGemini_Printer";
        public const string EGeminiLed = "EGemini_LED";
        public const string ECassiopeia30 = "ECassiopeia30";
        public const string EDolphinNet = "EDolphinNet";
        public const string ETreasure = "ETreasure";
        public const string EGeminiHyPAS = "EGemini_HyPAS";
        public const string EDolphinBasic = "EDolphinBasic";
    }
}
