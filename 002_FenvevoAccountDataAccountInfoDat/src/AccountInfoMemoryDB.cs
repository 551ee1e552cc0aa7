/*
 * Keeps an in-memory copy of the accounting tables of a Firebird database in one static typed
 * DataSet, and offers static methods that read, insert, update, reset and delete device, media,
 * counter and restriction records. The usual path of an operation is to take datasetLock and call
 * InitConnection, which opens one connection and one transaction shared by all table adapters and
 * empties the cache when it opens. The operation then loads the rows it needs into the cache,
 * edits them, calls SubmitToDB to write the five editable tables and commit, and calls
 * EndConnection in a finally block. Writes produce global events through the event manager, some
 * fired after the lock is released; device-update events are also split into per-account
 * notifications, and UpdateAccountStatus derives account status bits by comparing counters with
 * their restrictions. The accounts and accounting-devices query results are cached separately and
 * queried again after any submit or device-update event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using ICSharpCode.Core;
using Fenvevo.Account.Data.AccountInfoData.AccountInfoDataSetTableAdapters;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Workspace;
using FirebirdSql.Data.FirebirdClient;
using log4net;
using PropertyCollection = Fenvevo.Core.Framework.Data.PropertyCollection;

namespace Fenvevo.Account.Data.AccountInfoData
{
    /// <summary>
    /// All members are static, so the cached dataset, the adapters, the connection they share and
    /// the refresh flags are process-wide state; every caller sees the same cache, and datasetLock
    /// serialises the operations that take it.
    /// </summary>
    public class AccountInfoMemoryDB
    {
        #region Private Variables

        /// <summary>
        /// There are two objects locking the database. In detail:
        /// system.threading.monitor tryenter and exit takes a syncnumber
        /// for the locking object so the user name is highly unlikly 
        /// related to any one else.
        /// </summary>
        internal static Object datasetLock = new Object();

        /// <summary>
        /// Create a number of static table adapters to make available to the application.
        /// These trigger the non-xml command builders which are 99% as quick as the
        /// xml versions, but with a lot better flexibility and footprint.
        /// </summary>
        private static ACC_DEVICETableAdapter adaptorDevices = new ACC_DEVICETableAdapter();
        private static ACC_MEDIATableAdapter adaptorMedia = new ACC_MEDIATableAdapter();
        private static ACC_MEDIA_LISTTableAdapter adaptorMediaList = new ACC_MEDIA_LISTTableAdapter();
        private static ACC_COUNTERSTableAdapter adaptorAccountCounters = new ACC_COUNTERSTableAdapter();
        private static ACC_RESTRICTIONSTableAdapter adaptorAccountRerstr = new ACC_RESTRICTIONSTableAdapter();
        private static DEVICE_ACCOUNTS_LINKTableAdapter adaptorLink = new DEVICE_ACCOUNTS_LINKTableAdapter();
        private static ACCOUNTSTableAdapter adaptorAccounts = new ACCOUNTSTableAdapter();
        private static ACCOUNTING_DEVICESTableAdapter adaptorAccountingDevices = new ACCOUNTING_DEVICESTableAdapter();
        /// <summary>
        /// InitConnection asks this controller for a new connection each time the shared one is not
        /// open and casts the result to FbConnection, so the controller must hand out Firebird
        /// connections.
        /// </summary>
        private static IDbController controller = DbControllerFactory.GetDbController();
        
        /// <summary>
        /// Results of GetAccountingDevices and GetAccounts, kept between calls. They live outside
        /// the cache dataset, so the clearing in InitConnection does not touch them; the two flags
        /// below decide when they are queried again.
        /// </summary>
        private static DataTable accountingDevicesCache = null;
        private static DataTable accountsCache = null;
        /// <summary>
        /// True means the matching result must be queried again on next access. SubmitToDB sets
        /// both flags and HandleDeviceManagmentChangedEvent sets the devices flag; the getters
        /// clear a flag only after a query that returned at least one row, so an empty result is
        /// queried again on every call.
        /// </summary>
        private static bool isNeedRefreshAccountingDevices = true;
        private static bool isNeedRefreshAccounts = true;

        // CacheDataSet - all of the data in the tables (not necessarily in this app).
        private static AccountInfoDataSet cacheDataSet = null;

        // Private Constants
        private static ILog logger = LogManager.GetLogger("fenvevo.log");

        #endregion
    
        #region Public methods
        /// <summary>
        /// Reads ACCOUNT_STATUS from the cache without taking the lock and without loading
        /// anything, so the answer depends on what the last operation left in the cache; a null id,
        /// no matching row, a null column or an exception all give null.
        /// </summary>
        public static string GetGroupStatusForAccount(string accountId)
        {
            if (accountId == null)
            {
                return null;
            }

            string status = null;

            try
            {
                // The id is escaped so that a quote in it stays part of the value: an id a'b
                // builds the filter ACCOUNT_ID='a''b'.
                string searchExpr = "ACCOUNT_ID='" + EscapeFilterValue(accountId) + "'";

                // An account can have a counter row for each device; only the first row Select
                // returns is used, and with nothing cached Select gives an empty array.
                DataRow[] counterRows = CacheDataSet.Tables["ACC_COUNTERS"].Select(searchExpr);

                if (counterRows == null || counterRows.Length < 1)
                {
                    return null;
                }

                status = Convert.IsDBNull(counterRows[0]["ACCOUNT_STATUS"])
                    ? null 
                    : (string)counterRows[0]["ACCOUNT_STATUS"];

                return status;
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed; status is still null here, because its only
                // assignment is followed by a return.
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountInfoMemoryDB.Dataset-Obj: GetStatusForAccount()", ex);
                }
            }

            return status;
        }

        #region Insertion methods

        /// <summary>
        /// This method insert or update one ACC_DEVICE record and ACC_COUNTER records (if any exists).
        /// If account's object member is not null DEVICE_ACCOUNTS_LINK record (if any exists) will be updated
        /// and ACCOUNT record will be inserted or updated.
        /// 
        /// </summary>
        /// <param name="deviceID">Device Identificator</param>
        /// <param name="account">Account</param>
        /// <param name="useGlobalEvent">Determines whether to send a global event.
        /// If this method has thread safety lock the global event could not be fired inside the lock (deadlock issue) </param>
        public static void InsertUpdateAccountingEntry(string deviceID, ObjectE account, 
            bool useGlobalEvent)
        {
            // Events built by SaveAccountingEntry while the lock is held; apart from the
            // notification pass inside the block, they are fired only after it.
            List<GlobalEventArgs> globalEventList;

            // The whole load, edit and commit sequence runs under the lock, so no other operation
            // can clear the cache or reuse the shared transaction in the middle of it.
            lock (datasetLock)
            {
                try
                {
                    // Opens the shared connection and transaction; if none was open, the cache is
                    // emptied first, so the fill below starts from a clean dataset.
                    InitConnection();

                    // Loads the device's rows of the five editable tables, so that
                    // SaveAccountingEntry can find existing rows by key and choose between insert
                    // and update.
                    FillDataSetFromDB(deviceID);
                    // Edits the cache for the account object and its inner objects; the two false
                    // arguments mean no column clearing, and rows that are not found yet may be
                    // inserted.
                    globalEventList = SaveAccountingEntry(account, false, false, useGlobalEvent);
                    // Writes the cache changes and commits. On failure the transaction is rolled
                    // back, the cache changes are rejected and the exception leaves through the
                    // finally block, so no event is fired.
                    SubmitToDB();

                    // Every returned event goes to FireEventForNotification, which ignores all but
                    // device-update events and turns those into per-account notifications.
                    foreach (GlobalEventArgs gea in globalEventList)
                    {
                        FireEventForNotification(gea);
                    }
                }
                finally
                {
                    EndConnection();
                }
            }

            // With useGlobalEvent, one summary event carrying the account object replaces the
            // per-table events; SaveAccountingEntry then leaves per-table events out of its list,
            // except a device-update event kept for the notification pass.
            if (useGlobalEvent)
            {
                // Send a global event about the insert/update device operation.
                GlobalEventArgs eArgs = new GlobalEventArgs("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS");
                eArgs["DeviceAccountingDataNewValue"] = account;
                EventManagerFactory.GetEventManager().FireAsynchronizedEvent(eArgs.EventType, null, eArgs);
            }
            else
            {
                // Otherwise the per-table insert and update events are sent, also outside the lock.
                foreach (GlobalEventArgs gea in globalEventList)
                {
                    EventManagerFactory.GetEventManager().FireAsynchronizedEvent(gea.EventType, null, gea);
                }
            }
        }

        /// <summary>
        /// Inserts a new record or updates existing one.
        /// If record exists and its values are different from parentObj the record will be updated. 
        /// If updated row (parent or child) update event would be returns.
        /// </summary>
        /// <param name="parentObj"></param>
        /// <param name="bRowRefresh">Refreshes the values in a row to clear it out. 
        /// If it is true all the values within the record except the keys will be cleared</param>
        /// <param name="bUpdateOnly">Determines whether the row has to exist in the database. 
        /// If it is true and the row doesn't exist an exception is thrown</param>
        /// <returns>update event list</returns>
        internal static List<GlobalEventArgs> SaveAccountingEntry(ObjectE parentObj,  
            bool bRowRefresh, bool bUpdateOnly, bool useGlobalEvent)
        {
            // Collects the events of this object and, through recursion, of its inner objects; the
            // list is returned even when nothing was saved.
            List<GlobalEventArgs> gealist = new List<GlobalEventArgs>();

            GlobalEventArgs gea = null;

            // Key values in order; they must follow the order of the table's primary key columns,
            // because Rows.Find and the key copying below pair them by position.
            object[] assTbObjKeys = parentObj.IDs.ToArray();

            // Without a table name or keys nothing can be located, so the object and its inner
            // objects are skipped and an empty list is returned instead of an exception.
            if (string.IsNullOrEmpty(parentObj.TableName)
                || assTbObjKeys == null 
                || assTbObjKeys.Length < 1)
            {
                // error
                if (logger.IsErrorEnabled)
                {
                    logger.ErrorFormat("AccountInfoMemoryDB: SaveAccountingEntry: Keys is missing from the object for table {0}", 
                        parentObj.TableName);
                }
                return gealist;
            }

            // The table comes from the object's own TableName, so the inner objects of a device
            // object are saved to their own tables by the same code; a name not in the dataset
            // gives null, and the next line then throws.
            DataTable fromAccTable = CacheDataSet.Tables[parentObj.TableName];

            // find device account record
            DataRow devAccRow = fromAccTable.Rows.Find(assTbObjKeys);

            // In update-only mode a missing row is an error: a warning is logged and an exception
            // thrown, so the caller gets no events for this object or its inner objects.
            if (bUpdateOnly && devAccRow == null)
            {
                // Row marked for removal is not found
                // then return
                if (logger.IsWarnEnabled)
                {
                    logger.WarnFormat("AccountInfoMemoryDB: SaveDeviceAccountingEntry: Cannot find {0} from the database. Update request skipped.", assTbObjKeys);
                }

                Exception exception = new Exception(string.Format("Cannot find {0} from the database. ", 
                    assTbObjKeys));
                throw exception;
            }

            // Insert path: the new row stays detached until SaveAccountingToDB adds it to the
            // table.
            if (devAccRow == null)
            {
                // no record found, insert new one
                devAccRow = fromAccTable.NewRow();

                //Disable the referential integrity
                CacheDataSet.EnforceConstraints = false;

                // set PK
                DataColumn[] dbPRIMARY_KEY= fromAccTable.PrimaryKey;

                // Copies the keys into the primary key columns by position: for a two-column key,
                // the first key value goes to the first key column and the second to the second.
                // Fewer key values than key columns throws IndexOutOfRangeException.
                int i = 0;
                foreach (DataColumn dcPRIMARY_KEY in dbPRIMARY_KEY)
                {
                    devAccRow[dcPRIMARY_KEY] = assTbObjKeys[i];
                    ++i;
                }

                // Sets the other columns from the object's properties while constraints are off,
                // so a row that is only partly filled does not fail a dataset constraint check
                // midway.
                EvaluateDeviceAccountRow(parentObj, devAccRow);

                // Turning constraints back on checks the rows already in the dataset; the new row
                // is still detached and is checked when it is added.
                CacheDataSet.EnforceConstraints = true;

                try
                {
                    // The name comes from the table and the operation; an empty name means the
                    // table has no insert event, and with useGlobalEvent no per-table insert event
                    // is built at all.
                    string eventName = AccountInfoDBConstant.GetEventName(fromAccTable.TableName, EventType.Insert);
                    GlobalEventArgs e = null;
                    if (!useGlobalEvent
                        && !string.IsNullOrEmpty(eventName))
                    {
                        e = new GlobalEventArgs(
                            AccountInfoDBConstant.GetEventName(fromAccTable.TableName, EventType.Insert));
                        e["DeviceAccountingDataNewValue"] = parentObj;
                    }

                    // Adds the detached row to the cache table, where SubmitToDB later finds it as
                    // an insert.
                    SaveAccountingToDB(devAccRow, e, assTbObjKeys);

                    // The insert event is held back in gea so that it lands in the list after the
                    // events of the inner objects.
                    gea = e;
                }
                catch (Exception dbException)
                {
                    throw dbException;
                }
            }
            else
            {
                // get current/old state of Device/Accounting
                ObjectE oldObj = null;

                // Update path: the previous state is read only when the table has an update event,
                // because only that event needs it as its old value.
                string eventName = AccountInfoDBConstant.GetEventName(fromAccTable.TableName, EventType.Update);
                if (!string.IsNullOrEmpty(eventName))
                {
                    // The snapshot must be taken before EvaluateDeviceAccountRow changes the row,
                    // or it would equal the new state. With a single object[] argument this call
                    // binds to the params object[] overload, which builds an ObjectE from the
                    // cached table rows and their child rows.
                    oldObj = GetAccountingEntry(assTbObjKeys);
                }

                // found a row
                //Disable the referential integrity
                CacheDataSet.EnforceConstraints = false;

                // Row refresh sets every column except DEVICE_ID and ACCOUNT_ID to DBNull. After
                // EvaluateDeviceAccountRow the row then holds only what the object carries, and
                // columns the object has no property for end up null instead of keeping their old
                // values.
                if (bRowRefresh)
                {
                    for (int i = 0; i < fromAccTable.Columns.Count; i++)
                    {
                        DataColumn dc = fromAccTable.Columns[i];

                        if (dc.ColumnName != "DEVICE_ID"
                            && dc.ColumnName != "ACCOUNT_ID")
                        {
                            devAccRow[dc] = System.DBNull.Value;
                        }
                    }
                }

                // Writes each property of the object into the row; values equal to the current
                // ones are left untouched.
                EvaluateDeviceAccountRow(parentObj, devAccRow);

                CacheDataSet.EnforceConstraints = true;

                try
                {
                    // Built only without useGlobalEvent and only when the table has an update
                    // event; it carries the snapshot and the object being saved.
                    GlobalEventArgs update = null;
                    if (!useGlobalEvent
                        && !string.IsNullOrEmpty(eventName))
                    {
                        update = new GlobalEventArgs(AccountInfoDBConstant.GetEventName(fromAccTable.TableName, EventType.Update));
                        update["DeviceAccountingDataOldValue"] = oldObj;
                        update["DeviceAccountingDataNewValue"] = parentObj;
                    }

                    // With useGlobalEvent set, the device-update event is built here all the same
                    // (without it, update above is that event). It goes into the list last, after
                    // the inner objects' events, and it is the only kind FireEventForNotification
                    // acts on.
                    if (useGlobalEvent && eventName == "EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_DEVICE")
                    {
                        gea = new GlobalEventArgs(AccountInfoDBConstant.GetEventName(fromAccTable.TableName, EventType.Update));
                        gea["DeviceAccountingDataOldValue"] = oldObj;
                        gea["DeviceAccountingDataNewValue"] = parentObj;
                    }

                    // The row already belongs to the table, so this finds it and adds nothing; its
                    // in-place changes are what SubmitToDB sends as an update.
                    SaveAccountingToDB(devAccRow, update, assTbObjKeys);

                    if (update != null)
                    {
                        gealist.Add(update);
                    }
                }
                catch (Exception dbException)
                {
                    throw dbException;
                }
            }

            List<GlobalEventArgs> newgealist;
            // Inner objects are saved the same way with the same flags, depth first; their events
            // follow this object's update event and come before its held-back insert or
            // device-update event.
            foreach (ObjectE innerObj in parentObj.InnerObjects)
            {
                newgealist = SaveAccountingEntry(innerObj, bRowRefresh, bUpdateOnly, useGlobalEvent);
                foreach (GlobalEventArgs newgea in newgealist)
                {
                    gealist.Add(newgea);
                }
            }

            // gea holds either this object's insert event or, with useGlobalEvent, its
            // device-update event; adding it last puts the parent's event after all of its
            // children's.
            if (gea != null)
            {
                gealist.Add(gea);
            }
            return gealist;
        }
        
        #endregion

        #region Removal methods

        #region DeleteAccounts

        /// <summary>
        /// Delete device counters in DB by given account ID. 
        /// </summary>
        /// <param name="deviceID">Device ID</param>
        /// <param name="accounts">List of account IDs</param>
        public static void DeleteAccounts(string deviceID, IList<string> accounts)
        {
            // Null arguments return without touching the database and without firing an event.
            if (deviceID == null || accounts == null)
            {
                return;
            }

            // The copy is taken now, so the event below carries the ids as they were passed even
            // if the caller changes the list later.
            List<string> accountIDs = new List<String>(accounts);

            lock (datasetLock)
            {
                try
                {
                    InitConnection();
                    // Each account's counter and restriction rows are deleted by adapter queries
                    // that run at once on the shared transaction; a failure for one account is
                    // logged, and the loop goes on with the next.
                    foreach (string accID in accounts)
                    {
                        try
                        {
                            adaptorAccountCounters.DeleteAccount(deviceID, accID);
                            adaptorAccountRerstr.DeleteAccount(deviceID, accID);
                        }
                        catch (Exception dbException)
                        {
                            if (logger.IsErrorEnabled)
                            {
                                logger.Error("AccountInfoMemoryDB.Dataset-Obj: DeleteAccounts()", dbException);
                            }
                        }
                    }
                    // The commit inside SubmitToDB is what makes the deletes above permanent.
                    SubmitToDB();
                }
                finally
                {
                    EndConnection();
                }
            }

            // Send a global event 
            GlobalEventArgs eArgs = new GlobalEventArgs("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS");
            // Fired after the lock is released, whether or not every delete succeeded.
            eArgs["DeviceAccountingDataNewValue"] = accountIDs;
            EventManagerFactory.GetEventManager().FireAsynchronizedEvent(eArgs.EventType, null, eArgs);
        }

        #endregion

        #endregion

        #region Get / Put Methods (by objects)

        /// <summary>
        /// Finds a public instance field by name (case insensitive), searching
        /// the fields of the given type and, recursively, the types of its fields.
        /// </summary>
        internal static FieldInfo FindField(string name, Type type)
        {
            FieldInfo foundField = null;

            // A null or empty name, or a null type, gives null.
            if (string.IsNullOrEmpty(name) || type == null)
            {
                return null;
            }

            // Only public instance fields are compared, ignoring case under the current culture.
            foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (field.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                {
                    foundField = field;
                    break;
                }

                foundField = FindField(name, field.FieldType);
            }

            return foundField;
        }

        /// <summary>
        /// Builds an Account from every cached table whose primary key has two columns and holds a
        /// row for this device and account, copying column values into public fields by name.
        /// </summary>
        public static Account GetAccountObject(string deviceId, string accountId)
        {
            if (deviceId == null || accountId == null)
            {
                return null;
            }

            // Fields with no matching column keep the values a new Account starts with; null
            // columns set the field to null.
            Account accountObject = new Account();

            lock (datasetLock)
            {
                // With no open connection the call stands alone, so the account's counter and
                // restriction rows are loaded over a connection of their own. Called from
                // GetDeviceAccountObject, the connection is open and the device's rows are already
                // cached.
                if (adaptorAccountingDevices.Connection.State != ConnectionState.Open)
                {
                    FillAccount(deviceId, accountId);
                }

                // Iterate over the tables in the database.
                foreach (DataTable table in GetTables())
                {
                    // Column mapping by name
                    if (table.PrimaryKey.Length != 2)
                    {
                        // Only tables keyed by device and account can hold a row for this pair;
                        // Rows.Find with two values would throw on a table with a different key
                        // length.
                        continue;
                    }

                    // The values are matched to the primary key columns in order, device first and
                    // account second.
                    DataRow accountRow = table.Rows.Find(new object[] { deviceId, accountId });

                    if (accountRow == null)
                    {
                        continue;
                    }

                    // Column names map to fields by dropping underscores and ignoring case, so
                    // ACCOUNT_STATUS looks up a field named ACCOUNTSTATUS in any casing. A field
                    // that matches columns in several tables keeps the value of the last table
                    // visited.
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        DataColumn col = table.Columns[i];
                        string colName = col.ColumnName;

                        // Changed from proprty to field (.e.g .PROPERTY_STATUS to .PROPERTYSTATUS)
                        FieldInfo fieldInfo = accountObject.GetType().GetField(colName.Replace("_", ""), 
                            BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);

                        // Columns of types other than string, Decimal and DateTime are not copied.
                        if (fieldInfo != null)
                        {
                            if (col.DataType == typeof(string))
                            {
                                fieldInfo.SetValue(accountObject,
                                                   Convert.IsDBNull(accountRow[col])
                                                       ? null
                                                       : (string)accountRow[col]);
                            }
                            else if (col.DataType == typeof(Decimal))
                            {
                                // Decimal columns become long? values, so the target field must
                                // accept a long or a nullable long.
                                fieldInfo.SetValue(accountObject,
                                                   Convert.IsDBNull(accountRow[col])
                                                       ? (long?)null
                                                       : Convert.ToInt64(accountRow[col]));
                            }
                            else if (col.DataType == typeof(DateTime))
                            {
                                // DateTime columns become DateTime? values, null for DBNull.
                                fieldInfo.SetValue(accountObject,
                                                   Convert.IsDBNull(accountRow[col])
                                                       ? (DateTime?)null
                                                       : Convert.ToDateTime(accountRow[col]));
                            }
                        }
                    }
                }
            }

            return accountObject;
        }
        
        /// <summary>
        /// Builds an AccountingDevice from the device's ACC_DEVICE row, optionally adding its media
        /// and one Account per counter row of the device; a null id or an unknown device gives
        /// null.
        /// </summary>
        public static AccountingDevice GetDeviceAccountObject(string deviceId,
            bool onlyDeviceInformation, bool mediaInfo)
        {
            if (deviceId == null)
            {
                return null;
            }

            AccountingDevice devAccObject = new AccountingDevice();

            DataRow deviceRow = null;

            lock (datasetLock)
            {
                try
                {
                    // A newly opened connection empties the cache, and the fill below then loads
                    // this device's rows, which GetDeviceMedia and GetAccountObject read later in
                    // this call.
                    InitConnection();

                    FillDataSetFromDB(deviceId);

                    // Rows.Find with one value searches on ACC_DEVICE's single-column primary key.
                    deviceRow = CacheDataSet.Tables["ACC_DEVICE"].Rows.Find(deviceId);

                    // Returning here still runs the finally block, so the connection is closed
                    // before null reaches the caller.
                    if (deviceRow == null)
                    {
                        return null;
                    }

                    // Uses the same underscore-free, case-insensitive mapping from columns to
                    // fields as GetAccountObject. Null int and Boolean columns are skipped, so
                    // those fields keep their defaults instead of receiving null.
                    for (int i = 0; i < CacheDataSet.Tables["ACC_DEVICE"].Columns.Count; i++)
                    {
                        DataColumn col = CacheDataSet.Tables["ACC_DEVICE"].Columns[i];
                        string colName = col.ColumnName;
                        // Changed from proprty to field (.e.g .PROPERTY_STATUS to .PROPERTYSTATUS)
                        FieldInfo fieldInfo = devAccObject.GetType().GetField(colName.Replace("_", ""), 
                            BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);

                        if (fieldInfo != null)
                        {
                            if (col.DataType == typeof(string))
                            {
                                fieldInfo.SetValue(devAccObject, Convert.IsDBNull(deviceRow[col])
                                    ? null
                                    : (string)deviceRow[col]);
                            }
                            else if (col.DataType == typeof(int)
                                      && !Convert.IsDBNull(deviceRow[col]))
                            {
                                fieldInfo.SetValue(devAccObject, (int)deviceRow[col]);
                            }
                            else if (col.DataType == typeof(Boolean)
                                      && !Convert.IsDBNull(deviceRow[col]))
                            {
                                fieldInfo.SetValue(devAccObject, (Boolean)deviceRow[col]);
                            }
                        }
                    }

                    // GetDeviceMedia takes the lock again, which C# lock allows on the same
                    // thread, and reads only the cache filled above.
                    if (mediaInfo)
                    {
                        devAccObject.Medias.AddRange(GetDeviceMedia(deviceId));
                    }

                    // Each child row of the ACC_DEVICE_ACC_COUNTERS relation is one account on
                    // this device; GetAccountObject sees the open connection and reads those rows
                    // from the cache without loading them again.
                    if (!onlyDeviceInformation)
                    {
                        // Check if we are to bring the account counters for this device.
                        // Getting the accounts counters for a specific device - all columns / tables
                        DataRow[] parentDeviceRows = deviceRow.GetChildRows("ACC_DEVICE_ACC_COUNTERS");

                        // Set the accounts property.
                        Account account = null;
                        // One Account is added per child row, so the list has as many entries as
                        // the device has counter rows in the cache.
                        foreach (DataRow assDeviceRow in parentDeviceRows)
                        {
                            account = GetAccountObject(assDeviceRow["DEVICE_ID"].ToString(), assDeviceRow["ACCOUNT_ID"].ToString());
                            devAccObject.AccountsCounters.Add(account);
                        }
                    }
                }
                finally
                {
                    EndConnection();
                }
            }

            return devAccObject;
        }

        /// <summary>
        /// Reads the device's ACC_MEDIA rows from the cache only, so the caller must already have
        /// filled the cache for the device; no rows give an empty list, and a null id gives null.
        /// </summary>
        private static List<DeviceMedia> GetDeviceMedia(string deviceId)
        {
            if (deviceId == null)
            {
                return null;
            }
            
            List<DeviceMedia> devMediaObjects = new List<DeviceMedia>();

            lock (datasetLock)
            {
                string searchExpr = "DEVICE_ID='" + EscapeFilterValue(deviceId) + "'";

                // Select returns an empty array when nothing matches, never null.
                DataRow[] mediaRows = CacheDataSet.Tables["ACC_MEDIA"].Select(searchExpr);

                DeviceMedia devMediaObject = null;

                int mediaCount = 0;

                foreach (DataRow mediaRow in mediaRows)
                {
                    devMediaObject = new DeviceMedia();

                    // MEDIA_ID, PAPER_SIZE and MEDIA_TYPE are read as strings, and a DBNull column
                    // becomes null.
                    devMediaObject.MediaID = Convert.IsDBNull(mediaRow["MEDIA_ID"])
                        ? null : (string)mediaRow["MEDIA_ID"];
                    devMediaObject.PaperSize = Convert.IsDBNull(mediaRow["PAPER_SIZE"])
                        ? null : (string)mediaRow["PAPER_SIZE"];
                    devMediaObject.MediaType = Convert.IsDBNull(mediaRow["MEDIA_TYPE"])
                        ? null : (string)mediaRow["MEDIA_TYPE"];

                    devMediaObjects.Add(devMediaObject);
                    mediaCount++;
                }
            }

            return devMediaObjects;
        }

        /// <summary>
        /// Builds the lists of media type names and paper size names for a device from its
        /// ACC_MEDIA_LIST rows, loaded over a fresh connection.
        /// </summary>
        public static DeviceMediaList GetDeviceMediaList(string deviceID)
        {
            if (deviceID == null)
            {
                return null;
            }

            DeviceMediaList mediaListObject = new DeviceMediaList();

            lock (datasetLock)
            {
                try
                {
                    InitConnection();

                    // These fills load the device's rows into the typed tables of the cache on the
                    // connection opened above.
                    adaptorDevices.FillByDeviceID(cacheDataSet.ACC_DEVICE, deviceID);
                    adaptorMedia.FillByDeviceID(cacheDataSet.ACC_MEDIA, deviceID);
                    adaptorMediaList.FillByDeviceID(cacheDataSet.ACC_MEDIA_LIST, deviceID);

                    string searchExpr = "DEVICE_ID='" + EscapeFilterValue(deviceID) + "'";

                    DataRow[] mediaRows = CacheDataSet.Tables["ACC_MEDIA_LIST"].Select(searchExpr);

                    foreach (DataRow mediaRow in mediaRows)
                    {
                        // Rows missing either the type code or the name are skipped.
                        if (!Convert.IsDBNull(mediaRow["MEDIA_TYPE"])
                            && !Convert.IsDBNull(mediaRow["MEDIA_NAME"]))
                        {
                            // MEDIA_TYPE is cast to int, so the column must hold an int.
                            int mediaType = (int)mediaRow["MEDIA_TYPE"];

                            // Codes from 200 up are media types and the others are paper sizes;
                            // the code minus its base is the list index, so 203 goes to MediaTypes
                            // at index 3 and 105 to PaperSizes at index 5.
                            if (mediaType >= 200)
                            {
                                mediaType -= 200;
                                // List.Insert needs an index no larger than the list's current
                                // count, so the rows of each kind must arrive, in the order Select
                                // returns them, filling the list from index 0 upward; a gap throws
                                // ArgumentOutOfRangeException, and the finally block still closes
                                // the connection.
                                mediaListObject.MediaTypes.Insert(mediaType, (string)mediaRow["MEDIA_NAME"]);
                            }
                            else
                            {
                                mediaType -= 100;
                                mediaListObject.PaperSizes.Insert(mediaType, (string)mediaRow["MEDIA_NAME"]);
                            }
                        }
                    }
                }
                finally
                {
                    EndConnection();
                }
            }

            return mediaListObject;
        }

        public static void DeleteDeviceMediaList(string deviceID)
        {
            if (deviceID == null)
            {
                return;
            }
            
            lock (datasetLock)
            {
                try
                {
                    InitConnection();

                    // The delete runs as a query on the shared transaction; nothing in the cache
                    // is touched.
                    adaptorMediaList.DeleteByDeviceID(deviceID);
                    // The commit inside SubmitToDB is what makes the delete permanent.
                    SubmitToDB();
                }
                finally
                {
                    EndConnection();
                }
            }
        }

        /// <summary>
        /// Inserts or updates a device's ACC_DEVICE row from the public fields of an
        /// AccountingDevice, then fires a new-device event whether the row was inserted or updated.
        /// A null device returns without an event.
        /// </summary>
        public static void SaveDeviceAccountObject(AccountingDevice devAcc)
        {
            if (devAcc == null)
            {
                return;
            }

            DataRow devAccRow = null;

            lock (datasetLock)
            {
                try
                {
                    InitConnection();

                    string deviceID = devAcc.DeviceID;
                    // Loads this device's rows so that an existing ACC_DEVICE row can be found and
                    // compared.
                    FillDataSetFromDB(deviceID);

                    bool deviceAdded = false;

                    devAccRow = CacheDataSet.Tables["ACC_DEVICE"].Rows.Find(devAcc.DeviceID);
                    // Select this device's media records if any
                    DataRow[] deviceMediaRows =
                        CacheDataSet.Tables["ACC_MEDIA"].Select("DEVICE_ID='" + EscapeFilterValue(deviceID) + "'");

                    if (devAccRow == null)
                    {
                        // no record found, insert new one
                        deviceAdded = true;
                        devAccRow = CacheDataSet.Tables["ACC_DEVICE"].NewRow();
                        // A new device starts unmanaged. MANAGE is stored as a number, 0 here and
                        // 1 for managed, which is how ChangeManage writes it and IsDeviceManaged
                        // reads it.
                        devAccRow["MANAGE"] = 0; // = false;
                    }

                    // Constraints are off while the row is filled, so a new row can be built one
                    // column at a time.
                    CacheDataSet.EnforceConstraints = false;

                    // Fields are found by column name without underscores, ignoring case. Only
                    // string and int columns are copied, and only when the row's value is null or
                    // differs, so an unchanged device adds no changes for HasChanges to find.
                    for (int i = 0; i < CacheDataSet.Tables["ACC_DEVICE"].Columns.Count; i++)
                    {
                        DataColumn col = CacheDataSet.Tables["ACC_DEVICE"].Columns[i];
                        string colName = col.ColumnName;

                        // Changed from proprty to field (.e.g .PROPERTY_STATUS to .PROPERTYSTATUS)
                        FieldInfo fieldInfo = devAcc.GetType().GetField(colName.Replace("_", ""),
                                                                       BindingFlags.Instance | BindingFlags.Public |
                                                                       BindingFlags.IgnoreCase);

                        if (fieldInfo != null)
                        {
                            if (col.DataType == typeof(string))
                            {
                                if (Convert.IsDBNull(devAccRow[col])
                                    || (string)fieldInfo.GetValue(devAcc) != (string)devAccRow[col])
                                {
                                    devAccRow[col] = (string)fieldInfo.GetValue(devAcc);
                                }
                            }
                            else if (col.DataType == typeof(int))
                            {
                                // The field value is unboxed as int, so any AccountingDevice field
                                // that maps to an int column must be an int.
                                if (Convert.IsDBNull(devAccRow[col])
                                    || (int)fieldInfo.GetValue(devAcc) != (int)devAccRow[col])
                                {
                                    devAccRow[col] = (int)fieldInfo.GetValue(devAcc);
                                }
                            }
                        }
                    }

                    // The new row is added only after all its columns are set, so it enters the
                    // table complete.
                    if (deviceAdded)
                    {
                        CacheDataSet.Tables["ACC_DEVICE"].Rows.Add(devAccRow);
                    }

                    // Turning constraints back on checks the dataset, now including the new row,
                    // before anything is written.
                    CacheDataSet.EnforceConstraints = true;
                    // Send only changes to database
                    if (CacheDataSet.HasChanges())
                    {
                        SubmitToDB();
                    }
                }
                finally
                {
                    EndConnection();
                }
            }

            // Send a global event about the insert device operation.
            GlobalEventArgs eArgs = new GlobalEventArgs("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_DEVICE");
            // The event carries the DataRow itself, taken after the submit; on a failed submit the
            // exception leaves before this point and no event fires.
            eArgs["DeviceAccountingDataNewValue"] = devAccRow;
            EventManagerFactory.GetEventManager().FireAsynchronizedEvent("EVENT_ACCOUNTING_SETTINGS_DATA_NEW_DEVICE", null, eArgs);
        }

        /// <summary>
        /// Sets MANAGE of a device to 1 or 0; unmanaging also deletes the device's counters, media,
        /// media list and restrictions. A null or empty id returns at once without an event.
        /// </summary>
        public static void ChangeManage(string deviceID, bool manage)
        {
            if (string.IsNullOrEmpty(deviceID))
            {
                return;
            }
            // Never delete a row only update the MANAGE column to true or false
            string searchExpr = "DEVICE_ID='" + EscapeFilterValue(deviceID) + "'";
            lock (datasetLock)
            {
                try
                {
                    InitConnection();
                    // Loads only the device row; the filter below then finds it in the cache.
                    adaptorDevices.FillByDeviceID(cacheDataSet.ACC_DEVICE, deviceID);
                    DataRow[] deviceRows = CacheDataSet.Tables["ACC_DEVICE"].Select(searchExpr);

                    // Select returns an empty array, never null, so an unknown device skips the
                    // loop, but SubmitToDB still commits and the event below still fires.
                    if (deviceRows != null)
                    {
                        foreach (DataRow deviceRow in deviceRows)
                        {
                            if (manage)
                            {
                                deviceRow["MANAGE"] = 1;
                            }
                            else
                            {
                                // now this device is unmanaged - we have to renew it
                                // so cleaning all the accounts counters, restrictions
                                
                                deviceRow["MANAGE"] = 0;

                                // These deletes run at once as queries on the shared transaction;
                                // SubmitToDB commits them together with the MANAGE change, or
                                // rolls them all back if it fails.
                                adaptorAccountCounters.DeleteByDeviceID(deviceID);
                                adaptorMedia.DeleteByDeviceID(deviceID);
                                adaptorMediaList.DeleteByDeviceID(deviceID);
                                adaptorAccountRerstr.DeleteByDeviceID(deviceID);
                            }
                        }
                    }
                    SubmitToDB();
                }
                finally
                {
                    EndConnection();
                }
            }

            // Send a global event about the manage/unmanage device operation.
            GlobalEventArgs eArgs = new GlobalEventArgs("EVENT_DEVICE_MANAGE");
            eArgs["EVENT_DEVICE_MANAGE"] = deviceID;
            // bool.ToString gives True or False, so listeners receive the flag as that text.
            eArgs["Manage"] = manage.ToString();
            EventManagerFactory.GetEventManager().FireAsynchronizedEvent("EVENT_DEVICE_MANAGE", null, eArgs);
        }

        #region DeleteDevice

        /// <summary>
        /// Delete device and its accounts counters in DB by given device ID. 
        /// </summary>
        /// <param name="deviceID">Device ID</param>
        public static void DeleteDevice(string deviceID)
        {
            // A null or empty id returns before any database work and without an event.
            if (string.IsNullOrEmpty(deviceID))
            {
                return;
            }

            GlobalEventArgs eArgs;

            lock (datasetLock)
            {
                try
                {
                    InitConnection();

                    // Rows that name the device in the other tables are deleted before the
                    // ACC_DEVICE row itself; all five deletes share the transaction and are
                    // committed together by SubmitToDB.
                    adaptorAccountCounters.DeleteByDeviceID(deviceID);
                    adaptorMedia.DeleteByDeviceID(deviceID);
                    adaptorMediaList.DeleteByDeviceID(deviceID);
                    adaptorAccountRerstr.DeleteByDeviceID(deviceID);
                    adaptorDevices.DeleteByDeviceID(deviceID);

                    SubmitToDB();

                    // The old value is an ObjectE holding only the device id, because the rows are
                    // gone. This event is fired while the lock is still held.
                    eArgs = new GlobalEventArgs(AccountInfoDBConstant.GetEventName("ACC_DEVICE", EventType.Delete));
                    eArgs["DeviceAccountingDataOldValue"] = new ObjectE(new object[] { deviceID });

                    EventManagerFactory.GetEventManager().FireAsynchronizedEvent(
                        "EVENT_ACCOUNTING_SETTINGS_DATA_DELETE_ACCOUNT", null, eArgs);
                }
                finally
                {
                    EndConnection();
                }
            }
        }

        #endregion

        /// <summary>
        /// Queries the device row directly instead of using the cache; a missing row or any
        /// exception gives false, and only a MANAGE value of 1 gives true.
        /// </summary>
        public static bool IsDeviceManaged(string deviceID)
        {
            if (string.IsNullOrEmpty(deviceID))
            {
                return false;
            }

            lock (datasetLock)
            {
                try
                {
                    InitConnection();
                    AccountInfoDataSet.ACC_DEVICEDataTable deviceTable = adaptorDevices.GetDataByDeviceID(deviceID);
                    if (deviceTable.Rows.Count == 0)
                    {
                        return false;
                    }

                    // The first row of the query result is the device; 1 is the value ChangeManage
                    // writes for a managed device.
                    return ((AccountInfoDataSet.ACC_DEVICERow)deviceTable.Rows[0]).MANAGE == 1;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    EndConnection();
                }
            }
        }
        #endregion

        /// <summary>
        /// Zeroes the counters of every account on the given devices, marks them Normal and stamps
        /// them with one shared time, then fires one event per device. Failures are logged and
        /// rethrown, so a failed reset fires no event.
        /// </summary>
        public static void ResetCounters(List<string> deviceIDs)
        {
            lock (datasetLock)
            {
                try
                {
                    InitConnection();
                    // FillDataSetFromDB adds rows without clearing first, so each device's rows
                    // join the earlier ones; after a newly opened connection has emptied the
                    // cache, the table holds only the requested devices.
                    foreach (string deviceID in deviceIDs)
                    {
                        FillDataSetFromDB(deviceID);
                    }
                    // Taken once, so every reset row gets the same UPDATED value.
                    DateTime resetTime = DateTime.Now;

                    AccountInfoDataSet.ACC_COUNTERSDataTable countersDatatTable
                        = (AccountInfoDataSet.ACC_COUNTERSDataTable) CacheDataSet.Tables["ACC_COUNTERS"];

                    // Every cached counter row is reset, so the reset covers exactly the rows the
                    // loop above loaded.
                    foreach (AccountInfoDataSet.ACC_COUNTERSRow row in countersDatatTable)
                    {
                        ResetAccountRow(row, resetTime);
                    }

                    // On failure, SubmitToDB rolls back and rejects the cache changes before the
                    // exception reaches the catch below.
                    SubmitToDB();
                }
                catch (Exception ex)
                {
                    logger.Error("AccountInfoMemoryDB:ResetCounters by device IDs: " + ex.Message);
                    logger.Error("AccountInfoMemoryDB:ResetCounters by device IDs: " + ex.StackTrace);
                    // A throw without an argument keeps the original stack trace after the two log
                    // lines.
                    throw;
                }
                finally
                {
                    EndConnection();
                }

                // Events are sent for every requested device only when the reset was committed:
                // a failed reset has left through the throw above.
                foreach (string deviceID in deviceIDs)
                {
                    // Send event about the update account operation.
                    GlobalEventArgs e = new GlobalEventArgs("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS");
                    e["DeviceAccountingDataNewValue"] = new ObjectE(new object[] { deviceID });
                    EventManagerFactory.GetEventManager().FireAsynchronizedEvent(e.EventType, null, e);
                }
            }
        }

        /// <summary>
        /// Performs the same reset as the device overload but only for the given accounts: the
        /// dictionary maps a device id to the account ids to reset on it. One event per device key
        /// is fired after the commit.
        /// </summary>
        public static void ResetCounters(Dictionary<string, List<string>> accountsToReset)
        {
            lock (datasetLock)
            {
                try
                {
                    InitConnection();
                    foreach (KeyValuePair<string, List<string>> keyValue in accountsToReset)
                    {
                        foreach (string accountID in keyValue.Value)
                        {
                            // false makes FillAccount reuse the connection opened above instead of
                            // opening and closing its own, so all loads share one transaction and
                            // the cache is not cleared between them.
                            FillAccount(keyValue.Key, accountID, false);
                        }
                    }

                    DateTime resetTime = DateTime.Now;

                    AccountInfoDataSet.ACC_COUNTERSDataTable countersDatatTable
                        = (AccountInfoDataSet.ACC_COUNTERSDataTable) CacheDataSet.Tables["ACC_COUNTERS"];

                    // Only the loaded account rows are in the counter table, so only they are
                    // reset.
                    foreach (AccountInfoDataSet.ACC_COUNTERSRow row in countersDatatTable)
                    {
                        ResetAccountRow(row, resetTime);
                    }
                    
                    SubmitToDB();
                }
                catch (Exception ex)
                {
                    logger.Error("AccountInfoMemoryDB:ResetCounters by accounts: " + ex.Message);
                    logger.Error("AccountInfoMemoryDB:ResetCounters by accounts: " + ex.StackTrace);
                    throw;
                }
                finally
                {
                    EndConnection();
                }

                // One event per device, carrying an ObjectE that holds only the device id, however
                // many accounts were reset on it.
                foreach (KeyValuePair<string, List<string>> keyValue in accountsToReset)
                {
                    // Send event about the update account operation.
                    GlobalEventArgs e = new GlobalEventArgs("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS");
                    e["DeviceAccountingDataNewValue"] = new ObjectE(new object[] { keyValue.Key });
                    EventManagerFactory.GetEventManager().FireAsynchronizedEvent(e.EventType, null, e);
                }
            }
        }

        /// <summary>
        /// Resets one counter row in place: the status goes back to Normal, each counter that is
        /// not null is set to 0, and UPDATED gets the given time. Null counters stay null, and the
        /// change reaches the database only when the caller submits.
        /// </summary>
        private static void ResetAccountRow(AccountInfoDataSet.ACC_COUNTERSRow row, DateTime now)
        {
            row.ACCOUNT_STATUS = "Normal";
            if (!row.IsACCOUNT_STATUS_INTNull())
            {
                // Only bit 1 of the status integer survives and bits 2 and 4 are cleared, so 6
                // becomes 0 and 5 or 7 become 1.
                row.ACCOUNT_STATUS_INT = (int)row.ACCOUNT_STATUS_INT & 1;
            }
            else
            {
                // A null status integer becomes 0.
                row.ACCOUNT_STATUS_INT = 0;
            }
            if (!row.IsCOMBINE_2_IN_1Null())
            {
                row.COMBINE_2_IN_1 = 0;
            }
            if (!row.IsCOMBINE_4_IN_1Null())
            {
                row.COMBINE_4_IN_1 = 0;
            }
            if (!row.IsCOMBINE_NONENull())
            {
                row.COMBINE_NONE = 0;
            }
            if (!row.IsCOPY_FULLCOLORNull())
            {
                row.COPY_FULLCOLOR = 0;
            }
            if (!row.IsCOPY_MONOCOLORNull())
            {
                row.COPY_MONOCOLOR = 0;
            }
            if (!row.IsCOPY_SINGLECOLORNull())
            {
                row.COPY_SINGLECOLOR = 0;
            }
            if (!row.IsCOPY_TOTALNull())
            {
                row.COPY_TOTAL = 0;
            }
            if (!row.IsDUPLEX_1_SIDEDNull())
            {
                row.DUPLEX_1_SIDED = 0;
            }
            if (!row.IsDUPLEX_2_SIDEDNull())
            {
                row.DUPLEX_2_SIDED = 0;
            }
            if (!row.IsFAX_RECEIVENull())
            {
                row.FAX_RECEIVE = 0;
            }
            if (!row.IsFAX_TRANSMISSION_PAGESNull())
            {
                row.FAX_TRANSMISSION_PAGES = 0;
            }
            if (!row.IsFAX_TRANSMISSION_TIMENull())
            {
                row.FAX_TRANSMISSION_TIME = 0;
            }
            if (!row.IsPRINT_FULLCOLORNull())
            {
                row.PRINT_FULLCOLOR = 0;
            }
            if (!row.IsPRINT_MONOCOLORNull())
            {
                row.PRINT_MONOCOLOR = 0;
            }
            if (!row.IsPRINT_SINGLECOLORNull())
            {
                row.PRINT_SINGLECOLOR = 0;
            }
            if (!row.IsPRINT_TOTALNull())
            {
                row.PRINT_TOTAL = 0;
            }
            if (!row.IsPS_1Null())
            {
                row.PS_1 = 0;
            }
            if (!row.IsPS_2Null())
            {
                row.PS_2 = 0;
            }
            if (!row.IsPS_3Null())
            {
                row.PS_3 = 0;
            }
            if (!row.IsPS_4Null())
            {
                row.PS_4 = 0;
            }
            if (!row.IsPS_5Null())
            {
                row.PS_5 = 0;
            }
            if (!row.IsPS_OTHERNull())
            {
                row.PS_OTHER = 0;
            }
            if (!row.IsSCAN_COPYNull())
            {
                row.SCAN_COPY = 0;
            }
            if (!row.IsSCAN_FAXNull())
            {
                row.SCAN_FAX = 0;
            }
            if (!row.IsSCAN_OTHERNull())
            {
                row.SCAN_OTHER = 0;
            }
            if (!row.IsSCAN_TOTALNull())
            {
                row.SCAN_TOTAL = 0;
            }
            // UPDATED is set even when every counter was null.
            row.UPDATED = now;
        }

        /// <summary>
        /// Touches only the cache, not the database: it adds the row to its table when no row with
        /// the given keys is there yet and leaves the actual write to SubmitToDB.
        /// </summary>
        private static void SaveAccountingToDB(DataRow accountingRow, GlobalEventArgs gea, params object[] Ids)
        {
            // Without keys the row cannot be looked up, so the call is logged and ignored.
            if (Ids == null || Ids.Length < 1)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("DeviceAccountingMemoryDB: SaveAccountingToDB: IDs is null or empty");
                }
                return;
            }

            try
            {
                // Writing the update to the in-memory database (cacheAccountingDataSet)

                DataTable cacheTable = accountingRow.Table;

                // find the row in database
                DataRow foundRow = cacheTable.Rows.Find(Ids);

                // if did not find then add it
                if (foundRow == null)
                {
                    // Adding the row makes it an insert for SubmitToDB; with constraints on, a
                    // constraint violation throws here and is logged and rethrown.
                    cacheTable.Rows.Add(accountingRow);
                }
            }
            catch (Exception e)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error(string.Format("AccountInfoMemoryDB: SaveAccountingToDB: IDs- {0}", Ids));
                }

                throw e;
            }
        }

        /// <summary>
        /// This method sets the value of each row in DataTable 
        /// by matching the ObjectE's properties name with DataColumn's field name 
        /// </summary>
        /// <param name="device">Device Object</param>
        /// <param name="accountingRow">Row of the database table.</param>
        private static void EvaluateDeviceAccountRow(ObjectE device, DataRow accountingRow)
        {
            object propValue;
            string tName;

            // Each property name must match a column name of the row's table; a missing column
            // throws, and the catch below logs it before the loop moves on to the next property.
            foreach (string propName in device.Properties.PropertyNames)
            {
                try
                {
                    propValue = device.Properties[propName];
                    tName = device.TableName;

                    // A missing table name stops the whole loop, not just this property, so the
                    // remaining properties are left unset.
                    if ((tName == null) || (propName == null))
                    {
                        break;
                    }

                    // Find the matching column in the database table.
                    if (propValue == null)
                    {
                        // A null property clears the column, but only when it is not already null,
                        // so a row whose values already match is not marked as modified.
                        if (!Convert.IsDBNull(accountingRow[propName]))
                        {
                            accountingRow[propName] = System.DBNull.Value;
                        }
                        continue;
                    }

                    // Strings are written only when they differ from the column, so identical
                    // values do not mark the row as modified.
                    if (propValue is String)
                    {
                        if (Convert.IsDBNull(accountingRow[propName])
                            || (string)accountingRow[propName] != (string)propValue)
                        {
                            accountingRow[propName] = propValue;
                        }
                    }
                    else if (propValue is Int32)
                    {
                        if (Convert.IsDBNull(accountingRow[propName])
                            || Convert.ToInt32(accountingRow[propName]) != (Int32)propValue)
                        {
                            // Negative integers clear the column, so -1 stores DBNull, while 0 and
                            // above are stored as they are.
                            accountingRow[propName] = ((Int32)propValue > -1) ? (Int32)propValue : Convert.DBNull;
                        }
                    }
                    else if (propValue is DateTime)
                    {
                        if (Convert.IsDBNull(accountingRow[propName])
                            || Convert.ToDateTime(accountingRow[propName]) != (DateTime)propValue)
                        {
                            // DateTime.MinValue clears the column; any later date is stored.
                            accountingRow[propName] = ((DateTime)propValue > DateTime.MinValue)
                                ? (DateTime)propValue
                                : Convert.DBNull;
                        }
                    }
                    else 
                    {
                        // Values of other types, such as long or bool, are not written; only a
                        // warning is logged.
                        if (logger.IsWarnEnabled)
                        {
                            logger.WarnFormat(
                                "DeviceAccountingMemoryDB: EvaluateDeviceAccountingRow: wrong data type: {0} PropName: {1} PropValue: {2}", 
                                device.IDs, propName, propValue);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one property is logged and skipped, so it does not stop the
                    // rest of the row from being set.
                    if (logger.IsErrorEnabled)
                    {
                        logger.Error("DeviceAccountingMemoryDB: EvaluateDeviceAccountingRow:", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Turns a device-update event into one notification per account it touches. For each
        /// account, it pairs the account's ACC_RESTRICTIONS and ACC_COUNTERS objects from the new
        /// and from the old device object and hands both pairs to
        /// FireEventForNotificationForOneAccount. Every failure is logged at debug level and
        /// swallowed.
        /// </summary>
        private static void FireEventForNotification(GlobalEventArgs gea)
        {
            try
            {
                if (gea.EventType != "EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_DEVICE")
                {
                    return;
                }

                ObjectE oldObj = (ObjectE)gea["DeviceAccountingDataOldValue"];
                ObjectE newObj = (ObjectE)gea["DeviceAccountingDataNewValue"];

                // Both the old and the new device state are needed for the comparison.
                if ((oldObj == null) || (newObj == null))
                {
                    return;
                }

                if (newObj.TableName != "ACC_DEVICE")
                {
                    return;
                }

                // An account needs both its restrictions object and its counters object, so fewer
                // than two inner objects cannot produce a notification.
                if (newObj.InnerObjects.Count < 2)
                {
                    return;
                }

                // Account ids already handled; an account's restrictions and counters objects
                // share its id, so without this list the account would be processed twice.
                List<object> processedKeysList = new List<object>();

                foreach (ObjectE innerObj in newObj.InnerObjects)
                {
                    // Only inner objects keyed by device and account, with both values set, stand
                    // for an account; IDs[1] is the account id.
                    if ((innerObj.IDs.Count == 2) &&
                        (innerObj.IDs[0] != null) &&
                        (innerObj.IDs[1] != null) &&
                        (!processedKeysList.Contains(innerObj.IDs[1])))
                    {
                        object accID = innerObj.IDs[1];
                        processedKeysList.Add(accID);
                        try
                        {
                            ObjectE newAccountingEntry, oldAccountingEntry;

                            // The rebuilt entries keep the device id and table name of the device
                            // objects but hold only this account's two inner objects.
                            newAccountingEntry = new ObjectE(new object[] { newObj.IDs[0] });
                            newAccountingEntry.TableName = newObj.TableName;

                            oldAccountingEntry = new ObjectE(new object[] { oldObj.IDs[0] });
                            oldAccountingEntry.TableName = oldObj.TableName;

                            ObjectE newCounters = null;
                            ObjectE oldCounters = null;

                            // newCounters receives the ACC_RESTRICTIONS object and oldCounters the
                            // ACC_COUNTERS object, both taken from the new state.
                            foreach (ObjectE ao in newObj.InnerObjects)
                            {
                                if (ao.IDs[0].Equals(innerObj.IDs[0]) && ao.IDs[1].Equals(innerObj.IDs[1]))
                                {
                                    if (ao.TableName == "ACC_RESTRICTIONS")
                                    {
                                        newCounters = ao;
                                    }
                                    else if (ao.TableName == "ACC_COUNTERS")
                                    {
                                        oldCounters = ao;
                                    }
                                }
                            }

                            // continue skips this account when the new state lacks either object;
                            // its id stays in the processed list.
                            if (newCounters == null || oldCounters == null)
                            {
                                continue;
                            }

                            newAccountingEntry.InnerObjects.Add(newCounters);
                            newAccountingEntry.InnerObjects.Add(oldCounters);
                            newCounters = oldCounters = null;

                            // The same two lookups, now in the old device state, reusing the two
                            // variables that were just cleared.
                            foreach (ObjectE ao in oldObj.InnerObjects)
                            {
                                if (ao.IDs[0].Equals(innerObj.IDs[0]) && ao.IDs[1].Equals(innerObj.IDs[1]))
                                {
                                    if (ao.TableName == "ACC_RESTRICTIONS")
                                    {
                                        newCounters = ao;
                                    }
                                    else if (ao.TableName == "ACC_COUNTERS")
                                    {
                                        oldCounters = ao;
                                    }
                                }
                            }

                            if (newCounters == null || oldCounters == null)
                            {
                                continue;
                            }

                            oldAccountingEntry.InnerObjects.Add(newCounters);
                            oldAccountingEntry.InnerObjects.Add(oldCounters);

                            // The old entry goes first, matching the parameter order of the called
                            // method.
                            FireEventForNotificationForOneAccount(oldAccountingEntry, newAccountingEntry);

                        }
                        catch (Exception ex)
                        {
                            logger.Debug("AccountInfoMemoryDB->FireEventForNotification (2) Exception catch :", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Debug("AccountInfoMemoryDB->FireEventForNotification Exception catch :", ex);
            }
        }

        /// <summary>
        /// Flattens the old and the new inner objects of one account into two Hashtables keyed by
        /// column name, and fires an account notification unless the new ACCOUNT_STATUS is Normal.
        /// </summary>
        private static void FireEventForNotificationForOneAccount(ObjectE oldObj, ObjectE newObj)
        {
            try
            {
                GlobalEventArgs eArgs = null;
                ObjectE newCounters = null;
                ObjectE newRetrictions = null;

                // As in the caller, newCounters ends up holding the ACC_RESTRICTIONS object and
                // newRetrictions the ACC_COUNTERS object.
                foreach (ObjectE ao in newObj.InnerObjects)
                {
                    if (ao.TableName == "ACC_RESTRICTIONS")
                    {
                        newCounters = ao;
                    }
                    else if (ao.TableName == "ACC_COUNTERS")
                    {
                        newRetrictions = ao;
                    }
                }

                // Both objects must be present, each keyed by two non-null values, and both keyed
                // by the same device and account; any mismatch returns without an event.
                if ((newCounters == null) || (newRetrictions == null))
                {
                    return;
                }

                if ((newCounters.IDs.Count != 2) || (newRetrictions.IDs.Count != 2))
                {
                    return;
                }

                if ((newCounters.IDs[0] == null) ||
                    (newCounters.IDs[1] == null))
                {
                    return;
                }

                if ((newRetrictions.IDs[0] == null) ||
                    (newRetrictions.IDs[1] == null))
                {
                    return;
                }

                if ((!newCounters.IDs[0].Equals(newRetrictions.IDs[0])) ||
                    (!newCounters.IDs[1].Equals(newRetrictions.IDs[1])))
                {
                    return;
                }

                Hashtable newHash = new Hashtable();

                // DEVICE_ID and ACCOUNT_ID are taken from the object keys rather than from the
                // properties.
                newHash.Add("DEVICE_ID", newCounters.IDs[0]);
                newHash.Add("ACCOUNT_ID", newCounters.IDs[1]);

                // Properties of both inner objects go into one table; a name present in both takes
                // the value of the later object, which as the caller adds them is the ACC_COUNTERS
                // one.
                foreach (ObjectE ao in newObj.InnerObjects)
                {
                    foreach (DictionaryEntry de in ao.Properties)
                    {
                        newHash[de.Key] = de.Value;
                    }
                }

                Hashtable oldHash = new Hashtable();

                // The old table uses the same ids as the new one; its properties come only from
                // old inner objects with matching keys.
                oldHash.Add("DEVICE_ID", newCounters.IDs[0]);
                oldHash.Add("ACCOUNT_ID", newCounters.IDs[1]);

                foreach (ObjectE ao in oldObj.InnerObjects)
                {
                    if ((ao.IDs.Count == 2) &&
                        newCounters.IDs[0].Equals(ao.IDs[0]) &&
                        newCounters.IDs[1].Equals(ao.IDs[1]))
                    {
                        foreach (DictionaryEntry de in ao.Properties)
                        {
                            oldHash[de.Key] = de.Value;
                        }                
                    }
                }

                eArgs = new GlobalEventArgs("EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT_NOTIFICATION");
                eArgs["DeviceAccountingDataOldValue"] = oldHash;
                eArgs["DeviceAccountingDataNewValue"] = newHash;

                // The event is built first but fired only for a status other than Normal. If the
                // new state has no ACCOUNT_STATUS, the lookup gives null, ToString throws and the
                // catch below logs it, so no event fires.
                if (newHash["ACCOUNT_STATUS"].ToString() == "Normal")
                {
                    return;
                }
                
                EventManagerFactory.GetEventManager().FireAsynchronizedEvent(eArgs.EventType, null, eArgs);
            }
            catch (Exception ex)
            {
                logger.Debug("AccountInfoMemoryDB->FireEventForNotificationForOneAccount Exception catch :", ex);
            }
        }

        private static ObjectE GetAccountingEntry(object[] keys, params string[] propNames)
        {
            if (keys == null || keys.Length < 1)
            {
                // error
                return null;
            }

            ObjectE parentObj = null;
            try
            {
                // The one-argument call binds to the params object[] overload, the one that reads
                // the cache tables.
                parentObj = GetAccountingEntry(keys);
                ExcludeProperties(parentObj, propNames);
            }
            catch (Exception ex)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountInfoMemoryDB.Dataset-Obj: GetAccountCounters()", ex);
                }
            }

            return parentObj;
        }

        #region Get / Put Methods (by DataTable)

        /// <summary>
        /// Builds an ObjectE for the given keys from every cached table whose primary key has as
        /// many columns as there are keys and that holds a matching row, adding the row's non-key
        /// columns as properties and its child rows as inner objects. With no match the result
        /// holds only the keys and no table name.
        /// </summary>
        private static ObjectE GetAccountingEntry(params object[] idsForSearch)
        {
            // No keys give null, not an empty object.
            if (idsForSearch.Length < 1)
            {
                return null;
            }

            ObjectE objEntry = new ObjectE(idsForSearch);

            foreach (DataTable accountingTable in GetTables())
            {
                try
                {
                    // Comparing key lengths first keeps Rows.Find from throwing on differently
                    // keyed tables: one key searches single-key tables, two keys the tables keyed
                    // by device and account.
                    if (accountingTable.PrimaryKey.Length != idsForSearch.Length)
                    {
                        continue;
                    }

                    DataRow row = accountingTable.Rows.Find(idsForSearch);

                    if (row == null)
                    {
                        continue;
                    }

                    // When rows are found in several tables, TableName ends up as the last one's,
                    // and the properties of all of them go into the same collection.
                    objEntry.TableName = accountingTable.TableName;

                    PopulateObject(row, objEntry.Properties);
                    PopulateByChilds(row, objEntry);
                }
                catch (MissingPrimaryKeyException)
                {
                    string keys = null;
                    for (int i = (idsForSearch.Length - 1); i >= 0; --i)
                    {
                        keys = keys + ((i == 0) ? " " : ", ") + idsForSearch[i];
                    }

                    if (logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("AccountInfoMemoryDB: GetAccountingEntries: Can't find row for keys {0} in table{1}",
                            keys, accountingTable.TableName);
                    }
                }
                catch (Exception ex)
                {
                    // Any other failure is logged, and the remaining tables are still searched.
                    if (logger.IsErrorEnabled)
                    {
                        logger.Error("AccountInfoMemoryDB.Dataset-Obj: GetAccountingEntries()", ex);
                    }
                }
            }

            return objEntry;
        }

        private static void ExcludeProperties(ObjectE account, string[] propNames)
        {
            if (account != null && propNames != null)
            {
                // An empty name list returns at once, leaving the object and its inner objects as
                // they are.
                if (propNames.Length == 0)
                {
                    return;
                }
                foreach (string propertyName in propNames)
                {
                    if (!account.Properties.Contains(propertyName))
                    {
                        account.Properties.Remove(propertyName);
                    }
                }

                // The same names are applied to every inner object, recursively down the tree.
                foreach (ObjectE obj in account.InnerObjects)
                {
                    ExcludeProperties(obj, propNames);
                }
            }
        }

        /// <summary>
        /// This method to check if the Match criteria for search is passed or not.
        /// </summary>
        /// <remarks>Currently this method only checks if the PropertyName starts with 
        /// the string specified in objSearch argument.</remarks>
        /// <param name="objMemberInfo">Property name information.</param>
        /// <param name="objSearch">Object to be checked.</param>
        /// <returns>Bollean, depending upon the Match criteria passes.</returns>
        private static bool DelegateToSearchCriteria(MemberInfo objMemberInfo, object objSearch)
        {
            // Serves as the MemberFilter for FindMembers, where objSearch is the filter criteria;
            // a member passes when its name starts with that text, compared under the current
            // culture.
            return objMemberInfo.Name.StartsWith(objSearch.ToString());
        }
        #endregion

        #region Utility methods
        ///<summary>
        /// Gets the accounting related tables.  The calling classes use this
        /// list to loop over and inspect different tables in the memory database.
        ///</summary>
        ///<returns>Accounting related table references</returns>
        private static List<DataTable> GetTables()
        {
            // All the accounting tables in an array list.
            List<DataTable> tables = new List<DataTable>();

            // Finds the public static fields of AccountInfoDBConstant whose names start with
            // TBL_ACC; each field's value is a table name, and the tables come in whatever order
            // FindMembers returns the fields.
            MemberInfo[] allAccTblEntries = typeof(AccountInfoDBConstant).FindMembers(MemberTypes.Field,
                                                                               BindingFlags.Static | BindingFlags.Public,
                                                                               DelegateToSearchCriteria,
                                                                               "TBL_ACC");
            string accTableName;
            foreach (MemberInfo accTableEntry in allAccTblEntries)
            {
                accTableName = null;
                try
                {
                    // For a static field the instance passed to GetValue is ignored, so the new
                    // AccountInfoDBConstant only satisfies the signature; string.Format turns the
                    // value into text.
                    accTableName = string.Format("{0}", ((FieldInfo)accTableEntry).GetValue(new AccountInfoDBConstant()));

                    tables.Add(CacheDataSet.Tables[accTableName]);
                }
                catch (Exception)
                {
                    // if the expplicit table list omits one or more tables then
                    // we will get an exception and just log it to the db log.
                    if (logger.IsDebugEnabled)
                    {
                        logger.DebugFormat("AccountInfoMemoryDB: GetTables: The table with name {} does not exist. ",
                            accTableName);
                    }
                }
            }

            return tables;
        }

        /// <summary>
        /// Escapes a value to be used inside a quoted DataTable filter expression.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            // Doubles each single quote, so a'b becomes a''b and reads back as a'b inside the
            // quoted filter; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// This method populates the object to be returned for a DataRow.
        /// The values of DataRow are set  the equal properties of the object.
        /// </summary>
        /// <remarks>
        /// This method does not populate the "DEVICE_ID", "ACCOUNT_ID", "MEDIA_ID" 
        /// since they are used as the key for Dataset Table.
        /// </remarks>
        /// <param name="row">DataRow corresponding to the object need to be returned.</param>
        /// <param name="propCollection">Properties to encapsulate the data.</param>
        private static void PopulateObject(DataRow row, PropertyCollection propCollection)
        {
            // A null row or a null collection adds nothing.
            if (row == null || propCollection == null)
            {
                return;
            }

            // Set all other properties.
            for (int i = 0; i < row.Table.Columns.Count; i++)
            {
                DataColumn col = row.Table.Columns[i];
                string colName = col.ColumnName;

                // To reduce the size of package the user ID mapping could be dropped
                if (colName == "DEVICE_ID"
                    || colName == "ACCOUNT_ID"
                    || colName == "MEDIA_ID")
                {
                    // Key columns are left out because the ObjectE already carries them as its
                    // IDs.
                    continue;
                }

                // Null columns are left out rather than added as null, so a property missing from
                // the collection means the column was null.
                if (Convert.IsDBNull(row[col]))
                {
                    continue;
                }

                // The raw cell value is stored, keeping its column type.
                propCollection.Add(colName, row[col]);
            }
        }

        /// <summary>
        /// This method populates the child rows of the given DataRow into inner objects of the given object.
        /// </summary>
        /// <param name="row">Base DataRow corresponding to the object that need 
        ///                  to be returned.</param>
        /// <param name="parentObj">Base object that is to populated with the properties 
        ///                  from DataRow.</param>
        private static void PopulateByChilds(DataRow row, ObjectE parentObj)
        {
            // A null row or parent object adds nothing.
            if (row == null || parentObj == null)
            {
                return;
            }

            DataTable dt = row.Table;

            // Walk through child tables - FOR categories THIS WOULD BE A LIST of category items
            DataRow[] rows;
            ObjectE childObj;
            List<String> childKeys = null;
            // Walks every relation in which this row's table is the parent; each child row becomes
            // an ObjectE under parentObj and is walked the same way, so the whole subtree below
            // the row is built.
            foreach (DataRelation dr in dt.ChildRelations)
            {
                // Bring all the child rows in the ACC table.
                rows = row.GetChildRows(dr);

                childObj = null;
                childKeys = null;

                // Was also a selected row (in a search), then select all of the child rows that 
                // match as well, otherwise - report all of the rows found and their sub rows.
                foreach (DataRow chRow in rows)
                {
                    childKeys = new List<String>();

                    DataColumn[] keys = chRow.Table.PrimaryKey;
                    foreach (DataColumn key in keys)
                    {
                        // Every primary key value of a child row is cast to string, so a child
                        // table with a non-string key column throws InvalidCastException, which
                        // GetAccountingEntry's per-table handler catches.
                        childKeys.Add((string)chRow[key]);
                    }

                    childObj = new ObjectE(childKeys.ToArray());

                    childObj.TableName = chRow.Table.TableName;

                    PopulateObject(chRow, childObj.Properties);

                    // The child is attached before recursing, so the inner objects appear in
                    // depth-first order.
                    parentObj.InnerObjects.Add(childObj);

                    // Recurse deeper into the dataset.
                    PopulateByChilds(chRow, childObj);                  
                }
            }
        }
        
        #endregion

        /// <summary>
        /// This method checks for accounting status, set flags and update the database table.
        /// If any flag is set it raise global event
        /// </summary>
        /// <param name="warningLevel">Percentage of the permitted account counters
        /// on reaching which an account goes into warning state.</param>
        /// <param name="previousWarningLevel">The previously used warning level.</param>
        public static void UpdateAccountStatus(decimal warningLevel, decimal previousWarningLevel)
        {
            // Exceptions from any step, including the submit, are logged at debug level and
            // swallowed, so callers never see a failure and no event fires for it.
            try
            {
                GlobalEventArgs eArgs = null;
                List<GlobalEventArgs> gealist = new List<GlobalEventArgs>();
                // The whole read, evaluate and write cycle runs under the lock on one connection.
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();
                        logger.Debug("adaptorDevices.Fill");
                        // Full fills of devices, counters and restrictions; each counter row is
                        // then matched to the restriction row with the same device and account
                        // key.
                        adaptorDevices.Fill(cacheDataSet.ACC_DEVICE);
                        logger.Debug("adaptorAccountCounters.Fill");
                        adaptorAccountCounters.Fill(cacheDataSet.ACC_COUNTERS);
                        logger.Debug("adaptorAccountRerstr.Fill");
                        adaptorAccountRerstr.Fill(cacheDataSet.ACC_RESTRICTIONS);

                        logger.Debug("AccountInfoMemoryDB->UpdateAccountStatus() (0)  warningLevel = " + warningLevel);

                        DataTable counterTable = CacheDataSet.Tables["ACC_COUNTERS"];
                        DataTable restrictionTable = CacheDataSet.Tables["ACC_RESTRICTIONS"];

                        // Column positions are looked up once and reused for every row.
                        int deviceID_Index = counterTable.Columns.IndexOf("DEVICE_ID");
                        int accountID_Index = counterTable.Columns.IndexOf("ACCOUNT_ID");
                        int accountStatus_Int_Index = counterTable.Columns.IndexOf("ACCOUNT_STATUS_INT");
                        int account_Status_Index = counterTable.Columns.IndexOf("ACCOUNT_STATUS");

                        foreach (DataRow rowCounters in counterTable.Rows)
                        {
                            string device_id = (string)rowCounters[deviceID_Index];
                            string account_id = (string)rowCounters[accountID_Index];

                            // A counter row without a restriction row is logged and left
                            // unchanged.
                            DataRow rowRestictions = restrictionTable.Rows.Find(new object[] { device_id, account_id });

                            if (rowRestictions != null)
                            {
                                bool isAnyCounterStatusChanged = false;
                                // Computes the combined status at the current warning level,
                                // setting the flag if any counter's status differs between the
                                // current and the previous level.
                                int newAccountStatus = GetAccountStatus(rowCounters, rowRestictions, warningLevel, previousWarningLevel, ref isAnyCounterStatusChanged);

                                // The stored status is rewritten only when the change of warning
                                // level moved some counter's status; otherwise the row stays
                                // unmodified, even if its stored status differs from the computed
                                // one.
                                if (isAnyCounterStatusChanged)
                                {
                                    GlobalEventArgs notificationArgs = new GlobalEventArgs("EVENT_ACCOUNTING_SETTINGS_DATA_UPDATE_ACCOUNT_NOTIFICATION");
                                    notificationArgs["PreviousWarningLevel"] = previousWarningLevel;

                                    Hashtable oldValue = FillHashtableFromRow(rowCounters, null);
                                    oldValue = FillHashtableFromRow(rowRestictions, oldValue);

                                    notificationArgs["DeviceAccountingDataOldValue"] = oldValue;

                                    // The integer status is stored as a decimal, and the text
                                    // status is derived from it by AccountInfoDBConstant.
                                    rowCounters[accountStatus_Int_Index] = (decimal)newAccountStatus;
                                    rowCounters[account_Status_Index] = AccountInfoDBConstant.GetAccountStatusByInt(newAccountStatus);

                                    Hashtable newValue = FillHashtableFromRow(rowCounters, null);
                                    newValue = FillHashtableFromRow(rowRestictions, newValue);

                                    notificationArgs["DeviceAccountingDataNewValue"] = newValue;

                                    gealist.Add(notificationArgs);
                                }
                            }
                            else
                            {
                                logger.Debug("AccountInfoMemoryDB->UpdateAccountStatus() Cannot find restriction for deviceID = " + device_id + " accountID = " + account_id);
                            }
                        }
                        // Only a run that changed some row writes to the database and produces the
                        // summary event.
                        if (CacheDataSet.HasChanges())
                        {
                            SubmitToDB();
                            eArgs = new GlobalEventArgs("EVENT_ACCOUNTING_DATA_ALL_OPERATIONS");
                        }
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
                // The summary event is fired after the lock is released.
                if (eArgs != null)
                {
                    EventManagerFactory.GetEventManager().FireAsynchronizedEvent(eArgs.EventType, null, eArgs);
                }
            }
            catch (Exception ex)
            {
                logger.Debug("AccountInfoMemoryDB->UpdateAccountStatus() (2) Exception catch : ", ex);
            }
        }

        /// <summary>
        /// ORs the status bits of nine counter and restriction column pairs into one value: a
        /// counter at or over its limit contributes 4, one in the warning band 2, and one below it
        /// 1. A row with one counter over its limit and the others below it therefore gets 5, and
        /// pairs that cannot be evaluated contribute 0.
        /// </summary>
        private static int GetAccountStatus(DataRow rowCounters, DataRow rowRestictions, decimal warningLevel, decimal prevWarningLevel, ref bool isChangeAnyCounterStatus)
        {
            int status = 0;

            status = status | GetCounterStatus(rowCounters, "PRINT_TOTAL", rowRestictions, "PRINT_TOTAL_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus);
            status = status | GetCounterStatus(rowCounters, "PRINT_FULLCOLOR", rowRestictions, "PRINT_FULLCOLOR_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus);
            status = status | GetCounterStatus(rowCounters, "PRINT_SINGLECOLOR", rowRestictions, "PRINT_SINGLECOLOR_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus);
            status = status | GetCounterStatus(rowCounters, "COPY_TOTAL", rowRestictions, "COPY_TOTAL_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus);
            status = status | GetCounterStatus(rowCounters, "COPY_FULLCOLOR", rowRestictions, "COPY_FULLCOLOR_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus);
            status = status | GetCounterStatus(rowCounters, "COPY_SINGLECOLOR", rowRestictions, "COPY_SINGLECOLOR_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus);
            status = status | GetCounterStatus(rowCounters, "SCAN_TOTAL", rowRestictions, "SCAN_TOTAL_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus);
            status = status | GetCounterStatus(rowCounters, "SCAN_OTHER", rowRestictions, "SCAN_OTHER_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus);
            // FAX_TRANSMISSION_PAGES is paired with the restriction column FAX_TRANSMISSION_R.
            status = status | GetCounterStatus(rowCounters, "FAX_TRANSMISSION_PAGES", rowRestictions, "FAX_TRANSMISSION_R", warningLevel, prevWarningLevel, ref isChangeAnyCounterStatus);
            return status;
        }

        /// <summary>
        /// Evaluates one counter against its restriction at the current and the previous warning
        /// level and returns the current status. A counter that is not a decimal, a restriction
        /// that is not a string, or text that does not parse all give 0 and leave the flag
        /// unchanged.
        /// </summary>
        private static int GetCounterStatus(DataRow rowCounters, string counterName, DataRow rowRestictions, string restrictionName, 
            decimal warningLevel, decimal prevWarningLevel, ref bool isAnyCounterStatusChanged)
        {
            object counterValue = rowCounters[counterName];
            decimal counter = 0; 
            if (counterValue is decimal)
            {
                counter = (decimal)counterValue;
            }
            else
            {
                return 0;
            }
            object restrictionValueO = rowRestictions[restrictionName];
             
            string restrictionValue = null;
            if (restrictionValueO is string)
            {
                restrictionValue = (string)restrictionValueO;
            }
            else
            {
                return 0;
            }
            int type = -1;
            Int64 limit = -1;
            try
            {
                // The restriction text has the form type(limit). For 1(500) the open bracket is at
                // index 1, the type parses from 1, and the limit from 500, the text between the
                // bracket and the final character. Text without a bracket makes IndexOf return -1
                // and Substring throw, which the catch turns into 0.
                restrictionValue = restrictionValue.Trim();
                int openBracket = restrictionValue.IndexOf("(");
                type = Int32.Parse(restrictionValue.Substring(0, openBracket));
                string privateLimit = restrictionValue.Substring(openBracket + 1);
                limit = Int64.Parse(privateLimit.Substring(0, privateLimit.Length - 1));
            }
            catch (Exception ex)
            {
                logger.Debug("AccountInfoMemoryDB->GetCounterStatus() (1) Exception catch : ", ex);
                return 0;
            }

            // Both levels use the same counter and limit, so only a warning threshold that moved
            // across the counter changes the status: counter 850 with limit 1000 gives 2 at level
            // 0.8 but 1 at level 0.9, which sets the flag.
            int status = CalculateStatus(type, counter, limit, warningLevel);
            int prevStatus = CalculateStatus(type, counter, limit, prevWarningLevel);
            if (status != prevStatus)
            {
                isAnyCounterStatusChanged = true;
            }

            return status;
        }

        private static int CalculateStatus(int type, decimal counter, Int64 limit, decimal warningLevel)
        {
            int status = 0;

            // Only type 1 restrictions are evaluated; any other type gives 0.
            if (type == 1)
            {
                // Reaching the limit counts as exceeded, so counter 1000 with limit 1000 gives 4.
                if (counter >= limit)
                {
                    // set limit exceeded bit
                    status = 4;
                }
                else
                {
                    // The warning threshold is the limit times warningLevel: limit 1000 and level
                    // 0.8 give 800, so counter 800 gives 2 and counter 799 gives 1.
                    decimal currentCounterLimitWarningLevel = limit * warningLevel;
                    if (counter >= currentCounterLimitWarningLevel)
                    {
                        // set warninglevel bit
                        status = 2;
                    }
                    else
                    {
                        status = 1;
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// Copies every column of the row into the hashtable by column name, creating the table
        /// when none is passed; when two rows are copied in turn, the second row's columns
        /// overwrite same-named ones of the first.
        /// </summary>
        private static Hashtable FillHashtableFromRow(DataRow rowCounters, Hashtable hashtable)
        {
            if (hashtable == null)
            {
                hashtable = new Hashtable();
            }
            foreach (DataColumn column in rowCounters.Table.Columns)
            {
                hashtable[column.ColumnName] = rowCounters[column];
            }

            return hashtable;
        }

        #endregion

        #region Database functions

        /// <summary>
        /// Opens the connection and transaction that all adapters share; it must be followed by
        /// EndConnection, and callers hold datasetLock around the pair.
        /// </summary>
        internal static void InitConnection()
        {
            // An open connection is reused as it is, with its transaction and its cache contents,
            // so a method called inside another operation joins that operation. Otherwise the
            // cache is emptied before a new connection opens, and only rows loaded from then on
            // are in it.
            if (adaptorDevices.Connection != null &&
                adaptorDevices.Connection.State == System.Data.ConnectionState.Open)
            {
                return;
            }

            // Release any of the preexisting information in the CacheDataSet.
            CacheDataSet.Clear();

            FbConnection connection = (FbConnection)controller.CreateConnection();
            connection.Open();

            // One connection object serves all eight adapters, so they all work in the same
            // session and EndConnection can close it through any one of them.
            adaptorDevices.Connection = connection;
            adaptorMedia.Connection = connection;
            adaptorMediaList.Connection = connection;
            adaptorAccountCounters.Connection = connection;
            adaptorAccountRerstr.Connection = connection;
            adaptorLink.Connection = connection;
            adaptorAccounts.Connection = connection;
            adaptorAccountingDevices.Connection = connection;

            FbTransaction trans = null;

            // Start transaction.
            trans = connection.BeginTransaction();

            // The insert, update and delete commands of the five editable adapters run in the
            // transaction, so the writes of SubmitToDB commit or roll back together.
            adaptorDevices.Adapter.DeleteCommand.Transaction = trans;
            adaptorDevices.Adapter.UpdateCommand.Transaction = trans;
            adaptorDevices.Adapter.InsertCommand.Transaction = trans;

            adaptorMedia.Adapter.DeleteCommand.Transaction = trans;
            adaptorMedia.Adapter.UpdateCommand.Transaction = trans;
            adaptorMedia.Adapter.InsertCommand.Transaction = trans;

            adaptorMediaList.Adapter.DeleteCommand.Transaction = trans;
            adaptorMediaList.Adapter.UpdateCommand.Transaction = trans;
            adaptorMediaList.Adapter.InsertCommand.Transaction = trans;

            adaptorAccountCounters.Adapter.DeleteCommand.Transaction = trans;
            adaptorAccountCounters.Adapter.UpdateCommand.Transaction = trans;
            adaptorAccountCounters.Adapter.InsertCommand.Transaction = trans;

            adaptorAccountRerstr.Adapter.DeleteCommand.Transaction = trans;
            adaptorAccountRerstr.Adapter.UpdateCommand.Transaction = trans;
            adaptorAccountRerstr.Adapter.InsertCommand.Transaction = trans;

            // Every query command of all eight adapters joins the same transaction, so fills and
            // direct deletes run inside it too.
            foreach (FbCommand cmd in adaptorDevices.CommandCollection)
            {
                cmd.Transaction = trans;
            }
            foreach (FbCommand cmd in adaptorMedia.CommandCollection)
            {
                cmd.Transaction = trans;
            }
            foreach (FbCommand cmd in adaptorMediaList.CommandCollection)
            {
                cmd.Transaction = trans;
            }
            foreach (FbCommand cmd in adaptorAccountCounters.CommandCollection)
            {
                cmd.Transaction = trans;
            }
            foreach (FbCommand cmd in adaptorAccountRerstr.CommandCollection)
            {
                cmd.Transaction = trans;
            }
            foreach (FbCommand cmd in adaptorLink.CommandCollection)
            {
                cmd.Transaction = trans;
            }
            foreach (FbCommand cmd in adaptorAccounts.CommandCollection)
            {
                cmd.Transaction = trans;
            }
            foreach (FbCommand cmd in adaptorAccountingDevices.CommandCollection)
            {
                cmd.Transaction = trans;
            }
        }

        /// <summary>
        /// Closes the shared connection and detaches the transaction from every command; it neither
        /// commits nor rolls back, and only SubmitToDB commits.
        /// </summary>
        internal static void EndConnection()
        {
            // Closing through adaptorDevices closes the connection every adapter holds.
            adaptorDevices.Connection.Close();

            // Clearing the references leaves no command tied to the finished transaction; the next
            // InitConnection assigns a fresh one.
            adaptorDevices.Adapter.DeleteCommand.Transaction = null;
            adaptorDevices.Adapter.UpdateCommand.Transaction = null;
            adaptorDevices.Adapter.InsertCommand.Transaction = null;
            
            adaptorMedia.Adapter.DeleteCommand.Transaction = null;
            adaptorMedia.Adapter.UpdateCommand.Transaction = null;
            adaptorMedia.Adapter.InsertCommand.Transaction = null;

            adaptorMediaList.Adapter.DeleteCommand.Transaction = null;
            adaptorMediaList.Adapter.UpdateCommand.Transaction = null;
            adaptorMediaList.Adapter.InsertCommand.Transaction = null;
            
            adaptorAccountCounters.Adapter.DeleteCommand.Transaction = null;
            adaptorAccountCounters.Adapter.UpdateCommand.Transaction = null;
            adaptorAccountCounters.Adapter.InsertCommand.Transaction = null;

            adaptorAccountRerstr.Adapter.DeleteCommand.Transaction = null;
            adaptorAccountRerstr.Adapter.UpdateCommand.Transaction = null;
            adaptorAccountRerstr.Adapter.InsertCommand.Transaction = null;

            foreach (FbCommand cmd in adaptorDevices.CommandCollection)
            {
                cmd.Transaction = null;
            }
            foreach (FbCommand cmd in adaptorMedia.CommandCollection)
            {
                cmd.Transaction = null;
            }
            foreach (FbCommand cmd in adaptorMediaList.CommandCollection)
            {
                cmd.Transaction = null;
            }
            foreach (FbCommand cmd in adaptorAccountCounters.CommandCollection)
            {
                cmd.Transaction = null;
            }
            foreach (FbCommand cmd in adaptorAccountRerstr.CommandCollection)
            {
                cmd.Transaction = null;
            }
            foreach (FbCommand cmd in adaptorLink.CommandCollection)
            {
                cmd.Transaction = null;
            }
            foreach (FbCommand cmd in adaptorAccounts.CommandCollection)
            {
                cmd.Transaction = null;
            }
            foreach (FbCommand cmd in adaptorAccountingDevices.CommandCollection)
            {
                cmd.Transaction = null;
            }
        }

        /// <summary>
        /// Gets the acccounting information dataset from the database.  Uses the SQL DataAdapters
        /// ( AccountInfoMemoryDBTableAdapter ) to use some Visual Studio 2005 magic to load 
        /// all the accounting information into a DataSet in memory.  The call can also be
        /// made to reload all of the accounting information if the user has changed it.
        /// </summary>
        internal static void FillDataSetFromDB()
        {
            if (logger.IsDebugEnabled)
            {
                logger.Debug("AccountInfoMemoryDB: starting FillAccountingFromDB");
            }

            // Just quickly hit the database - reload everything accounting related into the CacheDataSet.
            try
            {
                // Unlike the per-device overload, this one takes the lock and opens and closes its
                // own connection, so it can be called on its own.
                lock (datasetLock)
                {
                    try
                    {
                        // A newly opened connection empties the cache, so the fills below load the
                        // rows of the five tables into an empty dataset.
                        InitConnection();
                        // set the values - do this for speed, because we control the fill below.
                        adaptorDevices.Adapter.AcceptChangesDuringFill = true;
                        // AcceptChangesDuringFill leaves loaded rows Unchanged, so SubmitToDB
                        // later sends only edits made after the fill.
                        adaptorMedia.Adapter.AcceptChangesDuringFill = true;
                        adaptorAccountCounters.Adapter.AcceptChangesDuringFill = true;
                        adaptorAccountRerstr.Adapter.AcceptChangesDuringFill = true;
                        adaptorMediaList.Adapter.AcceptChangesDuringFill = true;

                        logger.Debug("adaptorDevices.Fill");
                        adaptorDevices.Fill(cacheDataSet.ACC_DEVICE);
                        logger.Debug("adaptorMedia.Fill");
                        adaptorMedia.Fill(cacheDataSet.ACC_MEDIA);
                        logger.Debug("adaptorAccountCounters.Fill");
                        adaptorAccountCounters.Fill(cacheDataSet.ACC_COUNTERS);
                        logger.Debug("adaptorAccountRerstr.Fill");
                        adaptorAccountRerstr.Fill(cacheDataSet.ACC_RESTRICTIONS);
                        logger.Debug("adaptorMediaList.Fill");
                        adaptorMediaList.Fill(cacheDataSet.ACC_MEDIA_LIST);
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
            }
            catch (Exception ex)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountInfoMemoryDB:FillDataSet from Table: " + ex.Message);
                    logger.Error("AccountInfoMemoryDB:FillDataSet from Table: " + ex.StackTrace);
                }
                // The error is logged and rethrown; by this point the lock and the connection have
                // been released.
                throw ex;
            }

            if (logger.IsDebugEnabled)
            {
                logger.Debug("AccountInfoMemoryDB: End of FillDataSetFromDB");
            }
        }

        /// <summary>
        /// Loads one device's rows of the five editable tables into the cache without taking the
        /// lock or opening a connection, so the caller must hold datasetLock and have called
        /// InitConnection. A null id returns without loading.
        /// </summary>
        internal static void FillDataSetFromDB(string deviceID)
        {
            if (logger.IsDebugEnabled)
            {
                logger.Debug("AccountInfoMemoryDB: starting FillAccountingFromDB");
            }

            if (deviceID == null)
            {
                return;
            }

            // Just quickly hit the database - reload everything accounting related into the CacheDataSet.
            try
            {
                // set the values - do this for speed, because we control the fill below.
                adaptorDevices.Adapter.AcceptChangesDuringFill = true;
                adaptorMedia.Adapter.AcceptChangesDuringFill = true;
                adaptorAccountCounters.Adapter.AcceptChangesDuringFill = true;
                adaptorAccountRerstr.Adapter.AcceptChangesDuringFill = true;
                adaptorMediaList.Adapter.AcceptChangesDuringFill = true;

                // because with most following FillByDeviceID calls the ClearBeforeFill flag would be rewritten
                // we turn off the clearness mode here at once
                adaptorDevices.ClearBeforeFill = false;
                // With clearing off, each fill adds rows to what the table already holds, so calls
                // for several devices accumulate.
                adaptorMedia.ClearBeforeFill = false;
                adaptorAccountCounters.ClearBeforeFill = false;
                adaptorAccountRerstr.ClearBeforeFill = false;
                adaptorMediaList.ClearBeforeFill = false;

                logger.Debug("adaptorDevices.Fill");
                adaptorDevices.FillByDeviceID(cacheDataSet.ACC_DEVICE, deviceID);
                logger.Debug("adaptorMedia.Fill");
                adaptorMedia.FillByDeviceID(cacheDataSet.ACC_MEDIA, deviceID);
                logger.Debug("adaptorAccountCounters.Fill");
                adaptorAccountCounters.FillByDeviceID(cacheDataSet.ACC_COUNTERS, deviceID);
                logger.Debug("adaptorAccountRerstr.Fill");
                adaptorAccountRerstr.FillByDeviceID(cacheDataSet.ACC_RESTRICTIONS, deviceID);
                logger.Debug("adaptorMediaList.Fill");
                adaptorMediaList.FillByDeviceID(cacheDataSet.ACC_MEDIA_LIST, deviceID);
            }
            catch (Exception ex)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountInfoMemoryDB:FillDataSet from Table: " + ex.Message);
                    logger.Error("AccountInfoMemoryDB:FillDataSet from Table: " + ex.StackTrace);
                }
                throw ex;
            }

            if (logger.IsDebugEnabled)
            {
                logger.Debug("AccountInfoMemoryDB: End of FillDataSetFromDB");
            }
        }

        /// <summary>
        /// Returns a new table from a query on the device-accounts link adapter, not from the
        /// cache; a null or empty id gives an empty DataTable instead of null.
        /// </summary>
        public static DataTable GetDataByAccountID(string accountID)
        {
            if (logger.IsDebugEnabled)
            {
                logger.Debug("AccountInfoMemoryDB: starting GetDataByAccountID");
            }

            DataTable resultTable = null;

            if (string.IsNullOrEmpty(accountID))
            {
                return new DataTable();
            }

            // Just quickly hit the database - reload everything accounting related into the CacheDataSet.

            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();
                        // set the values - do this for speed, because we control the fill below.
                        adaptorLink.Adapter.AcceptChangesDuringFill = true;

                        resultTable = adaptorLink.GetDataByAccountID(accountID);
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
            }
            catch (Exception ex)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountInfoMemoryDB:FillDataSet from Table by account ID: " + ex.Message);
                    logger.Error("AccountInfoMemoryDB:FillDataSet from Table by account ID: " + ex.StackTrace);
                }
                throw ex;
            }

            if (logger.IsDebugEnabled)
            {
                logger.Debug("AccountInfoMemoryDB: End of GetDataByAccountID");
            }
            return resultTable;
        }

        /// <summary>
        /// Returns the shared accounts table, querying it again only while isNeedRefreshAccounts is
        /// set; every caller gets the same cached instance until the next refresh replaces it.
        /// </summary>
        public static DataTable GetAccounts()
        {
            if (logger.IsDebugEnabled)
            {
                logger.Debug("AccountInfoMemoryDB: starting GetAccounts");
            }

            DataTable resultTable = null;

            // Just quickly hit the database - reload everything accounting related into the CacheDataSet.

            try
            {
                if (isNeedRefreshAccounts)
                {
                    lock (datasetLock)
                    {
                        try
                        {
                            InitConnection();
                            // set the values - do this for speed, because we control the fill below.
                            accountsCache = adaptorAccounts.GetAccountsData();
                            // An empty result leaves the flag set, so the next call queries again.
                            if (accountsCache.Rows.Count != 0)
                            {
                                isNeedRefreshAccounts = false;
                            }
                        }
                        finally
                        {
                            EndConnection();
                        }
                    }
                }
                resultTable = accountsCache;
            }
            catch (Exception ex)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountInfoMemoryDB:Group accounts by account ID: " + ex.Message);
                    logger.Error("AccountInfoMemoryDB:Group accounts by account ID: " + ex.StackTrace);
                }
                throw ex;
            }

            if (logger.IsDebugEnabled)
            {
                logger.Debug("AccountInfoMemoryDB: End of GetDataByAccountID");
            }
            return resultTable;
        }

        /// <summary>
        /// Follows the same caching scheme as GetAccounts for the accounting devices; device-update
        /// events also set this flag.
        /// </summary>
        public static DataTable GetAccountingDevices()
        {
            if (logger.IsDebugEnabled)
            {
                logger.Debug("AccountInfoMemoryDB: starting GetAccountingDevices");
            }

            DataTable resultTable = null;

            // Just quickly hit the database - reload everything accounting related into the CacheDataSet.

            try
            {
                if (isNeedRefreshAccountingDevices)
                {
                    lock (datasetLock)
                    {
                        try
                        {
                            InitConnection();
                            // set the values - do this for speed, because we control the fill below.
                            accountingDevicesCache = adaptorAccountingDevices.GetAccountingDevicesData();
                            // An empty result leaves the flag set, so the next call queries again.
                            if (accountingDevicesCache.Rows.Count != 0)
                            {
                                isNeedRefreshAccountingDevices = false;
                            }
                        }
                        finally
                        {
                            EndConnection();
                        }
                    }
                }
                resultTable = accountingDevicesCache;
            }
            catch (Exception ex)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountInfoMemoryDB:Group devices by device ID: " + ex.Message);
                    logger.Error("AccountInfoMemoryDB:Group devices by device ID: " + ex.StackTrace);
                }
                throw ex;
            }

            if (logger.IsDebugEnabled)
            {
                logger.Debug("AccountInfoMemoryDB: End of GetAccountingDevices");
            }
            return resultTable;
        }

        /// <summary>
        /// Replaces ACCOUNT_NAME with the localised text for Other in every row whose ACCOUNT_ID is
        /// the string Other; a table lacking either column is left as it is.
        /// </summary>
        public static void TranslateOtherInTable(DataTable table)
        {
            Int32 index1 = table.Columns.IndexOf("ACCOUNT_ID");
            if (index1 < 0)
            {
                return;
            }
            Int32 index2 = table.Columns.IndexOf("ACCOUNT_NAME");
            if (index2 < 0)
            {
                return;
            }
            foreach (DataRow row in table.Rows)
            {
                // string.Equals against the cell is true only for a string cell equal to Other, so
                // DBNull and other types never match.
                if ("Other".Equals(row[index1]))
                {
                    row[index2] = ResourceService.GetString("Other");
                }
            }
        }

        /// <summary>
        /// Returns a new counters table for one device from a direct query, with the Other name
        /// localised; the cache is not used.
        /// </summary>
        public static DataTable GetDeviceCounters(string deviceID)
        {
            if (logger is ILog)
            {
                logger.DebugFormat("AccountInfoMemoryDB: starting GetDeviceCounters. DeviceID = {0}", deviceID);
            }

            DataTable resultTable = null;

            // Just quickly hit the database - reload everything accounting related into the CacheDataSet.

            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();
                        // set the values - do this for speed, because we control the fill below.
                        resultTable = adaptorAccountCounters.GetDataByDeviceID(deviceID);
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("AccountInfoMemoryDB:GetDeviceCounters exception.Message: " + ex.Message);
                logger.Error("AccountInfoMemoryDB:GetDeviceCounters exception.StackTrace: " + ex.StackTrace);
                throw ex;
            }

            TranslateOtherInTable(resultTable);

            if (logger is ILog)
            {
                logger.DebugFormat("AccountInfoMemoryDB: End of GetDeviceCounters. DeviceID = {0}", deviceID);
            }
            return resultTable;
        }

        /// <summary>
        /// Loads the counters of several devices into the cache's ACC_COUNTERS table, one device at
        /// a time, and returns a copy with the Other name localised.
        /// </summary>
        public static DataTable GetDevicesCounters(List<string> deviceIDs)
        {
            if (logger is ILog)
            {
                logger.Debug("AccountInfoMemoryDB: starting GetDevicesCounters");
            }

            DataTable resultTable = null;

            // Just quickly hit the database - reload everything accounting related into the CacheDataSet.

            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        // A newly opened connection empties the cache, so after the loop the table
                        // holds only the requested devices' counters.
                        InitConnection();
                        // set the values - do this for speed, because we control the fill below.
                        adaptorAccountCounters.ClearBeforeFill = false;

                        // With clearing off, each device's rows are added to the earlier ones; a
                        // null list throws here and reaches the catch.
                        foreach (string deviceID in deviceIDs)
                        {
                            adaptorAccountCounters.FillByDeviceID(cacheDataSet.ACC_COUNTERS, deviceID);
                        }
                    }
                    finally
                    {
                        // Clearing is switched back on even when a fill fails, so later fills on
                        // this adapter replace the table again.
                        adaptorAccountCounters.ClearBeforeFill = true;
                        EndConnection();
                    }

                    // The returned table is a copy of ACC_COUNTERS of the shared cache, holding the
                    // rows of all requested devices.
                    resultTable = CacheDataSet.Tables["ACC_COUNTERS"].Copy();
                }
            }
            catch (Exception ex)
            {
                logger.Error("AccountInfoMemoryDB:GetDevicesCounters exception.Message: " + ex.Message);
                logger.Error("AccountInfoMemoryDB:GetDevicesCounters exception.StackTrace: " + ex.StackTrace);
                throw ex;
            }

            TranslateOtherInTable(resultTable);

            if (logger is ILog)
            {
                logger.Debug("AccountInfoMemoryDB: End of GetDevicesCounters.");
            }
            return resultTable;
        }

        /// <summary>
        /// Returns the table from the counter adapter's GetNotExistAccounts query for the device;
        /// unlike the other counter getters, it does not localise the Other name.
        /// </summary>
        public static DataTable GetAccountThatNotBelongToDevice(string deviceID)
        {
            if (logger is ILog)
            {
                logger.DebugFormat("AccountInfoMemoryDB: starting GetAccountThatNotBelongToDevice. DeviceID = {0}", deviceID);
            }
            
            DataTable resultTable = null;

            // Just quickly hit the database - reload everything accounting related into the CacheDataSet.
            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();
                        // set the values - do this for speed, because we control the fill below.
                        resultTable = adaptorAccountCounters.GetNotExistAccounts(deviceID);
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("AccountInfoMemoryDB:GetAccountThatNotBelongToDevice exception.Message: " + ex.Message);
                logger.Error("AccountInfoMemoryDB:GetAccountThatNotBelongToDevice exception.StackTrace: " + ex.StackTrace);
                throw ex;
            }

            if (logger is ILog)
            {
                logger.DebugFormat("AccountInfoMemoryDB: End of GetAccountThatNotBelongToDevice. DeviceID = {0}", deviceID);
            }
            return resultTable;
        }

        /// <summary>
        /// Returns the table of the counter adapter's GetAllUniqueAccounts query, with the Other
        /// name localised.
        /// </summary>
        public static DataTable GetAllUniqueAccounts()
        {
            if (logger is ILog)
            {
                logger.Debug("AccountInfoMemoryDB: starting GetAllUniqueAccounts");
            }

            DataTable resultTable = null;

            // Just quickly hit the database - reload everything accounting related into the CacheDataSet.
            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();
                        // set the values - do this for speed, because we control the fill below.
                        resultTable = adaptorAccountCounters.GetAllUniqueAccounts();
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("AccountInfoMemoryDB:GetAllUniqueAccounts exception.Message: " + ex.Message);
                logger.Error("AccountInfoMemoryDB:GetAllUniqueAccounts exception.StackTrace: " + ex.StackTrace);
                throw ex;
            }

            TranslateOtherInTable(resultTable);

            if (logger is ILog)
            {
                logger.Debug("AccountInfoMemoryDB: End of GetAllUniqueAccounts");
            }
            return resultTable;
        }

        public static bool IsAccountExistOnDevice(string deviceID, string accountID)
        {
            if (logger is ILog)
            {
                logger.DebugFormat("AccountInfoMemoryDB: starting IsAccountExistOnDevice. DeviceID = {0}, AccountID = {1}", deviceID, accountID);
            }

            bool isExist = false;

            // Just quickly hit the database - reload everything accounting related into the CacheDataSet.

            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();
                        // set the values - do this for speed, because we control the fill below.
                        DataTable resultTable = adaptorAccountCounters.GetAccount(deviceID, accountID);
                        // Exactly one row counts as existing; no row, or more than one, gives
                        // false.
                        isExist = resultTable.Rows.Count == 1;
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("AccountInfoMemoryDB:IsAccountExistOnDevice exception.Message: " + ex.Message);
                logger.Error("AccountInfoMemoryDB:IsAccountExistOnDevice exception.StackTrace: " + ex.StackTrace);
                throw ex;
            }

            if (logger is ILog)
            {
                logger.DebugFormat("AccountInfoMemoryDB: End of IsAccountExistOnDevice. DeviceID = {0}, AccountID = {1}", deviceID, accountID);
            }
            return isExist;
        }

        /// <summary>
        /// Gets the numbers of accounts associated with a certain device.
        /// </summary>
        /// <param name="deviceID">Device identification value, identifying
        /// the specific managed device that accounts are registered against.</param>
        /// <returns>The numbers of accounts associated with the device.</returns>
        public static int GetAccountsCount(string deviceID)
        {
            if (logger is ILog)
            {
                logger.DebugFormat("AccountInfoMemoryDB: starting GetAccountsCount. DeviceID = {0}", deviceID);
            }

            int count = 0;

            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();
                        // set the values - do this for speed, because we control the fill below.
                        AccountInfoDataSet.ACC_DEVICEDataTable deviceTable = adaptorDevices.GetDataByDeviceID(deviceID);
                        // Only a single matching device row is read; no row gives 0.
                        if (deviceTable.Rows.Count == 1)
                        {
                            AccountInfoDataSet.ACC_DEVICERow deviceRow = (AccountInfoDataSet.ACC_DEVICERow) deviceTable.Rows[0];
                            // NUMBER_ACCOUNTS is text parsed as an int; text that is not a number
                            // throws FormatException, which is logged and rethrown.
                            count = int.Parse(deviceRow.NUMBER_ACCOUNTS);
                        }
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("AccountInfoMemoryDB:GetAccountsCount exception.Message: " + ex.Message);
                logger.Error("AccountInfoMemoryDB:GetAccountsCount exception.StackTrace: " + ex.StackTrace);
                throw ex;
            }

            if (logger is ILog)
            {
                logger.DebugFormat("AccountInfoMemoryDB: End of GetAccountsCount. DeviceID = {0}", deviceID);
            }
            return count;
        }

        /// <summary>
        /// Gets all Device counters which make link for given account
        /// </summary>
        /// <param name="accountID">Account identification value</param>
        /// <returns>all device counters which make link for given account.</returns>
        public static DataTable GetCountersByAccountID(string accountID)
        {
            if (logger is ILog)
            {
                logger.DebugFormat("AccountInfoMemoryDB: starting GetCountersByAccountID. accountID = {0}", accountID);
            }

            DataTable resultTable = null;

            // Just quickly hit the database - reload everything accounting related into the CacheDataSet.

            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();
                        // set the values - do this for speed, because we control the fill below.
                        resultTable = adaptorAccountCounters.GetByAccountID(accountID);
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("AccountInfoMemoryDB:GetCountersByAccountID exception.Message: " + ex.Message);
                logger.Error("AccountInfoMemoryDB:GetCountersByAccountID exception.StackTrace: " + ex.StackTrace);
                throw ex;
            }
            // The table comes from a direct query, so localising Other changes only the table
            // handed to the caller.
            TranslateOtherInTable(resultTable);
            if (logger is ILog)
            {
                logger.DebugFormat("AccountInfoMemoryDB: End of GetCountersByAccountID. accountID = {0}", accountID);
            }
            return resultTable;
        }

        /// <summary>
        /// Gets all Device counters which make link for given list of accounts
        /// </summary>
        /// <param name="accountIDs">list of account identification value</param>
        /// <returns>all device counters which make link for given list of account.</returns>
        public static DataTable GetCountersByAccountIDs(List<string> accountIDs)
        {
            if (logger is ILog)
            {
                logger.Debug("AccountInfoMemoryDB: starting GetCountersByAccountIDs");
            }

            DataTable resultTable = null;

            // Just quickly hit the database - reload everything accounting related into the CacheDataSet.

            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();
                        // set the values - do this for speed, because we control the fill below.
                        adaptorAccountCounters.ClearBeforeFill = false;
                        
                        // Each account's counter rows are added to the cache table in turn, after
                        // a newly opened connection has emptied it.
                        foreach (string accountID in accountIDs)
                        {
                            adaptorAccountCounters.FillByAccountID(cacheDataSet.ACC_COUNTERS, accountID);
                        }
                    }
                    finally
                    {
                        adaptorAccountCounters.ClearBeforeFill = true;
                        EndConnection();
                    }

                    // Unlike GetDevicesCounters, the caller receives the cache's own ACC_COUNTERS
                    // table, not a copy, so its rows change when a later operation clears or fills
                    // the cache, and the localising below edits cache rows.
                    resultTable = CacheDataSet.Tables["ACC_COUNTERS"]; 
                }
            }
            catch (Exception ex)
            {
                logger.Error("AccountInfoMemoryDB:GetCountersByAccountIDs exception.Message: " + ex.Message);
                logger.Error("AccountInfoMemoryDB:GetCountersByAccountIDs exception.StackTrace: " + ex.StackTrace);
                throw ex;
            }
            TranslateOtherInTable(resultTable);
            if (logger is ILog)
            {
                logger.Debug("AccountInfoMemoryDB: End of GetCountersByAccountIDs");
            }
            return resultTable;
        }

        /// <summary>
        /// Returns every device row from a direct query in a new table.
        /// </summary>
        public static DataTable GetDeviceTable()
        {
            if (logger is ILog)
            {
                logger.Debug("AccountInfoMemoryDB: starting GetDeviceTable");
            }

            DataTable resultTable = null;

            // Just quickly hit the database - reload everything accounting related into the CacheDataSet.

            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        InitConnection();
                        // set the values - do this for speed, because we control the fill below.
                        resultTable = adaptorDevices.GetData();
                    }
                    finally
                    {
                        EndConnection();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("AccountInfoMemoryDB:GetDeviceTable exception.Message: " + ex.Message);
                logger.Error("AccountInfoMemoryDB:GetDeviceTable exception.StackTrace: " + ex.StackTrace);
                throw ex;
            }

            if (logger is ILog)
            {
                logger.Debug("AccountInfoMemoryDB: End of GetDeviceTable");
            }
            return resultTable;
        }

        /// <summary>
        /// Loads one account's counter and restriction rows for one device into the cache, adding
        /// them to what is already there. With isOpenConnection false the caller must already hold
        /// an open connection from InitConnection; with true the method opens and closes its own.
        /// </summary>
        internal static void FillAccount(string deviceID, string accountID, bool isOpenConnection)
        {
            if (logger is ILog)
            {
                logger.DebugFormat("AccountInfoMemoryDB: starting FillAccount. DeviceID = {0}, AccountID = {1}", deviceID, accountID);
            }

            // Just quickly hit the database - reload everything accounting related into the CacheDataSet.

            try
            {
                lock (datasetLock)
                {
                    try
                    {
                        if (isOpenConnection)
                        {
                            InitConnection();
                        }
                        // set the values - do this for speed, because we control the fill below.

                        // because with most following FillByDeviceID calls the ClearBeforeFill flag would be rewritten
                        // we turn off the clearness mode here at once
                        adaptorAccountCounters.ClearBeforeFill = false;
                        adaptorAccountRerstr.ClearBeforeFill = false;

                        // Both fills add to the tables, so repeated calls for different accounts
                        // accumulate rows.
                        adaptorAccountCounters.FillAccount(cacheDataSet.ACC_COUNTERS, deviceID, accountID);
                        adaptorAccountRerstr.FillAccount(cacheDataSet.ACC_RESTRICTIONS, deviceID, accountID);
                    }
                    finally
                    {
                        // Clearing is restored in the finally block, so a failed fill does not
                        // leave these adapters adding rows.
                        adaptorAccountCounters.ClearBeforeFill = true;
                        adaptorAccountRerstr.ClearBeforeFill = true;

                        // Only a connection opened by this call is closed here; a caller's
                        // connection stays open.
                        if (isOpenConnection)
                        {
                            EndConnection();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("AccountInfoMemoryDB:FillAccount exception.Message: " + ex.Message);
                logger.Error("AccountInfoMemoryDB:FillAccount exception.StackTrace: " + ex.StackTrace);
                throw ex;
            }

            if (logger is ILog)
            {
                logger.DebugFormat(
                    "AccountInfoMemoryDB: End of FillAccount. DeviceID = {0}, AccountID = {1}", deviceID, accountID);
            }
        }

        internal static void FillAccount(string deviceID, string accountID)
        {
            // Opens and closes its own connection, for use when no operation is in progress.
            FillAccount(deviceID, accountID, true);
        }

        /// <summary>
        /// Writes the cache changes of the five editable tables through their adapters and commits
        /// the shared transaction, so it needs an open connection from InitConnection; the adapters
        /// send every added, modified or deleted row they find.
        /// </summary>
        internal static void SubmitToDB()
        {
            if (logger.IsDebugEnabled)
            {
                logger.Debug("AccountInfoMemoryDB: starting InsertUpdateToDB");
            }

            // submit
            isNeedRefreshAccountingDevices = true;
            // Both result caches are marked stale before the write, so even a failed submit makes
            // the next GetAccounts and GetAccountingDevices calls query again.
            isNeedRefreshAccounts = true;

            try
            {
                // ACC_DEVICE is written first, ahead of the tables that hold rows per device.
                adaptorDevices.Update(cacheDataSet.ACC_DEVICE);
                adaptorMedia.Update(cacheDataSet.ACC_MEDIA);
                adaptorMediaList.Update(cacheDataSet.ACC_MEDIA_LIST);
                adaptorAccountCounters.Update(cacheDataSet.ACC_COUNTERS);
                adaptorAccountRerstr.Update(cacheDataSet.ACC_RESTRICTIONS);

                // Commit the changes to the database - accepted.
                adaptorDevices.Adapter.InsertCommand.Transaction.Commit();

                // After a successful commit the cache rows are marked Unchanged, so a later submit
                // does not send them again.
                CacheDataSet.AcceptChanges();
            }
            catch (Exception ex)
            {
                // Roll back the transation.
                adaptorDevices.Adapter.InsertCommand.Transaction.Rollback();

                // After the rollback the cache edits are undone, so the cache again matches what
                // was loaded.
                CacheDataSet.RejectChanges();

                if (logger.IsErrorEnabled)
                {
                    logger.Error("AccountInfoMemoryDB:SaveDataSet to Table: " + ex.Message);
                    logger.Error("AccountInfoMemoryDB:SaveDataSet to Table: " + ex.StackTrace);
                }
                
                // The exception is rethrown after logging, so callers skip their events.
                throw ex;
            }

            if (logger.IsDebugEnabled)
            {
                logger.Debug("AccountInfoMemoryDB: End of InsertUpdateToDB");
            }
        }
        #endregion

        #region Event methods

        /// <summary>
        /// Callback method for the event which is fired when device settings changed.
        /// Sets flag isNeedRefreshAccountingDevices to true.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Global event arguments.</param>
        public static void HandleDeviceManagmentChangedEvent(object sender, GlobalEventArgs e)
        {
            // Only marks the devices cache stale; the next GetAccountingDevices call queries
            // again.
            isNeedRefreshAccountingDevices = true;
        }

        #endregion

        #region Constructors
         
        /// <summary>
        /// This is the accounting information static class constructor. It registers
        /// for device update events, creates the cached dataset and prepares the table adapters.
        /// The dataset is static and acts as a singleton for the class.
        /// </summary>
        static AccountInfoMemoryDB()
        {
            // Runs once before the class is first used, after the static field initialisers have
            // created the adapters and the controller; the handler makes device-update events mark
            // the devices cache stale.
            EventManagerFactory.GetEventManager().AddHandler(
                "EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE", new GlobalEventHandler(HandleDeviceManagmentChangedEvent));

            if (cacheDataSet == null)
            {
                // If this is the first access of the dataset - then create a new one.

                if (logger.IsDebugEnabled)
                {
                    logger.Debug("DeviceAccountingMemoryDB Initializer: CacheDataSet is created.");
                }

                // Creating the typed dataset here means the CacheDataSet property finds it already
                // set.
                cacheDataSet = new AccountInfoDataSet();

                if (logger.IsDebugEnabled)
                {
                    logger.Debug("DeviceAccountingMemoryDB Initializer: Before filling tables");
                }

                try
                {
                    // Opening and closing once gives every adapter a connection object, so later
                    // checks of Connection.State and the Close in EndConnection do not meet a null
                    // connection; nothing is loaded.
                    InitConnection();
                }
                finally
                {
                    EndConnection();
                }

                // set the values - do this for speed, because we control the fill below.
                adaptorDevices.Adapter.AcceptChangesDuringFill = true;
                // Set once here for the lifetime of the adapters; the fill methods set the same
                // values again.
                adaptorMedia.Adapter.AcceptChangesDuringFill = true;
                adaptorAccountCounters.Adapter.AcceptChangesDuringFill = true;
                adaptorAccountRerstr.Adapter.AcceptChangesDuringFill = true;
                adaptorMediaList.Adapter.AcceptChangesDuringFill = true;

                if (logger.IsDebugEnabled)
                {
                    logger.Debug("DeviceAccountingMemoryDB Initializer: After filling tables");
                }
            }
        }


        /// <summary>
        /// The static copy of the accounting information data set.  (cache)
        /// Only this value is used (not the DataSetName attribute of the
        /// AccountInfoDataSet.xsd file.)
        /// </summary>
        internal static DataSet CacheDataSet
        {
            get
            {
                // Creates the dataset on first access if the static constructor has not. Callers
                // get it typed as DataSet and reach tables by name, while code that needs the
                // typed tables uses the cacheDataSet field.
                if (cacheDataSet == null)
                {
                    // If this is the first access of the dataset - then create a new one.

                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug("DeviceAccountingMemoryDB Prop: CacheDataSet is created.");
                    }

                    cacheDataSet = new AccountInfoDataSet();

                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug("DeviceAccountingMemoryDB Prop: Before filling tables");
                    }

                    if (logger.IsDebugEnabled)
                    {
                        logger.Debug("DeviceAccountingMemoryDB Prop: After filling tables");
                    }
                }

                // The same instance is returned every time, so every method works on one shared
                // cache.
                return cacheDataSet;
            }
        }

        #endregion
    }
}
