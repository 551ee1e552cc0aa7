namespace Fenvevo.Device.Applications.AddressBook
{
    /// <summary>A contact of the shared address book as the edit sections see it.</summary>
    public static class PersonalAddress
    {
        /// <summary>The property ids of the internet-fax section (its block of 256, after name, cover page and e-mail).</summary>
        public static class Properties
        {
            public const int IFaxAddress = 0x0401;
            public const int IFaxCommsMode = 0x0402;
            public const int IFaxFileFormat = 0x0403;
            public const int IFaxResolution = 0x0404;
            public const int IFaxPaperSize = 0x0405;
            public const int IFaxTxConnectionType = 0x0406;
        }
    }
}
