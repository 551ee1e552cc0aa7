using System;

namespace Fenvevo.Device.Controllers.DevicePACController.ValueObjects
{
	public class FunctionLoginValue : ICloneable
	{
		/// <summary>
		/// DefaultUserName(User's Name)
		/// </summary>
		private string defaultUserName = null;
		/// <summary>
		/// Both name properties start as null until they are set.
		/// </summary>
		public string DefaultUserName {
			get {
				return this.defaultUserName;
			}

			set {
				this.defaultUserName = value;
			}
		}

		/// <summary>
		/// DefaultUserNameFurigana(Furigana for User's Name)
		/// </summary>
		private string defaultUserNameFurigana = null;
		public string DefaultUserNameFurigana {
			get {
				return this.defaultUserNameFurigana;
			}

			set {
				this.defaultUserNameFurigana = value;
			}
		}

		/// <summary>
		/// Account Code [100000000-999999999]
		/// </summary>
		private string accountCode = "100000000";
		/// <summary>
		/// Kept as a string. The default "100000000" is the lowest value of the documented range.
		/// </summary>
		public string AccountCode {
			get {
				return this.accountCode;
			}

			set {
				this.accountCode = value;
			}
		}

		/// <summary>
		/// Copy Restriction
		/// </summary>
		private Boolean? copyRestriction = true;
		/// <summary>
		/// Each restriction switch also accepts null besides true and false. A new object starts
		/// with every copy, print, fax, send and storing restriction set to true.
		/// </summary>
		public Boolean? CopyRestriction {
			get {
				return this.copyRestriction;
			}

			set {
				this.copyRestriction = value;
			}
		}

		/// <summary>
		/// Copy Restriction (Color)
		/// </summary>
		private Boolean? copyRestrictionColor = true;
		public Boolean? CopyRestrictionColor {
			get {
				return this.copyRestrictionColor;
			}

			set {
				this.copyRestrictionColor = value;
			}
		}

		/// <summary>
		/// Copy Restriction (Full Color)
		/// </summary>
		private Boolean? copyRestrictionFullColor = true;
		public Boolean? CopyRestrictionFullColor {
			get {
				return this.copyRestrictionFullColor;
			}

			set {
				this.copyRestrictionFullColor = value;
			}
		}

		/// <summary>
		/// Printer Restriction
		/// </summary>
		private Boolean? printRestriction = true;
		public Boolean? PrintRestriction {
			get {
				return this.printRestriction;
			}

			set {
				this.printRestriction = value;
			}
		}

		/// <summary>
		/// Printer Restriction (Color)
		/// </summary>
		private Boolean? printRestrictionColor = true;
		public Boolean? PrintRestrictionColor {
			get {
				return this.printRestrictionColor;
			}

			set {
				this.printRestrictionColor = value;
			}
		}

		/// <summary>
		/// FAX/TX Restriction Restriction
		/// </summary>
		private Boolean? faxTXRestriction = true;
		public Boolean? FaxTXRestriction {
			get {
				return this.faxTXRestriction;
			}

			set {
				this.faxTXRestriction = value;
			}
		}

		/// <summary>
		/// Send Restriction
		/// </summary>
		private Boolean? sendRestriction = true;
		public Boolean? SendRestriction {
			get {
				return this.sendRestriction;
			}

			set {
				this.sendRestriction = value;
			}
		}

		/// <summary>
		/// Storing Restriction in Box
		/// </summary>
		private Boolean? storingRestrictionInBox = true;
		public Boolean? StoringRestrictionInBox {
			get {
				return this.storingRestrictionInBox;
			}

			set {
				this.storingRestrictionInBox = value;
			}
		}

		/// <summary>
		/// Storing Restriction in Memory
		/// </summary>
		private Boolean? storingRestrictionInMemory = true;
		public Boolean? StoringRestrictionInMemory {
			get {
				return this.storingRestrictionInMemory;
			}

			set {
				this.storingRestrictionInMemory = value;
			}
		}

		/// <summary>
		/// restrCopyPrintDuplex
		/// </summary>
		private Boolean? restrCopyPrintDuplex = false;
		/// <summary>
		/// Unlike the restrictions above, duplex and eco print start as false.
		/// </summary>
		public Boolean? RestrCopyPrintDuplex {
			get {
				return this.restrCopyPrintDuplex;
			}

			set {
				this.restrCopyPrintDuplex = value;
			}
		}

		/// <summary>
		/// Values are explicit, and Off is 0, so default(CombinationRestriction) equals Off.
		/// </summary>
		public enum CombinationRestriction
		{
			Off = 0,
			Permit_2_1_and_4_1_only = 1,
			Permit_4_1_only = 2,
			// 033's function login dialog's names: its list's items in this order
			OneOnOne = Off,
			TwoOnOne = Permit_2_1_and_4_1_only,
			TwoOnTwo = Permit_4_1_only
		}


		/// <summary>
		/// restrcopyPrintCombination
		/// </summary>
		private CombinationRestriction restrcopyPrintCombination = CombinationRestriction.Off;
		public CombinationRestriction RestrcopyPrintCombination {
			get {
				return this.restrcopyPrintCombination;
			}

			set {
				this.restrcopyPrintCombination = value;
			}
		}

		/// <summary>
		/// restrCopyPrintEcoPrint
		/// </summary>
		private Boolean? restrCopyPrintEcoPrint = false;
		public Boolean? RestrCopyPrintEcoPrint {
			get {
				return this.restrCopyPrintEcoPrint;
			}

			set {
				this.restrCopyPrintEcoPrint = value;
			}
		}

		/// <summary>
		/// It make deep copy of this value and returns it.
		/// </summary>
		/// <returns>copied object</returns>
		public Object Clone()
		{
			// MemberwiseClone gives a shallow copy. It is still an independent copy because every
			// field is a string, a nullable Boolean or an enum, so setting a property on either
			// object never changes the other. A reference-type field added later would be shared
			// between both copies.
			return MemberwiseClone();
		}

	}
}
