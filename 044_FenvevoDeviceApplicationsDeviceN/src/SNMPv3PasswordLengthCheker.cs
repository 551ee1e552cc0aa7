namespace Fenvevo.Device.Applications.DeviceNetworkSettings.Gui
{
    /// <summary>
    /// An SNMPv3 password (the SNMPv3 section's two boxes) is at least 8 characters long, as 014's
    /// communication settings ask of it; an empty box passes where the section allows it.
    /// </summary>
    public class SNMPv3PasswordLengthCheker : Fenvevo.Device.Applications.CommonDeviceProperties.TextBoxValueChecker
    {
        private const int MinLength = 8;
        private readonly bool emptyAllowed;

        public SNMPv3PasswordLengthCheker(bool emptyAllowed)
        {
            this.emptyAllowed = emptyAllowed;
        }

        public override string ValueDescription
        {
            get { return Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager.GetLocalized("string_SNMPv3Password"); }
        }

        public override bool CheckValue(string s)
        {
            return (emptyAllowed && s.Length == 0) || s.Length >= MinLength;
        }
    }
}
