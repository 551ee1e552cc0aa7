/*
 * Holds the notification status codes as single-bit flags. Each is a distinct power of two, so
 * several can be ORed into one int mask and tested with AND. Display names for statuses sit
 * alongside the flags.
 */
using System.Windows.Forms;
using Fenvevo.Core.Workbench;

namespace Fenvevo.Device.Applications.Notification 
{
    public class NotificationConst
	{
		public const int STATUS_ADD_TONER = 0x1;
		public const int STATUS_ADD_PAPER = 0x2;
		public const int STATUS_LOW_TONER = 0x4;
		public const int STATUS_LOW_PAPER = 0x8;
		public const int STATUS_PAPER_JAM = 0x10;
		public const int STATUS_COVER_OPEN = 0x20;
		public const int STATUS_NEEDS_ATTENTION = 0x40;
		public const int STATUS_NOT_CONNECTED = 0x80;
		public const int STATUS_OFFLINE = 0x100;
		public const int STATUS_CALL_FOR_SERVICE = 0x200;
		public const int STATUS_REPLACE_MK = 0x400;
        /// <summary>
        /// TONER_LEVEL takes the next bit after STATUS_REPLACE_MK, so it can share a mask with the
        /// status flags.
        /// </summary>
        public const int TONER_LEVEL = 0x800;
		/// <summary>
		/// 0xfff sets the low twelve bits, which equals every flag from 0x1 through 0x800 ORed
		/// together.
		/// </summary>
		public const int STATUS_ALL = 0xfff;
		public const string STATUS_NAME_PAPER_JAM = "Paper Jam";
		public const string STATUS_NAME_COVER_OPEN = "Cover Open";
		public const string STATUS_NAME_ADD_TONER = "Add Toner";
		public const string STATUS_NAME_ADD_PAPER = "Add Paper";
		public const string STATUS_NAME_OFFLINE = "Offline";
		public const string STATUS_NAME_NEEDS_ATTENTION = "Needs Attention";
		public const string STATUS_NAME_LOW_TONER = "Low Toner";
		public const string STATUS_NAME_LOW_PAPER = "Low Paper";
		public const string STATUS_NAME_NOT_CONNECTED =  "Not Connected";
		public const string STATUS_NAME_CALL_FOR_SERVICE = "Call for service";
		public const string STATUS_NAME_REPLACE_MK = "Replace MK";
		/// <summary>
		/// Configuring and Upgrading have names but no matching bit flag in this class.
		/// </summary>
		public const string STATUS_NAME_CONFIGURING = "Configuring";
		public const string STATUS_NAME_UPGRADING = "Upgrading";
	}
}
