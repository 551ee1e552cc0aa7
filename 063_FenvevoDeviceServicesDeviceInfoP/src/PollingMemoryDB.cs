using System;
using System.Collections;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using System.Text;

using Fenvevo.Device.Services.DeviceInfoPolling.Api;

using Fenvevo.Core.Services.DbController;

namespace Fenvevo.Device.Services.DeviceInfoPolling
{
	/// <summary>
	/// Static in-memory copy of the polling tables. Every change made through the save and delete
	/// methods is written back to the database at once.
	/// </summary>
	public class PollingMemoryDB
	{
		/// <summary>
		/// Mandatory lock object for synchronization of reading and modification
		/// polling data
		/// </summary>
		internal static Object PollingDataSetLock = new Object();

		static PollingDataSetTableAdapters.DEV_POLLING_DATATableAdapter  adaptorPollingData = new PollingDataSetTableAdapters.DEV_POLLING_DATATableAdapter();
		static PollingDataSetTableAdapters.DEV_POLLING_ENTRYTableAdapter adaptorPollingEntry = new PollingDataSetTableAdapters.DEV_POLLING_ENTRYTableAdapter();
		static PollingDataSetTableAdapters.DEV_POLLING_PROPERTYTableAdapter adaptorPollingProperty = new PollingDataSetTableAdapters.DEV_POLLING_PROPERTYTableAdapter();
		static IDbController controller = DbControllerFactory.GetDbController();
		/// <summary>
		/// Memory polling DB (dataset)
		/// </summary>
		private static PollingDataSet pollingDataSet;

		/// <summary>
		/// Creates and fills the dataset on first access. The null check and the fill run under
		/// the lock, so only one dataset is built and it is filled before others can read it.
		/// </summary>
		public static DataSet PollingDataSet
		{
			get
			{
				lock (PollingDataSetLock)
				{
					if (pollingDataSet == null)
					{
						pollingDataSet = new PollingDataSet();
						try
						{
							FillDataSetFromAllTables();
						}
						catch
						{
							pollingDataSet = null;
							throw;
						}
					}

					return pollingDataSet;
				}
			}
		}

		/// <summary>
		/// Escapes a value for use inside a quoted data table filter expression
		/// </summary>
		/// <param name="value">Value to escape</param>
		/// <returns>Escaped value</returns>
		private static String EscapeFilterValue(String value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Fills current polling database in memory according
		/// to table names specified
		/// </summary>
		/// <param name="tables">Array of tablename string</param>
		public static void FillDataSetFromTable(params string[] tables)
		{

			// Fills also reach the dataset through the field, so it must already exist. Going
			// through the PollingDataSet property first makes sure of that.
			DataSet current = PollingDataSet;
			lock (PollingDataSetLock)
			{
				using (FbConnection myConnection = (FbConnection)controller.CreateConnection())
				{
					myConnection.Open();

					adaptorPollingData.Connection = myConnection;
					adaptorPollingEntry.Connection = myConnection;
					adaptorPollingProperty.Connection = myConnection;

					// Table names must match exactly and are case sensitive. Unknown names are
					// skipped silently, and an empty list opens a connection without loading
					// anything.
					for (int i = 0; i < tables.Length; i++)
					{
						if (tables[i] == "DEV_POLLING_DATA")
							adaptorPollingData.Fill(pollingDataSet.DEV_POLLING_DATA);
						else
							if (tables[i] == "DEV_POLLING_ENTRY")
								adaptorPollingEntry.Fill(pollingDataSet.DEV_POLLING_ENTRY);
							else
								if (tables[i] == "DEV_POLLING_PROPERTY")
									adaptorPollingProperty.Fill(pollingDataSet.DEV_POLLING_PROPERTY);
					}


				}
			}
		}

		/// <summary>
		/// Fills dataset with all tables
		/// </summary>
		public static void FillDataSetFromAllTables()
		{
			FillDataSetFromTable("DEV_POLLING_DATA", "DEV_POLLING_ENTRY", "DEV_POLLING_PROPERTY");
		}

		/// <summary>
		/// Saves data mentioned in specified tables from intermediate datatables in memory
		/// to corresponding database tables from dataset. 
		/// </summary>
		/// <param name="tables">Tables array with table names</param>
		public static void SaveDataSetToTable(params string[] tables)
		{
			// Takes no lock itself. The save and delete methods call it while already holding
			// PollingDataSetLock.
			using (FbConnection myConnection = (FbConnection)controller.CreateConnection())
			{
				try
				{
					myConnection.Open();

					//assign DB connection
					adaptorPollingData.Connection = myConnection;
					adaptorPollingEntry.Connection = myConnection;
					adaptorPollingProperty.Connection = myConnection;

					for (int i = 0; i < tables.Length; i++)
					{
						if (tables[i] == "DEV_POLLING_DATA")
							adaptorPollingData.Update(pollingDataSet.DEV_POLLING_DATA);
						else
							if (tables[i] == "DEV_POLLING_ENTRY")
								adaptorPollingEntry.Update(pollingDataSet.DEV_POLLING_ENTRY);
							else
								if (tables[i] == "DEV_POLLING_PROPERTY")
									adaptorPollingProperty.Update(pollingDataSet.DEV_POLLING_PROPERTY);
					}

					// AcceptChanges runs on the whole dataset, not only on the tables just
					// updated. Pending edits in other tables are marked unchanged and will not be
					// saved later.
					pollingDataSet.AcceptChanges();

				}
				catch (Exception ex)
				{
					// On any failure every pending change in the dataset is rolled back, and the
					// exception is rethrown so callers can tell that the save failed.
					pollingDataSet.RejectChanges();
					throw;
				}
				finally
				{
					// The adapters are shared static instances, so they are detached from the
					// connection before it is closed.
					adaptorPollingData.Connection = null;
					adaptorPollingEntry.Connection = null;
					adaptorPollingProperty.Connection = null;
					myConnection.Close();
				}
			}
		}

		/// <summary>
		/// Saves all the data from dataset to corresponding tables in database
		/// </summary>
		public static void SaveDataSetToAllTables()
		{
			SaveDataSetToTable("DEV_POLLING_DATA", "DEV_POLLING_ENTRY", "DEV_POLLING_PROPERTY");
		}

		/// <summary>
		/// Returns array list of polling entries, which are stored in memory and have corresponding polling id property value
		/// specified or/and deviceId value specified.
		/// </summary>
		/// <param name="deviceId">Device Id</param>
		/// <param name="pollingId">Polling Id</param>
		/// <returns>Polling entries</returns>
		public static ArrayList GetPollingEntries(String deviceId, String pollingId)
		{
			// Builds the filter from whichever ids are given. With both ids null the filter is
			// empty, and Select returns every entry row.
			StringBuilder filter = new StringBuilder();
			if (pollingId == null)
			{
				if (deviceId != null)
					filter.Append("DEVICE_ID='" + EscapeFilterValue(deviceId) + "'");
			}
			else
			{
				if (deviceId == null)
					filter.Append("POLLING_ID='" + EscapeFilterValue(pollingId) + "'");
				else
				{
					filter.Append("POLLING_ID='" + EscapeFilterValue(pollingId) + "'");
					filter.Append(" and ");
					filter.Append("DEVICE_ID='" + EscapeFilterValue(deviceId) + "'");
				}
			}
			// Reads under PollingDataSetLock, so it cannot run while a save or delete is in
			// progress.
			lock (PollingDataSetLock)
			{
				DataRow[] rows = PollingDataSet.Tables["DEV_POLLING_ENTRY"].Select(filter.ToString());
				if (rows == null) return null;

				ArrayList list = new ArrayList();
				for (int i = 0; i < rows.Length; i++)
				{
					PollingEntryValue val = new PollingEntryValue(rows[i]);
					list.Add(val);
				}
				return list;
			}
		}


		/// <summary>
		/// Saves polling entry to memory and later to database too
		/// </summary>
		/// <param name="pev">Polling entry value</param>
		public static void SavePollingEntry(PollingEntryValue pev)
		{
			if (pev == null) return;

			lock (PollingDataSetLock)
			{
				// The primary key is (POLLING_ID, DEVICE_ID, schedule index), in that order.
				// Finding a match updates the row in place; otherwise a new row is inserted.
				DataRow row = PollingDataSet.Tables["DEV_POLLING_ENTRY"].Rows.Find(new object[] { pev.PollingId, pev.DeviceId, pev.ScheduleIndex });

				if (row == null)
				{
					row = PollingDataSet.Tables["DEV_POLLING_ENTRY"].NewRow();
					pev.ConvertPollingEntryValue(row);
					PollingDataSet.Tables["DEV_POLLING_ENTRY"].Rows.Add(row);
				}
				else
					pev.ConvertPollingEntryValue(row);

				// HasChanges looks at the whole dataset, so the save can also be triggered by
				// pending changes in other tables.
				if (PollingDataSet.HasChanges())
					SaveDataSetToTable(new string[] { "DEV_POLLING_ENTRY" });
			}


		}

		/// <summary>
		/// Removes polling entries specified. A combination of deviceId and pollingId attributes can be provided. If deviceId is not specified
		/// all polling rows with specified polling rule id are removed. Otherwise corresponging rows will have DeviceId attribute with specfied
		/// deviceId 
		/// </summary>
		/// <param name="deviceId">Device Id</param>
		/// <param name="pollingId">Polling Id</param>
		public static void DeletePollingEntry(String deviceId, String pollingId)
		{
			lock (PollingDataSetLock)
			{
				StringBuilder filter = new StringBuilder();

				if (pollingId == null)
				{
					if (deviceId != null)
						filter.Append("DEVICE_ID='" + EscapeFilterValue(deviceId) + "'");
				}
				else
				{
					if (deviceId == null)
						filter.Append("POLLING_ID='" + EscapeFilterValue(pollingId) + "'");
					else
					{
						filter.Append("POLLING_ID='" + EscapeFilterValue(pollingId) + "'");
						filter.Append(" and ");
						filter.Append("DEVICE_ID='" + EscapeFilterValue(deviceId) + "'");
					}
				}

				// With both ids null the filter is empty, and every entry row is deleted.
				DataRow[] rows = PollingDataSet.Tables["DEV_POLLING_ENTRY"].Select(filter.ToString());
				if (rows == null) return;

				for (int i = 0; i < rows.Length; i++)
					rows[i].Delete();

				if (PollingDataSet.HasChanges())
					SaveDataSetToTable(new string[] { "DEV_POLLING_ENTRY" });
			}
		}

		/// <summary>
		/// Returns polling data for a polling rule from memory 
		/// </summary>
		/// <param name="pollingId">Polling rule id</param>
		/// <returns>Polling data value</returns>
		public static PollingDataValue GetPollingData(String pollingId)
		{
			if (pollingId == null) return null;

			lock (PollingDataSetLock)
			{
				// Finds the row by primary key. POLLING_ID is the only key column of DEV_POLLING_DATA.
				DataRow dataRow = PollingDataSet.Tables["DEV_POLLING_DATA"].Rows.Find(pollingId);
				if (dataRow == null) return null;

				return new PollingDataValue(dataRow);
			}
		}

		/// <summary>
		/// Saves polling data to memory and later to database too
		/// </summary>
		/// <param name="pdv">Polling data values</param>
		public static void SavePollingData(PollingDataValue pdv)
		{
			if (pdv == null) return;

			lock (PollingDataSetLock)
			{
				DataRow row = PollingDataSet.Tables["DEV_POLLING_DATA"].Rows.Find(pdv.PollingId);

				if (row == null)
				{
					row = PollingDataSet.Tables["DEV_POLLING_DATA"].NewRow();
					pdv.ConvertPollingDataValue(row);
					PollingDataSet.Tables["DEV_POLLING_DATA"].Rows.Add(row);
				}
				else
					pdv.ConvertPollingDataValue(row);

				if (PollingDataSet.HasChanges())
					SaveDataSetToTable(new string[] { "DEV_POLLING_DATA" });
			}
		}

		/// <summary>
		/// Returns array list of all polling data rows
		/// </summary>
		/// <returns>Array list</returns>
		public static ArrayList GetPollingData()
		{
			lock (PollingDataSetLock)
			{
				DataRowCollection rows = PollingDataSet.Tables["DEV_POLLING_DATA"].Rows;
				if (rows == null) return null;

				ArrayList list = new ArrayList();
				for (int i = 0; i < rows.Count; i++)
				{
					PollingDataValue val = new PollingDataValue(rows[i]);
					list.Add(val);
				}
				return list;
			}
		}

		/// <summary>
		/// Returns array list of polling property values stored in memory for particular polling rule (identified by specified polling rule id) 
		/// </summary>
		/// <param name="pollingId">Polling rule id</param>
		/// <returns>Polling property values</returns>
		public static ArrayList GetPollingProperties(String pollingId)
		{
			lock (PollingDataSetLock)
			{
				DataRow[] rows = null;
				if (pollingId == null)
				{
					// A null polling id returns the properties of all rules, copied into an array so
					// they can be read the same way as Select results.
					int rowCount = PollingDataSet.Tables["DEV_POLLING_PROPERTY"].Rows.Count;
					rows = new DataRow[rowCount];
					PollingDataSet.Tables["DEV_POLLING_PROPERTY"].Rows.CopyTo(rows, 0);
				}
				else
					rows = PollingDataSet.Tables["DEV_POLLING_PROPERTY"].Select("POLLING_ID='" + EscapeFilterValue(pollingId) + "'");

				if (rows == null) return null;

				ArrayList list = new ArrayList();
				for (int i = 0; i < rows.Length; i++)
				{
					PollingPropertyValue val = new PollingPropertyValue(rows[i]);
					list.Add(val);
				}
				return list;
			}
		}

		/// <summary>
		/// Saves polling property values into memory and later to database too, adds new rows
		/// </summary>
		/// <param name="pollingId">Polling rule id</param>
		/// <param name="ppTable">Polling properties table</param>
		public static void SavePollingProperties(String pollingId, Hashtable ppTable)
		{
			if (pollingId == null) return;

			lock (PollingDataSetLock)
			{
				DataRow dataRow = null;
				// Only adds rows and never looks for existing ones. A property id saved again for
				// the same rule adds a duplicate row or, if the table has a key constraint,
				// throws. Keys must be int and values String, or the casts throw. A null ppTable
				// throws here.
				IDictionaryEnumerator dicEnum = ppTable.GetEnumerator();
				while (dicEnum.MoveNext())
				{
					dataRow = PollingDataSet.Tables["DEV_POLLING_PROPERTY"].NewRow();
					dataRow["POLLING_ID"] = pollingId;
					dataRow["PROPERTY_ID"] = (int)dicEnum.Key;
					dataRow["IDPARAM"] = (String)dicEnum.Value;
					PollingDataSet.Tables["DEV_POLLING_PROPERTY"].Rows.Add(dataRow);
				}

				if (PollingDataSet.HasChanges())
					SaveDataSetToTable(new string[] { "DEV_POLLING_PROPERTY" });
			}
		}

		/// <summary>
		/// Removes all polling property values for a polling rule id specified 
		/// </summary>
		/// <param name="pollingId">Polling rule id</param>
		public static void DeletePollingProperties(String pollingId)
		{
			lock (PollingDataSetLock)
			{
				DataRow[] rows = PollingDataSet.Tables["DEV_POLLING_PROPERTY"].Select("POLLING_ID='" + EscapeFilterValue(pollingId) + "'");
				if (rows == null) return;

				for (int i = 0; i < rows.Length; i++)
					rows[i].Delete();

				if (PollingDataSet.HasChanges())
					SaveDataSetToTable(new string[] { "DEV_POLLING_PROPERTY" });
			}
		}

	}
}
