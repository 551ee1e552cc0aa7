/*
 * Schedules and runs reads of device properties. Polling records define which properties to read
 * and on what cycle; they come from a cache of default records, or from PollingMemoryDB with
 * workspace settings laid over them. Per-device polling items are built from PollingMemoryDB
 * entries, and each enabled item becomes a scheduler job named "deviceId:pollingId". The Refresh
 * methods and SubmitDevice get a controller, call doPolling to read a record's properties, and
 * write the resulting ObjectEntry to DeviceInfoMemoryDB; InvalidDeviceException and
 * ConnectException set the device status to "Not Connected". SubmitDevice stops a device's jobs
 * first and restarts them in its finally block, so the default items it saves are scheduled by
 * that restart.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using Fenvevo.Core.Services.Scheduler;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController;
using Fenvevo.Device.Data.DeviceInfoData;
using Fenvevo.Device.Services.DeviceConnection;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using Fenvevo.Device.Services.DeviceInfoPolling.Api;
using Fenvevo.Device.Services.FirmwareUpgradeService.Models.Exceptions;
using log4net;

namespace Fenvevo.Device.Services.DeviceInfoPolling {
	public class PollingManager {
		private ILog logger = LogManager.GetLogger("fenvevo.log");
        private const string WORKSPACE_POLLING_SETTINGS = "POLLING_SETTINGS";
        /// <summary>
        /// Cache of PollingRecord objects keyed by polling id, handed in by the caller.
        /// GetPollingRecord checks it before the database, SubmitDevice reads the PID_INIT record
        /// from it, and saveDefaultPolling creates items from it. Adds and removals in
        /// SavePollingRecord are done under lock on the table itself. It stays null with the
        /// parameterless constructor, so record lookups then go to PollingMemoryDB only.
        /// </summary>
        private Hashtable defaultRecords = null;
        /// <summary>
        /// Work queue sized by threadCount and passed to every scheduled PollingJob under the
        /// "polling-queue" key. It is null when the parameterless constructor is used, and
        /// schedulePolling then leaves that key out of the job map.
        /// </summary>
        private PollingQueue     pqueue  = null;
        /// <summary>
        /// Created empty by the two-argument constructor and left null by the parameterless one.
        /// </summary>
        public  ArrayList SkipPrimaryNicChangedEventArray = null ;
		
		/// <summary>
		/// Leaves defaultRecords, pqueue and SkipPrimaryNicChangedEventArray null, which changes
		/// how GetPollingRecord and schedulePolling behave.
		/// </summary>
		public PollingManager() {}
		
		public PollingManager(Hashtable recordTable, int threadCount) {
			this.defaultRecords = recordTable;
			this.pqueue = new PollingQueue(this, threadCount);
			this.SkipPrimaryNicChangedEventArray = new ArrayList();
		}

        /// <summary>
        /// Returns false for null ids, and also when GetPollingItem finds no item or more than one,
        /// because GetPollingItem only returns a single exact match.
        /// </summary>
        public bool IsEnable(string deviceId, string pollingId) {
            if (deviceId != null && pollingId != null) {
                PollingItem item = this.GetPollingItem(deviceId, pollingId);
                if (item != null) return item.Enable;
            }
            return false;
        }

        /// <summary>
        /// Looks up the record through GetPollingRecord, so the Enable value already has any
        /// workspace override applied to it.
        /// </summary>
        public bool IsEnable(string pollingId) {
            if (pollingId != null) {
                PollingRecord record = this.GetPollingRecord(pollingId);
                if (record != null) return record.Enable;
            }
            return false;
        }

		/// <summary>
		/// Deletes the scheduler job "deviceId:pollingId" for each matching item; a null pollingId
		/// is passed on to GetPollingItems, as SubmitDevice does to stop all of a device's jobs.
		/// This removes only the repeat job name, not the ":Immediate" one made by schedulePolling.
		/// </summary>
		public void Stop(string deviceId, string pollingId) {
            ArrayList itemArray = this.GetPollingItems(deviceId, pollingId);
			foreach (PollingItem item in itemArray) {
				if (item != null) {
					try {
						// The exception is swallowed for each item on its own, so a job that is
						// already gone does not stop the loop from deleting the rest.
						SchedulerManagerFactory.GetSchedulerManager().DeleteJob(item.DeviceId + ":" + item.PollingId);
					} catch (Exception) {}
				}
			}
		} // void Stop(...)

		/// <summary>
		/// Reschedules every matching item through schedulePolling, which skips disabled items and
		/// items whose record cannot be found. Failures are ignored one item at a time.
		/// </summary>
		public void Start(string deviceId, string pollingId, bool startImmediately) {
            ArrayList itemArray = this.GetPollingItems(deviceId, pollingId);
			foreach (PollingItem item in itemArray) {
				if (item != null) {
					try {
						// Exceptions from the scheduler, for example when a job of that name is
						// scheduled again, are dropped here, so Start can be called again without
						// stopping first.
						this.schedulePolling(item, startImmediately);
					} catch (Exception) {}
				}
			}
		} // void Start(...)

		/// <summary>
		/// Pauses the repeat job "deviceId:pollingId" of each matching item; Resume uses the same
		/// name to undo it.
		/// </summary>
		public void Suspend(string deviceId, string pollingId) {
            ArrayList itemArray = this.GetPollingItems(deviceId, pollingId);
			foreach (PollingItem item in itemArray) {
				if (item != null) {
					try {
						SchedulerManagerFactory.GetSchedulerManager().PauseJob(item.DeviceId + ":" + item.PollingId);
					} catch (Exception) {}
				}
			}
		} // void Suspend(...)

		public void Resume(string deviceId, string pollingId) {
            ArrayList itemArray = this.GetPollingItems(deviceId, pollingId);
			foreach (PollingItem item in itemArray) {
				if (item != null) {
					try {
						SchedulerManagerFactory.GetSchedulerManager().ResumeJob(item.DeviceId + ":" + item.PollingId);
					} catch (Exception) {}
				}
			}
		} // void Resume(...)

		// refresh a designated property or properties of managed devices.
		public void Refresh(string deviceId, string pollingId) {
			// With a null deviceId the method does nothing, and nothing is logged.
			if (deviceId != null) 
            {
                // submit polling if needed.
                try {
                    // The handle is used only for its Controller. A null controller ends the
                    // refresh quietly, without changing the device status.
                    AccessHandle accessHandle = DeviceConnection.DeviceConnection.Instance.RequestAccess(deviceId, AccessMode.READ_ONLY);
                    if (accessHandle.Controller == null) return;

                    // When pollingId is given, the record is polled directly, whether or not the
                    // device has an item for it and whether that item is enabled.
                    if (pollingId != null) 
                    {
                        PollingRecord record = this.GetPollingRecord(pollingId);
                        if (record != null) 
                        {
                            ObjectEntry device = this.doPolling(deviceId, record.Properties, accessHandle.Controller);
                            DeviceInfoMemoryDB.UpdateDeviceInfoEntry(device);
                        }
                    } 
                    else 
                    {
                        // With no pollingId, every item of the device is polled. Unlike
                        // RefreshPollingItem, disabled items are not skipped here.
                        ArrayList itemArray = this.GetPollingItems(deviceId, pollingId);
                        foreach (PollingItem item in itemArray) 
                        {
                            PollingRecord record = null;
                            if (item == null) {
                              continue;
                            }
                            record = this.GetPollingRecord(item.PollingId);
                            if (record != null) 
                            {
                                ObjectEntry device = this.doPolling(deviceId, record.Properties, accessHandle.Controller);
                                DeviceInfoMemoryDB.UpdateDeviceInfoEntry(device);
                            }
                        } // foreach polling
                    }
                } 
                catch (AccessDeniedException e)
                {
                    if (logger.IsDebugEnabled) {
                        logger.Debug("PollingManager.Refresh(" + deviceId + ", " + pollingId + "): Exception caught.", e);
                    }
                } 
                catch (InvalidDeviceException e)
                {
                    if (logger.IsDebugEnabled) {
                        logger.Debug("PollingManager.Refresh(" + deviceId + ", " + pollingId + "): Exception caught.", e);
                    }
                    // SetDeviceStatus rethrows its own failures, so an error while writing the
                    // status leaves this catch block and reaches the caller.
                    SetDeviceStatus(deviceId, "Not Connected");
                }
                catch (ConnectException e)
                {
                    if (logger.IsDebugEnabled) {
                        logger.Debug("PollingManager.Refresh(" + deviceId + ", " + pollingId + "): Exception caught.", e);
                    }
                    SetDeviceStatus(deviceId, "Not Connected");
                }
                catch (Exception e) 
                {
                    if (logger.IsDebugEnabled) {
                        logger.Debug("PollingManager.Refresh(" + deviceId + ", " + pollingId + "): Exception caught.", e);
                    }
                }
			} // if (deviceId != null)
		}

        /// <summary>
        /// Same flow as the pollingId overload, but with a record the caller already holds, so
        /// neither the cache nor the database is consulted for it.
        /// </summary>
        public void Refresh(string deviceId, PollingRecord record) 
        {
			if (record != null && deviceId != null) 
            {
                // submit polling if needed.
                try {
                    AccessHandle accessHandle = DeviceConnection.DeviceConnection.Instance.RequestAccess(deviceId, AccessMode.READ_ONLY);
                    // A null controller returns without polling; an InvalidDeviceException or
                    // ConnectException below marks the device "Not Connected" instead.
                    if (accessHandle.Controller == null) return;

                    ObjectEntry device = this.doPolling(deviceId, record.Properties, accessHandle.Controller);
                    DeviceInfoMemoryDB.UpdateDeviceInfoEntry(device);
                } 
                catch (AccessDeniedException e)
                {
                    if (logger.IsDebugEnabled) {
                        logger.Debug("PollingManager.Refresh(" + deviceId + ", " + record.PollingName + "): Exception caught.", e);
                    }
                } 
                catch (InvalidDeviceException e)
                {
                    if (logger.IsDebugEnabled) {
                        logger.Debug("PollingManager.Refresh(" + deviceId + ", " + record.PollingName + "): Exception caught.", e);
                    }
                    SetDeviceStatus(deviceId, "Not Connected");
                }
                catch (ConnectException e)
                {
                    if (logger.IsDebugEnabled) {
                        logger.Debug("PollingManager.Refresh(" + deviceId + ", " + record.PollingName + "): Exception caught.", e);
                    }
                    SetDeviceStatus(deviceId, "Not Connected");
                }
                catch (Exception e) 
                {
                    if (logger.IsDebugEnabled) {
                        logger.Debug("PollingManager.Refresh(" + deviceId + ", " + record.PollingName + "): Exception caught.", e);
                    }
                }
			} // if (deviceId != null)
		} // void Refresh(...)

        /// <summary>
        /// Polls only enabled items, reads each item's record fresh through GetPollingRecord, and
        /// writes one DeviceInfoMemoryDB update per record. Both ids are required.
        /// </summary>
        public void RefreshPollingItem(string deviceId, string pollingId)
        {
			if (deviceId == null || pollingId == null) {
			  return;
			}
            // submit polling if needed.
            try {
                AccessHandle accessHandle = DeviceConnection.DeviceConnection.Instance.RequestAccess(deviceId, AccessMode.READ_ONLY);
                if (accessHandle.Controller == null) return;

                // All items share the single access handle taken above, so one failure to get
                // access skips the whole refresh.
                ArrayList itemArray = this.GetPollingItems(deviceId, pollingId);
                foreach (PollingItem item in itemArray) 
                {
                    PollingRecord record = null;
                    if (item == null) {
                      continue;
                    }
                    if (!item.Enable) {
                        continue;
                    }
                    record = this.GetPollingRecord(item.PollingId);
                    if (record != null) 
                    {
                        ObjectEntry device = this.doPolling(deviceId, record.Properties, accessHandle.Controller);
                        DeviceInfoMemoryDB.UpdateDeviceInfoEntry(device);
                    }
                } // foreach polling
            } 
            catch (AccessDeniedException e)
            {
                if (logger.IsDebugEnabled) {
                    logger.Debug("PollingManager.RefreshPollingItem(" + deviceId + ", " + pollingId + "): Exception caught.", e);
                }
            } 
            catch (InvalidDeviceException e)
            {
                if (logger.IsDebugEnabled) {
                    logger.Debug("PollingManager.RefreshPollingItem(" + deviceId + ", " + pollingId + "): Exception caught.", e);
                }
                SetDeviceStatus(deviceId, "Not Connected");
            }
            catch (ConnectException e)
            {
                if (logger.IsDebugEnabled) {
                    logger.Debug("PollingManager.RefreshPollingItem(" + deviceId + ", " + pollingId + "): Exception caught.", e);
                }
                SetDeviceStatus(deviceId, "Not Connected");
            }
            catch (Exception e) 
            {
                if (logger.IsDebugEnabled) {
                    logger.Debug("PollingManager.RefreshPollingItem(" + deviceId + ", " + pollingId + "): Exception caught.", e);
                }
            }
        }
        
        /// <summary>
        /// Returns raw values keyed by integer property id, while doPolling keys by property name.
        /// Nothing is written to DeviceInfoMemoryDB. The result is null on null input, when the
        /// record has no Properties table, when the controller is null, or when access fails;
        /// otherwise it may be empty or partial.
        /// </summary>
        public Hashtable PollProperties(string deviceId, PollingRecord record) {
			if (record != null && deviceId != null) 
            {
                if (record.Properties == null) {
                    return null;
                }
                
                // submit polling if needed.
                try {
                    AccessHandle accessHandle = DeviceConnection.DeviceConnection.Instance.RequestAccess(deviceId, AccessMode.READ_ONLY);
                    if (accessHandle.Controller == null) return null;

                    // The record's Properties keys must be boxed ints, because the foreach below
                    // casts each key to int.
                    Hashtable pollingData = new Hashtable(record.Properties.Count);
                    foreach (int propertyId in record.Properties.Keys) {
                        try {
                            RequestResult result = (RequestResult)accessHandle.Controller.GetProperty(propertyId);
                            // Properties whose result value is null are left out, so callers
                            // cannot tell a null value apart from a property that failed.
                            if (result.getValue() !=null) pollingData.Add(propertyId, result.getValue());
                        } catch ( DeviceControllerTimeoutException e) {
                            if (logger.IsDebugEnabled) {
                                logger.Debug("PollingManager.PollProperties(" + deviceId + ", " + record.PollingName + "): Timeout exception caught.", e);
                            }
                            SetDeviceStatus(deviceId, "Not Connected");
                            // On a timeout the loop stops, so later properties are not read, and
                            // the values gathered so far are still returned.
                            break;
                        } catch (Exception e) {
                            // Any other per-property failure is logged and skipped, and polling
                            // goes on with the next id.
                            if (logger.IsDebugEnabled) {
                                logger.Debug("PollingManager.PollProperties(" + deviceId + ", " + record.PollingName + "): Exception caught for " + DeviceProperty.GetPropertyName(propertyId) + ".", e);
                            }
                        }
                    } // foreach propertyId
                    
                    return pollingData;

                } 
                catch (AccessDeniedException e)
                {
                    if (logger.IsDebugEnabled) {
                        logger.Debug("PollingManager.PollProperties(" + deviceId + ", " + record.PollingName + "): Exception caught.", e);
                    }
                    return null;
                } 
                catch (InvalidDeviceException e)
                {
                    if (logger.IsDebugEnabled) {
                        logger.Debug("PollingManager.PollProperties(" + deviceId + ", " + record.PollingName + "): Exception caught.", e);
                    }
                    SetDeviceStatus(deviceId, "Not Connected");
                    return null;
                }
                catch (ConnectException e)
                {
                    if (logger.IsDebugEnabled) {
                        logger.Debug("PollingManager.PollProperties(" + deviceId + ", " + record.PollingName + "): Exception caught.", e);
                    }
                    SetDeviceStatus(deviceId, "Not Connected");
                    return null;
                }
                catch (Exception e) 
                {
                    if (logger.IsDebugEnabled) {
                        logger.Debug("PollingManager.PollProperties(" + deviceId + ", " + record.PollingName + "): Exception caught.", e);
                    }
                    return null;
                }
			} // if (deviceId != null)
            return null;
		} // Hashtable PollProperties(...)
		
        /**
         * This method write nic status to database, It should be called when other status
         * is changed.
         * So All status value will be stored in the database. 
         */
        public bool SetDeviceStatus(string deviceId, string status) {
            // Builds an ObjectEntry holding only the status property and sends it to
            // UpdateDeviceInfoEntry. Returns false only for null arguments; database failures are
            // logged and rethrown, not turned into false.
            if (deviceId == null || status == null) return false;
            try 
            {
                ObjectEntry device = new ObjectEntry(deviceId);
                device.Properties.Add(DeviceProperty.GetPropertyName(DeviceProperty.DEVICE_STATUS), status);
                DeviceInfoMemoryDB.UpdateDeviceInfoEntry(device);
            }
            catch (Exception e)
            {
                if (logger.IsDebugEnabled) {
                    logger.Debug("PollingManager.SetDeviceStatus(" + deviceId + "): Unable to set status to " + status + ".", e);
                }
                throw e;
            }
            return true;
        } // bool SetDeviceStatus(...)

        /// <summary>
        /// Splits the item into PollingEntryValue rows and saves them one by one; a failure returns
        /// false after any earlier rows in the loop have already been saved.
        /// </summary>
        public bool SavePollingItem(PollingItem item) {
            if (item == null) return false;
            // A null value array is treated as a failure, the same as a null item.
            ArrayList itemValues = item.ToPollingEntryValueArray();
            if (itemValues == null) return false;
            try {
                foreach (PollingEntryValue value in itemValues) {
                    PollingMemoryDB.SavePollingEntry(value);
                }
            } catch (DBConcurrencyException e) {
                logger.Error("PollingManager.SavePollingItem(" + item.DeviceId + "): DBConcurrencyException caught.", e);
                return false;
            } catch (Exception e) {
                logger.Error("PollingManager.SavePollingItem(" + item.DeviceId + "): Exception caught.", e);
                return false;
            }
            return true;
        } // bool SavePollingItem(...)
        
        public void DeletePollingItem(string deviceId, string pollingId) {
            // Stop polling item first.
            this.Stop(deviceId, pollingId);
            // Stop runs first because it finds jobs by reading the entries from PollingMemoryDB;
            // after this delete it would find nothing and the scheduled job would be left in
            // place.
            PollingMemoryDB.DeletePollingEntry(deviceId, pollingId);
        }
        
        /// <summary>
        /// PollingMemoryDB can return several entries for one device and polling pair, one per
        /// schedule. They are grouped under the key "deviceId:pollingId": the first entry creates
        /// the PollingItem and later ones are added with SetSchedule. Null ids are passed straight
        /// through as the lookup filter. The result comes from a Hashtable, so its order is not
        /// fixed.
        /// </summary>
        public ArrayList GetPollingItems(string deviceId, string pollingId) {
			ArrayList entryArray = null;
			entryArray = PollingMemoryDB.GetPollingEntries(deviceId, pollingId);

			Hashtable itemTable = new Hashtable();
			foreach (PollingEntryValue entry in entryArray) {
				PollingItem item = (PollingItem)itemTable[entry.DeviceId + ":" + entry.PollingId];
				if (item == null) {
					item = new PollingItem(entry);
					itemTable.Add(entry.DeviceId + ":" + entry.PollingId, item);
				} else {
					item.SetSchedule(entry);
				}
			}

			return new ArrayList(itemTable.Values);
        } // ArrayList GetPollingItems(...)
        
        /// <summary>
        /// Returns a match only when the lookup produces exactly one item; zero or several give
        /// null.
        /// </summary>
        public PollingItem GetPollingItem(string deviceId, string pollingId) {
            if (deviceId == null || pollingId == null) return null;
            
            ArrayList itemArray = this.GetPollingItems(deviceId, pollingId);
            if (itemArray != null && itemArray.Count == 1) {
                return (PollingItem)itemArray[0];
            }
            return null;
        } // PollingItem GetPollingItem(...)
        
        // save polling record.
        public bool SavePollingRecord(PollingRecord record) {
            // Writes in three places in order: workspace settings, polling data, and properties
            // when PropertyHasBeenSet. The properties are deleted and saved again, so ids missing
            // from the new table are dropped.
            if (record == null) return false;
            this.UpdateRecordInWorkspaceXML(record);
			PollingMemoryDB.SavePollingData(record);
			if (record.PropertyHasBeenSet) {
				PollingMemoryDB.DeletePollingProperties(record.PollingId);
				PollingMemoryDB.SavePollingProperties(record.PollingId, record.Properties);
			} // if property has been set.
			if (this.defaultRecords != null) {
				// A cached default record is removed before it is reloaded. GetPollingRecord
				// returns the cached object first, so without the removal it would hand back the
				// stale instance instead of rebuilding it from the database.
				if (defaultRecords.ContainsKey(record.PollingId)) {
                    lock(defaultRecords) {
                        defaultRecords.Remove(record.PollingId);
                    } // lock(defaultRecords)
                    // Between the two locks the key is missing, so a GetPollingRecord running at
                    // the same moment falls back to the database. If the rebuilt record is null,
                    // the entry stays removed.
                    PollingRecord newRecord = this.GetPollingRecord(record.PollingId);
                    lock(defaultRecords) {
                        if (newRecord != null) defaultRecords.Add(record.PollingId, newRecord);
                    } // lock(defaultRecords)
				} // if (defaultRecords.ContainsKey(record.PollingId))
			} // if (this.defaultRecords != null)
            return true;
        } // bool SavePollingRecord(record)

        // get polling record
        private ArrayList GetPollingRecords()
		{
			ArrayList recordArray = null;
			ArrayList propertiesArray = null;
			// Every data row gets the full properties list from GetPollingProperties(null), and it
			// is handed to each PollingRecord constructor. The workspace overlay is not applied
			// here.
			recordArray = PollingMemoryDB.GetPollingData();
			propertiesArray = PollingMemoryDB.GetPollingProperties(null);
			ArrayList records = new ArrayList();
			//assemble
			for (int index = 0; index < recordArray.Count; index++) 
			{
				PollingDataValue dataValue = null;
				PollingRecord record = null;
				dataValue = (PollingDataValue)recordArray[index];
				record = new PollingRecord(dataValue, propertiesArray);
				records.Add(record);
			}
			return records;
        } // ArrayList GetPollingRecord(record)

        // get polling record
        public Hashtable GetPollingRecordsFromTable()
        {
			ArrayList recordArray = null;
			ArrayList propertiesArray = null;
			// Same assembly as GetPollingRecords, keyed by PollingId. Hashtable.Add throws
			// ArgumentException if two data rows share a PollingId, and no workspace overlay is
			// applied.
			recordArray = PollingMemoryDB.GetPollingData();
			propertiesArray = PollingMemoryDB.GetPollingProperties(null);
			Hashtable records = new Hashtable();
			//assemble
			for (int index = 0; index < recordArray.Count; index++) 
			{
				PollingDataValue dataValue = null;
				PollingRecord record = null;
				dataValue = (PollingDataValue)recordArray[index];
				record = new PollingRecord(dataValue, propertiesArray);
                records.Add(dataValue.PollingId, record);
			}
			return records;
        }

        // get polling record
        public PollingRecord GetPollingRecord(string pollingId)
        {
            // Cached default records win over the database. In both paths
            // UpdateRecordFromWorkspaceXML then lays workspace values over the fields, so
            // workspace settings take priority over stored data.
            if (pollingId == null) return null;
            
            PollingRecord record = null;
            if (this.defaultRecords != null) {
                record = (PollingRecord)defaultRecords[pollingId];
                if (record != null) {
                    // This changes the shared cached object in place, so every holder of that
                    // record sees the workspace values.
                    this.UpdateRecordFromWorkspaceXML(record);
                    return record;
                }
            } // if (this.defaultRecords != null)
            
			PollingDataValue dataValue = null;
			ArrayList propertiesArray = null;
			dataValue = PollingMemoryDB.GetPollingData(pollingId);
			propertiesArray = PollingMemoryDB.GetPollingProperties(pollingId);
			//assemble
			record = new PollingRecord(dataValue, propertiesArray);
            this.UpdateRecordFromWorkspaceXML(record);
            return record;
        } // PollingRecord GetPollingRecord(record)
        
        /// <summary>
        /// Each Get uses the record's current value as its default, so fields missing from the
        /// workspace keep their database or cached value. A missing settings group or record entry
        /// returns with no change, and exceptions are logged, not thrown.
        /// </summary>
        private void UpdateRecordFromWorkspaceXML(PollingRecord record) {
            try {
                if (record == null) return;
                ICSharpCode.Core.Properties allPollingRecords = ICSharpCode.Core.PropertyService.Get(WORKSPACE_POLLING_SETTINGS, (ICSharpCode.Core.Properties) null);
                if (allPollingRecords == null) return;
                ICSharpCode.Core.Properties pollingRecord = allPollingRecords.Get(record.PollingId, (ICSharpCode.Core.Properties) null);
                if (pollingRecord == null) return;

                record.PollingDesc = pollingRecord.Get("PollingDesc", record.PollingDesc);
                record.PollingName = pollingRecord.Get("PollingName", record.PollingName);
                record.Enable = pollingRecord.Get("Enable", record.Enable);
                record.StartTime = pollingRecord.Get("StartTime", record.StartTime);
                record.EndTime = pollingRecord.Get("EndTime", record.EndTime);
                record.CycleDuration = pollingRecord.Get("CycleDuration", record.CycleDuration);
                record.CycleUnit = pollingRecord.Get("CycleUnit", record.CycleUnit);
                record.CronExpression = pollingRecord.Get("CronExpression", record.CronExpression);
                
            } catch (Exception anyE) {
                logger.Error("PollingManager.UpdateRecordFromWorkspaceXML.Exception.Message: " + anyE.Message);
                logger.Error("PollingManager.UpdateRecordFromWorkspaceXML.Exception.StackTrace: " + anyE.StackTrace);
            }
        }

        private void UpdateRecordInWorkspaceXML(PollingRecord record) {
            try {
                if (record == null) return;
                // Missing groups are created empty, so the first save of a record makes both the
                // POLLING_SETTINGS group and the entry for its id. All eight fields are written on
                // every save.
                ICSharpCode.Core.Properties allPollingRecords = ICSharpCode.Core.PropertyService.Get(WORKSPACE_POLLING_SETTINGS, new ICSharpCode.Core.Properties());
                if (allPollingRecords == null) allPollingRecords = new ICSharpCode.Core.Properties();
                ICSharpCode.Core.Properties pollingRecord = allPollingRecords.Get(record.PollingId, new ICSharpCode.Core.Properties());
                if (pollingRecord == null) pollingRecord = new ICSharpCode.Core.Properties();

                pollingRecord.Set("PollingDesc", record.PollingDesc);
                pollingRecord.Set("PollingName", record.PollingName);
                pollingRecord.Set("Enable", record.Enable);
                pollingRecord.Set("StartTime", record.StartTime);
                pollingRecord.Set("EndTime", record.EndTime);
                pollingRecord.Set("CycleDuration", record.CycleDuration);
                pollingRecord.Set("CycleUnit", record.CycleUnit);
                pollingRecord.Set("CronExpression", record.CronExpression);
                
                allPollingRecords.Set(record.PollingId, pollingRecord);

                // The whole group is set back through PropertyService, so the new entry replaces
                // any earlier one for this id.
                ICSharpCode.Core.PropertyService.Set(WORKSPACE_POLLING_SETTINGS, allPollingRecords);
            } catch (Exception anyE) {
                logger.Error("PollingManager.UpdateRecordInWorkspaceXML.Exception.Message: " + anyE.Message);
                logger.Error("PollingManager.UpdateRecordInWorkspaceXML.Exception.StackTrace: " + anyE.StackTrace);
            }
        }
        
        /// <summary>
        /// Registers a discovered device. The steps are: check access; stop all of its jobs; build
        /// a controller from the discovery model; read the PID_INIT record's properties; fill gaps
        /// from the discovery data; store the entry and connection info; save default items. The
        /// finally block restarts the device's jobs on every path after the access check, including
        /// failures.
        /// </summary>
        public void SubmitDevice(DiscoveryData ddata) {
			if (ddata == null) return;
            if (logger.IsDebugEnabled) logger.Debug("PollingManager.SubmitDevice(" + ddata.DeviceId + ")");
            if (string.IsNullOrEmpty(ddata.DeviceId)) return;

			// Ends up true only when RequestAccess throws something other than
			// AccessDeniedException, InvalidDeviceException or ConnectException. A successful call
			// or either of the last two leaves it false; AccessDeniedException returns early.
			bool connectionRetryRequired = false;
			AccessHandle accessHandle = null;
			Exception cachedException = null;
            //stop the polling
            try {
                try 
                {
					connectionRetryRequired = true; //assume this below.
                    accessHandle = DeviceConnection.DeviceConnection.Instance.RequestAccess(ddata.DeviceId, AccessMode.READ_ONLY);
					connectionRetryRequired = false; //connection was good.
                } 
                catch (AccessDeniedException e) 
                {
                    if (logger.IsDebugEnabled) {
					    logger.Debug("PollingManager.SubmitDevice(" + ddata.DeviceId + "): AccessDeniedException caught from DeviceConnection.RequestAccess()." , e);
                    }
                    // An access-denied device is left alone: its jobs are not stopped, so the
                    // finally block that restarts them is never reached either.
                    return;
                } catch (Exception e) {
					cachedException = e;

					if (cachedException is InvalidDeviceException || cachedException is ConnectException)
                    {
						connectionRetryRequired = false;
					}
				}
                // A null pollingId stops every job of the device before its data and default items
                // are rewritten.
                this.Stop(ddata.DeviceId, null);
				
				IDeviceController controller = null;

				// The controller is built from the discovery data, not from the access handle.
				// BasedModelName is preferred over ModelName, and when both are empty the
				// controller stays null, so doPolling returns null.
				if (!string.IsNullOrEmpty(ddata.BasedModelName)) {
					controller = DeviceController.GetController(ddata.BasedModelName, new AdaptorParams(ddata.TargetInfo));
				} else if (!string.IsNullOrEmpty(ddata.ModelName)) {
					controller = DeviceController.GetController(ddata.ModelName, new AdaptorParams(ddata.TargetInfo));
				}

                // Only the PID_INIT record's properties are read here. Without that record nothing
                // is stored or saved, but jobs are still restarted.
                PollingRecord record = (PollingRecord)defaultRecords[PollingRecord.PID_INIT];
                if (record != null) {
                    ObjectEntry device = this.doPolling(ddata.DeviceId, record.Properties, controller);
					if (device == null) device = new ObjectEntry(ddata.DeviceId);
					//ALOM-4701 we need to add the ip address of the device
					device.Properties.Add(DeviceProperty.GetPropertyName(DeviceProperty.DEVICE_IP_ADDRESS), ddata.TargetInfo["address"]);

					//if we didnt get a nic mode, we need to derive it for the device
					if(!string.IsNullOrEmpty(ddata.BasedModelName) && string.IsNullOrEmpty((string)device.Properties[DeviceProperty.GetPropertyName(DeviceProperty.NIC_MODE)])) {
                        	device.Properties[DeviceProperty.GetPropertyName(DeviceProperty.NIC_MODE)] = ddata.BasedModelName;
					}
				
                    if (!string.IsNullOrEmpty(ddata.ModelName) && string.IsNullOrEmpty((string)device.Properties[DeviceProperty.GetPropertyName(DeviceProperty.MODEL_NAME)])) {
						device.Properties[DeviceProperty.GetPropertyName(DeviceProperty.MODEL_NAME)] = ddata.ModelName;
					}
				
                    if (!string.IsNullOrEmpty(ddata.BrandName) && string.IsNullOrEmpty((string)device.Properties[DeviceProperty.GetPropertyName(DeviceProperty.BRAND_NAME)])) {
						device.Properties[DeviceProperty.GetPropertyName(DeviceProperty.BRAND_NAME)] = ddata.BrandName;
					}

                    if (!string.IsNullOrEmpty(ddata.SerialNumber) && string.IsNullOrEmpty((string)device.Properties[DeviceProperty.GetPropertyName(DeviceProperty.SERIAL_NO)])) {
						device.Properties[DeviceProperty.GetPropertyName(DeviceProperty.SERIAL_NO)] = ddata.SerialNumber;
					}

                    if (!string.IsNullOrEmpty(ddata.MacAddress) && string.IsNullOrEmpty((string)device.Properties[DeviceProperty.GetPropertyName(DeviceProperty.MAC_ADDRESS)])) {
						device.Properties[DeviceProperty.GetPropertyName(DeviceProperty.MAC_ADDRESS)] = ddata.MacAddress;
					}

                    if (!string.IsNullOrEmpty(ddata.HostName) && string.IsNullOrEmpty((string)device.Properties[DeviceProperty.GetPropertyName(DeviceProperty.HOST_NAME)])) {
						device.Properties[DeviceProperty.GetPropertyName(DeviceProperty.HOST_NAME)] = ddata.HostName;
					}

					// With both model and brand known, VALID_NIC_MODE is requested from the
					// controller with those two as parameters. With a null controller this throws,
					// and the outer catch ends the method before anything is stored.
					if (!string.IsNullOrEmpty(ddata.ModelName) && !string.IsNullOrEmpty(ddata.BrandName)) {
						Hashtable param = new Hashtable(2);
						param.Add(DeviceProperty.GetPropertyName(DeviceProperty.MODEL_NAME), ddata.ModelName);
						param.Add(DeviceProperty.GetPropertyName(DeviceProperty.BRAND_NAME), ddata.BrandName);
						RequestResult result = (RequestResult)controller.GetProperty(DeviceProperty.VALID_NIC_MODE, param);
						if (result.getValue() != null)
							device.Properties.Add(DeviceProperty.GetPropertyName(DeviceProperty.VALID_NIC_MODE), result.getValue());
					}
					
					//don't insert the device if we could not make a new connection
					//because that would result in invalid device data.
					if (!connectionRetryRequired)
						DeviceInfoMemoryDB.InsertUpdateDeviceInfoEntry(device);
                    else
						DeviceInfoMemoryDB.UpdateDeviceInfoEntry(device);
				    // A device without a connection yet (InvalidDeviceException) is new: its whole
				    // connection, the discovery's login too, is saved; a known one's interface only.
				    this.saveConnectionInfo(device, ddata, controller, connectionRetryRequired || cachedException is InvalidDeviceException);
                    // Default items are saved only when connectionRetryRequired is false, the same
                    // case that inserts the device entry above.
                    if (!connectionRetryRequired) this.saveDefaultPolling(ddata.DeviceId);
                }
			} catch (Exception e) {
				if (logger.IsDebugEnabled) logger.Debug("PollingManager.SubmitDevice(" + ddata.DeviceId + "): Exception caught.", e);
			}
			finally {
                // Runs even after an exception, so jobs stopped above are always scheduled again,
                // without an immediate run.
                this.Start(ddata.DeviceId, null, false);
			}
		} // void SubmitDevice(...)

        /// <summary>
        /// Keys are copied under the lock so the loop does not enumerate the shared table while
        /// SavePollingRecord changes it. A key removed in the meantime reads as null and is
        /// skipped.
        /// </summary>
        private void saveDefaultPolling(string deviceId) {
            string[] keys = new string[this.defaultRecords.Count];
            lock (defaultRecords) {
                defaultRecords.Keys.CopyTo(keys, 0);
            } // lock
            for (int i = 0; i < keys.Length; i++) {
                string pollingId = keys[i];
                PollingRecord record = (PollingRecord)defaultRecords[pollingId];
                if (record == null) {
                    continue;
                }
				// Only records with a positive CycleDuration become items. Each item gets its own
				// copy of the record's schedule in slot 0 and UseDefaultSchedule false, so later
				// changes to the record's cycle do not reach it.
				if (record.CycleDuration > 0) {
					PollingItem item = new PollingItem(deviceId, pollingId);
					item.Enable = record.Enable;
					item.UseDefaultSchedule = false;
					item.SetSchedule(0, new ItemSchedule(record.StartTime, record.EndTime, record.CycleDuration, record.CycleUnit));
					this.SavePollingItem(item);
				}
            }
		} // void saveDefaultPolling(string deviceId)
        
		/// <summary>
		/// Every device that has a PID_STATUS entry gets one immediate PollingJob with polling-id
		/// PID_REFRESH, named "deviceId:PID_REFRESH". No polling queue is put in the job map here.
		/// </summary>
		public void ScheduleRefreshPolling() {
			ArrayList refreshPollArray = null;
			refreshPollArray = PollingMemoryDB.GetPollingEntries(null, PollingRecord.PID_STATUS);
			for (int index = 0; index < refreshPollArray.Count; index++) 
			{
				PollingEntryValue value = (PollingEntryValue)refreshPollArray[index];
				Hashtable jobMap = new Hashtable(4);
				jobMap.Add("polling-id", PollingRecord.PID_REFRESH);
				jobMap.Add("deviceId", value.DeviceId);
				try {
					SchedulerManagerFactory.GetSchedulerManager().ScheduleImmediateJob(value.DeviceId + ":" + PollingRecord.PID_REFRESH, typeof(PollingJob), jobMap);
					if (logger.IsDebugEnabled) logger.Debug("PollingManager.ScheduleRefreshPolling(" + value.DeviceId + ": PID_REFRESH) scheduled.");
				} catch (Exception e) {
					if (logger.IsDebugEnabled) logger.Debug("PollingManager.ScheduleRefreshPolling(" + value.DeviceId + ": PID_REFRESH): Caught exception.", e);
				}
			}
		}
		
		/// <summary>
		/// The record is looked up only to check that it exists. The job carries the whole
		/// DiscoveryData, and its name includes the target address, so the same device found at two
		/// addresses gets two separate jobs.
		/// </summary>
		public void ScheduleInitialPolling(DiscoveryData ddata, string pollingId) {
			PollingRecord record = this.GetPollingRecord(pollingId);
			if (record == null) return;

			Hashtable jobMap = new Hashtable(4);
			jobMap.Add("deviceId", ddata.DeviceId);
			jobMap.Add("polling-id", pollingId);
			jobMap.Add("discovery-data", ddata);
			if (logger.IsDebugEnabled) logger.Debug("PollingManager: Schedule polling job for device: " + ddata.DeviceId);
			try {
				SchedulerManagerFactory.GetSchedulerManager().ScheduleImmediateJob(ddata.DeviceId + ":" + ddata.TargetInfo["address"] +":" + pollingId, typeof(PollingJob), jobMap);
			} catch (Exception e) {
				if (logger.IsDebugEnabled) logger.Debug("PollingManager.ScheduleInitialPolling(" + ddata.DeviceId + ":" + ddata.TargetInfo["address"] +":" + pollingId + "): Caught exception.", e);
			}
		} // void ScheduleInitialPolling(...)
		
		/// <summary>
		/// Interval example: a record using the default schedule with CycleDuration 30 and
		/// CycleUnit "second" gives 30 * 1000 = 30000; 5 and "minute" gives 5 * 1000 * 60 = 300000.
		/// Any other unit leaves 0, so no repeat job is created.
		/// </summary>
		private void schedulePolling(PollingItem item, bool startImmediately) {
            if (item == null) return;
            if (!item.Enable) return;
            PollingRecord record = this.GetPollingRecord(item.PollingId);
            if (record == null) return;

            Hashtable jobMap = new Hashtable(3);
            jobMap.Add("deviceId", item.DeviceId);
            jobMap.Add("polling-id", item.PollingId);
            long repeatCount = 0;
            if (item.UseDefaultSchedule) {
                if ("second".Equals(record.CycleUnit, StringComparison.OrdinalIgnoreCase)) {
                    repeatCount = record.CycleDuration * 1000;
                } else if ("minute".Equals(record.CycleUnit, StringComparison.OrdinalIgnoreCase)) {
                    repeatCount = record.CycleDuration * 1000 * 60;                    
                }
            } else {
                // Items that do not use the default schedule read only schedule slot 0, which is
                // the slot saveDefaultPolling fills.
                ItemSchedule schedule = item.GetSchedule(0);
                if ("second".Equals(schedule.CycleUnit, StringComparison.OrdinalIgnoreCase)) {
                    repeatCount = schedule.CycleDuration * 1000;
                } else if ("minute".Equals(schedule.CycleUnit, StringComparison.OrdinalIgnoreCase)) {
                    repeatCount = schedule.CycleDuration * 1000 * 60;
                }
            }
			if (pqueue != null) jobMap.Add("polling-queue", pqueue);
            // schedule immediate
		    if(startImmediately) {
                // The ":Immediate" suffix keeps this one-off job apart from the repeat job
                // "deviceId:pollingId", so both can exist together; the scheduler exceptions
                // propagate to Start.
                SchedulerManagerFactory.GetSchedulerManager().ScheduleImmediateJob(item.DeviceId + ":" + item.PollingId +":Immediate", typeof(PollingJob), jobMap);				
			}
            // schedule repeat
            if (repeatCount > 0) {
                SchedulerManagerFactory.GetSchedulerManager().ScheduleRepeatJob(item.DeviceId + ":" + item.PollingId, typeof(PollingJob), jobMap, repeatCount);
            }
            
		} // void schedulePolling(...)
		
		/// <summary>
		/// Reads each property id in the table's keys from the controller and stores non-null
		/// values under the property's name. It returns null for any null argument. A timeout ends
		/// the loop, adds "Not Connected" as the status unless a status is already present, and
		/// returns the partial entry. Per-property results are collected into one debug message.
		/// </summary>
		private ObjectEntry doPolling(string deviceId, Hashtable propertyData, IDeviceController controller) {

			if (propertyData == null) return null;
			if (controller == null) return null;
			if (deviceId == null) return null;

			ObjectEntry device = new ObjectEntry(deviceId);
			int propCount = propertyData.Count;
            // The keys are copied to an int array first, so the table must hold int keys and the
            // read order is fixed for both the log text and the loop.
            int[] keys = new int[propCount];
            propertyData.Keys.CopyTo(keys, 0);
            int propertyId = 0;
			StringBuilder sb = new StringBuilder("PollingManager.doPolling(" + deviceId + " ) Extended Error Message ( IDs : ");
			foreach(int i in keys) sb.Append(i).Append(", ");
			sb.Append(" total number : " + keys.Length + "):\n");
			for (int i = 0; i < propCount; i++) {
                propertyId = keys[i];
				try {
					RequestResult result = (RequestResult)controller.GetProperty(propertyId);
                    if (result.isError())
                    {
						sb.AppendLine(DeviceProperty.GetPropertyName(propertyId) + " (" + propertyId + ") ErrorString : " + result.ErrorString);
					} else {
						object prop_value = result.getValue();

						sb.AppendLine(DeviceProperty.GetPropertyName(propertyId) + " (" + propertyId + ") Value : " + (prop_value == null ? "NULL" : prop_value.ToString()));
					}
					
                    // For property 5020 an error result with a null value still stores an empty
                    // string, so that name is present in the entry; for other ids an error leaves
                    // the property out.
                    if (result.getValue() !=null) device.Properties.Add(DeviceProperty.GetPropertyName(propertyId), result.getValue());
					else if((propertyId == 5020) && (result.isError())) device.Properties.Add(DeviceProperty.GetPropertyName(propertyId),"");

				} catch (DeviceControllerTimeoutException e) {
					// The Contains check avoids a duplicate-key exception from Add if the status
					// name was already filled by a polled property.
					if (!device.Properties.Contains(DeviceProperty.GetPropertyName(DeviceProperty.DEVICE_STATUS))) {
                        device.Properties.Add(DeviceProperty.GetPropertyName(DeviceProperty.DEVICE_STATUS), "Not Connected");
                    }
					sb.AppendLine(DeviceProperty.GetPropertyName(propertyId) + " (" + propertyId + ")  DeviceControllerTimeoutException : "+ e.Message);
					break; // break for
                }
                catch (Exception e) {
					// Other exceptions affect only the current property; it is logged and the loop
					// goes on.
					if (logger.IsDebugEnabled) logger.Debug("PollingManager.doPolling(" + deviceId + "," + DeviceProperty.GetPropertyName(propertyId) + "): Exception caught.", e);  
					
					sb.AppendLine(DeviceProperty.GetPropertyName(propertyId) + " (" + propertyId + ")  Exception : "+ e.Message);
                }
			}
			if (logger.IsDebugEnabled) logger.Debug(sb.ToString());
			return device;
		}//doPolling()
	
		/// <summary>
		/// Builds a ConnectionInfo from the discovery target info and the polled entry, then passes
		/// !newDevice and true to UpdateConnection. Failures are logged only, so SubmitDevice still
		/// goes on to save default items.
		/// </summary>
		private void saveConnectionInfo(ObjectEntry device, DiscoveryData ddata, IDeviceController controller, bool newDevice ) {
			if (controller == null || ddata == null || device == null) return;
			try {
				ConnectionInfo info = ConnectionInfo.CreateInfo(ddata.TargetInfo);
				info.DeviceId = ddata.DeviceId;
				// The same model preference as the controller choice in SubmitDevice:
				// BasedModelName first, then ModelName.
				info.ModelName = string.IsNullOrEmpty(ddata.BasedModelName) ? ddata.ModelName : ddata.BasedModelName;
				info.EnableNetwork = true;
                info.IpAddress = (string) ddata.TargetInfo["address"];
                // MAC, host name, location and firmware come from the polled entry, after
                // SubmitDevice has filled gaps from the discovery data, not straight from the
                // discovery data.
                info.NetworkMask = null;
                info.MacAddress = (string) device.Properties[DeviceProperty.GetPropertyName(DeviceProperty.MAC_ADDRESS)];
                if (string.IsNullOrEmpty(info.MacAddress)) info.MacAddress = "000000000000"; // set default to 0
                info.HostName = (string) device.Properties[DeviceProperty.GetPropertyName(DeviceProperty.HOST_NAME)];
                info.SysLocation = (string) device.Properties[DeviceProperty.GetPropertyName(DeviceProperty.SYS_LOCATION)];
                info.NicFirmware = (string) device.Properties[DeviceProperty.GetPropertyName(DeviceProperty.NIC_FIRMWARE)];
				DeviceConnection.DeviceConnection.Instance.UpdateConnection(info, !newDevice, true);
			} catch (Exception e) {
				logger.Error("PollingManager.saveConnectionInfo(" + ddata.DeviceId + "): Exception caught.", e);
			}
		}

		public void Terminate()
		{
			// Needs the two-argument constructor, since the parameterless one leaves pqueue null.
			pqueue.kill();
		} // Terminate
	} // class PollingManager
} // namespace Fenvevo.Device.Services.DeviceInfoPolling
