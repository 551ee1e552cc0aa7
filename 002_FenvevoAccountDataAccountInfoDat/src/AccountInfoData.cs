using System;
using System.Collections.Generic;
using PropertyCollection = Fenvevo.Core.Framework.Data.PropertyCollection;

namespace Fenvevo.Account.Data.AccountInfoData
{
	/// <summary>What happened to a row of an accounting table, for its event name.</summary>
	public enum EventType
	{
		Insert,
		Update,
		Delete
	}

	/// <summary>
	/// The accounting tables (every constant named TBL_ACC* is one of them), their events and the
	/// text of an account status.
	/// </summary>
	public class AccountInfoDBConstant
	{
		public const string TBL_ACC_DEVICE = "ACC_DEVICE";
		public const string TBL_ACC_MEDIA = "ACC_MEDIA";
		public const string TBL_ACC_MEDIA_LIST = "ACC_MEDIA_LIST";
		public const string TBL_ACC_COUNTERS = "ACC_COUNTERS";
		public const string TBL_ACC_RESTRICTIONS = "ACC_RESTRICTIONS";

		/// <summary>The event of a change to a device's accounting settings or to an account; null for the other tables.</summary>
		public static string GetEventName(string tableName, EventType type)
		{
			string subject;
			if (tableName == TBL_ACC_DEVICE)
				subject = "DEVICE";
			else if (tableName == TBL_ACC_COUNTERS || tableName == TBL_ACC_RESTRICTIONS)
				subject = "ACCOUNT";
			else
				return null;
			string action = type == EventType.Insert ? "NEW" : type == EventType.Update ? "UPDATE" : "DELETE";
			return "EVENT_ACCOUNTING_SETTINGS_DATA_" + action + "_" + subject;
		}

		/// <summary>Status bits of GetAccountStatus: 4 limit reached, 2 warning level reached, else normal.</summary>
		public static string GetAccountStatusByInt(int status)
		{
			if ((status & 4) != 0)
				return "Limit";
			if ((status & 2) != 0)
				return "Warning";
			return "Normal";
		}
	}

	/// <summary>
	/// An accounting entry handed between the cache and its callers: the key values of its row, the
	/// table it belongs to, its column values and the entries of its child rows.
	/// </summary>
	public class ObjectE
	{
		private readonly List<object> ids;
		private readonly PropertyCollection properties;
		private readonly List<ObjectE> innerObjects = new List<ObjectE>();

		public ObjectE(object[] ids)
		{
			this.ids = new List<object>(ids);
			this.properties = new PropertyCollection(ids.Length > 0 && ids[0] != null ? ids[0].ToString() : null);
		}

		public List<object> IDs
		{
			get { return ids; }
		}

		public string TableName { get; set; }

		public PropertyCollection Properties
		{
			get { return properties; }
		}

		public List<ObjectE> InnerObjects
		{
			get { return innerObjects; }
		}
	}

	/// <summary>
	/// The counters and restrictions of one account on one device. GetAccountObject fills each field
	/// from the column of the same name without its underscores.
	/// </summary>
	[Serializable]
	public class Account
	{
		public string DeviceID;
		public string AccountID;
		public string AccountName;
		public string AccountStatus;
		public long? AccountStatusInt;
		public long? PrintTotal;
		public long? PrintFullColor;
		public long? PrintSingleColor;
		public long? PrintMonoColor;
		public long? CopyTotal;
		public long? CopyFullColor;
		public long? CopySingleColor;
		public long? CopyMonoColor;
		public long? ScanTotal;
		public long? ScanCopy;
		public long? ScanFax;
		public long? ScanOther;
		public long? FaxTransmissionPages;
		public long? FaxTransmissionTime;
		public long? FaxReceive;
		public long? Duplex1Sided;
		public long? Duplex2Sided;
		public long? CombineNone;
		public long? Combine2In1;
		public long? Combine4In1;
		public long? PS1;
		public long? PS2;
		public long? PS3;
		public long? PS4;
		public long? PS5;
		public long? PSOther;
		public DateTime? Updated;
		public string PrintTotalR;
		public string PrintFullColorR;
		public string PrintSingleColorR;
		public string CopyTotalR;
		public string CopyFullColorR;
		public string CopySingleColorR;
		public string ScanTotalR;
		public string ScanOtherR;
		public string FaxTransmissionR;
	}
}
