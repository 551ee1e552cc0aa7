/*
 * Plain data holders for an accounting device: identity and address fields, accounting and limit
 * settings kept as strings, per-account counters and media entries, plus a separate pair of string
 * lists for paper sizes and media types. Callers fill the fields directly.
 */
using System;
using System.Collections.Generic;

namespace Fenvevo.Account.Data.AccountInfoData
{
	[Serializable]
	public class AccountingDevice
	{
		public string DeviceID = null;
		public string DeviceStatus = null;
		public string DisplayName = null;
		public string HostName = null;
		public string ModelName = null;
		public string BaseModelName = null;
		public string IPAddress = null;
		public string IPAddressForSorting = null;

		/// <summary>
		/// Starts as an empty list, but the setter accepts any list, including null, so readers
		/// can't assume it stays non-null.
		/// </summary>
		public List<Account> AccountsCounters
		{
			get { return accountsCounters; }
			set { accountsCounters = value; }
		}

		private List<Account> accountsCounters = new List<Account>();

		public List<DeviceMedia> Medias
		{
			get { return lstMedia; }
			set { lstMedia = value; }
		}
		
		private List<DeviceMedia> lstMedia = new List<DeviceMedia>();
		
		/// <summary>
		/// The only numeric setting; it defaults to zero while each string field defaults to null.
		/// </summary>
		public int Manage = 0;
		
		public string NumberAccounts = null;
		public string LimitCounterUnit = null;
		public string LimitCounterMax = null;
		public string AccountModeMain = null;
		public string AccountMode = null;
		public string ErrorReport = null;
		public string LimitReport = null;
		public string JobError = null;
		public string JobLimmit = null;
		public string PrintPermittion = null;
		public string CopyCounter = null;
		
		public AccountingDevice()
		{}
	}
	
	public class DeviceMedia
	{
		public string MediaID;
		public string PaperSize;
		public string MediaType;
		
		public DeviceMedia()
		{}
	}
	
	public class DeviceMediaList
	{
		/// <summary>
		/// Both lists start empty rather than null.
		/// </summary>
		public List<string> PaperSizes = new List<string>();
		public List<string> MediaTypes =  new List<string>();
	}
}
