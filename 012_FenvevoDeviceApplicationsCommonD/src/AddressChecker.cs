namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Checks that a text box holds an address of the given kind (IPv4 or IPv6); an empty value passes
    /// where allowEmpty is set.
    /// </summary>
    public class AddressChecker : TextBoxValueChecker
    {
        private readonly Address kind;
        private readonly bool allowEmpty;

        public AddressChecker(Address kind, bool allowEmpty)
        {
            this.kind = kind;
            this.allowEmpty = allowEmpty;
        }

        public override string ValueDescription
        {
            get { return LocalizeManager.GetLocalized("incorrectValue"); }
        }

        public override bool CheckValue(string s)
        {
            if (string.IsNullOrEmpty(s))
                return allowEmpty;
            return kind == Address.IPv6 ? IPAddressValidator.CheckIsIPv6(s) : IPAddressValidator.CheckIsIPv4(s);
        }
    }
}
