/*
 * Keeps an in-memory ADO.NET copy of three Firebird tables: device rows, per-device option-unit
 * rows and per-device serial sub-unit rows. The copy is loaded when the class is first touched,
 * and reads and writes are served against it. Reads such as GetDeviceInfoEntry,
 * GetDeviceInfoObject and GetProperty look rows up by DEVICE_ID in the cached tables and do not
 * query the database. Writes first edit the cached rows under datasetLock. SaveDeviceInfoToDB or
 * DeleteDeviceInfo then push the pending changes through the three shared table adapters on one
 * connection and transaction, accept or reject them in the cache, and fire an asynchronous event.
 * Because the adapters are static and shared, each database method attaches a fresh connection and
 * transaction just before use and detaches them afterwards.
 */
using System;
using System.Collections;
using System.Text;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Services.DbController;
using log4net;
using System.Data;
using FirebirdSql.Data.FirebirdClient;

using Fenvevo.Device.Data.DeviceInfoData.DeviceInfoDataSet1TableAdapters;
using PropertyCollection = Fenvevo.Core.Framework.Data.PropertyCollection;

namespace Fenvevo.Device.Data.DeviceInfoData
{
	public class DeviceInfoMemoryDB
	{
		/// <summary>
		/// Shared by every fill, update and delete in this class. Their Connection and command
		/// Transaction properties are set per call and reset to null in finally blocks, so no call
		/// inherits a connection that an earlier call has already closed and disposed.
		/// </summary>
		public static DEV_DEVICE_INFOTableAdapter adaptorDeviceInfo = new DEV_DEVICE_INFOTableAdapter();
		public static DEV_OPTION_UNITTableAdapter adaptorOptionUnit = new DEV_OPTION_UNITTableAdapter();
		public static DEV_SERIAL_SUBUNITTableAdapter adaptorSerialSubUnit = new DEV_SERIAL_SUBUNITTableAdapter();

		/// <summary>
		/// Supplies a new connection for each database round trip. The result is cast to
		/// FbConnection, so a controller returning another provider's connection makes every
		/// database method fail with InvalidCastException.
		/// </summary>
		private static IDbController controller = DbControllerFactory.GetDbController();

		/// <summary>
		/// Taken around the initial fill and around multi-step edits of the cached tables.
		/// GetAllDeviceIds, GetDeviceInfoEntry and GetDeviceInfoObject read the tables without
		/// acquiring it.
		/// </summary>
		internal static object datasetLock = new object();

		/// <summary>
		/// Typed dataset holding DEV_DEVICE_INFO, DEV_OPTION_UNIT and DEV_SERIAL_SUBUNIT.
		/// DEV_DEVICE_INFO has a primary key on DEVICE_ID, since Rows.Find is used on it
		/// throughout.
		/// </summary>
		private static DeviceInfoDataSet1 cacheDataSet = null;

		private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");

		/// <summary>
		/// Runs once, before the first access to any static member, and loads the whole cache from
		/// the database. If FillDataSetFromDB throws here, the runtime turns it into a
		/// TypeInitializationException and every later use of the class fails the same way.
		/// </summary>
		static DeviceInfoMemoryDB()
		{
			if (cacheDataSet == null)
			{
				if (logger.IsDebugEnabled)
					logger.Debug("DeviceInfoMemoryDB Initializer: CacheDataSet is created.");
				cacheDataSet = new DeviceInfoDataSet1();
				if (logger.IsDebugEnabled)
					logger.Debug("DeviceInfoMemoryDB Initializer: Before filling tables");
				FillDataSetFromDB();
				if (logger.IsDebugEnabled)
					logger.Debug("DeviceInfoMemoryDB Initializer: After filling tables");
			}
		}

		/// <summary>
		/// Because the static constructor has already assigned cacheDataSet, the null branch only
		/// runs if the field is null at the time of access; otherwise the existing cache instance
		/// is returned.
		/// </summary>
		public static DataSet CacheDataSet
		{
			get
			{
				if (cacheDataSet == null)
				{
					if (logger.IsDebugEnabled)
						logger.Debug("DeviceInfoMemoryDB Prop: CacheDataSet is created.");
					cacheDataSet = new DeviceInfoDataSet1();
					if (logger.IsDebugEnabled)
						logger.Debug("DeviceInfoMemoryDB Prop: Before filling tables");
					FillDataSetFromDB();
					if (logger.IsDebugEnabled)
						logger.Debug("DeviceInfoMemoryDB Prop: After filling tables");
				}
				return cacheDataSet;
			}
		}

		/// <summary>
		/// Loads all three tables into the existing cacheDataSet over one connection. Each adapter
		/// is attached to that connection and filled in turn. Because the tables have primary keys,
		/// refilling merges rows by key into rows already cached rather than appending duplicates.
		/// </summary>
		internal static void FillDataSetFromDB()
		{
			if (logger.IsDebugEnabled)
				logger.Debug("DeviceInfoMemoryDB: starting FillDataSetFromDB");
			using (FbConnection conn
				= (FbConnection)controller.CreateConnection())
			{
				try
				{
					// Holding datasetLock across open and fill keeps writers that take the same
					// lock from editing rows while the tables are half-loaded.
					lock (datasetLock)
					{
						conn.Open();
						adaptorDeviceInfo.Connection = conn;
						adaptorOptionUnit.Connection = conn;
						adaptorSerialSubUnit.Connection = conn;

						// Rows loaded with AcceptChangesDuringFill set to true end up Unchanged. A
						// later Update therefore does not send them back to the database as
						// inserts.
						adaptorDeviceInfo.Adapter.AcceptChangesDuringFill = true;
						adaptorOptionUnit.Adapter.AcceptChangesDuringFill = true;
						adaptorSerialSubUnit.Adapter.AcceptChangesDuringFill = true;

						adaptorDeviceInfo.Fill(cacheDataSet.DEV_DEVICE_INFO);
						adaptorOptionUnit.Fill(cacheDataSet.DEV_OPTION_UNIT);
						adaptorSerialSubUnit.Fill(cacheDataSet.DEV_SERIAL_SUBUNIT);
					}
				}
				catch (Exception e)
				{
					if (logger.IsErrorEnabled)
					{
						logger.Error("DeviceInfoMemoryDB:FillDataSet from Table: " + e.Message);
						logger.Error("DeviceInfoMemoryDB:FillDataSet from Table: " + e.StackTrace);
					}
					// The exception is logged and rethrown. The finally block below still detaches
					// the adapters and closes the connection.
					throw e;
				}
				finally
				{
					// The connection is disposed by the using block right after this. Clearing the
					// shared adapters' references here stops the next caller from seeing a dead
					// connection.
					adaptorDeviceInfo.Connection = null;
					adaptorOptionUnit.Connection = null;
					adaptorSerialSubUnit.Connection = null;
					conn.Close();
				}
				if (logger.IsDebugEnabled)
					logger.Debug("DeviceInfoMemoryDB: End of FillDataSetFromDB");
			}
		}

		/// <summary>
		/// Writes every pending change in all three cached tables to the database inside one
		/// transaction. The tables are written parent first: device rows, then option units, then
		/// serial sub-units. On success the whole dataset is accepted. On failure the transaction
		/// is rolled back, every pending cache edit is discarded, and the exception is rethrown.
		/// </summary>
		internal static void InsertUpdateToDB()
		{
			if (logger.IsDebugEnabled)
				logger.Debug("DeviceInfoMemoryDB: starting InsertUpdateToDB");
			using (FbConnection conn
				= (FbConnection)controller.CreateConnection())
			{
				FbTransaction transaction = null;
				try
				{
					conn.Open();
					adaptorDeviceInfo.Connection = conn;
					adaptorOptionUnit.Connection = conn; 
					adaptorSerialSubUnit.Connection = conn;
					// One transaction is shared by the insert, update and delete commands of all
					// three adapters, so the three Update calls commit or roll back together.
					transaction = conn.BeginTransaction();
					adaptorDeviceInfo.Adapter.InsertCommand.Transaction = transaction;
					adaptorOptionUnit.Adapter.InsertCommand.Transaction = transaction;
					adaptorSerialSubUnit.Adapter.InsertCommand.Transaction = transaction;
					adaptorDeviceInfo.Adapter.UpdateCommand.Transaction = transaction;
					adaptorOptionUnit.Adapter.UpdateCommand.Transaction = transaction;
					adaptorSerialSubUnit.Adapter.UpdateCommand.Transaction = transaction;
					adaptorDeviceInfo.Adapter.DeleteCommand.Transaction = transaction;
					adaptorOptionUnit.Adapter.DeleteCommand.Transaction = transaction;
					adaptorSerialSubUnit.Adapter.DeleteCommand.Transaction = transaction;

					// With this left true, each adapter would mark its rows Unchanged as soon as
					// it wrote them. A failure in a later table would then roll back the database
					// while the earlier tables still looked saved, and RejectChanges could no
					// longer undo them.
					adaptorDeviceInfo.Adapter.AcceptChangesDuringUpdate = false;
					adaptorOptionUnit.Adapter.AcceptChangesDuringUpdate = false;
					adaptorSerialSubUnit.Adapter.AcceptChangesDuringUpdate = false;

					// Writing device rows before option-unit and sub-unit rows puts a newly added
					// DEVICE_ID in the database before rows that carry the same id.
					adaptorDeviceInfo.Update(cacheDataSet.DEV_DEVICE_INFO);
					adaptorOptionUnit.Update(cacheDataSet.DEV_OPTION_UNIT);
					adaptorSerialSubUnit.Update(cacheDataSet.DEV_SERIAL_SUBUNIT);
					transaction.Commit();
					// Only reached after Commit succeeds. Added and Modified rows become
					// Unchanged, and rows marked Deleted are removed from the cache.
					CacheDataSet.AcceptChanges();
				}
				catch (Exception e)
				{
					// transaction is still null if opening the connection or starting the
					// transaction failed, so there is nothing to roll back in that case.
					if (transaction != null)
						transaction.Rollback();
					// RejectChanges covers the whole dataset. It reverts pending edits for every
					// device, not only the one being saved: Added rows are removed, Modified rows
					// get their original values back and Deleted rows are restored.
					CacheDataSet.RejectChanges();
					if (logger.IsErrorEnabled)
					{
						logger.Error("DeviceInfoMemoryDB:SaveDataSet to Table: " + e.Message);
						logger.Error("DeviceInfoMemoryDB:SaveDataSet to Table: " + e.StackTrace);
					}
					throw e;
				}
				finally
				{
					adaptorDeviceInfo.Connection = null;
					adaptorOptionUnit.Connection = null;
					adaptorSerialSubUnit.Connection = null;
					conn.Close();
					// Command transactions are cleared as well, so the next caller's commands do
					// not point at this finished transaction.
					adaptorDeviceInfo.Adapter.InsertCommand.Transaction = null;
					adaptorOptionUnit.Adapter.InsertCommand.Transaction = null;
					adaptorSerialSubUnit.Adapter.InsertCommand.Transaction = null;
					adaptorDeviceInfo.Adapter.UpdateCommand.Transaction = null;
					adaptorOptionUnit.Adapter.UpdateCommand.Transaction = null;
					adaptorSerialSubUnit.Adapter.UpdateCommand.Transaction = null;
					adaptorDeviceInfo.Adapter.DeleteCommand.Transaction = null;
					adaptorOptionUnit.Adapter.DeleteCommand.Transaction = null;
					adaptorSerialSubUnit.Adapter.DeleteCommand.Transaction = null;
				}
			}
			if (logger.IsDebugEnabled)
				logger.Debug("DeviceInfoMemoryDB: End of InsertUpdateToDB");
		}

		/// <summary>
		/// Same pattern as InsertUpdateToDB, but child tables are written before DEV_DEVICE_INFO. A
		/// device's option-unit and sub-unit rows are therefore deleted in the database before its
		/// device row. DeleteDeviceInfo marks those rows Deleted in the cache before calling this.
		/// </summary>
		private static void DeleteFromDB()
		{
			if (logger.IsDebugEnabled)
				logger.Debug("DeviceInfoMemoryDB: starting DeleteFromDB");
			using (FbConnection conn = (FbConnection)controller.CreateConnection())
			{
				FbTransaction transaction=null;
				try
				{
					conn.Open();
					adaptorDeviceInfo.Connection = conn;
					adaptorOptionUnit.Connection = conn;
					adaptorSerialSubUnit.Connection = conn;
					transaction = conn.BeginTransaction();
					adaptorDeviceInfo.Adapter.InsertCommand.Transaction = transaction;
					adaptorOptionUnit.Adapter.InsertCommand.Transaction = transaction;
					adaptorSerialSubUnit.Adapter.InsertCommand.Transaction = transaction; 
					adaptorDeviceInfo.Adapter.UpdateCommand.Transaction = transaction;
					adaptorOptionUnit.Adapter.UpdateCommand.Transaction = transaction;
					adaptorSerialSubUnit.Adapter.UpdateCommand.Transaction = transaction;
					adaptorDeviceInfo.Adapter.DeleteCommand.Transaction = transaction;
					adaptorOptionUnit.Adapter.DeleteCommand.Transaction = transaction;
					adaptorSerialSubUnit.Adapter.DeleteCommand.Transaction = transaction;
					adaptorDeviceInfo.Adapter.AcceptChangesDuringUpdate = false;
					adaptorOptionUnit.Adapter.AcceptChangesDuringUpdate = false;
					adaptorSerialSubUnit.Adapter.AcceptChangesDuringUpdate = false;
					// Child tables come first here, which is the reverse of InsertUpdateToDB,
					// because these updates carry row deletions.
					adaptorOptionUnit.Update(cacheDataSet.DEV_OPTION_UNIT);
					adaptorSerialSubUnit.Update(cacheDataSet.DEV_SERIAL_SUBUNIT);
					adaptorDeviceInfo.Update(cacheDataSet.DEV_DEVICE_INFO);
					transaction.Commit();
					// After the commit, rows marked Deleted are removed from the cache for good,
					// and any other pending changes that were saved become Unchanged.
					cacheDataSet.AcceptChanges();
				}
				catch (Exception e)
				{
					transaction.Rollback();
					// Restores the rows that DeleteDeviceInfo had marked Deleted, so the cache
					// keeps the device when the database delete fails.
					CacheDataSet.RejectChanges();
					if (logger.IsErrorEnabled)
					{
						logger.Error("DeviceInfoMemoryDB:SaveDataSet to Table: " + e.Message);
						logger.Error("DeviceInfoMemoryDB:SaveDataSet to Table: " + e.StackTrace);
					}
					throw e;
				}
				finally
				{
					adaptorDeviceInfo.Connection = null;
					adaptorOptionUnit.Connection = null;
					adaptorSerialSubUnit.Connection = null;
					conn.Close();
					adaptorDeviceInfo.Adapter.InsertCommand.Transaction = null;
					adaptorOptionUnit.Adapter.InsertCommand.Transaction = null;
					adaptorSerialSubUnit.Adapter.InsertCommand.Transaction = null; 
					adaptorDeviceInfo.Adapter.UpdateCommand.Transaction = null;
					adaptorOptionUnit.Adapter.UpdateCommand.Transaction = null;
					adaptorSerialSubUnit.Adapter.UpdateCommand.Transaction = null;
					adaptorDeviceInfo.Adapter.DeleteCommand.Transaction = null;
					adaptorOptionUnit.Adapter.DeleteCommand.Transaction = null;
					adaptorSerialSubUnit.Adapter.DeleteCommand.Transaction = null; 
				}
			}
			if (logger.IsDebugEnabled)
				logger.Debug("DeviceInfoMemoryDB: End of DeleteFromDB");
		}

		/// <summary>
		/// Returns a new list built from the cached rows, with each DEVICE_ID converted through
		/// ToString. An empty table gives an empty list, never null.
		/// </summary>
		public static System.Collections.Generic.List<string> GetAllDeviceIds()
		{

			System.Collections.Generic.List<string> listIds
				= new System.Collections.Generic.List<string>();

			foreach (DataRow row in cacheDataSet.Tables["DEV_DEVICE_INFO"].Rows)
			{
				listIds.Add(row["DEVICE_ID"].ToString());
			}

			return listIds;

		}

		/// <summary>
		/// Builds a property bag for one device from the cached rows. Each device column is mapped
		/// to a property name through DeviceInfoDBConstant. The four toner columns are repackaged
		/// as one list. Unit lists and the serial sub-unit table are added under their category
		/// names. Null ids and unknown ids both return null.
		/// </summary>
		public static ObjectEntry GetDeviceInfoEntry(string deviceId)
		{
			if (deviceId == null)
				return null;

			ObjectEntry deviceInfo = new ObjectEntry(deviceId);

			// Find searches by the primary key (DEVICE_ID) and returns null when no cached row has
			// that key.
			DataRow deviceInfoRow = cacheDataSet.Tables["DEV_DEVICE_INFO"].Rows.Find(deviceInfo.ID);
			if (deviceInfoRow == null)
				return null;

			PropertyCollection pr = deviceInfo.Properties;
			// General Device Properties

			int i;
			DataColumn dtc;
			string propName;
			for (i = 0; i < cacheDataSet.Tables["DEV_DEVICE_INFO"].Columns.Count; i++)
			{
				dtc = cacheDataSet.Tables["DEV_DEVICE_INFO"].Columns[i];
				// Columns without a property-name mapping get null here and are skipped by the
				// check below.
				propName = DeviceInfoDBConstant.GetPropertyName(dtc.ColumnName);

				// The toner columns are left out here because they are returned together under
				// DEV_TONERCURRENTLEVEL below.
				if (propName == "TONER_LEVEL_BLACK" ||
					propName == "TONER_LEVEL_CYAN" ||
					propName == "TONER_LEVEL_MAGENTA" ||
					propName == "TONER_LEVEL_YELLOW")
					continue;

				// DBNull cells are skipped, so a property missing from the result means the column
				// is empty or unmapped.
				if (!Convert.IsDBNull(deviceInfoRow[dtc]) && propName != null)
				{
					pr.Add(propName, deviceInfoRow[dtc]);
				}
			}

			ArrayList tonerLevels;
			// Built only when black is present, in the order cyan, magenta, yellow, black, with
			// missing colours left out. For example, black 50, cyan empty, magenta 30 and yellow
			// 20 give [30, 20, 50]. EvaluateDeviceInfoRow reads a four-item list as C, M, Y, K and
			// any shorter list's first item as black, so a black-only row round-trips as [50].
			if (!Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_BLACK"]))
			{
				tonerLevels = new ArrayList();
				if (!Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_CYAN"]))
					tonerLevels.Add(((int)deviceInfoRow["TONER_LEVEL_CYAN"]));
				if (!Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_MAGENTA"]))
					tonerLevels.Add(((int)deviceInfoRow["TONER_LEVEL_MAGENTA"]));
				if (!Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_YELLOW"]))
					tonerLevels.Add(((int)deviceInfoRow["TONER_LEVEL_YELLOW"]));
				tonerLevels.Add(((int)deviceInfoRow["TONER_LEVEL_BLACK"]));

				pr.Add("DEV_TONERCURRENTLEVEL", tonerLevels);
			}

			string propCategoryName = null;
			ArrayList propArrayList = null;

			// Absolute Unit Name
			propCategoryName = "DEV_SUBUNITNAME";
			// GetUnitList returns null when the device has no rows in that category, so the
			// property is added only when units exist.
			propArrayList = GetUnitList(deviceId, propCategoryName);
			if (propArrayList != null)
				pr.Add(propCategoryName, propArrayList);

			// Base Unit Name
			propCategoryName = "DEV_SUBUNITABSOLUTENAME";
			propArrayList = GetUnitList(deviceId, propCategoryName);
			if (propArrayList != null)
				pr.Add(propCategoryName, propArrayList);
		
			// Input Tray Name
			propCategoryName = "DEV_INPUTMODELNAME";
			propArrayList = GetUnitList(deviceId, propCategoryName);
			if (propArrayList != null)
				pr.Add(propCategoryName, propArrayList);
			
			// Output Tray Name
			propCategoryName = "DEV_OUTPUTMODELNAME";
			propArrayList = GetUnitList(deviceId, propCategoryName);
			if (propArrayList != null)
				pr.Add(propCategoryName, propArrayList);

			string propCollectionName = null;
			Hashtable propSubUnitList = null;

			// Serial Number Sub Units
			propCollectionName = "KMWS_SERIAL_NUMBER_SUBUNITS";
			// Serial sub-units come back as a Hashtable keyed by SUBUNIT_SERIAL_TYPE, or null when
			// the device has none.
			propSubUnitList = GetSubUnitList(deviceId);
			if (propSubUnitList != null)
				pr.Add(propCollectionName, propSubUnitList);

			return deviceInfo;
		}

		// Does not use device_id, database table name, or database property name.
		// This is not for the internal use.
		public static ObjectEntry GetDeviceInfoEntry(string deviceId, params string[] propNames)
		{
			// Returns only the requested properties. A null or empty request falls back to the
			// full overload above.
			if (deviceId == null)
				return null;
			if (propNames == null || propNames.Length == 0)
				return GetDeviceInfoEntry(deviceId);

			ObjectEntry deviceInfo = new ObjectEntry(deviceId);

			DataRow deviceInfoRow = cacheDataSet.Tables["DEV_DEVICE_INFO"].Rows.Find(deviceInfo.ID);
			if (deviceInfoRow == null)
				return null;

			PropertyCollection pr = deviceInfo.Properties;

			for (int i = 0; i < propNames.Length; i++)
			{
				string requiredPropName = propNames[i];
				// Unit categories are read from DEV_OPTION_UNIT and added only when rows exist, as
				// in the full overload.
				if (requiredPropName == "DEV_SUBUNITNAME" ||
					requiredPropName == "DEV_SUBUNITABSOLUTENAME" ||
					requiredPropName == "DEV_INPUTMODELNAME" ||
					requiredPropName == "DEV_OUTPUTMODELNAME")
				{
					ArrayList propArrayList = GetUnitList(deviceId, requiredPropName);
					if (propArrayList != null)
						pr.Add(requiredPropName, propArrayList);
				}
				else if (requiredPropName == "DEV_TONERCURRENTLEVEL")
				{
					// Unlike the full overload, this branch always adds the property. When black
					// is empty the list stays empty rather than the property being omitted.
					ArrayList tonerLevels = new ArrayList();
					if (!Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_BLACK"]))
					{
						if (!Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_CYAN"]))
							tonerLevels.Add(((int)deviceInfoRow["TONER_LEVEL_CYAN"]));
						if (!Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_MAGENTA"]))
							tonerLevels.Add(((int)deviceInfoRow["TONER_LEVEL_MAGENTA"]));
						if (!Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_YELLOW"]))
							tonerLevels.Add(((int)deviceInfoRow["TONER_LEVEL_YELLOW"]));
						tonerLevels.Add(((int)deviceInfoRow["TONER_LEVEL_BLACK"]));
					}
					pr.Add(requiredPropName, tonerLevels);
				}
				else if (requiredPropName == "KMWS_SERIAL_NUMBER_SUBUNITS")
				{
					// Added only when the device has at least one sub-unit row.
					Hashtable ht = GetSubUnitList(deviceId);
					if (ht != null)
						pr.Add(requiredPropName, ht);
				}
				else
				{
					// Names without a column mapping are ignored. Mapped cells are added as they
					// are, so an empty cell comes back as DBNull.Value rather than being left out
					// as in the full overload; GetCorrectModelName handles this with CorrectNull.
					string columnName = DeviceInfoDBConstant.GetPropertyColumnName(propNames[i]);
					if (columnName != null)
						pr.Add(requiredPropName, deviceInfoRow[columnName]);
				}
			}
			return deviceInfo;
		}

		/// <summary>
		/// Inserts the device if it is not cached, or otherwise merges the given properties into
		/// the existing row without clearing other columns or deleting unmentioned unit rows.
		/// </summary>
		public static void InsertUpdateDeviceInfoEntry(ObjectEntry device)
		{
			SaveDeviceInfoEntry(device, false, false);
		}

		/// <summary>
		/// Like InsertUpdateDeviceInfoEntry, but throws when the device is not already cached,
		/// instead of inserting it.
		/// </summary>
		public static void UpdateDeviceInfoEntry(ObjectEntry device)
		{
			SaveDeviceInfoEntry(device, false, true);
		}

		/// <summary>
		/// Requires an existing device. Every column except DEVICE_ID, DISPLAY_NAME and
		/// DEVICE_ADDRESS is cleared first, and option-unit rows not present in the new data are
		/// deleted, so the stored row ends up matching only what the entry supplies.
		/// </summary>
		public static void UpdateWholeDeviceInfoEntry(ObjectEntry device)
		{
			SaveDeviceInfoEntry(device, true, true);
		}

		/// <summary>
		/// Saves an ObjectEntry. A missing device becomes a detached new row (or an exception when
		/// bUpdateOnly is set). An existing row is optionally cleared when bRowRefresh is set.
		/// EvaluateDeviceInfoRow then copies the properties and collects unit data, and
		/// SaveDeviceInfoToDB adds the row, merges the units, writes and fires a new-device or
		/// update-device event.
		/// </summary>
		public static void SaveDeviceInfoEntry(ObjectEntry device, bool bRowRefresh, bool bUpdateOnly)
		{
			string deviceId = device.ID;
			DataRow deviceInfoRow = null;

			// A null id only logs an error and returns, so nothing is written and no event is
			// raised.
			if (deviceId == null)
			{
				if (logger.IsErrorEnabled)
					logger.Error("DeviceInfoMemoryDB: SaveDeviceInfoEntry: Device ID is missing from the object ");
				return;
			}

			ArrayList newUnits = new ArrayList();
			Hashtable newSerialSubUnits = new Hashtable();

			deviceInfoRow = CacheDataSet.Tables["DEV_DEVICE_INFO"].Rows.Find(deviceId);

			// Update-only calls never create rows. A missing device is reported by throwing here,
			// before any cache edit.
			if (bUpdateOnly && deviceInfoRow == null)
			{
				if (logger.IsWarnEnabled)
					logger.WarnFormat("DeviceInfoMemoryDB: SaveDeviceInfoEntry: Cannot find device {0} from the database. Update request skipped.", deviceId);

				Exception exception = new Exception("Cannot find device from the database: DeviceID = " + deviceId);
				throw exception;
			}

			// NewRow creates a detached row. It only joins the table when SaveDeviceInfoToDB calls
			// Rows.Add, after the unit data has been gathered.
			if (deviceInfoRow == null)
			{
				lock (datasetLock)
				{
					deviceInfoRow = CacheDataSet.Tables["DEV_DEVICE_INFO"].NewRow();
					// Constraint checks are switched off while the row is filled in. Turning them
					// back on re-validates the whole dataset and throws ConstraintException if any
					// rule is broken.
					CacheDataSet.EnforceConstraints = false;
					deviceInfoRow["DEVICE_ID"] = deviceId;
					EvaluateDeviceInfoRow(device, deviceInfoRow, newUnits, newSerialSubUnits);
					CacheDataSet.EnforceConstraints = true;
					try
					{
						// The event arguments are built in advance. SaveDeviceInfoToDB fires them
						// only if the dataset actually has changes to write.
						GlobalEventArgs gea = new GlobalEventArgs("EVENT_DEVICE_INFO_DATA_NEW_DEVICE");
						gea["DeviceInfoDataNewValue"] = device;
						SaveDeviceInfoToDB(deviceId, deviceInfoRow, newUnits, newSerialSubUnits, bRowRefresh, gea);
					}

					catch (Exception ex)
					{
						throw ex;
					}
				}
			} //deviceInfoRow == null
			else
			{
				// The old values are captured before the lock is taken and before any edit, so the
				// update event can carry both old and new states.
				ObjectEntry oldObject = GetDeviceInfoEntry(deviceId);
				lock (datasetLock)
				{
					CacheDataSet.EnforceConstraints = false;
					// When bRowRefresh is set, for example from UpdateWholeDeviceInfoEntry, every
					// column except the three kept ones is set to DBNull. Properties absent from
					// the new entry therefore end up empty instead of keeping stale values.
					if (bRowRefresh)
					{
						for (int i = 0; i < CacheDataSet.Tables["DEV_DEVICE_INFO"].Columns.Count; i++)
						{
							DataColumn dtc = CacheDataSet.Tables["DEV_DEVICE_INFO"].Columns[i];
							if (dtc.ColumnName != "DEVICE_ID" &&
								dtc.ColumnName != "DISPLAY_NAME" &&
								dtc.ColumnName != "DEVICE_ADDRESS")
							{
								deviceInfoRow[dtc] = DBNull.Value;
							}
						}
					}

					// Collects unit and sub-unit data into newUnits and newSerialSubUnits while
					// updating the device columns. Option-unit categories whose property value is
					// null are deleted from the cache at this point.
					EvaluateDeviceInfoRow(device, deviceInfoRow, newUnits, newSerialSubUnits);

					CacheDataSet.EnforceConstraints = true;
					try
					{
						GlobalEventArgs gea = new GlobalEventArgs("EVENT_DEVICE_INFO_DATA_UPDATE_DEVICE");
						gea["DeviceInfoDataOldValue"] = oldObject;
						gea["DeviceInfoDataNewValue"] = device;
						SaveDeviceInfoToDB(deviceId, deviceInfoRow, newUnits, newSerialSubUnits, bRowRefresh, gea);
					}
					catch (Exception ex)
					{
						throw ex;
					}

				}
			} //  (deviceInfoRow != null)
		}

		/// <summary>
		/// Removes a device and its option-unit and serial sub-unit rows from the cache and the
		/// database, then fires a delete event carrying the device's previous properties. A null id
		/// returns silently. An unknown id logs a warning and returns without an event.
		/// </summary>
		public static void DeleteDeviceInfo(string deviceId)
		{
			if (deviceId == null)
				return;

			try
			{
				DataRow deviceInfoRow;
				deviceInfoRow = CacheDataSet.Tables["DEV_DEVICE_INFO"].Rows.Find(deviceId);

				if (deviceInfoRow == null)
				{
					if (logger.IsWarnEnabled)
						logger.Warn("DeviceInfoMemoryDB: DeleteDeviceInfo: Delete Device: Device " + deviceId + " NOT found.");
					return;
				}

				// The snapshot is taken before deletion, because GetDeviceInfoEntry cannot find
				// the row once it is marked Deleted.
				ObjectEntry oldObject = GetDeviceInfoEntry(deviceId);

				lock (datasetLock)
				{
					// Child rows are marked Deleted in the cache before the device row.
					// DeleteFromDB then sends the child deletes first.
					DeleteOptionUnit(deviceId);
					DeleteSerialSubUnit(deviceId);
					deviceInfoRow.Delete();
					DeleteFromDB();
				}

				// Only reached if DeleteFromDB succeeded. On failure the exception skips the
				// event, and DeleteFromDB has already restored the rows in the cache.
				GlobalEventArgs gea = new GlobalEventArgs("EVENT_DEVICE_INFO_DATA_DELETE_DEVICE");
				gea["DeviceInfoDataOldValue"] = oldObject;
				EventManagerFactory.GetEventManager().FireAsynchronizedEvent("EVENT_DEVICE_INFO_DATA_DELETE_DEVICE", null, gea);
			}
			catch (Exception e)
			{
				if (logger.IsErrorEnabled)
				{
					logger.Error("DeviceInfoMemoryDB: DeleteDeviceInfo: DeleteDevice exception: DeviceID = " + deviceId + " Error: " + e.Message);
				}
				throw e;
			}
		}

		/// <summary>
		/// Copies one cached row into a DeviceInfo by direct casts. Every cast column must hold a
		/// non-null value of exactly the cast type; a DBNull cell makes the cast throw
		/// InvalidCastException. A null or unknown id returns null.
		/// </summary>
		public static DeviceInfo GetDeviceInfoObject(string deviceId)
		{
			if (deviceId == null)
				return null;

			DeviceInfo deviceInfoObject = new DeviceInfo();

			DataRow deviceInfoRow = cacheDataSet.Tables["DEV_DEVICE_INFO"].Rows.Find(deviceId);
			if (deviceInfoRow == null)
				return null;

			deviceInfoObject.DeviceID = (string)deviceInfoRow["DEVICE_ID"];
			deviceInfoObject.DisplayName = (string)deviceInfoRow["DISPLAY_NAME"];
			deviceInfoObject.DeviceStatus = (string)deviceInfoRow["DEVICE_STATUS"];
			deviceInfoObject.DeviceAddress = (string)deviceInfoRow["DEVICE_ADDRESS"];
			deviceInfoObject.IpAddress = (string)deviceInfoRow["IP_ADDRESS"];
			deviceInfoObject.IpAddressForSorting = (string)deviceInfoRow["IP_ADDRESS_FOR_SORTING"];
			deviceInfoObject.MacAddress = (string)deviceInfoRow["MAC_ADDRESS"];
			deviceInfoObject.HostName = (string)deviceInfoRow["HOST_NAME"];
			deviceInfoObject.FirmwareNic = (string)deviceInfoRow["FIRMWARE_NIC"];
			deviceInfoObject.SysLocation = (string)deviceInfoRow["SYS_LOCATION"];
			deviceInfoObject.SysDescription = (string)deviceInfoRow["DESCRIPTION"];
			deviceInfoObject.ModelName = (string)deviceInfoRow["MODEL_NAME"];
			deviceInfoObject.BaseModelName = (string)deviceInfoRow["BASE_MODEL_NAME"];
			deviceInfoObject.BrandName = (string)deviceInfoRow["BRAND_NAME"];
			deviceInfoObject.OemBrandName = (string)deviceInfoRow["OEM_BRAND_NAME"];
			deviceInfoObject.DocumentProcessor = (string)deviceInfoRow["DOCUMENT_PROCESSOR"];
			deviceInfoObject.ColorMono = (string)deviceInfoRow["COLOR_MONO"];
			// Unboxing needs the exact stored type, so PRINT_SPEED and the toner columns must be
			// stored as int, and the page counters and TOTAL_MEMORY as long.
			deviceInfoObject.PrintSpeed = (int)deviceInfoRow["PRINT_SPEED"];
			deviceInfoObject.SerialNumber = (string)deviceInfoRow["SERIAL_NUMBER"];
			deviceInfoObject.AssetNumber = (string)deviceInfoRow["ASSET_NUMBER"];
			deviceInfoObject.TotalMemory = (long)deviceInfoRow["TOTAL_MEMORY"];
			deviceInfoObject.DeviceFunctionType = (string)deviceInfoRow["FUNCTION_TYPE"];
			deviceInfoObject.SupportDuplexer = (string)deviceInfoRow["SUPPORT_DUPLEXER"];
			deviceInfoObject.SupportScanner = (string)deviceInfoRow["SUPPORT_SCANNER"];
			deviceInfoObject.SupportFax = (string)deviceInfoRow["SUPPORT_FAX"];
			deviceInfoObject.SupportStaple = (string)deviceInfoRow["SUPPORT_STAPLE"];
			deviceInfoObject.SupportPunch = (string)deviceInfoRow["SUPPORT_PUNCH"];
			deviceInfoObject.SupportAddressBook = (string)deviceInfoRow["SUPPORT_ADDRESS_BOOK"];
			deviceInfoObject.SupportDocumentBox = (string)deviceInfoRow["SUPPORT_DOCUMENT_BOX"];
			deviceInfoObject.SupportUserList = (string)deviceInfoRow["SUPPORT_USER_LIST"];

			deviceInfoObject.SupportJobLog = (string)deviceInfoRow["SUPPORT_JOB_LOG"];
			deviceInfoObject.PrintedPageTotal = (long)deviceInfoRow["PRINTED_PAGE_TOTAL"];
			deviceInfoObject.PrintedPageCopier = (long)deviceInfoRow["PRINTED_PAGE_COPIER"];
			deviceInfoObject.PrintedPagePrinter = (long)deviceInfoRow["PRINTED_PAGE_PRINTER"];
			deviceInfoObject.PrintedPageFax = (long)deviceInfoRow["PRINTED_PAGE_FAX"];
			deviceInfoObject.PrintedPageMonoChrome = (long)deviceInfoRow["PRINTED_PAGE_MONOCHROME"];
			deviceInfoObject.PrintedPageSingleColor = (long)deviceInfoRow["PRINTED_PAGE_SINGLE_COLOR"];
			deviceInfoObject.PrintedPageFullColor = (long)deviceInfoRow["PRINTED_PAGE_FULL_COLOR"];
			deviceInfoObject.PrintedPageDuplex = (long)deviceInfoRow["PRINTED_PAGE_DUPLEX"];
			deviceInfoObject.ScannedPageTotal = (long)deviceInfoRow["SCANNED_PAGE_TOTAL"];
			deviceInfoObject.ScannedPageCopier = (long)deviceInfoRow["SCANNED_PAGE_COPIER"];
			deviceInfoObject.ScannedPageOther = (long)deviceInfoRow["SCANNED_PAGE_OTHER"];
			deviceInfoObject.TonerLevelBlack = (int)deviceInfoRow["TONER_LEVEL_BLACK"];
			deviceInfoObject.TonerLevelCyan = (int)deviceInfoRow["TONER_LEVEL_CYAN"];
			deviceInfoObject.TonerLevelYellow = (int)deviceInfoRow["TONER_LEVEL_YELLOW"];
			deviceInfoObject.TonerLevelMagenta = (int)deviceInfoRow["TONER_LEVEL_MAGENTA"];
			deviceInfoObject.FirmwareSystem = (string)deviceInfoRow["FIRMWARE_SYSTEM"];
			deviceInfoObject.FirmwareEngine = (string)deviceInfoRow["FIRMWARE_ENGINE"];
			deviceInfoObject.FirmwareFax = (string)deviceInfoRow["FIRMWARE_FAX"];
			deviceInfoObject.FirmwarePanel = (string)deviceInfoRow["FIRMWARE_PANEL"];
			deviceInfoObject.FirmwareScanner = (string)deviceInfoRow["FIRMWARE_SCANNER"];
			deviceInfoObject.ReservedColumn1 = (string)deviceInfoRow["RESERVED_COLUMN1"];
			deviceInfoObject.ReservedColumn2 = (string)deviceInfoRow["RESERVED_COLUMN2"];
			deviceInfoObject.ReservedColumn3 = (string)deviceInfoRow["RESERVED_COLUMN3"];
			deviceInfoObject.ScannedPageFax = (long)deviceInfoRow["SCANNED_PAGE_FAX"];
			deviceInfoObject.KmwsdlVersion = (string)deviceInfoRow["KM_WSDL_VERSION"];
			deviceInfoObject.SupportPAC = (string)deviceInfoRow["SUPPORT_PAC"];
			deviceInfoObject.SupportAuthentication = (string)deviceInfoRow["SUPPORT_AUTHENTICATION"];
			deviceInfoObject.SupportVMB = (string)deviceInfoRow["SUPPORT_VMB"];
			deviceInfoObject.SupportStoredJob = (string)deviceInfoRow["SUPPORT_STORED_JOB"];
			deviceInfoObject.FirmwareFax2 = (string)deviceInfoRow["FIRMWARE_FAX_2"];
			deviceInfoObject.SupportHardDisk = (string)deviceInfoRow["SUPPORT_HARD_DISK"];

			// Each list is null when the device has no units in that category.
			deviceInfoObject.UnitNameList = GetUnitList(deviceId, "DEV_SUBUNITNAME");
			deviceInfoObject.BaseUnitNameList = GetUnitList(deviceId, "DEV_SUBUNITABSOLUTENAME");
			deviceInfoObject.InputTrayNameList = GetUnitList(deviceId, "DEV_INPUTMODELNAME");
			deviceInfoObject.OutputTrayNameList = GetUnitList(deviceId, "DEV_OUTPUTMODELNAME");

			deviceInfoObject.HypasEmbApi = (string)deviceInfoRow["HYPAS_EMB_API"];
			deviceInfoObject.PanelBrowserFirmware = (string)deviceInfoRow["FIRMWARE_PANEL_BROWSER"];

			deviceInfoObject.AvailableBox = (string)deviceInfoRow["AVAILABLE_BOX"];

			// Null when the device has no serial sub-unit rows.
			deviceInfoObject.SerialSubunitList = GetSubUnitList(deviceId);

			return deviceInfoObject;
		}

		/// <summary>
		/// Inserts or updates a device from a DeviceInfo object. Each column is compared with the
		/// cached value and assigned only when it is DBNull or different. The option-unit and
		/// sub-unit lists are then rebuilt, and the result is saved with bRowRefresh set to true
		/// and with no event.
		/// </summary>
		public static void SaveDeviceInfoObject(DeviceInfo device)
		{
			if (device == null)
			{
				if (logger.IsErrorEnabled)
					logger.Error("DeviceInfoMemoryDB: SaveDeviceInfoObject: argument device is null ");
				return;
			}
			string deviceId = device.DeviceID;
			DataRow deviceInfoRow = null;
			ArrayList newUnits;
			Hashtable newSerialSubUnits;

			if (deviceId == null)
			{
				if (logger.IsErrorEnabled)
					logger.Error("DeviceInfoMemoryDB: SaveDeviceInfoObject: Device ID is missing from the object ");
				return;
			}

			lock (datasetLock)
			{
				// Lookup, edits and save all happen under one lock, so another writer cannot add
				// the same DEVICE_ID between the Find and the Rows.Add in SaveDeviceInfoToDB.
				deviceInfoRow = CacheDataSet.Tables["DEV_DEVICE_INFO"].Rows.Find(deviceId);

				if (deviceInfoRow == null)
				{
					deviceInfoRow = CacheDataSet.Tables["DEV_DEVICE_INFO"].NewRow();
				}

				// Assigning only when the value is empty or differs leaves a row whose values all
				// match untouched. HasChanges can then report no change, and SaveDeviceInfoToDB
				// skips the database write.
				if (Convert.IsDBNull(deviceInfoRow["DEVICE_ID"]) ||
					device.DeviceID != (string)deviceInfoRow["DEVICE_ID"])
					deviceInfoRow["DEVICE_ID"] = device.DeviceID;

				if (Convert.IsDBNull(deviceInfoRow["DISPLAY_NAME"]) ||
					device.DisplayName != (string)deviceInfoRow["DISPLAY_NAME"])
					deviceInfoRow["DISPLAY_NAME"] = device.DisplayName;

				if (Convert.IsDBNull(deviceInfoRow["DEVICE_STATUS"]) ||
					device.DeviceStatus != (string)deviceInfoRow["DEVICE_STATUS"])
					deviceInfoRow["DEVICE_STATUS"] = device.DeviceStatus;

				if (Convert.IsDBNull(deviceInfoRow["DEVICE_ADDRESS"]) ||
					device.DeviceAddress != (string)deviceInfoRow["DEVICE_ADDRESS"])
				{
					deviceInfoRow["DEVICE_ADDRESS"] = device.DeviceAddress;
					deviceInfoRow["IP_ADDRESS_FOR_SORTING"] = GetUniformedIpAddress(device.DeviceAddress);
				}

				if (Convert.IsDBNull(deviceInfoRow["IP_ADDRESS"]) ||
					device.IpAddress != (string)deviceInfoRow["IP_ADDRESS"])
					deviceInfoRow["IP_ADDRESS"] = device.IpAddress;

				if (Convert.IsDBNull(deviceInfoRow["HOST_NAME"]) ||
					device.HostName != (string)deviceInfoRow["HOST_NAME"])
					deviceInfoRow["HOST_NAME"] = device.HostName;

				if (Convert.IsDBNull(deviceInfoRow["MAC_ADDRESS"]) ||
					device.MacAddress != (string)deviceInfoRow["MAC_ADDRESS"])
					deviceInfoRow["MAC_ADDRESS"] = device.MacAddress;

				if (Convert.IsDBNull(deviceInfoRow["FIRMWARE_NIC"]) ||
					device.FirmwareNic != (string)deviceInfoRow["FIRMWARE_NIC"])
					deviceInfoRow["FIRMWARE_NIC"] = device.FirmwareNic;

				if (Convert.IsDBNull(deviceInfoRow["SYS_LOCATION"]) ||
					device.SysLocation != (string)deviceInfoRow["SYS_LOCATION"])
					deviceInfoRow["SYS_LOCATION"] = device.SysLocation;

				if (Convert.IsDBNull(deviceInfoRow["DESCRIPTION"]) ||
					device.SysDescription != (string)deviceInfoRow["DESCRIPTION"])
					deviceInfoRow["DESCRIPTION"] = device.SysDescription;

				if (Convert.IsDBNull(deviceInfoRow["MODEL_NAME"]) ||
					device.ModelName != (string)deviceInfoRow["MODEL_NAME"])
					deviceInfoRow["MODEL_NAME"] = device.ModelName;

				if (Convert.IsDBNull(deviceInfoRow["BASE_MODEL_NAME"]) ||
					device.BaseModelName != (string)deviceInfoRow["BASE_MODEL_NAME"])
					deviceInfoRow["BASE_MODEL_NAME"] = device.BaseModelName;

				if (Convert.IsDBNull(deviceInfoRow["BRAND_NAME"]) ||
					device.BrandName != (string)deviceInfoRow["BRAND_NAME"])
					deviceInfoRow["BRAND_NAME"] = device.BrandName;

				if (Convert.IsDBNull(deviceInfoRow["OEM_BRAND_NAME"]) ||
					device.OemBrandName != (string)deviceInfoRow["OEM_BRAND_NAME"])
					deviceInfoRow["OEM_BRAND_NAME"] = device.OemBrandName;

				if (Convert.IsDBNull(deviceInfoRow["DOCUMENT_PROCESSOR"]) ||
					device.DocumentProcessor != (string)deviceInfoRow["DOCUMENT_PROCESSOR"])
					deviceInfoRow["DOCUMENT_PROCESSOR"] = device.DocumentProcessor;

				if (Convert.IsDBNull(deviceInfoRow["COLOR_MONO"]) ||
					device.ColorMono != (string)deviceInfoRow["COLOR_MONO"])
					deviceInfoRow["COLOR_MONO"] = device.ColorMono;

				if (Convert.IsDBNull(deviceInfoRow["PRINT_SPEED"]) ||
					device.PrintSpeed != (int)deviceInfoRow["PRINT_SPEED"])
					deviceInfoRow["PRINT_SPEED"] = device.PrintSpeed;

				if (Convert.IsDBNull(deviceInfoRow["SERIAL_NUMBER"]) ||
					device.SerialNumber != (string)deviceInfoRow["SERIAL_NUMBER"])
					deviceInfoRow["SERIAL_NUMBER"] = device.SerialNumber;

				if (Convert.IsDBNull(deviceInfoRow["ASSET_NUMBER"]) ||
					device.AssetNumber != (string)deviceInfoRow["ASSET_NUMBER"])
					deviceInfoRow["ASSET_NUMBER"] = device.AssetNumber;

				if (Convert.IsDBNull(deviceInfoRow["TOTAL_MEMORY"]) ||
					device.TotalMemory != (long)deviceInfoRow["TOTAL_MEMORY"])
					deviceInfoRow["TOTAL_MEMORY"] = device.TotalMemory;

				if (Convert.IsDBNull(deviceInfoRow["FUNCTION_TYPE"]) ||
					device.DeviceFunctionType != (string)deviceInfoRow["FUNCTION_TYPE"])
					deviceInfoRow["FUNCTION_TYPE"] = device.DeviceFunctionType;

				if (Convert.IsDBNull(deviceInfoRow["SUPPORT_DUPLEXER"]) ||
					device.SupportDuplexer != (string)deviceInfoRow["SUPPORT_DUPLEXER"])
					deviceInfoRow["SUPPORT_DUPLEXER"] = device.SupportDuplexer;

				if (Convert.IsDBNull(deviceInfoRow["SUPPORT_FAX"]) ||
					device.SupportFax != (string)deviceInfoRow["SUPPORT_FAX"])
					deviceInfoRow["SUPPORT_FAX"] = device.SupportFax;

				if (Convert.IsDBNull(deviceInfoRow["SUPPORT_SCANNER"]) ||
					device.SupportScanner != (string)deviceInfoRow["SUPPORT_SCANNER"])
					deviceInfoRow["SUPPORT_SCANNER"] = device.SupportScanner;

				if (Convert.IsDBNull(deviceInfoRow["SUPPORT_STAPLE"]) ||
					device.SupportStaple != (string)deviceInfoRow["SUPPORT_STAPLE"])
					deviceInfoRow["SUPPORT_STAPLE"] = device.SupportStaple;

				if (Convert.IsDBNull(deviceInfoRow["SUPPORT_PUNCH"]) ||
					device.SupportPunch != (string)deviceInfoRow["SUPPORT_PUNCH"])
					deviceInfoRow["SUPPORT_PUNCH"] = device.SupportPunch;

				if (Convert.IsDBNull(deviceInfoRow["SUPPORT_ADDRESS_BOOK"]) ||
					device.SupportAddressBook != (string)deviceInfoRow["SUPPORT_ADDRESS_BOOK"])
					deviceInfoRow["SUPPORT_ADDRESS_BOOK"] = device.SupportAddressBook;

				if (Convert.IsDBNull(deviceInfoRow["SUPPORT_DOCUMENT_BOX"]) ||
					device.SupportDocumentBox != (string)deviceInfoRow["SUPPORT_DOCUMENT_BOX"])
					deviceInfoRow["SUPPORT_DOCUMENT_BOX"] = device.SupportDocumentBox;

				if (Convert.IsDBNull(deviceInfoRow["SUPPORT_USER_LIST"]) ||
					device.SupportUserList != (string)deviceInfoRow["SUPPORT_USER_LIST"])
					deviceInfoRow["SUPPORT_USER_LIST"] = device.SupportUserList;

				if (Convert.IsDBNull(deviceInfoRow["SUPPORT_JOB_LOG"]) ||
					device.SupportJobLog != (string)deviceInfoRow["SUPPORT_JOB_LOG"])
					deviceInfoRow["SUPPORT_JOB_LOG"] = device.SupportJobLog;

				if (Convert.IsDBNull(deviceInfoRow["PRINTED_PAGE_TOTAL"]) ||
					device.PrintedPageTotal != (long)deviceInfoRow["PRINTED_PAGE_TOTAL"])
					deviceInfoRow["PRINTED_PAGE_TOTAL"] = device.PrintedPageTotal;

				if (Convert.IsDBNull(deviceInfoRow["PRINTED_PAGE_COPIER"]) ||
					device.PrintedPageCopier != (long)deviceInfoRow["PRINTED_PAGE_COPIER"])
					deviceInfoRow["PRINTED_PAGE_COPIER"] = device.PrintedPageCopier;

				if (Convert.IsDBNull(deviceInfoRow["PRINTED_PAGE_PRINTER"]) ||
					device.PrintedPagePrinter != (long)deviceInfoRow["PRINTED_PAGE_PRINTER"])
					deviceInfoRow["PRINTED_PAGE_PRINTER"] = device.PrintedPagePrinter;

				if (Convert.IsDBNull(deviceInfoRow["PRINTED_PAGE_FAX"]) ||
					device.PrintedPageFax != (long)deviceInfoRow["PRINTED_PAGE_FAX"])
					deviceInfoRow["PRINTED_PAGE_FAX"] = device.PrintedPageFax;

				if (Convert.IsDBNull(deviceInfoRow["PRINTED_PAGE_MONOCHROME"]) ||
					device.PrintedPageMonoChrome != (long)deviceInfoRow["PRINTED_PAGE_MONOCHROME"])
					deviceInfoRow["PRINTED_PAGE_MONOCHROME"] = device.PrintedPageMonoChrome;

				if (Convert.IsDBNull(deviceInfoRow["PRINTED_PAGE_SINGLE_COLOR"]) ||
					device.PrintedPageSingleColor != (long)deviceInfoRow["PRINTED_PAGE_SINGLE_COLOR"])
					deviceInfoRow["PRINTED_PAGE_SINGLE_COLOR"] = device.PrintedPageSingleColor;

				if (Convert.IsDBNull(deviceInfoRow["PRINTED_PAGE_FULL_COLOR"]) ||
					device.PrintedPageFullColor != (long)deviceInfoRow["PRINTED_PAGE_FULL_COLOR"])
					deviceInfoRow["PRINTED_PAGE_FULL_COLOR"] = device.PrintedPageFullColor;

				if (Convert.IsDBNull(deviceInfoRow["PRINTED_PAGE_DUPLEX"]) ||
					device.PrintedPageDuplex != (long)deviceInfoRow["PRINTED_PAGE_DUPLEX"])
					deviceInfoRow["PRINTED_PAGE_DUPLEX"] = device.PrintedPageDuplex;

				if (Convert.IsDBNull(deviceInfoRow["SCANNED_PAGE_TOTAL"]) ||
					device.ScannedPageTotal != (long)deviceInfoRow["SCANNED_PAGE_TOTAL"])
					deviceInfoRow["SCANNED_PAGE_TOTAL"] = device.ScannedPageTotal;

				if (Convert.IsDBNull(deviceInfoRow["SCANNED_PAGE_COPIER"]) ||
					device.ScannedPageCopier != (long)deviceInfoRow["SCANNED_PAGE_COPIER"])
					deviceInfoRow["SCANNED_PAGE_COPIER"] = device.ScannedPageCopier;

				if (Convert.IsDBNull(deviceInfoRow["SCANNED_PAGE_OTHER"]) ||
					device.ScannedPageOther != (long)deviceInfoRow["SCANNED_PAGE_OTHER"])
					deviceInfoRow["SCANNED_PAGE_OTHER"] = device.ScannedPageOther;

				if (Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_BLACK"]) ||
					device.TonerLevelBlack != (int)(deviceInfoRow["TONER_LEVEL_BLACK"]))
					deviceInfoRow["TONER_LEVEL_BLACK"] = device.TonerLevelBlack;

				if (Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_CYAN"]) ||
					device.TonerLevelCyan != (int)(deviceInfoRow["TONER_LEVEL_CYAN"]))
					deviceInfoRow["TONER_LEVEL_CYAN"] = device.TonerLevelCyan;

				if (Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_YELLOW"]) ||
					device.TonerLevelYellow != (int)(deviceInfoRow["TONER_LEVEL_YELLOW"]))
					deviceInfoRow["TONER_LEVEL_YELLOW"] = device.TonerLevelYellow;

				if (Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_MAGENTA"]) ||
					device.TonerLevelMagenta != (int)(deviceInfoRow["TONER_LEVEL_MAGENTA"]))
					deviceInfoRow["TONER_LEVEL_MAGENTA"] = device.TonerLevelMagenta;

				if (Convert.IsDBNull(deviceInfoRow["FIRMWARE_SYSTEM"]) ||
					device.FirmwareSystem != (string)deviceInfoRow["FIRMWARE_SYSTEM"])
					deviceInfoRow["FIRMWARE_SYSTEM"] = device.FirmwareSystem;

				if (Convert.IsDBNull(deviceInfoRow["FIRMWARE_ENGINE"]) ||
					device.FirmwareEngine != (string)deviceInfoRow["FIRMWARE_ENGINE"])
					deviceInfoRow["FIRMWARE_ENGINE"] = device.FirmwareEngine;

				if (Convert.IsDBNull(deviceInfoRow["FIRMWARE_FAX"]) ||
					device.FirmwareFax != (string)deviceInfoRow["FIRMWARE_FAX"])
					deviceInfoRow["FIRMWARE_FAX"] = device.FirmwareFax;

				if (Convert.IsDBNull(deviceInfoRow["FIRMWARE_PANEL"]) ||
					device.FirmwarePanel != (string)deviceInfoRow["FIRMWARE_PANEL"])
					deviceInfoRow["FIRMWARE_PANEL"] = device.FirmwarePanel;

				if (Convert.IsDBNull(deviceInfoRow["FIRMWARE_SCANNER"]) ||
					device.FirmwareScanner != (string)deviceInfoRow["FIRMWARE_SCANNER"])
					deviceInfoRow["FIRMWARE_SCANNER"] = device.FirmwareScanner;

				if (Convert.IsDBNull(deviceInfoRow["RESERVED_COLUMN1"]) ||
					device.ReservedColumn1 != (string)deviceInfoRow["RESERVED_COLUMN1"])
					deviceInfoRow["RESERVED_COLUMN1"] = device.ReservedColumn1;

				if (Convert.IsDBNull(deviceInfoRow["RESERVED_COLUMN2"]) ||
					device.ReservedColumn2 != (string)deviceInfoRow["RESERVED_COLUMN2"])
					deviceInfoRow["RESERVED_COLUMN2"] = device.ReservedColumn2;

				if (Convert.IsDBNull(deviceInfoRow["RESERVED_COLUMN3"]) ||
					device.ReservedColumn3 != (string)deviceInfoRow["RESERVED_COLUMN3"])
					deviceInfoRow["RESERVED_COLUMN3"] = device.ReservedColumn3;
				
				if (Convert.IsDBNull(deviceInfoRow["SCANNED_PAGE_FAX"]) ||
					device.ScannedPageFax != (long)deviceInfoRow["SCANNED_PAGE_FAX"])
					deviceInfoRow["SCANNED_PAGE_FAX"] = device.ScannedPageFax;

				if (Convert.IsDBNull(deviceInfoRow["KM_WSDL_VERSION"]) ||
					device.KmwsdlVersion != (string)deviceInfoRow["KM_WSDL_VERSION"])
					deviceInfoRow["KM_WSDL_VERSION"] = device.KmwsdlVersion;

				if (Convert.IsDBNull(deviceInfoRow["SUPPORT_PAC"]) ||
					device.SupportPAC != (string)deviceInfoRow["SUPPORT_PAC"])
					deviceInfoRow["SUPPORT_PAC"] = device.SupportPAC;

				if (Convert.IsDBNull(deviceInfoRow["SUPPORT_AUTHENTICATION"]) ||
					device.SupportAuthentication != (string)deviceInfoRow["SUPPORT_AUTHENTICATION"])
					deviceInfoRow["SUPPORT_AUTHENTICATION"] = device.SupportAuthentication;

				if (Convert.IsDBNull(deviceInfoRow["SUPPORT_VMB"]) ||
					device.SupportVMB != (string)deviceInfoRow["SUPPORT_VMB"])
					deviceInfoRow["SUPPORT_VMB"] = device.SupportVMB;

				if (Convert.IsDBNull(deviceInfoRow["SUPPORT_STORED_JOB"]) ||
					device.SupportStoredJob != (string)deviceInfoRow["SUPPORT_STORED_JOB"])
					deviceInfoRow["SUPPORT_STORED_JOB"] = device.SupportStoredJob;

				if (Convert.IsDBNull(deviceInfoRow["SUPPORT_HARD_DISK"]) ||
					device.SupportHardDisk != (string)deviceInfoRow["SUPPORT_HARD_DISK"])
					deviceInfoRow["SUPPORT_HARD_DISK"] = device.SupportHardDisk;

				if (Convert.IsDBNull(deviceInfoRow["FIRMWARE_FAX_2"]) ||
					device.FirmwareFax2 != (string)deviceInfoRow["FIRMWARE_FAX_2"])
					deviceInfoRow["FIRMWARE_FAX_2"] = device.FirmwareFax2;

				if (Convert.IsDBNull(deviceInfoRow["HYPAS_EMB_API"]) ||
					device.HypasEmbApi != (string)deviceInfoRow["HYPAS_EMB_API"])
					deviceInfoRow["HYPAS_EMB_API"] = device.HypasEmbApi;

				if (Convert.IsDBNull(deviceInfoRow["FIRMWARE_PANEL_BROWSER"]) ||
					device.PanelBrowserFirmware != (string)deviceInfoRow["FIRMWARE_PANEL_BROWSER"])
					deviceInfoRow["FIRMWARE_PANEL_BROWSER"] = device.PanelBrowserFirmware;

				if (Convert.IsDBNull(deviceInfoRow["AVAILABLE_BOX"]) ||
					device.AvailableBox != (string)deviceInfoRow["AVAILABLE_BOX"])
					deviceInfoRow["AVAILABLE_BOX"] = device.AvailableBox;

				// Filled by the Process calls below. A null list deletes that category's cached
				// rows, and a non-null list becomes OptionUnit entries indexed from 0.
				newUnits = new ArrayList();
				newSerialSubUnits = new Hashtable();

				ProcessOptionUnit(deviceId, "DEV_SUBUNITNAME", device.UnitNameList, newUnits);
				ProcessOptionUnit(deviceId, "DEV_SUBUNITABSOLUTENAME", device.BaseUnitNameList, newUnits);
				ProcessOptionUnit(deviceId, "DEV_INPUTMODELNAME", device.InputTrayNameList, newUnits);
				ProcessOptionUnit(deviceId, "DEV_OUTPUTMODELNAME", device.OutputTrayNameList, newUnits);
				// Replaces the device's sub-unit set. A null SerialSubunitList deletes all of its
				// cached sub-unit rows.
				ProcessSerialSubUnit(deviceId, "KMWS_SERIAL_NUMBER_SUBUNITS", device.SerialSubunitList, newSerialSubUnits);
				try
				{
					// bRowRefresh is true here, so existing option-unit and sub-unit rows not
					// matched by the new lists are deleted. A null event argument means no event
					// is fired.
					SaveDeviceInfoToDB(deviceId, deviceInfoRow, newUnits, newSerialSubUnits, true, null);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
		}

		/// <summary>
		/// Maps a database column name to its property name and looks that property up. Unmapped
		/// columns return null.
		/// </summary>
		public static object GetPropertyByColumnName(string deviceId, string columnName)
		{
			string propName = DeviceInfoDBConstant.GetPropertyName(columnName);
			if (propName == null)
				return null;
			return GetProperty(deviceId, propName);
		}

		/// <summary>
		/// Goes through the filtered GetDeviceInfoEntry overload. The result is null for an unknown
		/// device or unmapped name, and DBNull.Value for an empty column.
		/// </summary>
		public static object GetProperty(string deviceId, string propName)
		{
			ObjectEntry entry = GetDeviceInfoEntry(deviceId, propName);
			if (entry != null)
				return entry.Properties[propName];
			else
				return null;
		}

		/// <summary>
		/// Returns BASE_MODEL_NAME, or MODEL_NAME when the base name is null, DBNull or empty. For
		/// example, base "" and model "X1" give "X1". Any exception during lookup or casting gives
		/// null.
		/// </summary>
		public static string GetCorrectModelName(string deviceId)
		{
			try
			{
				string modelName = (string)CorrectNull(GetPropertyByColumnName(deviceId, "BASE_MODEL_NAME"));
				if (string.IsNullOrEmpty(modelName))
					modelName = (string)CorrectNull(GetPropertyByColumnName(deviceId, "MODEL_NAME"));

				return modelName;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Converts DBNull.Value to null so the string cast and IsNullOrEmpty check in
		/// GetCorrectModelName treat an empty column as missing.
		/// </summary>
		private static object CorrectNull(object obj)
		{
			if (obj is DBNull)
				return null;
			else
				return obj;
		}

		/// <summary>
		/// Adds the row to the table if it is new and merges the option-unit and sub-unit
		/// collections into the cache. If anything in the dataset changed, it timestamps changed
		/// device rows, writes all changes through InsertUpdateToDB and fires the given event. If
		/// nothing changed, nothing is written and no event fires.
		/// </summary>
		private static void SaveDeviceInfoToDB(string deviceId, DataRow deviceInfoRow,
			ArrayList newUnits, Hashtable newSerialSubUnits,
			bool bRowRefresh, GlobalEventArgs gea)
		{
			if (deviceId == null)
			{
				if (logger.IsErrorEnabled)
					logger.Error("DeviceInfoMemoryDB: SaveDeviceInfoToDB: Device ID is null ");
				return;
			}
			DateTime startDt = DateTime.Now;
			try
			{
				// Looked up again because a detached NewRow from the caller is not yet in the
				// table and has to be added.
				DataRow checkedRow = CacheDataSet.Tables["DEV_DEVICE_INFO"].Rows.Find(deviceId);
				try
				{
					// Debug output only. For a new device, Find returns null and the resulting
					// exception is swallowed.
					logger.Debug("Existing AlertCode is " + CacheDataSet.Tables["DEV_DEVICE_INFO"].Rows.Find(deviceId)["RESERVED_COLUMN2"].ToString());
				}
				catch
                {
                }
                if (checkedRow == null)
					CacheDataSet.Tables["DEV_DEVICE_INFO"].Rows.Add(deviceInfoRow);

				logger.Debug("DeviceInfoMemoryDB: SaveDeviceInfoToDB: SaveOptionUnit");
				// Both merge methods log and swallow their own exceptions, so a unit-merge failure
				// does not stop the device row from being saved.
				SaveOptionUnit(deviceId, newUnits, bRowRefresh);

				SaveSerialSubUnitt(deviceId, newSerialSubUnits, bRowRefresh);

				// HasChanges covers all three tables and every device. A change to units alone
				// also triggers a write, and so does any other device's pending edit.
				if (CacheDataSet.HasChanges())
				{
					logger.Debug("DeviceInfoMemoryDB: SaveDeviceInfoToDB: HasChanges()");
					foreach (DataRow dtr in CacheDataSet.Tables["DEV_DEVICE_INFO"].Rows)
					{
						if (dtr.RowState == DataRowState.Added || dtr.RowState == DataRowState.Modified)
						{
							// Every Added or Modified device row, not only this device's, gets the
							// current local time in month/day/year
							// hours:minutes:seconds,milliseconds form before the write.
							dtr["RESERVED_COLUMN1"] = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss,fff");
						}
					}
					try
					{
						// Debug output only. GetChanges returns null when nothing changed, and any
						// such failure is swallowed.
						logger.Debug("Updated AlertCode is " + CacheDataSet.GetChanges().Tables["DEV_DEVICE_INFO"].Rows.Find(deviceId)["RESERVED_COLUMN2"].ToString());
					}
					catch
                    {
                    }
                    logger.Debug("DeviceInfoMemoryDB: SaveDeviceInfoToDB: InsertUpdateToDB()");
                    InsertUpdateToDB();

					logger.Debug("DeviceInfoMemoryDB: SaveDeviceInfoToDB: Fire event()");

					// SaveDeviceInfoObject passes null, so saves made through that path raise no
					// event.
					if (gea != null)
						EventManagerFactory.GetEventManager().FireAsynchronizedEvent(gea.EventType, null, gea);

					TimeSpan ts = DateTime.Now.Subtract(startDt);
					if (logger.IsDebugEnabled)
						logger.DebugFormat("DeviceInfoMemoryDB: SaveDeviceInfoToDB: Device is saved: {0} Time used: {1} ms", deviceId, ts.TotalMilliseconds);
				}
				else
				{
					TimeSpan ts = DateTime.Now.Subtract(startDt);
					if (logger.IsDebugEnabled)
						logger.DebugFormat("DeviceInfoMemoryDB: SaveDeviceInfoToDB: No change, device saving skipped: {0} Time used: {1} ms", deviceId, ts.TotalMilliseconds);
				}
			}
			catch (Exception ex)
			{
				logger.Error("DeviceInfoMemoryDB: SaveDeviceInfoToDB: ID: " + deviceId);
				logger.Error("DeviceInfoMemoryDB: SaveDeviceInfoToDB: Exception: ", ex);

				throw ex;
			}
		} 

		// 10/22/2007 Name convention changed. SubUnit(NOT Sub_Unit) -> SubUnitt
		// Checking obsolete row and deleting if needed. Find new row and add it to from the dataset.
		private static void SaveSerialSubUnitt(string deviceId, Hashtable serialSubUnits, bool bRowRefresh)
		{
			// Reconciles the cached sub-unit rows of one device with the new type-to-number table.
			// Matched types get their number updated and are removed from serialSubUnits.
			// Unmatched cached rows are deleted only when bRowRefresh is set. Whatever remains in
			// the table is then inserted as new rows. Exceptions are logged and not rethrown.
			try
			{
				logger.Debug("DeviceInfoMemoryDB: SaveSerialSubUnitt: Get all existing option unit rows from the dataset.");
				string query = "DEVICE_ID='" + EscapeFilterValue(deviceId) + "'";

				// Select returns only current rows, so rows already marked Deleted by
				// ProcessSerialSubUnit are not matched again.
				DataRow[] existingUnits = CacheDataSet.Tables["DEV_SERIAL_SUBUNIT"].Select(query);
				logger.DebugFormat("DeviceInfoMemoryDB: SaveSerialSubUnitt: existingUnits.Length: {0}", existingUnits.Length);
				logger.DebugFormat("DeviceInfoMemoryDB: SaveSerialSubUnitt: newUnit.Count = \"{0}\".", serialSubUnits.Count);
				
				// 2. Handling existing rows
				for (int i = 0; i < existingUnits.Length; i++)
				{
					DataRow existingRow = existingUnits[i];
					if (existingRow == null)
					{
						logger.Debug("DeviceInfoMemoryDB: SaveSerialSubUnitt: existingRow == null");
						continue;
					}

					bool exist = false;
					// The hashtable is changed inside this loop. The break right after Remove
					// leaves the enumeration before the enumerator advances again, which would
					// otherwise throw InvalidOperationException.
					foreach(DictionaryEntry de in serialSubUnits)
					{
						logger.DebugFormat("DeviceInfoMemoryDB: SaveSerialSubUnitt: DB_SERIAL_TYPE = \"{0}\", DB_SERIAL_NUMBER = \"{1}\", serialSubUnit.SerialNumber = \"{2}\", serialSubUnit.SerialType = \"{3}\"",
							existingRow["SUBUNIT_SERIAL_TYPE"] == null ? "null" : existingRow["SUBUNIT_SERIAL_TYPE"],
							existingRow["SUBUNIT_SERIAL_NUMBER"] == null ? "null" : existingRow["SUBUNIT_SERIAL_NUMBER"],
							de.Value == null ? "null" : de.Value,
							de.Key == null ? "null" : de.Key
							);
						// Rows are matched on serial type alone. The serial number is only
						// rewritten when it differs, which leaves unchanged rows Unchanged.
						if ((string)existingRow["SUBUNIT_SERIAL_TYPE"] == (string)de.Key)
						{
							exist = true;
							if ((string)existingRow["SUBUNIT_SERIAL_NUMBER"] != (string)de.Value)
							{
								CacheDataSet.EnforceConstraints = false;
								existingRow["SUBUNIT_SERIAL_NUMBER"] = de.Value;
								CacheDataSet.EnforceConstraints = true;
							}
							// Removing the matched key means that, after the outer loop, only
							// types with no cached row are left for insertion.
							serialSubUnits.Remove(de.Key);
							break;
						}
					}
					// Delete obsolete row if it exists ONLY when "bRowRefresh" indicates.
					// In the "statas" reporting, bRowRefresh is always false, because none of "fax",
					// "fax panel" and "fax appli" are bEffective in this case.
					if (!exist)
					{
						// Without bRowRefresh, cached sub-units missing from the new data are
						// kept.
						if (bRowRefresh)
						{
							logger.Debug("DeviceInfoMemoryDB: SaveSerialSubUnitt: Delete existingRow");
							existingRow.Delete();
						}
					}
				}
				// 9/23/2005 At this point, remaining units in the newUnits collection are new.

				logger.Debug("DeviceInfoMemoryDB: SaveSerialSubUnitt: Added new units");
				// Each remaining entry is a type that no cached row has, so each one becomes a new
				// Added row keyed by this DEVICE_ID.
				foreach (DictionaryEntry de in serialSubUnits)
				{
					DataRow newRow = CacheDataSet.Tables["DEV_SERIAL_SUBUNIT"].NewRow();
					newRow["DEVICE_ID"] = deviceId;
					newRow["SUBUNIT_SERIAL_TYPE"] = de.Key;
					newRow["SUBUNIT_SERIAL_NUMBER"] = de.Value;
					CacheDataSet.Tables["DEV_SERIAL_SUBUNIT"].Rows.Add(newRow);
				}

				logger.Debug("DeviceInfoMemoryDB: SaveOptionUnit: ends.");
			}
			catch (Exception e)
			{
				// Logged only. SaveDeviceInfoToDB continues and may still write other changes.
				logger.Error("DeviceInfoMemoryDB: SaveSerialSubUnitt: Exception: ", e);
			}
		}  // SaveSerialSubUnitt method

		/// <summary>
		/// Reconciles the cached option-unit rows of one device with newUnits by matching on
		/// category and index. For example, cached SUBUNITNAME [0:"A", 1:"B"] with new ["A", "C"]
		/// renames index 1 to "C" and inserts nothing. Unmatched cached rows are deleted only when
		/// bRowRefresh is set. Exceptions are logged and not rethrown.
		/// </summary>
		private static void SaveOptionUnit(string deviceId, ArrayList newUnits, bool bRowRefresh)
		{
			try
			{
				logger.Debug("DeviceInfoMemoryDB: SaveOptionUnit: Get all existing option unit rows from the dataset.");
				string query = "DEVICE_ID='" + EscapeFilterValue(deviceId) + "'";

				DataRow[] existingUnits = CacheDataSet.Tables["DEV_OPTION_UNIT"].Select(query);
				logger.DebugFormat("DeviceInfoMemoryDB: SaveOptionUnit: existingUnits.Length: {0}", existingUnits.Length);
				logger.DebugFormat("DeviceInfoMemoryDB: SaveOptionUnit: newUnit.Count = \"{0}\".", newUnits.Count);
				for (int i = 0; i < existingUnits.Length; i++)
				{
					DataRow existingRow = existingUnits[i];
					if (existingRow == null)
					{
						logger.Debug("DeviceInfoMemoryDB: SaveOptionUnit: existingRow == null");
						continue;
					}
					bool exist = false;
					for (int j = 0; j < newUnits.Count; j++)
					{
						OptionUnit newUnit = newUnits[j] as OptionUnit;
						if (newUnit == null)
						{
							logger.Debug("DeviceInfoMemoryDB: SaveOptionUnit: newUnit == null");
							continue;
						}
						logger.DebugFormat("DeviceInfoMemoryDB: SaveOptionUnit: DB_UNIT_CATEGORY = \"{0}\", DB_UNIT_INDEX = \"{1}\", newUnit.UnitCategory = \"{2}\", newUnit.UnitIndex = \"{3}\"",
							existingRow["UNIT_CATEGORY"] == null ? "null" : existingRow["UNIT_CATEGORY"],
							existingRow["UNIT_INDEX"] == null ? "null" : existingRow["UNIT_INDEX"],
							newUnit.UnitCategory == null ? "null" : newUnit.UnitCategory,
							newUnit.UnitIndex
							);
						// Identity is the pair (UNIT_CATEGORY, UNIT_INDEX). The name is the only
						// value that gets updated.
						if ((string)existingRow["UNIT_CATEGORY"] == newUnit.UnitCategory &&
							(int)existingRow["UNIT_INDEX"] == newUnit.UnitIndex)
						{
							logger.DebugFormat("DeviceInfoMemoryDB: SaveOptionUnit: unit was found. Delete new unit with index j = \"{0}\".", j);
							exist = true;
							if ((string)existingRow["UNIT_NAME"] != newUnit.UnitName)
							{
                                CacheDataSet.EnforceConstraints = false;
								existingRow["UNIT_NAME"] = newUnit.UnitName;
                                CacheDataSet.EnforceConstraints = true;
							}
							// Dropping the matched unit from newUnits leaves only unmatched units
							// for the insert loop below.
							newUnits.RemoveAt(j);
							j--;
							break;
						}
					}
					// Delete obsolete row if it exists ONLY when "bRowRefresh" indicates.
					// In the "statas" reporting, bRowRefresh is always false, because none of "fax",
					// "fax panel" and "fax appli" are bEffective in this case.
					if (!exist)
					{
						// Without bRowRefresh, cached rows with no matching new unit stay in
						// place.
						if (bRowRefresh)
						{
							logger.Debug("DeviceInfoMemoryDB: SaveOptionUnit: Delete existingRow");
							existingRow.Delete();
						}
					}
				}
				// 9/23/2005 At this point, remaining units in the newUnits collection are new.

				logger.Debug("DeviceInfoMemoryDB: SaveOptionUnit: Added new units");
				// Each remaining unit has no cached row with the same category and index, so it is
				// added as a new row.
				for (int i = 0; i < newUnits.Count; i++)
				{
					DataRow newRow = CacheDataSet.Tables["DEV_OPTION_UNIT"].NewRow();
					newRow["DEVICE_ID"] = ((OptionUnit)newUnits[i]).DeviceID;
					newRow["UNIT_CATEGORY"] = ((OptionUnit)newUnits[i]).UnitCategory;
					newRow["UNIT_INDEX"] = ((OptionUnit)newUnits[i]).UnitIndex;
					newRow["UNIT_NAME"] = ((OptionUnit)newUnits[i]).UnitName;
					CacheDataSet.Tables["DEV_OPTION_UNIT"].Rows.Add(newRow);
				}

				logger.Debug("DeviceInfoMemoryDB: SaveOptionUnit: ends.");
			}
			catch (Exception e)
			{
				logger.Error("DeviceInfoMemoryDB: SaveOptionUnit: Exception: ", e);
			}
		}  // SaveOptionUnit method

		/// <summary>
		/// Returns the UNIT_NAME values for one device and category, ordered by UNIT_INDEX
		/// ascending. Returns null rather than an empty list when there are no current rows.
		/// </summary>
		private static ArrayList GetUnitList(string deviceId, string unitCategory)
		{
			string query, sort;
			DataRow[] rows = null;
			// Values are quote-escaped because they are embedded in a DataTable.Select filter
			// literal.
			query = "DEVICE_ID='" + EscapeFilterValue(deviceId) + "' and UNIT_CATEGORY='" + EscapeFilterValue(unitCategory) + "'";
			sort = "UNIT_INDEX ASC";
			rows = CacheDataSet.Tables["DEV_OPTION_UNIT"].Select(query, sort);

			if (rows == null || rows.Length == 0)
				return null;

			ArrayList list = new ArrayList();
			for (int i = 0; i < rows.Length; i++)
				list.Add(rows[i]["UNIT_NAME"]);

			return list;
		}

		/// <summary>
		/// Returns the device's sub-units as a Hashtable keyed by serial type, or null when there
		/// are none. A second row with the same serial type makes Hashtable.Add throw
		/// ArgumentException. The sort order does not carry into the Hashtable's enumeration order.
		/// </summary>
		private static Hashtable GetSubUnitList(string deviceId)
		{
			string query = "DEVICE_ID='" + EscapeFilterValue(deviceId) + "'";
			string sort = "SUBUNIT_SERIAL_TYPE ASC";
			DataRow[] rows = null;

			rows = CacheDataSet.Tables["DEV_SERIAL_SUBUNIT"].Select(query, sort);
			if (rows == null || rows.Length == 0)
				return null;

			Hashtable ht = new Hashtable();
			for(int i=0;i<rows.Length;i++)
			{
				ht.Add(rows[i]["SUBUNIT_SERIAL_TYPE"] != null ? rows[i]["SUBUNIT_SERIAL_TYPE"].ToString() : null,
					rows[i]["SUBUNIT_SERIAL_NUMBER"] != null ? rows[i]["SUBUNIT_SERIAL_NUMBER"].ToString() : null);
			}
			return ht;
		}  // GetSubUnitList method


		/// <summary>
		/// Turns one unit-category list into OptionUnit entries with indexes 0..n-1 and adds them
		/// to newUnits for SaveOptionUnit to reconcile. A null value deletes every cached row in
		/// that category. A value that is not an ArrayList is ignored.
		/// </summary>
		private static void ProcessOptionUnit(string deviceId, string propName, object propValue, ArrayList newUnits)
		{
			if (propValue == null)
			{
				DeleteOptionUnit(deviceId, propName);
				return;
			}

			ArrayList arrPropValue = null;
			if (propValue is ArrayList)
				arrPropValue = (ArrayList)propValue;
			else
				return;

			// CopyTo into a string array throws if any item is not a string.
			string[] strProp = new string[arrPropValue.Count];
			arrPropValue.CopyTo(strProp);

			for (int j = 0; j < strProp.Length; j++)
			{
				OptionUnit newUnit = new OptionUnit();
				newUnit.DeviceID = deviceId;
				newUnit.UnitCategory = propName;
				newUnit.UnitIndex = j;
				newUnit.UnitName = strProp[j];
				newUnits.Add(newUnit);
			}

			DataTable dt = CacheDataSet.Tables["DEV_OPTION_UNIT"];

			string query;
			query = "DEVICE_ID='" + EscapeFilterValue(deviceId) + "' and UNIT_CATEGORY='" + EscapeFilterValue(propName) + "'";
			DataRow[] rows = null;
			rows = dt.Select(query);
			if (rows == null)
				return;

			// Handling situation where sub units are deleted.
			for (int i = strProp.Length; i < rows.Length; i++)
			{
				// Cached rows beyond the new list's length are deleted, in the order Select
				// returned them. For example, 3 cached rows and a 2-item list delete the third
				// returned row.
				rows[i].Delete();
			}
		}

		/// <summary>
		/// Copies a sub-unit Hashtable into newSerialSubUnits for SaveSerialSubUnitt. A null value
		/// deletes all of the device's cached sub-unit rows. A value of another type makes the cast
		/// throw InvalidCastException.
		/// </summary>
		private static void ProcessSerialSubUnit(string deviceId, string propName, object propValue, Hashtable newSerialSubUnits)
		{
			if (propValue == null)
			{
				DeleteSerialSubUnit(deviceId);
				return;
			}

			Hashtable ht = new Hashtable();
			ht = (Hashtable)propValue;

			foreach (DictionaryEntry de in ht)
			{
				// Adding a key that is already present in newSerialSubUnits throws
				// ArgumentException.
				newSerialSubUnits.Add(de.Key, de.Value);
			}

			DataTable dt = CacheDataSet.Tables["DEV_SERIAL_SUBUNIT"];

			string query;
			query = "DEVICE_ID='" + EscapeFilterValue(deviceId) + "'";
			DataRow[] rows = null;
			rows = dt.Select(query);
			if (rows == null)
				return;

			// Pruning here happens only when the new set is smaller than the cached one. For
			// example, cached types {A, B, C} and new {A, C} delete B. With equal counts, any
			// leftover rows are handled by SaveSerialSubUnitt when bRowRefresh is set.
			if (newSerialSubUnits.Count < rows.Length) // 행이 줄어든 경우
			{
				// 확인해보고 없는 것은 삭제.
				for (int i = 0; i < rows.Length; i++)
				{
					// The row's second column (ItemArray[1]) is the value looked up among the new
					// keys.
					if (!newSerialSubUnits.ContainsKey(rows[i].ItemArray[1]))
					{
						rows[i].Delete();
					}
				}
			}
		}

		/// <summary>
		/// Copies an ObjectEntry's properties into a device row. Unit and sub-unit categories go to
		/// the Process helpers, DEV_TONERCURRENTLEVEL is split into the four toner columns, and
		/// every other mapped property is written to its column only when the value differs. A null
		/// value clears the column.
		/// </summary>
		private static void EvaluateDeviceInfoRow(ObjectEntry device, DataRow deviceInfoRow,
			ArrayList newUnits, Hashtable newSerialSubUnits)
		{
			DateTime startDt = DateTime.Now;

			// DISPLAY_NAME falls back to the model name only for a row with no display name, and
			// only when the entry does not carry DB_DISPLAY_NAME.
			if (device.Properties["DEV_MODELNAME"] != null && 
				device.Properties["DB_DISPLAY_NAME"] == null &&
				Convert.IsDBNull(deviceInfoRow["DISPLAY_NAME"]))
				deviceInfoRow["DISPLAY_NAME"] = device.Properties["DEV_MODELNAME"];

			foreach (string propName in device.Properties.PropertyNames)
			{
				object propValue = device.Properties[propName];
				switch (propName)
				{
					case "DEV_SUBUNITNAME":
						ProcessOptionUnit(device.ID, propName, propValue, newUnits);
						break;
					case "DEV_SUBUNITABSOLUTENAME":
						ProcessOptionUnit(device.ID, propName, propValue, newUnits);
						break;
					case "DEV_INPUTMODELNAME":
						ProcessOptionUnit(device.ID, propName, propValue, newUnits);
						break;
					case "DEV_OUTPUTMODELNAME":
						ProcessOptionUnit(device.ID, propName, propValue, newUnits);
						break;
					case "KMWS_SERIAL_NUMBER_SUBUNITS":
						ProcessSerialSubUnit(device.ID, propName, propValue, newSerialSubUnits);
						break;
					case "DEV_TONERCURRENTLEVEL":
						// A four-or-more-item list is read as C, M, Y, K. For example, [10, 20,
						// 30, 40] sets cyan 10, magenta 20, yellow 30 and black 40. A shorter list
						// sets only black, from its first item, so [55] sets black 55. Items below
						// -3 are skipped and leave the column as it was. CopyTo into int[] throws
						// if any item is not an int.
						if (propValue != null)
						{
							ArrayList arrPropValueTL = (ArrayList)propValue;
							int[] arrPropTL = new int[arrPropValueTL.Count];
							arrPropValueTL.CopyTo(arrPropTL);
							if (arrPropTL.Length < 4)
							{
								if (arrPropTL.Length > 0 && arrPropTL[0] >= -3 &&
									(Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_BLACK"]) ||
									(int)deviceInfoRow["TONER_LEVEL_BLACK"] != arrPropTL[0]))
									deviceInfoRow["TONER_LEVEL_BLACK"] = arrPropTL[0];
							}
							else
							{
								if (arrPropTL[0] >= -3)
								{
									if (Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_CYAN"]) ||
										(int)deviceInfoRow["TONER_LEVEL_CYAN"] != arrPropTL[0])
										deviceInfoRow["TONER_LEVEL_CYAN"] = arrPropTL[0];
								}
								if (arrPropTL[1] >= -3)
								{
									if (Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_MAGENTA"]) ||
										(int)deviceInfoRow["TONER_LEVEL_MAGENTA"] != arrPropTL[1])
										deviceInfoRow["TONER_LEVEL_MAGENTA"] = arrPropTL[1];
								}
								if (arrPropTL[2] >= -3)
								{
									if (Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_YELLOW"]) ||
										(int)deviceInfoRow["TONER_LEVEL_YELLOW"] != arrPropTL[2])
										deviceInfoRow["TONER_LEVEL_YELLOW"] = arrPropTL[2];
								}
								if (arrPropTL[3] >= -3 &&
									(Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_BLACK"]) ||
									(int)deviceInfoRow["TONER_LEVEL_BLACK"] != arrPropTL[3]))
									deviceInfoRow["TONER_LEVEL_BLACK"] = arrPropTL[3];
							}
						}
						else
						{
							// A null toner property clears all four columns, but only the ones
							// that are not already DBNull, so an already-empty row stays
							// Unchanged.
							if (!Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_BLACK"]))
								deviceInfoRow["TONER_LEVEL_BLACK"] = DBNull.Value;
							if (!Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_CYAN"]))
								deviceInfoRow["TONER_LEVEL_CYAN"] = DBNull.Value;
							if (!Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_MAGENTA"]))
								deviceInfoRow["TONER_LEVEL_MAGENTA"] = DBNull.Value;
							if (!Convert.IsDBNull(deviceInfoRow["TONER_LEVEL_YELLOW"]))
								deviceInfoRow["TONER_LEVEL_YELLOW"] = DBNull.Value;
						}
						break;
					// Ignored because the sort key is always recomputed from IP_ADDRESS in the
					// default branch below.
					case "DB_IPADDRESS_FOR_SORTING":
						break;
					default:
						string strColumnName = DeviceInfoDBConstant.GetPropertyColumnName(propName);
						string strTableName = DeviceInfoDBConstant.GetPropertyTableName(propName);
						// This continue applies to the enclosing foreach, so unmapped property
						// names are skipped entirely.
						if (strTableName == null || strColumnName == null)
							continue;

						if (propValue == null)
						{
							if (!Convert.IsDBNull(deviceInfoRow[strColumnName]))
							{
								deviceInfoRow[strColumnName] = DBNull.Value;
								// Clearing IP_ADDRESS also clears its derived sort key so the two
								// stay consistent.
								if (strColumnName == "IP_ADDRESS")
									deviceInfoRow["IP_ADDRESS_FOR_SORTING"] = DBNull.Value;
							}
							break;
						}

						// String values are written only when different. Writing IP_ADDRESS also
						// refreshes IP_ADDRESS_FOR_SORTING through GetUniformedIpAddress.
						if (propValue is string)
						{
							if (Convert.IsDBNull(deviceInfoRow[strColumnName]) ||
								(string)deviceInfoRow[strColumnName] != (string)propValue)
							{
								deviceInfoRow[strColumnName] = (string)propValue;
								if (strColumnName == "IP_ADDRESS")
									deviceInfoRow["IP_ADDRESS_FOR_SORTING"] = GetUniformedIpAddress((string)propValue);
							}
						}
						else if (propValue is int)
						{
							// Convert.ToInt32 reads the stored value whatever numeric type the
							// column holds, so the comparison does not depend on exact unboxing.
							if (Convert.IsDBNull(deviceInfoRow[strColumnName])
								|| Convert.ToInt32(deviceInfoRow[strColumnName]) != (int)propValue)
								deviceInfoRow[strColumnName] = propValue;
						}
						else if (logger.IsWarnEnabled)
						{
							// Values of any other type, such as long or ArrayList, are only logged
							// and never stored.
							logger.WarnFormat("DeviceInfoMemoryDB: EvaluateDeviceInfoRow: wrong data type: {0} PropName: {1} PropValue: {2}",
							device.ID, propName, propValue);
						}
						break;
				} //switch
			} // foreach

			TimeSpan ts = DateTime.Now.Subtract(startDt);
			if (logger.IsDebugEnabled)
				logger.DebugFormat("DeviceInfoMemoryDB: EvaluateDeviceInfoRow: {0} Time used: {1} ms Property num: {2}",
					device.ID, ts.TotalMilliseconds, device.Properties.Count);
		}  // EvaluateDeviceInfoRow method

		/// <summary>
		/// Marks every cached option-unit row of the device Deleted. Rows still in the Added state
		/// are removed from the table at once instead.
		/// </summary>
		private static void DeleteOptionUnit(string deviceId)
		{
			if (deviceId == null)
				return;

			DataRow[] rows = null;
			rows = CacheDataSet.Tables["DEV_OPTION_UNIT"].Select("DEVICE_ID='" + EscapeFilterValue(deviceId) + "'");
			if (rows == null)
				return;

			for (int i = 0; i < rows.Length; i++)
			{
				rows[i].Delete();
			}
		}

		/// <summary>
		/// Delete the cached option units by the supplied device id and unit category.
		/// </summary>
		/// <param name="deviceId"></param>
		/// <param name="unitCategory"></param>
		private static void DeleteOptionUnit(string deviceId, string unitCategory)
		{
			// Same as the overload above, restricted to one UNIT_CATEGORY. A null id or category
			// does nothing.
			if (deviceId == null || unitCategory == null)
				return;

			DataRow[] rows = null;
			string query = "DEVICE_ID='" + EscapeFilterValue(deviceId) + "' and UNIT_CATEGORY='" + EscapeFilterValue(unitCategory) + "'";
			rows = CacheDataSet.Tables["DEV_OPTION_UNIT"].Select(query);
			if (rows == null)
				return;

			for (int i = 0; i < rows.Length; i++)
			{
				rows[i].Delete();
			}
		}

		/// <summary>
		/// Marks every cached sub-unit row of the device Deleted, to be sent to the database by a
		/// later Update.
		/// </summary>
		private static void DeleteSerialSubUnit(string deviceId)
		{
			if (deviceId == null)
				return;

			DataRow[] rows = null;
			rows = CacheDataSet.Tables["DEV_SERIAL_SUBUNIT"].Select("DEVICE_ID='" + EscapeFilterValue(deviceId) + "'");
			if (rows == null)
				return;

			for (int i = 0; i < rows.Length; i++)
			{
				rows[i].Delete();
			}
		}

		/// <summary>
		/// Doubles single quotes so a value can sit inside a quoted DataTable.Select literal. For
		/// example, "a'b" becomes "a''b".
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			if (value == null)
				return null;
			return value.Replace("'", "''");
		}

		/// <summary>
		/// Return the IPV4 or IPV6 address with the contant lengths for the sorting purpose
		/// </summary>
		/// <param name="ipAddress"></param>
		/// <returns></returns>
		public static string GetUniformedIpAddress(string ipAddress)
		{
			// Null input returns null. Any string containing '.' takes the IPv4 path, any other
			// string containing ':' takes the IPv6 path, and anything else, such as a host name,
			// returns null.
			if (ipAddress == null)
				return ipAddress;

			StringBuilder sb = new StringBuilder();

			// IPV4
			if (ipAddress.Contains("."))
			{
				char[] separator = new char[] { '.' };
				string[] arr = ipAddress.Split(separator);
				if (arr.Length != 4)
					return null;

				sb.AppendFormat("{0}.{1}.{2}.{3}", arr[0].PadLeft(3, '0'), arr[1].PadLeft(3, '0'), arr[2].PadLeft(3, '0'), arr[3].PadLeft(3, '0'));

				return sb.ToString();
			}
			// IPV6 - Converted to fixed 40 character and special value is assigned for sorting place holder
			else if (ipAddress.Contains(":"))
			{
				// Everything from '%' onward is dropped. For example, "fe80::1%4" becomes
				// "fe80::1".
				if (ipAddress.Contains("%"))
				{
					ipAddress = ipAddress.Remove(ipAddress.IndexOf("%"), ipAddress.Length - ipAddress.IndexOf("%"));
				}

				char[] separator = new char[] { ':' };
				int pos = ipAddress.IndexOf("::");

				// 19:0C:29:0D:E0:17 or blank
				if (pos == -1)
				{
					// Without "::", exactly eight groups are required, and anything else returns
					// null.
					string[] arr = ipAddress.Split(separator);
					if (arr.Length != 8)
						return null;

					// The leading "A" makes IPv6 keys sort after IPv4 keys, which start with a
					// digit, in ordinal character order.
					sb.AppendFormat("A{0}:{1}:{2}:{3}:{4}:{5}:{6}:{7}", arr[0].PadLeft(4, '0'), arr[1].PadLeft(4, '0'), arr[2].PadLeft(4, '0'), 
						arr[3].PadLeft(4, '0'), arr[4].PadLeft(4, '0'), arr[5].PadLeft(4, '0'), arr[6].PadLeft(4, '0'), arr[7].PadLeft(4, '0'));

					return sb.ToString();
				}
				// FE80:0000:0000:0000:0290:DDFF:FE0D:E02D, FE80::290:DDFF:FE0D:E02D
				else
				{
					// Tokenize between "::"
					string seg1 = ipAddress.Substring(0, pos);
					// The part after "::" is split separately, so the number of zero groups to
					// insert can be worked out.
					string seg2 = ipAddress.Substring(pos + 2);

					// Piecewise Tokenize between ":"
					string[] arr1 = seg1.Split(separator);
					string[] arr2 = seg2.Split(separator);

					// For "FE80::290:DDFF:FE0D:E02D", arr1 has 1 group and arr2 has 4, so 3 "0000"
					// groups fill the gap. The result is
					// "AFE80:0000:0000:0000:0290:DDFF:FE0D:E02D".
					sb.Append("A");

					// Fill first parts
					for (int i = 0; i < arr1.Length; i++)
					{
						sb.AppendFormat("{0}:", arr1[i].PadLeft(4, '0'));
					}

					// Fill gap "::" parts with "0000"
					for (int i = 0; i < (8 - arr1.Length - arr2.Length); i++)
					{
						// For "::1", arr1 is [""], which is padded to "0000", and arr2 is ["1"].
						// That leaves 6 gap groups, so the address still has 8 groups:
						// "A0000:...:0001".
						sb.Append("0000:");
					}

					// Fill last parts
					for (int i = 0; i < arr2.Length; i++)
					{
						sb.AppendFormat("{0}:", arr2[i].PadLeft(4, '0'));
					}

					// Remove Trailing separator
					sb.Remove(sb.Length - 1, 1);

					// Final 
					return sb.ToString();
				}
			}
			// Reached for strings with neither '.' nor ':', such as a plain host name or an empty
			// string.
			return null;
		}

	}
}
