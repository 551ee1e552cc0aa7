/*
 * Reads and writes DEV_NOTIFICATION_ALERT, which stores a last-sending time for each device and
 * alert value. Each static method opens its own connection and builds a command whose positional ?
 * parameters are added in the order the placeholders appear. It then runs the command inside its
 * own transaction, and the write methods commit. Failures are logged at debug level and swallowed:
 * the write methods simply return, and GetAlertBy returns null, so callers cannot tell a failure
 * from a missing row.
 */
using System;
using Fenvevo.Core.Services.DbController;
using log4net;
using System.Data;	
using System.Data.Common;

namespace Fenvevo.Device.Applications.Notification
{
	public class SuppressedAlertDao 
	{
		/// <summary>
		/// Adds a row for the device and alert with the given send time; nothing here checks
		/// whether that pair already exists.
		/// </summary>
		public static void InsertSuppressedAlert(string deviceID, Int32 alert, DateTime timeOfLastSending)
		{
			log.Debug("SuppressedAlertDao.InsertSuppressedAlert was called");
			try
			{
				using (DbConnection connect = DbControllerFactory.GetDbController().CreateConnection())
				{
					connect.Open();
		
					DbCommand cmd = DbControllerFactory.GetDbController().CreateCommand();
					// The three placeholders are filled by position, so the parameters below are
					// added in the order DEVICE_ID, TIME_OF_LAST_SENDING, ALERT.
					cmd.CommandText =	@"INSERT INTO DEV_NOTIFICATION_ALERT(DEVICE_ID, TIME_OF_LAST_SENDING, ALERT)
                    VALUES(?, ?, ?)";
					// A command made by the factory is not tied to any connection until it is
					// assigned here.
					cmd.Connection = connect;
			
					DbParameter parm;
					parm = cmd.CreateParameter();
					parm.DbType = DbType.String;
					parm.ParameterName = "DEVICE_ID";
					parm.Value = deviceID;
					cmd.Parameters.Add(parm);

					parm = cmd.CreateParameter();
					parm.DbType = DbType.DateTime;
					parm.ParameterName = "TIME_OF_LAST_SENDING";
					parm.Value = timeOfLastSending;
					cmd.Parameters.Add(parm);

					parm = cmd.CreateParameter();
					parm.DbType = DbType.Int32;
					parm.ParameterName = "ALERT";
					parm.Value = alert;
					cmd.Parameters.Add(parm);

					// If ExecuteNonQuery throws, disposing the uncommitted transaction rolls it
					// back, and the exception then reaches the catch below.
					using(DbTransaction dbTran = connect.BeginTransaction())
					{
						cmd.Transaction = dbTran;
						cmd.ExecuteNonQuery();
						cmd.Transaction.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				// Logged at debug level and swallowed, so the caller gets no signal that the write
				// failed.
				log.Debug("SuppressedAlertDao.InsertSuppressedAlert caught exception: ", ex);
			}
		}

		/// <summary>
		/// Removes every alert row for the device, whatever its alert value.
		/// </summary>
		public static void DeleteSuppressedAlertBy(string deviceID)
		{
			log.Debug("SuppressedAlertDao.DeleteSuppressedAlertBy was called");
			try
			{
				using (DbConnection connect = DbControllerFactory.GetDbController().CreateConnection())
				{
					connect.Open();
		
					DbCommand cmd = DbControllerFactory.GetDbController().CreateCommand();
					cmd.CommandText =	@"DELETE FROM DEV_NOTIFICATION_ALERT WHERE DEVICE_ID = ?";
					cmd.Connection = connect;
			
					DbParameter parm;
					parm = cmd.CreateParameter();
					parm.DbType = DbType.String;
					parm.ParameterName = "DEVICE_ID";
					parm.Value = deviceID;
					cmd.Parameters.Add(parm);

					using(DbTransaction dbTran = connect.BeginTransaction())
					{
						cmd.Transaction = dbTran;
						cmd.ExecuteNonQuery();
						cmd.Transaction.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				log.Debug("SuppressedAlertDao.DeleteSuppressedAlertBy caught exception: ", ex);
			}
		}

		/// <summary>
		/// Removes only the row for this device and alert value.
		/// </summary>
		public static void DeleteSuppressedAlertBy(string deviceID, Int32 alert)
		{
			log.Debug("SuppressedAlertDao.DeleteSuppressedAlertBy was called");
			try
			{
				using (DbConnection connect = DbControllerFactory.GetDbController().CreateConnection())
				{
					connect.Open();
		
					DbCommand cmd = DbControllerFactory.GetDbController().CreateCommand();
					cmd.CommandText =	@"DELETE FROM DEV_NOTIFICATION_ALERT WHERE DEVICE_ID = ? AND ALERT = ?";
					cmd.Connection = connect;
			
					DbParameter parm;
					parm = cmd.CreateParameter();
					parm.DbType = DbType.String;
					parm.ParameterName = "DEVICE_ID";
					parm.Value = deviceID;
					cmd.Parameters.Add(parm);

					parm = cmd.CreateParameter();
					parm.DbType = DbType.Int32;
					parm.ParameterName = "ALERT";
					parm.Value = alert;
					cmd.Parameters.Add(parm);

					using(DbTransaction dbTran = connect.BeginTransaction())
					{
						cmd.Transaction = dbTran;
						cmd.ExecuteNonQuery();
						cmd.Transaction.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				log.Debug("SuppressedAlertDao.DeleteSuppressedAlertBy caught exception: ", ex);
			}
		}
		

		/// <summary>
		/// Sets the last send time for an existing device and alert pair; when no row matches, the
		/// statement affects nothing and raises no error.
		/// </summary>
		public static void UpdateSuppressedAlert(string deviceID, Int32 alert, DateTime timeOfLastSending)
		{
			log.Debug("SuppressedAlertDao.UpdateSuppressedAlert was called");
			try
			{
				using (DbConnection connect = DbControllerFactory.GetDbController().CreateConnection())
				{
					connect.Open();
		
					DbCommand cmd = DbControllerFactory.GetDbController().CreateCommand();
					cmd.CommandText =	@"UPDATE DEV_NOTIFICATION_ALERT 
                      SET TIME_OF_LAST_SENDING = ?
                      WHERE DEVICE_ID = ? AND ALERT = ?";
					cmd.Connection = connect;
			
					DbParameter parm;
					// Added in placeholder order: the SET value first, then the two WHERE values.
					parm = cmd.CreateParameter();
					parm.DbType = DbType.DateTime;
					parm.ParameterName = "TIME_OF_LAST_SENDING";
					parm.Value = timeOfLastSending;
					cmd.Parameters.Add(parm);

					parm = cmd.CreateParameter();
					parm.DbType = DbType.String;
					parm.ParameterName = "DEVICE_ID";
					parm.Value = deviceID;
					cmd.Parameters.Add(parm);

					parm = cmd.CreateParameter();
					parm.DbType = DbType.Int32;
					parm.ParameterName = "ALERT";
					parm.Value = alert;
					cmd.Parameters.Add(parm);

					using(DbTransaction dbTran = connect.BeginTransaction())
					{
						cmd.Transaction = dbTran;
						cmd.ExecuteNonQuery();
						cmd.Transaction.Commit();
					}
				}
			}
			catch (Exception ex)
			{
				log.Debug("SuppressedAlertDao.UpdateSuppressedAlert caught exception: ", ex);
			}
		}

		/// <summary>
		/// Returns the first row for the device and alert, or null when there is no such row or
		/// when any step fails.
		/// </summary>
		public static SuppressedAlert GetAlertBy(string deviceID, Int32 alert)
		{
			log.Debug("SuppressedAlertDao.GetAlertBy was called");
			try
			{
				using (DbConnection connect = DbControllerFactory.GetDbController().CreateConnection())
				{
					connect.Open();
		
					DbCommand cmd = DbControllerFactory.GetDbController().CreateCommand();
					cmd.CommandText =	@"SELECT DEVICE_ID, ALERT, TIME_OF_LAST_SENDING 
                      FROM DEV_NOTIFICATION_ALERT
                      WHERE DEVICE_ID = ? AND ALERT = ?";
					cmd.Connection = connect;
			
					DbParameter parm;
					parm = cmd.CreateParameter();
					parm.DbType = DbType.String;
					parm.ParameterName = "DEVICE_ID";
					parm.Value = deviceID;
					cmd.Parameters.Add(parm);

					parm = cmd.CreateParameter();
					parm.DbType = DbType.Int32;
					parm.ParameterName = "ALERT";
					parm.Value = alert;
					cmd.Parameters.Add(parm);

					using(DbTransaction dbTran = connect.BeginTransaction())
					{
						cmd.Transaction = dbTran;
		
						DbDataReader reader = cmd.ExecuteReader();
			
						if(reader.Read())
						{
							SuppressedAlert suppressedAlert = new SuppressedAlert();
							// The casts expect ALERT as an int and TIME_OF_LAST_SENDING as a
							// DateTime; a DBNull or another type throws, and the method returns
							// null.
							suppressedAlert.Alert = (Int32)reader["ALERT"];
							suppressedAlert.DeviceID = reader["DEVICE_ID"].ToString();
							suppressedAlert.TimeOfLastSending = (DateTime)reader["TIME_OF_LAST_SENDING"];
							// The transaction is never committed; it is disposed on return, which
							// for this read changes no data.
							return suppressedAlert;
						}
					}
				}
			}
			catch (Exception ex)
			{
				log.Debug("SuppressedAlertDao.GetAlertBy caught exception: ", ex); 
			}
			return null;
		}
	
		/// <summary>
		/// One logger shared by all of the static methods.
		/// </summary>
		static ILog log = LogManager.GetLogger("fenvevo.log");
	}
}
