namespace Fenvevo.Device.Controllers.DevicePACController.ValueObjects
{
    /// <summary>
    /// The later authentication settings 033's dialogs edit: the network users' registration and
    /// validity (advanced settings), the function login's guest users, and the default and guest
    /// job permissions. A null value is one the dialogs leave as it is.
    /// </summary>
    public partial class SecurityValue
    {
        /// <summary>Copy and print duplex permission (the list's order: off, 2-sided only).</summary>
        public enum DuplexPermitProhibitType : int
        {
            Off = 0,
            Permit2SidedOnly = 1,
            // the guest dialog's names of the same values
            DuplexOff = Off,
            DuplexOnly = Permit2SidedOnly
        }

        /// <summary>Copy and print combine permission (the list's order: off, 2 in 1 and 4 in 1, 4 in 1 only).</summary>
        public enum CombinePermitProhibitType : int
        {
            Off = 0,
            Permit2In1And4In1Only = 1,
            Permit4In1Only = 2,
            CombineOff = Off,
            CombineSmallOnly = Permit2In1And4In1Only,
            CombineSmall4in1and8in1Only = Permit4In1Only
        }

        /// <summary>Copy and print EcoPrint permission (the list's order: off, EcoPrint only).</summary>
        public enum EcoPrintPermitProhibitType : int
        {
            Off = 0,
            PermitEcoPrintOnly = 1,
            EcoPrintOff = Off,
            EcoPrintOnly = PermitEcoPrintOnly
        }

        public bool? RegisterLoginNetworkUser { get; set; }
        public bool? DeleteOldNetworkUser { get; set; }
        public bool? ExpirationSetting { get; set; }
        public int? NetworkUserValidityPeriod { get; set; }

        /// <summary>The function login's first and second guest users.</summary>
        public FunctionLoginValue FunctionLoginValue { get; set; } = new FunctionLoginValue();
        public FunctionLoginValue FunctionLogin2Value { get; set; } = new FunctionLoginValue();

        public bool? PermitPrintBlankAndWhite { get; set; }
        public bool? PermitPrintFullColor { get; set; }
        public bool? PermitCopyBlankAndWhite { get; set; }
        public bool? PermitCopyFullColor { get; set; }
        public bool? PermitCopySingleColor { get; set; }
        public bool? PermitFaxSend { get; set; }
        public bool? PermitSend { get; set; }
        public bool? PermitStoringInBox { get; set; }
        public bool? PermitStoringInMemory { get; set; }
        public DuplexPermitProhibitType? PermitCopyPrintDuplex { get; set; }
        public CombinePermitProhibitType? PermitCopyPrintCombine { get; set; }
        public EcoPrintPermitProhibitType? PermitCopyPrintEcoPrint { get; set; }

        public bool? GuestPermitPrintBlankAndWhite { get; set; }
        public bool? GuestPermitPrintFullColor { get; set; }
        public bool? GuestPermitCopyBlankAndWhite { get; set; }
        public bool? GuestPermitCopyFullColor { get; set; }
        public bool? GuestPermitCopySingleColor { get; set; }
        public bool? GuestPermitFaxSend { get; set; }
        public bool? GuestPermitSend { get; set; }
        public bool? GuestPermitStoringInBox { get; set; }
        public bool? GuestPermitStoringInMemory { get; set; }
        public DuplexPermitProhibitType? GuestPermitCopyPrintDuplex { get; set; }
        public CombinePermitProhibitType? GuestPermitCopyPrintCombine { get; set; }
        public EcoPrintPermitProhibitType? GuestPermitCopyPrintEcoPrint { get; set; }
    }
}
