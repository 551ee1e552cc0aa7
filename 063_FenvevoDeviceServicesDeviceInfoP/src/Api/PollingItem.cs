/*
 * Holds the polling setup for one device and polling id: the last poll time, the enable flags and
 * a set of numbered schedules. Schedules come in by explicit index (SetSchedule) or by appending
 * (AddSchedule). ToPollingEntryValueArray spreads them into one PollingEntryValue per schedule,
 * and ToProperties renders them as a Properties tree. The Properties constructor reads that tree
 * back through fromProperties. Index 0 is special: it is the base entry in the PollingEntryValue
 * form.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using log4net;
using ICSharpCode.Core;

namespace Fenvevo.Device.Services.DeviceInfoPolling.Api
{
	public class PollingItem
	{
		/// <summary>
		/// DateTime.MinValue means the item has never been polled, and ToProperties then leaves the
		/// key out.
		/// </summary>
		public DateTime LastPolling = DateTime.MinValue;
		public string DeviceId = null;
		public string PollingId = null;
		
		public bool Enable = false;
		public bool UseDefaultSchedule = false;
		
		/// <summary>
		/// Maps an int index to an ItemSchedule. scheduleMaxIndex is the highest index inserted
		/// since creation or the last clear, and starts at -1 once the map exists. RemoveSchedule
		/// does not lower it.
		/// </summary>
		private Hashtable scheduleMap = null;
		private int scheduleMaxIndex = 0;
		
		public PollingItem(string deviceId, PollingRecord record)
		{
			
			DeviceId = deviceId;
			if (record!=null)
				PollingId = record.PollingId;
		}
		
		public PollingItem(string deviceId, string pollingId)
		{
			DeviceId = deviceId;
			PollingId = pollingId;
		}

		/// <summary>
		/// SetSchedule(pev) passes its id check here because both ids were just copied from pev, so
		/// the schedule is stored under pev.ScheduleIndex.
		/// </summary>
		public PollingItem (PollingEntryValue pev)
		{
			if (pev == null)
				return;
			
			DeviceId = pev.DeviceId;
			PollingId = pev.PollingId;
			LastPolling = pev.LastPolling;
			Enable = pev.Enable;
			UseDefaultSchedule = pev.UseDefaultSchedule;
			SetSchedule(pev);
		}
		
		public PollingItem (ICSharpCode.Core.Properties properties)
		{
			if (properties == null)
				return;
			 
			fromProperties(properties);
		}
		
		/// <summary>
		/// Appends at scheduleMaxIndex + 1. For example, after SetSchedule(3, ...) the next
		/// AddSchedule stores the schedule under 4, even if indexes 0 to 2 are empty.
		/// </summary>
		public bool AddSchedule(ItemSchedule sked)
		{
			if (sked==null)
				return false;
			
			if (scheduleMap==null) {
				scheduleMap = new Hashtable();
				scheduleMaxIndex = -1;
			}
			
			scheduleMaxIndex++;
			scheduleMap.Add(scheduleMaxIndex, sked);
			return true;
		}
		
		/// <summary>
		/// Returns false when the device or polling id differs from this item's. An index that is
		/// already present makes Hashtable.Add throw ArgumentException.
		/// </summary>
		public bool SetSchedule(PollingEntryValue pev)
		{
			if (pev==null)
				return false;
			
			if (DeviceId!=pev.DeviceId || PollingId!=pev.PollingId)
				return false;
			
			ItemSchedule sked = new ItemSchedule(pev.StartTime, pev.EndTime, pev.CycleDuration, 
			                                        pev.CycleUnit);
			
			if (scheduleMap==null) {
				scheduleMap = new Hashtable();
				scheduleMaxIndex = -1;
			}
			
			if (pev.ScheduleIndex > scheduleMaxIndex)
				scheduleMaxIndex = pev.ScheduleIndex;
			scheduleMap.Add(pev.ScheduleIndex, sked);
			return true;
		}

		public bool SetSchedule(int index, ItemSchedule sked)
		{
			if (sked==null)
				return false;
			
			if (scheduleMap==null) {
				scheduleMap = new Hashtable();
				scheduleMaxIndex = -1;
			}
		
			if (index > scheduleMaxIndex)
				scheduleMaxIndex = index;
			scheduleMap.Add(index, sked);
			return true;
		}

		public int ScheduleCount()
		{
			if (scheduleMap==null)
				return 0;
			
			return scheduleMap.Count;
		}

		/// <summary>
		/// Returns null when there is no map, when the index is above the maximum, or when the
		/// Hashtable has no such key.
		/// </summary>
		public ItemSchedule GetSchedule (int index)
		{
			if (scheduleMap==null || index > scheduleMaxIndex)
				return null;
			
			return (ItemSchedule) scheduleMap[index];
		}
		
		public void RemoveSchedule (int index)
		{
			if (scheduleMap == null || index > scheduleMaxIndex)
				return;
			
			scheduleMap.Remove(index);
		}
		
		public void DeleteAllSchedules ()
		{
			if (scheduleMap == null)
				return;
			
			scheduleMap.Clear ();
			scheduleMaxIndex = -1;
		}
		
		/// <summary>
		/// The schedule at key 0 fills the base entry, which is added last with ScheduleIndex 0.
		/// Every other key gets its own copy of the item fields. Keys {0,2,5} give three entries: 2
		/// and 5, then the base. With no schedules, only the base entry is returned, with no
		/// schedule fields set.
		/// </summary>
		public ArrayList ToPollingEntryValueArray()
		{
			ArrayList list = new ArrayList ();
			
			PollingEntryValue pev = new PollingEntryValue ();
			pev.DeviceId = DeviceId;
			pev.PollingId = PollingId;
			pev.LastPolling = LastPolling;
			pev.Enable = Enable;
			pev.UseDefaultSchedule = UseDefaultSchedule;

			if (scheduleMap!=null && scheduleMap.Count>0) {
				ItemSchedule sked = (ItemSchedule) scheduleMap[0];
				if (sked != null) {
					pev.StartTime = sked.StartTime;
					pev.EndTime = sked.EndTime;
					pev.CycleDuration = sked.CycleDuration;
					pev.CycleUnit = sked.CycleUnit;
					pev.CronExpression = sked.CronExpression;
				}
				
				int[] idx = new int[scheduleMap.Count];
				lock (scheduleMap) {
					scheduleMap.Keys.CopyTo(idx, 0);
				}
				
				// Hashtable key order is not sorted, so entries other than the base can come out
				// in any order.
				for (int i=0; i<idx.Length; i++) {
					int k = idx[i];
					if (k==0) {
						continue;
					}
					
					sked = (ItemSchedule) scheduleMap[k];
					
					PollingEntryValue p = new PollingEntryValue ();
					p.DeviceId = DeviceId;
					p.PollingId = PollingId;
					p.LastPolling = LastPolling;
					p.Enable = Enable;
					p.UseDefaultSchedule = UseDefaultSchedule;
					
					p.ScheduleIndex = k;
					p.StartTime = sked.StartTime;
					p.EndTime = sked.EndTime;
					p.CycleDuration = sked.CycleDuration;
					p.CycleUnit = sked.CycleUnit;
					p.CronExpression = sked.CronExpression;
					
					list.Add(p);
				}
			}
			
			pev.ScheduleIndex = 0;
			list.Add (pev);
			return list;
		}
		
		public Properties ToProperties ()
		{
			
			Properties prop = new Properties();
			prop.Set("DeviceId", DeviceId);
			prop.Set("PollingId", PollingId);
			
			if (!DateTime.Equals(LastPolling, DateTime.MinValue)) 
				prop.Set("LastPolling", LastPolling);
			
			prop.Set("Enable", Enable);
			prop.Set("UseDefaultSchedule", UseDefaultSchedule);
			
			if (scheduleMap == null)
				return prop;
			
			// Sorting and then writing under n renumbers the keys without gaps. Keys {0,2,5}
			// become "0", "1", "2", so the original indexes are not kept.
			int[] keys = new int[scheduleMap.Count];
			scheduleMap.Keys.CopyTo(keys, 0);
			Array.Sort(keys);
			for (int n=0; n<keys.Length; n++) {
				ItemSchedule sked = (ItemSchedule) scheduleMap[keys[n]];
				Properties schedProp = new Properties();
				// A cron schedule writes only CronExpression. An interval schedule writes its
				// start, its cycle and, when set, its end.
				if (sked.CronExpression==null) {
				    schedProp.Set("StartTime", sked.StartTime);
				    if (!DateTime.Equals(sked.EndTime, DateTime.MinValue)) 
				        schedProp.Set("EndTime", sked.EndTime);
#pragma warning disable 618
				    schedProp.Set("CycleDuration", sked.CycleDuration);
				    schedProp.Set("CycleUnit", sked.CycleUnit);
#pragma warning restore 618
				} else
					schedProp.Set("CronExpression", sked.CronExpression);
				
				// Schedules are stored in index order under "0", "1", ... with no gaps.
				prop.Set(n.ToString(), schedProp);
			}
			
			return prop;
		}
		
		private void fromProperties (Properties prop)
		{
			if (prop == null)
				return;
			
			DeviceId = prop.Get<string>("DeviceId",null);
			PollingId = prop.Get<string> ("PollingId", null);
			// If either id is missing, every field other than the ids keeps its default and no
			// schedules are read.
			if (DeviceId==null || PollingId==null)
				return;
			
			// default(DateTime) equals DateTime.MinValue, so a LastPolling left out by
			// ToProperties reads back as "never polled".
			LastPolling = prop.Get<DateTime>("LastPolling", default(DateTime));
			Enable = prop.Get<bool> ("Enable", false);
			UseDefaultSchedule = prop.Get<bool> ("UseDefaultSchedule", false);
			
			int skedId = 0;
			// Reads "0", "1", ... until the first missing key. Because the map starts empty,
			// AddSchedule assigns 0, 1, 2 in the same order.
			while (true) {
				Properties skedProp = prop.Get<Properties>(skedId.ToString(), null);
				if (skedProp == null)
					return;
				
				string cronExpr = skedProp.Get<string>("CronExpression", null);
				ItemSchedule sked;
				if (cronExpr == null) {
					DateTime startTime = skedProp.Get<DateTime> ("StartTime", default(DateTime));
					DateTime endTime = skedProp.Get<DateTime> ("EndTime", default(DateTime));
#pragma warning disable 618
					int cycleDuration = skedProp.Get<int>("CycleDuration", 0);
					string cycleUnit = skedProp.Get<string>("CycleUnit", "SECOND");
#pragma warning restore 618
					sked = new ItemSchedule (startTime, endTime, cycleDuration, cycleUnit);
				} else {
					sked = new ItemSchedule (cronExpr);
				}
				
				AddSchedule(sked);
				skedId++;
			}
		}
	}
}
