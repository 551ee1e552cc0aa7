/*
 * Keeps an in-memory copy of the DEV_NOTIFICATION_SETTINGS table, one row per device, and mirrors
 * changes to the database through a single data adapter. The constructor builds the table schema
 * and the select, insert, update and delete commands, then fills the table once. Reads take a
 * lock, attach a fresh connection and look rows up in memory. Writes also open a transaction, edit
 * the cached rows, push them with Update, and accept the changes only after the commit. Apart from
 * WriteXml, failures are logged rather than thrown, and on a failed write the transaction and the
 * cached rows are both rolled back.
 */
using System;
using System.Data;
using Fenvevo.Core.Services.DbController;
using System.Data.Common;
using log4net;

namespace Fenvevo.Device.Applications.Notification
{
	public class NotificationSettingsDataSet
	{
		
		public NotificationSettingsDataSet()
		{
			// Builds the schema and commands and loads the table before the constructor returns,
			// so creating an instance opens a database connection; a failed load is logged and
			// leaves the table with whatever Fill managed to add.
			initialize();
		}
		
		private void initialize()
		{			
			
			settingsDataSet = new DataSet("Notification Settings");
			settingsTable = new DataTable("DEV_NOTIFICATION_SETTINGS");
			settingsDataSet.Tables.Add(settingsTable);
			
			//create fields
			DataColumn deviceIdField = new DataColumn("DEVICE_ID", typeof(string));
			// DEVICE_ID is the key of the cached table: it may not be null and must be unique, so
			// adding a second row for the same device throws; SetSettings therefore looks a device
			// up before it creates a row for it.
			deviceIdField.AllowDBNull = false;
			deviceIdField.Unique = true;
			
			DataColumn typeField = new DataColumn("TYPE", typeof(int));
			DataColumn email1Field = new DataColumn("EMAIL_1", typeof(string));
			DataColumn email2Field = new DataColumn("EMAIL_2", typeof(string));
			DataColumn email3Field = new DataColumn("EMAIL_3", typeof(string));
			DataColumn monitoredStatus = new DataColumn("MONITORED_STATUS", typeof(int));
			DataColumn suppressingTimeTicks = new DataColumn("SUPPRESSING_TIME_TICKS", typeof(long));
			// Stored as a short flag: SetSettings writes a bool here, which the column converts to
			// 1 or 0, and FindSettingOp reads any non-zero value as enabled.
			DataColumn enabledSuppressingTime = new DataColumn("ENABLED_SUPPRESSING_TIME", typeof(short));
			// This column may hold DBNull: SetSettings stores DBNull for a missing toner level,
			// and FindSettingOp maps it back to null.
			DataColumn tonnerLevel = new DataColumn("TONNER_LEVEL", typeof(int));

			//add to table
			settingsTable.Columns.AddRange(new DataColumn[] 
			                               {
			                               	deviceIdField
			                               	, typeField
			                               	, email1Field
			                               	, email2Field
			                               	, email3Field
			                               	, monitoredStatus
			                               	, suppressingTimeTicks
			                               	, enabledSuppressingTime
			                               	, tonnerLevel
			                               });
			
			
			//init db adapter
			dAdapter = DbControllerFactory.GetDbController().CreateDataApdaper();
			// Keeps Update from marking rows unchanged as it sends them, so each method can call
			// AcceptChanges only after the commit; after a rollback, RejectChanges can then still
			// restore the cache.
			dAdapter.AcceptChangesDuringUpdate = false;
			
			//init select command
			DbCommand selectCommand = DbControllerFactory.GetDbController().CreateCommand();
			selectCommand.CommandText = "SELECT * FROM DEV_NOTIFICATION_SETTINGS";
			dAdapter.SelectCommand = selectCommand;
			
			//init insert command
			DbCommand insertCommand = DbControllerFactory.GetDbController().CreateCommand();
			// Placeholders are positional, so the parameters must be added to the command in the
			// same order as this column list.
			insertCommand.CommandText = 
			"INSERT INTO DEV_NOTIFICATION_SETTINGS(DEVICE_ID, TYPE, EMAIL_1, EMAIL_2, EMAIL_3, MONITORED_STATUS, SUPPRESSING_TIME_TICKS, ENABLED_SUPPRESSING_TIME, TONNER_LEVEL) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?)";
						
			//DEVICE_ID
			DbParameter idParam = DbControllerFactory.GetDbController().CreateParameter();
			idParam.DbType = DbType.String;
			idParam.ParameterName = "DEVICE_ID";
			// SourceColumn makes Update take each row's DEVICE_ID value for this parameter; every
			// parameter below is bound to its column the same way.
			idParam.SourceColumn = "DEVICE_ID";
			
			//TYPE
			DbParameter typeParam = DbControllerFactory.GetDbController().CreateParameter();
			typeParam.DbType = DbType.Int32;
			typeParam.ParameterName = "TYPE";
			typeParam.SourceColumn = "TYPE";
			
			//EMAIL_1 
			DbParameter emailParam1 = DbControllerFactory.GetDbController().CreateParameter();
			emailParam1.DbType = DbType.String;
			emailParam1.ParameterName = "EMAIL_1";
			emailParam1.SourceColumn = "EMAIL_1";
			
			//EMAIL_2
			DbParameter emailParam2 = DbControllerFactory.GetDbController().CreateParameter();
			emailParam2.DbType = DbType.String;
			emailParam2.ParameterName = "EMAIL_2";
			emailParam2.SourceColumn = "EMAIL_2";
			
			//EMAIL_3
			DbParameter emailParam3 = DbControllerFactory.GetDbController().CreateParameter();
			emailParam3.DbType = DbType.String;
			emailParam3.ParameterName = "EMAIL_3";
			emailParam3.SourceColumn = "EMAIL_3";
			
			//MONITORED_STATUS
			DbParameter monitoredStatusParam = DbControllerFactory.GetDbController().CreateParameter();
			monitoredStatusParam.DbType = DbType.Int32;
			monitoredStatusParam.ParameterName = "MONITORED_STATUS";
			monitoredStatusParam.SourceColumn = "MONITORED_STATUS";		
			
			//SUPPRESSING_TIME_TICKS
			DbParameter suppressingTimeParam = DbControllerFactory.GetDbController().CreateParameter();
			suppressingTimeParam.DbType = DbType.Int64;
			suppressingTimeParam.ParameterName = "SUPPRESSING_TIME_TICKS";
			suppressingTimeParam.SourceColumn = "SUPPRESSING_TIME_TICKS";	                       
			
			//ENABLED_SUPPRESSING_TIME
			DbParameter enabledSuppressingTimeParam = DbControllerFactory.GetDbController().CreateParameter();
			enabledSuppressingTimeParam.DbType = DbType.Int16;
			enabledSuppressingTimeParam.ParameterName = "ENABLED_SUPPRESSING_TIME";
			enabledSuppressingTimeParam.SourceColumn = "ENABLED_SUPPRESSING_TIME";
			
			//TONNER_LEVEL
			DbParameter tonnerLevelParam = DbControllerFactory.GetDbController().CreateParameter();
			tonnerLevelParam.DbType = DbType.Int32;
			tonnerLevelParam.ParameterName = "TONNER_LEVEL";
			tonnerLevelParam.SourceColumn = "TONNER_LEVEL";
			
			//add to insert command parameters
			insertCommand.Parameters.Add(idParam);
			insertCommand.Parameters.Add(typeParam);
			insertCommand.Parameters.Add(emailParam1);
			insertCommand.Parameters.Add(emailParam2);
			insertCommand.Parameters.Add(emailParam3);
			insertCommand.Parameters.Add(monitoredStatusParam);
			insertCommand.Parameters.Add(suppressingTimeParam);
			insertCommand.Parameters.Add(enabledSuppressingTimeParam);
			insertCommand.Parameters.Add(tonnerLevelParam);
			
			
			dAdapter.InsertCommand = insertCommand;
		
			//init update command
			DbCommand updateCommand = DbControllerFactory.GetDbController().CreateCommand();
			// Copies of the insert's parameters (a provider parameter belongs to one command),
			// re-ordered so DEVICE_ID comes last to match the WHERE clause.
			updateCommand.CommandText = "UPDATE DEV_NOTIFICATION_SETTINGS SET TYPE = ?, EMAIL_1 = ?, EMAIL_2 = ?, EMAIL_3 = ?, MONITORED_STATUS = ?, SUPPRESSING_TIME_TICKS = ?,  ENABLED_SUPPRESSING_TIME = ?, TONNER_LEVEL = ? WHERE DEVICE_ID = ?";
			
			updateCommand.Parameters.Add(((ICloneable)typeParam).Clone());
			updateCommand.Parameters.Add(((ICloneable)emailParam1).Clone());
			updateCommand.Parameters.Add(((ICloneable)emailParam2).Clone());
			updateCommand.Parameters.Add(((ICloneable)emailParam3).Clone());
			updateCommand.Parameters.Add(((ICloneable)monitoredStatusParam).Clone());
			updateCommand.Parameters.Add(((ICloneable)suppressingTimeParam).Clone());
			updateCommand.Parameters.Add(((ICloneable)enabledSuppressingTimeParam).Clone());
			updateCommand.Parameters.Add(((ICloneable)tonnerLevelParam).Clone());
			updateCommand.Parameters.Add(((ICloneable)idParam).Clone());
			
			dAdapter.UpdateCommand = updateCommand;

			DbCommand deleteCommand = DbControllerFactory.GetDbController().CreateCommand();
			deleteCommand.CommandText = "DELETE FROM DEV_NOTIFICATION_SETTINGS WHERE DEVICE_ID = ?";

			// The DELETE binds only the device id.
			deleteCommand.Parameters.Add(((ICloneable)idParam).Clone());
			
			dAdapter.DeleteCommand = deleteCommand;
			
			// Runs last, once the adapter's select command exists.
			InitData();
		}
		
		private void InitData()
		{
			DbConnection connect = DbControllerFactory.GetDbController().CreateConnection();
			
			// All methods share one adapter and swap the Connection and Transaction of its
			// commands, so they serialise on the data set to keep one call from using another
			// call's connection.
			lock(settingsDataSet)
			{
				// The connection is attached only for this call and detached in finally, so no
				// command keeps a connection between calls.
				dAdapter.SelectCommand.Connection = connect;
				try
				{
					connect.Open();
					// Fill appends rows to settingsTable; this private method is called only from
					// initialize, so the table starts empty.
					dAdapter.Fill(settingsTable);
				}
				catch (Exception ex)
				{
					logger.Error("NotificationSettingsDataSet failed to fill settings table..." + ex);
					logger.Error(ex.StackTrace);
				}
				finally
				{
					dAdapter.SelectCommand.Connection = null;			
					connect.Close();
				}
			}
		}
		
		public void WriteXml(string xmlName)
		{
			// Writes the cached rows without a schema and without taking the lock; ReadXml relies
			// on the schema built in initialize to type the values when it reads them back.
			settingsDataSet.WriteXml(xmlName);
		}
		
		/// <summary>
		/// Replaces every stored setting with the rows in the given XML file in one transaction,
		/// and changes the cache for good only if the commit succeeds.
		/// </summary>
		public void ReadXml(string xmlName)
		{	
			DbConnection connect = DbControllerFactory.GetDbController().CreateConnection();
			
			lock(settingsDataSet)
			{
				dAdapter.SelectCommand.Connection = connect;
				dAdapter.InsertCommand.Connection = connect;
				dAdapter.UpdateCommand.Connection = connect;
				dAdapter.DeleteCommand.Connection = connect;
				
				DbTransaction trans = null;
				
				try
				{
					connect.Open();
					trans = connect.BeginTransaction();
					
					dAdapter.SelectCommand.Transaction = trans;
					dAdapter.InsertCommand.Transaction = trans;
					dAdapter.UpdateCommand.Transaction = trans;
					dAdapter.DeleteCommand.Transaction = trans;
					
					// The current rows are marked as deleted before the load, so Update sends a
					// DELETE for each of them and a rollback can restore them. The file then
					// replaces the stored settings.
					foreach(DataRow oldRow in settingsTable.Select())
						oldRow.Delete();
					// Rows read from the file enter the table as added rows, so Update turns each
					// of them into an INSERT.
					settingsDataSet.ReadXml(xmlName);
					
					// Sends a DELETE for each row marked above and an INSERT for each loaded row,
					// all inside the transaction.
					dAdapter.Update(settingsTable);
					
					trans.Commit();
					
					// Only after the commit does the cache drop the deleted rows and mark the
					// loaded ones unchanged, because AcceptChangesDuringUpdate is off.
					settingsDataSet.AcceptChanges();
				}
				catch (Exception ex)
				{
					// trans is still null when opening the connection or starting the transaction
					// failed, and in that case there is nothing to roll back.
					if(trans != null)	
						trans.Rollback();
					
					// Returns the cache to its state before the call: deleted rows come back and
					// rows read from the file are removed, matching the rolled-back database.
					settingsDataSet.RejectChanges();
					logger.Error("NotificationSettingsDataSet failed to read xml..." + ex);
					logger.Error(ex.StackTrace);
				}
				finally
				{
					// Detaching all four commands leaves the shared adapter ready for the next
					// caller, which attaches its own connection and transaction.
					dAdapter.SelectCommand.Connection = null;
					dAdapter.InsertCommand.Connection = null;
					dAdapter.UpdateCommand.Connection = null;
					dAdapter.DeleteCommand.Connection = null;
					
					connect.Close();
					
					dAdapter.SelectCommand.Transaction = null;
					dAdapter.InsertCommand.Transaction = null;
					dAdapter.UpdateCommand.Transaction = null;
					dAdapter.DeleteCommand.Transaction = null;
				}
			}
		}
		
		/// <summary>
		/// Returns the settings for one device, or a detail carrying only the device id when no row
		/// exists; null comes back only when an exception was caught.
		/// </summary>
		public NotificationSettingsDetail FindSettings(string deviceId)
		{
			DbConnection connect = DbControllerFactory.GetDbController().CreateConnection();
			
			lock(settingsDataSet)
			{	
				dAdapter.SelectCommand.Connection = connect;
				try
				{
					connect.Open();
					// The finally block still runs after this return, detaching and closing the
					// connection.
					return FindSettingOp(deviceId);
				}
				catch (Exception ex)
				{
					logger.Error("NotificationSettingsDataSet failed to find setting..." + ex);
					logger.Error(ex.StackTrace);
				}
				finally
				{
					dAdapter.SelectCommand.Connection = null;
					connect.Close();
				}
			}
			return null;
		}
		
		/// <summary>
		/// Looks the device up only in the cached table; the callers' open connection is not used
		/// for a query here. Example: for an id with no row, the result has DeviceId set and every
		/// other field at its default.
		/// </summary>
		private NotificationSettingsDetail FindSettingOp(string deviceId)
		{
			NotificationSettingsDetail setting  = new NotificationSettingsDetail();
			// Only the first match is used; the unique DEVICE_ID column allows at most one.
			DataRow[] rows = settingsTable.Select(String.Format("DEVICE_ID = '{0}'", EscapeFilterValue(deviceId)));
			
			if(rows.Length < 1)
				setting.DeviceId = deviceId;
			else
			{
				setting.DeviceId = rows[0]["DEVICE_ID"].ToString();
				// TYPE, MONITORED_STATUS and SUPPRESSING_TIME_TICKS are unboxed directly, so a
				// DBNull in any of them throws, and the caller logs the exception instead of
				// returning this detail.
				setting.NotificationType = (int)rows[0]["TYPE"];
				setting.Email1 = rows[0]["EMAIL_1"].ToString();
				setting.Email2 = rows[0]["EMAIL_2"].ToString();
				setting.Email3 = rows[0]["EMAIL_3"].ToString();
				setting.MonitoredErrors = (int)rows[0]["MONITORED_STATUS"];
				setting.SuppressingTimeTicks = (long)rows[0]["SUPPRESSING_TIME_TICKS"];
				// Parses the stored flag through its text form: 1 gives true and 0 gives false,
				// while a DBNull becomes an empty string and makes int.Parse throw.
				setting.IsEnabledSuppressingAlert = int.Parse(rows[0]["ENABLED_SUPPRESSING_TIME"].ToString()) == 0 ?
					false : true;
				
				// as int? yields null for DBNull, so a row without a toner level gives null rather
				// than throwing.
				setting.TonnerLevel = rows[0]["TONNER_LEVEL"] as int?;
			}
			
			return setting;
		}
		
		/// <summary>
		/// Doubles single quotes so the id stays inside the quoted literal of the Select filter,
		/// e.g. ab'c becomes ab''c; a null id formats as an empty string, giving the filter
		/// DEVICE_ID = ''.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		
		/// <summary>
		/// Removes one device's settings from the database and the cache; when the device has no
		/// row, the transaction commits with nothing sent.
		/// </summary>
		public void deleteSettings(string deviceId)
		{
			DbConnection connect = DbControllerFactory.GetDbController().CreateConnection();
			lock(settingsDataSet)
			{
				dAdapter.SelectCommand.Connection = connect;
				dAdapter.DeleteCommand.Connection = connect;
				
				DbTransaction trans = null;
				
				try
				{
					connect.Open();
					trans = connect.BeginTransaction();
					
					dAdapter.SelectCommand.Transaction = trans;
					dAdapter.DeleteCommand.Transaction = trans;
					
					DataRow[] rows = settingsTable.Select(String.Format("DEVICE_ID = '{0}'", EscapeFilterValue(deviceId)));
					
					if(rows.Length > 0)
					{
						rows[0].Delete();
						
						// Update sends the DELETE for the marked row, which stays in the table as
						// deleted until AcceptChanges below.
						dAdapter.Update(settingsTable);
					}
					
					trans.Commit();

					settingsDataSet.AcceptChanges();
				}
				catch (Exception ex)
				{
					if(trans != null)
						trans.Rollback();
					
					// Restores the row marked for deletion so the cache still matches the
					// rolled-back database.
					settingsDataSet.RejectChanges();
					logger.Error("NotificationSettingsDataSet failed to delete setting..." + ex);
					logger.Error(ex.StackTrace);
				}
				finally
				{
					dAdapter.SelectCommand.Connection = null;
					dAdapter.DeleteCommand.Connection = null;
					connect.Close();
					
					dAdapter.SelectCommand.Transaction = null;
					dAdapter.DeleteCommand.Transaction = null;
				}
			}
		}
		
		/// <summary>
		/// Returns one detail per requested id, in the order given, with a default detail for each
		/// id that has no row. If an exception occurs partway, such as a null array or a DBNull
		/// field, the details built so far are returned.
		/// </summary>
		public NotificationSettingsDetail[] FindSettings(string[] deviceIds)
		{
			lock(settingsDataSet)
			{
				
				System.Collections.Generic.List<NotificationSettingsDetail> result = new System.Collections.Generic.List<NotificationSettingsDetail>();
				
				DbConnection connect = DbControllerFactory.GetDbController().CreateConnection();
				dAdapter.SelectCommand.Connection = connect;
				
				try
				{
					connect.Open();
					for(int i = 0; i < deviceIds.Length; i++)
					{
						NotificationSettingsDetail setting = FindSettingOp(deviceIds[i]);
						
						if(setting != null)
							result.Add(setting);
					}
				}
				catch (Exception ex)
				{
					logger.Error("NotificationSettingsDataSet failed to find settings..." + ex);
					logger.Error(ex.StackTrace);
				}
				finally
				{
					dAdapter.SelectCommand.Connection = null;
					connect.Close();
				}
				
				return result.ToArray();
			}
		}
		
		/// <summary>
		/// Inserts or updates a row for each detail and sends all changes in one Update inside one
		/// transaction, so either every detail is stored or none is.
		/// </summary>
		public void SetSettings(NotificationSettingsDetail[] settings)
		{
			lock(settingsDataSet)
			{
				DbConnection connect = DbControllerFactory.GetDbController().CreateConnection();
				
				dAdapter.SelectCommand.Connection = connect;
				dAdapter.InsertCommand.Connection = connect;
				dAdapter.UpdateCommand.Connection = connect;
				
				DbTransaction trans = null;
				
				try
				{
					connect.Open();
					trans = connect.BeginTransaction();
					
					dAdapter.SelectCommand.Transaction = trans;
					dAdapter.InsertCommand.Transaction = trans;
					dAdapter.UpdateCommand.Transaction = trans;
					
					for(int i = 0; i < settings.Length; i++)
					{
						// The match also finds rows added earlier in this loop, so a device id
						// repeated in the array updates the same row and its last occurrence wins.
						DataRow[] select = settingsTable.Select(String.Format("DEVICE_ID = '{0}'", EscapeFilterValue(settings[i].DeviceId)));
						DataRow row = null;
						
						if(select != null && select.Length > 0)
							row = select[0];
						
						bool insert = false;
						
						if(row == null)
						{
							// A new row gets its key now and is added to the table only after all
							// of its fields are set, at the end of the loop body.
							row = settingsTable.NewRow();
							row["DEVICE_ID"] = settings[i].DeviceId;
							insert = true;
						}
						
						row["TYPE"] = settings[i].NotificationType;
						row["EMAIL_1"] = settings[i].Email1;
						row["EMAIL_2"] = settings[i].Email2;
						row["EMAIL_3"] = settings[i].Email3;
						row["MONITORED_STATUS"] = settings[i].MonitoredErrors;
						row["SUPPRESSING_TIME_TICKS"] = settings[i].SuppressingTimeTicks;
						// The bool is stored in the Int16 column as 1 or 0.
						row["ENABLED_SUPPRESSING_TIME"] = settings[i].IsEnabledSuppressingAlert;
						row["TONNER_LEVEL"] = settings[i].TonnerLevel == null ? DBNull.Value
							: (int)settings[i].TonnerLevel;
						
						if(insert)	
							settingsTable.Rows.Add(row);
					}
					
					// Update sends an INSERT for each added row and an UPDATE for each modified
					// one; untouched rows send nothing.
					dAdapter.Update(settingsTable);
					
					trans.Commit();
					
					// Marks the sent rows unchanged only after the commit; with
					// AcceptChangesDuringUpdate off, a failed Update leaves them pending for
					// RejectChanges.
					settingsDataSet.AcceptChanges();
				}
				catch (Exception ex)
				{
					if(trans != null)
						trans.Rollback();
					
					// Drops rows added in this call and restores the previous values of updated
					// ones.
					settingsDataSet.RejectChanges();
					logger.Error("NotificationSettingsDataSet failed to set setting..." + ex);
					logger.Error(ex.StackTrace);
				}
				finally
				{
					dAdapter.SelectCommand.Connection = null;
					dAdapter.InsertCommand.Connection = null;
					dAdapter.UpdateCommand.Connection = null;
					connect.Close();
					
					dAdapter.SelectCommand.Transaction = null;
					dAdapter.InsertCommand.Transaction = null;
					dAdapter.UpdateCommand.Transaction = null;
				}
			}
		}
		
		/// <summary>
		/// Holds the cached table and is the object that every method except WriteXml locks on.
		/// </summary>
		DataSet settingsDataSet;
		DataTable settingsTable;
		/// <summary>
		/// One adapter shared by all methods; the Connection and Transaction of its commands are
		/// set for each call while the lock is held.
		/// </summary>
		DbDataAdapter dAdapter;
		ILog logger = LogManager.GetLogger("fenvevo.log");
	}
}
