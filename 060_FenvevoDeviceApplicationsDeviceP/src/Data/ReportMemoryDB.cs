/*
 * Keeps one process-wide, in-memory copy of the report settings table, loaded from Firebird
 * through a typed table adapter the first time it is accessed. Reads run DataTable.Select with
 * REPORT_ID filters against that cached table. SaveReportSettings and DeleteReportSettings edit
 * the cached rows under datasetLock, then push all pending changes to the database in one
 * transaction. After a successful commit, the cached set accepts its changes. On failure, the
 * transaction is rolled back and the cached edits are rejected. Each save or delete then fires an
 * asynchronous global event with the affected settings value, outside the lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Fenvevo.Core.Services;
using Fenvevo.Core.Services.Messaging;
using Fenvevo.Core.Services.DbController;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.DevicePropertiesReport.Data.ReportDataSetTableAdapters;
using log4net;
using FirebirdSql.Data.FirebirdClient;

namespace Fenvevo.Device.Applications.DevicePropertiesReport.Data
{
	public class ReportMemoryDB
	{
		private static ILog logger = LogManager.GetLogger("fenvevo.log");
		/// <summary>
		/// Guards lazy creation, the fill, and the select-edit-write sequences in Save and Delete.
		/// C# locks are re-entrant, so the nested locks taken by the ReportDataSet getter and
		/// FillDataSetFromDB on the same thread do not block.
		/// </summary>
		internal static object datasetLock = new object();
	
		/// <summary>
		/// Stays null until the first access of ReportDataSet. It is set back to null when the fill
		/// fails, so the next access tries the load again.
		/// </summary>
		static ReportDataSet reportDataSet;
		/// <summary>
		/// This single adapter gets its Connection and command transactions set for each write and
		/// cleared in finally. Save and Delete run those writes while holding datasetLock.
		/// </summary>
		static ReportDataSetTableAdapters.DEV_REPORT_SETTINGSTableAdapter adaptorReportSett =
			new ReportDataSetTableAdapters.DEV_REPORT_SETTINGSTableAdapter();
		
		/// <summary>
		/// Loads the table on first access; the check and the fill run under datasetLock, so only
		/// one set is created and it is filled before others can read it.
		/// </summary>
		public static DataSet ReportDataSet
		{
			get
			{
				lock (datasetLock)
				{
					if (reportDataSet == null)
					{
						reportDataSet = new ReportDataSet();
						try
						{
							FillDataSetFromDB();
						}
						catch
						{
							// Discards the partly filled set so a failed load is not cached, then
							// rethrows to the caller.
							reportDataSet = null;
							throw;
						}
					}
					return reportDataSet;
				}
			}
		}
		/// <summary>
		/// Fills into reportDataSet, which must already be constructed. The getter creates it just
		/// before calling this method.
		/// </summary>
		internal static void FillDataSetFromDB()
		{
			if (logger.IsDebugEnabled)
			{
				logger.Debug("ReportMemoryDB: starting FillDataSetFromDB");
			}

			try
			{
				lock (datasetLock)
				{
					// Loaded rows are marked Unchanged, so HasChanges does not report them as
					// pending inserts on the next save.
					adaptorReportSett.Adapter.AcceptChangesDuringFill = true;
					adaptorReportSett.Fill(reportDataSet.DEV_REPORT_SETTINGS);
				}
			}
			catch (Exception e)
			{
				if (logger.IsErrorEnabled)
				{
					logger.Error("ReportMemoryDB:FillDataSetFromDB from Table: " + e.Message);
					logger.Error("ReportMemoryDB:FillDataSetFromDB from Table: " + e.StackTrace);
				}
				// Rethrows after logging so the getter can discard the half-built set.
				throw e;
			}

			if (logger.IsDebugEnabled)
			{
				logger.Debug("ReportMemoryDB: End of FillDataSetFromDB");
			}
		}
		/// <summary>
		/// Opens a fresh connection for each call. It binds the shared adapter and its insert,
		/// update and delete commands to one transaction, so every Added, Modified or Deleted row
		/// in the table is written or none is.
		/// </summary>
		internal static void InsertUpdateToDB()
		{
			if (logger.IsDebugEnabled)
			{
				logger.Debug("ReportMemoryDB: starting InsertUpdateToDB");
			}
			
			using (FbConnection connection =
				(FbConnection)DbControllerFactory.GetDbController().CreateConnection())
			{
				connection.Open();

				FbTransaction driverTransaction = null;
				try
				{
					adaptorReportSett.Connection = connection;
					driverTransaction = connection.BeginTransaction();
					
					adaptorReportSett.Adapter.InsertCommand.Transaction = driverTransaction;
					adaptorReportSett.Adapter.UpdateCommand.Transaction = driverTransaction;
					adaptorReportSett.Adapter.DeleteCommand.Transaction = driverTransaction;
					// Row states are left untouched during Update. If they were accepted row by
					// row, rows sent before a later failure would already be Unchanged, and
					// RejectChanges could not revert them after the rollback.
					adaptorReportSett.Adapter.AcceptChangesDuringUpdate = false;

					adaptorReportSett.Update(reportDataSet.DEV_REPORT_SETTINGS);

				
					driverTransaction.Commit();
					// Marks rows as current only once the commit has succeeded.
					ReportDataSet.AcceptChanges();
				}
				catch (Exception e)
				{
					driverTransaction.Rollback();
					// Reverts every pending row: an added row is removed, and modified or deleted
					// rows get their last accepted values back.
					ReportDataSet.RejectChanges();
					if (logger.IsErrorEnabled)
					{
						logger.Error("ReportMemoryDB:SaveDataSet to Table: " + e.Message);
						logger.Error("ReportMemoryDB:SaveDataSet to Table: " + e.StackTrace);
					}
					throw e;
				}
				finally
				{
					// Detaches the connection and transactions so the next write binds its own.
					adaptorReportSett.Connection = null;
					connection.Close();
					adaptorReportSett.Adapter.InsertCommand.Transaction = null;
					adaptorReportSett.Adapter.UpdateCommand.Transaction = null;
					adaptorReportSett.Adapter.DeleteCommand.Transaction = null;
				}
			}
		if (logger.IsDebugEnabled)
			{
				logger.Debug("ReportMemoryDB: End of InsertUpdateToDB");
			}
		}
		/// <summary>
		/// Runs the same steps as InsertUpdateToDB, so Update sends every pending change in the
		/// table, not only deletions.
		/// </summary>
		internal static void DeleteFromDB()
		{
			if (logger.IsDebugEnabled)
			{
				logger.Debug("ReportMemoryDB: starting DeleteFromDB");
			}

			using (FbConnection connection =
				(FbConnection)DbControllerFactory.GetDbController().CreateConnection())
			{
				connection.Open();

				FbTransaction driverTransaction = null;
				try
				{
					adaptorReportSett.Connection = connection;
					driverTransaction = connection.BeginTransaction();

					adaptorReportSett.Adapter.InsertCommand.Transaction = driverTransaction;
					adaptorReportSett.Adapter.UpdateCommand.Transaction = driverTransaction;
					adaptorReportSett.Adapter.DeleteCommand.Transaction = driverTransaction;
					adaptorReportSett.Adapter.AcceptChangesDuringUpdate = false;

					adaptorReportSett.Update(reportDataSet.DEV_REPORT_SETTINGS);


					driverTransaction.Commit();
					ReportDataSet.AcceptChanges();
				}
				catch (Exception e)
				{
					driverTransaction.Rollback();
					ReportDataSet.RejectChanges();
					if (logger.IsErrorEnabled)
					{
						logger.Error("ReportMemoryDB:SaveDataSet to Table: " + e.Message);
						logger.Error("ReportMemoryDB:SaveDataSet to Table: " + e.StackTrace);
					}
					throw e;
				}
				finally
				{
					adaptorReportSett.Connection = null;
					connection.Close();
					adaptorReportSett.Adapter.InsertCommand.Transaction = null;
					adaptorReportSett.Adapter.UpdateCommand.Transaction = null;
					adaptorReportSett.Adapter.DeleteCommand.Transaction = null;
				}
			}
			if (logger.IsDebugEnabled)
			{
				logger.Debug("ReportMemoryDB: End of DeleteFromDB");
			}
		}

		/// <summary>
		/// Doubles single quotes so the value stays inside the quoted literal of a Select
		/// expression; for example, a'b becomes a''b. A null value becomes an empty string.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			if (value == null)
			{
				return String.Empty;
			}
			return value.Replace("'", "''");
		}

		/// <summary>
		/// Returns null for a null or empty id, or when no row matches. With duplicate ids, only
		/// the first match is used. The result is a new object copied from the row, so changing it
		/// does not alter the cache until it is saved.
		/// </summary>
		public static ReportSettingsValue GetReportSettings(string reportId)
		{
			if (String.IsNullOrEmpty(reportId))
			{
				return null;
			}
			
			// For id 42, the filter becomes REPORT_ID='42'.
			string filter = ReportDBConstant.COL_REPORT_ID + "='" + EscapeFilterValue(reportId) + "'";
			DataRow[] selectedRows = ReportDataSet.Tables[ReportDBConstant.TBL_DEV_REPORT_SETTINGS].Select(filter);
			
			if(selectedRows.Length<1 || selectedRows[0] == null)
			{
				return null;
			}
			return new ReportSettingsValue((ReportDataSet.DEV_REPORT_SETTINGSRow) selectedRows[0]);
		}

		/// <summary>
		/// Works as an upsert keyed by ReportId: it overwrites the matching row or adds a new one,
		/// then writes if the set has pending changes. A null argument does nothing and raises no
		/// event.
		/// </summary>
		public static void SaveReportSettings(ReportSettingsValue pev)
		{
			if (pev == null)
			{
				return;
			}
		
			GlobalEventArgs ev;
			
			lock(datasetLock)
			{
				string sReportId = ReportDBConstant.COL_REPORT_ID + "='"+EscapeFilterValue(pev.ReportId)+"'";

				DataRow[] selectedRows = ReportDataSet.Tables[ReportDBConstant.TBL_DEV_REPORT_SETTINGS].Select(sReportId);
				
				DataRow row = null;
				
				if(selectedRows.Length<1 || selectedRows[0] == null)
				{
					// The new row is filled before Rows.Add, so it enters the table already
					// carrying its key and values.
					row = ReportDataSet.Tables[ReportDBConstant.TBL_DEV_REPORT_SETTINGS].NewRow();
					pev.ConvertPollingEntryValue((ReportDataSet.DEV_REPORT_SETTINGSRow) row);
					ReportDataSet.Tables[ReportDBConstant.TBL_DEV_REPORT_SETTINGS].Rows.Add(row);
				}
				else
				{
					row = selectedRows[0];
					pev.ConvertPollingEntryValue((ReportDataSet.DEV_REPORT_SETTINGSRow) row);
				}
				

				// Any pending change in the whole set is written here, not only this row.
				if (ReportDataSet.HasChanges())
				{
					InsertUpdateToDB();
				}
			}
			
			// raise an event
			ev = new GlobalEventArgs(ReportDBConstant.EVENT_TYPE_DID_INSERT_UPDATE_REPORT);
			// The event carries the caller's own object and is fired after the lock is released.
			ev[ReportDBConstant.EVENT_PARAM_DID_VALUE] = pev;
			EventManagerFactory.GetEventManager().FireAsynchronizedEvent(ev.EventType, null, ev);
		}
		
		
		public static void DeleteReportSettings(String reportId)
		{
			if (String.IsNullOrEmpty(reportId))
			{
				return;
			}

			ReportSettingsValue report;
			GlobalEventArgs ev;
			
			lock(datasetLock)
			{
				// Reads the settings before deleting so the event can carry them afterwards.
				report = GetReportSettings(reportId);
				
				string sReportId = ReportDBConstant.COL_REPORT_ID + "='"+EscapeFilterValue(reportId)+"'";

				DataRow[] selectedRows = ReportDataSet.Tables[ReportDBConstant.TBL_DEV_REPORT_SETTINGS].Select(sReportId);
				
				if(selectedRows.Length<1 || selectedRows[0] == null)
				{
					// No matching row means nothing is written and no event is raised.
					return;
				}
				
				// For a row loaded from the database, Delete only marks it Deleted. It stays in
				// Rows until AcceptChanges runs after the commit.
				selectedRows[0].Delete();
				
				
				if (ReportDataSet.HasChanges())
				{
					DeleteFromDB();
				}
			}
			
			// raise an event
			ev = new GlobalEventArgs(ReportDBConstant.EVENT_TYPE_DID_DELETE_REPORT);
			ev[ReportDBConstant.EVENT_PARAM_DID_VALUE] = report;
			EventManagerFactory.GetEventManager().FireAsynchronizedEvent(ev.EventType, null, ev);		
		}
		
		
		
		/// <summary>
		/// Builds one value per table row by selecting again on its REPORT_ID. The list follows the
		/// table's row order. Accessing ReportDataSet loads the table on first use.
		/// </summary>
		public static List<ReportSettingsValue> GetReports()
		{
			List<ReportSettingsValue> reports = new List<ReportSettingsValue>();
			
			foreach(DataRow pe in ReportDataSet.Tables[ReportDBConstant.TBL_DEV_REPORT_SETTINGS].Rows)
			{
				reports.Add(ReportMemoryDB.GetReportSettings(pe["REPORT_ID"].ToString()));
			}
			
			return reports;
		}
		
		public static int GetRowsCount()
		{
			return ReportDataSet.Tables[ReportDBConstant.TBL_DEV_REPORT_SETTINGS].Rows.Count;
		}
	}
}
