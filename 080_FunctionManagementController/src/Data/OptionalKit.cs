/*
 * Holds the changeable state of one option kit: its type, install status, license mode and trial
 * counters; the short constructor starts a kit as not installed with no license.
 */
using System;

namespace FunctionManagement.Controller.Data
{
    public sealed class OptionalKit : IOptionalKit
	{
		public OptionKitType Type
		{
			get;
			set;
		}

		public OptionKitStatusType Status
		{
			get;
			set;
		}

		public ActivationMode License
		{
			get;
			set;
		}

		public uint RemainingNumberOfTrial
		{
			get;
			set;
		}

		public DateTime? ExpirationDateOfTrial
		{
			get;
			set;
		}

		public OptionalKit(OptionKitType type)
			: this(type, OptionKitStatusType.NotInstalled, ActivationMode.None)
		{
		}

		public OptionalKit(OptionKitType type, OptionKitStatusType status, ActivationMode license)
		{
			Type = type;
			Status = status;
			License = license;
		}

		public override string ToString()
		{
			// ExpirationDateOfTrial is left out of this text.
			return string.Format("{0}; {1}; {2}; {3}", Type, Status, License, RemainingNumberOfTrial);
		}
	}
}
