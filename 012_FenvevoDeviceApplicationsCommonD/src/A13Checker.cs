namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Checks the AppleTalk printer and zone names (044's AppleTalk section): printable ASCII.
    /// </summary>
    public class A13Checker : TextBoxValueCharSetChecker
    {
        public A13Checker()
            : base(CharSets.CharPatterns.A1)
        {
        }
    }
}
