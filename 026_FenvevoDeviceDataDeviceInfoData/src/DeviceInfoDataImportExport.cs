/*
 * Exports and imports device info data for a workspace as an XML file. Export writes the shared
 * in-memory cache dataset, with its schema, to disk and returns properties that name the file and
 * its data version. Import reads those properties, picks a path by version, loads the XML, saves
 * changed rows to the database and fires a new-device event for every row in the cache. Both
 * import paths hold DeviceInfoMemoryDB.datasetLock while they use the shared cache. Files of the
 * older version are read into a separate typed dataset and written through a Firebird transaction,
 * and the cache is then refilled from the database.
 */
using System;
using System.Data;
using System.Data.Common;
using Fenvevo.Core.Workspace;
using log4net;
using ICSharpCode.Core;
using FirebirdSql.Data.FirebirdClient;
using Fenvevo.Core.Services.DbController;
namespace Fenvevo.Device.Data.DeviceInfoData
{
	/// <summary>
	/// Implements IWSImportExport so the workspace can ask it for export data and hand import data
	/// back; besides the static logger it keeps no state.
	/// </summary>
	public class DeviceInfoDataImportExport : IWSImportExport
	{
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log");
        /// <summary>
        /// Files exported with this version are imported through the separate dataset path in
        /// ImportFENVEVO50Version.
        /// </summary>
        private const string FENVEVO50_DEVICE_INFO_DATA_VERSION = "1.0.0.0";
        /// <summary>
        /// Version stamped on every export; an import carrying this version is read straight into
        /// the shared cache.
        /// </summary>
        private const string CURRENT_DEVICE_INFO_DATA_VERSION = "1.1.0.0";
		#region Public methods

        /// <summary>
        /// Writes the whole cache dataset to DeviceInfoData.xml in exportDir and returns the
        /// properties that ProcessImportData reads later: AddInData names the file and
        /// AddInDataVersion chooses the import path.
        /// </summary>
        public Properties GetExportData(string exportDir)
        {
            // exportDir is used as given and joined with a backslash, so "C:\ws" gives
            // "C:\ws\DeviceInfoData.xml".
            string fileName = exportDir + "\\DeviceInfoData.xml";

            //need to write contents of the dataset to the file
            DeviceInfoMemoryDB.CacheDataSet.WriteXml(fileName, XmlWriteMode.WriteSchema);
            Properties returnProperties = new Properties();
            returnProperties.Set("Description", "Device Info Data");
            // This value must match a case in ProcessImportData, or the exported file cannot be
            // imported again.
            returnProperties.Set("AddInDataVersion", CURRENT_DEVICE_INFO_DATA_VERSION);
            returnProperties.Set("AddInData", "DeviceInfoData.xml");
            return returnProperties;

        }

        /// <summary>
        /// Works out the data file from the properties and sends it to the import method for its
        /// version; exceptions from either import method reach the caller.
        /// </summary>
        public void ProcessImportData(Properties wsData, string importDir)
        {
            // When AddInData is absent the default name is used, so importDir "D:\in" gives
            // "D:\in\DeviceInfoData.xml".
            string fileName = importDir + "\\" + wsData.Get("AddInData", "DeviceInfoData.xml");
            string AddInDataVersion = wsData["AddInDataVersion"];

            // Without a version the file format cannot be told, so nothing is imported and no
            // exception is raised.
            if (AddInDataVersion == null)
            {
                if (logger.IsWarnEnabled)
                    logger.WarnFormat("DeviceInfoDataExportImport: ProcessImportData: Device info data importing skipped due to missing data version number. Data file name: {0}",fileName);
                return;
            }
            
            try
            {
                switch (AddInDataVersion)
                {
                    case CURRENT_DEVICE_INFO_DATA_VERSION: //Current version
                        ImportCurrentVersion(fileName);
                        break;
                    case FENVEVO50_DEVICE_INFO_DATA_VERSION:
                        ImportFENVEVO50Version(fileName);
                        break;
                    // Any other version, newer ones included, is logged and skipped without an
                    // error.
                    default:
                        if (logger.IsWarnEnabled)
                            logger.WarnFormat("Unsupported device info data version number: {0}. Data importing skipped.", AddInDataVersion);
                        break;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Loads an older-version file into a fresh typed dataset, saves its rows to the database
        /// and then reloads the cache from the database.
        /// </summary>
        private void ImportFENVEVO50Version(string deviceInfoDataXml)
        {
            try
            {

                 DeviceInfoDataSet1 FENVEVO50DataSet = new DeviceInfoDataSet1();
                 DateTime NowTime = DateTime.Now;
                 // The lock covers the read, the database write, the refill and the event loop, so
                 // other users of the cache never see it half rebuilt.
                 lock (DeviceInfoMemoryDB.datasetLock)
                 {
                     // With IgnoreSchema only data that fits the typed tables is loaded; rows read
                     // this way are in the Added state, so HasChanges is true whenever the file
                     // held any rows.
                     FENVEVO50DataSet.ReadXml(deviceInfoDataXml, XmlReadMode.IgnoreSchema);
                     if (FENVEVO50DataSet.HasChanges())
                     {
                         InsertUpdateFenvevo50DataToDB(FENVEVO50DataSet);                         
                         // The refill makes the cache show the merged database content, not just
                         // the rows from the file.
                         DeviceInfoMemoryDB.FillDataSetFromDB();
                         if (logger.IsDebugEnabled)
                         {
                             TimeSpan ts = DateTime.Now.Subtract(NowTime);
                             logger.DebugFormat("DeviceInfoDataExportImport: ImportCurrentVersion: {0} devices imported. Time used: {1} ms", DeviceInfoMemoryDB.CacheDataSet.Tables["DEV_DEVICE_INFO"].Rows.Count, ts.TotalMilliseconds);
                         }
                     }
                     else
                     {
                         if (logger.IsDebugEnabled)
                         {
                             TimeSpan ts = DateTime.Now.Subtract(NowTime);
                             logger.DebugFormat("DeviceInfoDataExportImport: ImportCurrentVersion: No deviced imported. Time used: {0} ms", ts.TotalMilliseconds);
                         }
                     }

                     // An event goes out for every row now in the cache, not only for rows taken
                     // from the file, each carrying the ObjectEntry found by DEVICE_ID under
                     // DeviceInfoDataNewValue.
                     for (int i = 0; i < DeviceInfoMemoryDB.CacheDataSet.Tables["DEV_DEVICE_INFO"].Rows.Count; i++)
                     {
                         Core.Services.Messaging.GlobalEventArgs values = new Core.Services.Messaging.GlobalEventArgs("EVENT_DEVICE_INFO_DATA_NEW_DEVICE");

                         // DEVICE_ID is cast to string, so a DBNull value throws here and the
                         // remaining events are not fired.
                         string oldstring = (string)DeviceInfoMemoryDB.CacheDataSet.Tables["DEV_DEVICE_INFO"].Rows[i]["DEVICE_ID"];
                         ObjectEntry newDeviceInfoEntry = DeviceInfoMemoryDB.GetDeviceInfoEntry(oldstring);

                         values["DeviceInfoDataNewValue"] = newDeviceInfoEntry;
                         Fenvevo.Core.Services.Messaging.EventManagerFactory.GetEventManager().FireAsynchronizedEvent(values.EventType, null, values);
                     }
                 }

            }
            catch (Exception e)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("DeviceInfoDataExportImport: ImportCurrentVersion: " + e.Message);
                    logger.Error("DeviceInfoDataExportImport: ImportCurrentVersion: " + e.StackTrace);
                }
                // After logging, the exception goes back to ProcessImportData and from there to
                // its caller.
                throw e;
            }

        }
        /// <summary>
        /// Reads the file straight into the shared cache, adding to the rows already there;
        /// HasChanges then shows whether anything new came in, and InsertUpdateToDB saves it.
        /// Unlike the older path, the cache is not refilled from the database afterwards.
        /// </summary>
        private void ImportCurrentVersion(string deviceInfoDataXml)
        {
            try
            {
                DateTime NowTime = DateTime.Now;
                lock (DeviceInfoMemoryDB.datasetLock)
                {                    
                    DeviceInfoMemoryDB.CacheDataSet.ReadXml(deviceInfoDataXml, XmlReadMode.IgnoreSchema);
                    if (DeviceInfoMemoryDB.CacheDataSet.HasChanges())
                    {
                        DeviceInfoMemoryDB.InsertUpdateToDB();
                        if (logger.IsDebugEnabled)
                        {
                            TimeSpan ts = DateTime.Now.Subtract(NowTime);
                            logger.DebugFormat("DeviceInfoDataExportImport: ImportCurrentVersion: {0} devices imported. Time used: {1} ms", DeviceInfoMemoryDB.CacheDataSet.Tables["DEV_DEVICE_INFO"].Rows.Count, ts.TotalMilliseconds);
                        }
                    }
                    else
                    {
                        if (logger.IsDebugEnabled)
                        {
                            TimeSpan ts = DateTime.Now.Subtract(NowTime);
                            logger.DebugFormat("DeviceInfoDataExportImport: ImportCurrentVersion: No deviced imported. Time used: {0} ms", ts.TotalMilliseconds);
                        }
                    }

                    for (int i = 0; i < DeviceInfoMemoryDB.CacheDataSet.Tables["DEV_DEVICE_INFO"].Rows.Count; i++)
                    {
                        Core.Services.Messaging.GlobalEventArgs values = new Core.Services.Messaging.GlobalEventArgs("EVENT_DEVICE_INFO_DATA_NEW_DEVICE");

                        string oldstring = (string)DeviceInfoMemoryDB.CacheDataSet.Tables["DEV_DEVICE_INFO"].Rows[i]["DEVICE_ID"];
                        ObjectEntry newDeviceInfoEntry = DeviceInfoMemoryDB.GetDeviceInfoEntry(oldstring);
                        // This call has no level guard and its arguments are built even when debug
                        // logging is off, so newDeviceInfoEntry must not be null here.
                        logger.DebugFormat("DeviceInfoDataExportImport->ImportCurrentVersion() - > device id = {0};  device id = {1}",
                           oldstring,
                           newDeviceInfoEntry.ID);
                        values["DeviceInfoDataNewValue"] = newDeviceInfoEntry;
                        Fenvevo.Core.Services.Messaging.EventManagerFactory.GetEventManager().FireAsynchronizedEvent(values.EventType, null, values);
                    }
                }
            }
            catch (Exception e)
            {
                if (logger.IsErrorEnabled)
                {
                    logger.Error("DeviceInfoDataExportImport: ImportCurrentVersion: " + e.Message);
                    logger.Error("DeviceInfoDataExportImport: ImportCurrentVersion: " + e.StackTrace);
                }
                throw e;
            }
        }

        /// <summary>
        /// Writes the typed dataset's DEV_DEVICE_INFO and DEV_OPTION_UNIT tables in one Firebird
        /// transaction, so both tables commit or both roll back. On success the row states are
        /// accepted; on failure they are rejected and the exception is thrown again.
        /// </summary>
        private void InsertUpdateFenvevo50DataToDB(DeviceInfoDataSet1 fenvevo50DataSet)
        {
            DeviceInfoDataSet1TableAdapters.DEV_DEVICE_INFOTableAdapter deviceInfoAdapter = new Fenvevo.Device.Data.DeviceInfoData.DeviceInfoDataSet1TableAdapters.DEV_DEVICE_INFOTableAdapter();

            DeviceInfoDataSet1TableAdapters.DEV_OPTION_UNITTableAdapter deviceOPTInfoAdapter = new Fenvevo.Device.Data.DeviceInfoData.DeviceInfoDataSet1TableAdapters.DEV_OPTION_UNITTableAdapter();
            IDbController dbCon = DbControllerFactory.GetDbController();
            
            FbTransaction addTransaction = null;
            if (logger.IsDebugEnabled)
                logger.Debug("DeviceInfoDataExportImport: starting InsertUpdateFenvevo50DataToDB");
            

            using (FbConnection fbCon = (FbConnection)dbCon.CreateConnection())
            {
                try
                {
                    fbCon.Open();
                    deviceInfoAdapter.Connection = fbCon;
                    deviceOPTInfoAdapter.Connection = fbCon;
                    // The transaction is begun after Open and set on every insert, update and
                    // delete command of both adapters, so all their statements run inside it.
                    addTransaction = fbCon.BeginTransaction();

                    deviceInfoAdapter.Adapter.InsertCommand.Transaction = addTransaction;
                    deviceOPTInfoAdapter.Adapter.InsertCommand.Transaction = addTransaction;

                    //Update/Delete
                    deviceInfoAdapter.Adapter.UpdateCommand.Transaction = addTransaction;
                    deviceOPTInfoAdapter.Adapter.UpdateCommand.Transaction = addTransaction;

                    deviceInfoAdapter.Adapter.DeleteCommand.Transaction = addTransaction;
                    deviceOPTInfoAdapter.Adapter.DeleteCommand.Transaction = addTransaction;

                    // With AcceptChangesDuringUpdate off, rows keep their Added or Modified state
                    // after each Update, so row states are only accepted once Commit has
                    // succeeded.
                    deviceInfoAdapter.Adapter.AcceptChangesDuringUpdate = false;
                    deviceOPTInfoAdapter.Adapter.AcceptChangesDuringUpdate = false;


                    // Device info rows are written before option unit rows, both on the same
                    // connection and transaction.
                    deviceInfoAdapter.Update(fenvevo50DataSet.DEV_DEVICE_INFO);
                    deviceOPTInfoAdapter.Update(fenvevo50DataSet.DEV_OPTION_UNIT);

                    addTransaction.Commit();
                    fenvevo50DataSet.AcceptChanges();
                }
                catch (Exception ex)
                {
                    if (addTransaction != null)
                        addTransaction.Rollback();
                    // RejectChanges removes rows still in the Added state, so after a failure the
                    // imported rows are gone from the dataset as well as from the database.
                    fenvevo50DataSet.RejectChanges();
                    if (logger.IsErrorEnabled)
                    {
                         logger.Error("DeviceInfoDataExportImport:SaveDataSet to Table: " + ex.Message);
                         logger.Error("DeviceInfoDataExportImport:SaveDataSet to Table: " + ex.StackTrace);
                    }
                    throw ex;
                }
                finally
                {
                    // Runs whether the save succeeded or failed, so the adapters are left with no
                    // connection or transaction; the using block then disposes fbCon.
                    deviceInfoAdapter.Connection = null;
                    deviceOPTInfoAdapter.Connection = null;
                    fbCon.Close();
                    deviceInfoAdapter.Adapter.InsertCommand.Transaction = null;
                    deviceOPTInfoAdapter.Adapter.InsertCommand.Transaction = null;
                    deviceInfoAdapter.Adapter.UpdateCommand.Transaction = null;
                    deviceOPTInfoAdapter.Adapter.UpdateCommand.Transaction = null;
                    deviceInfoAdapter.Adapter.DeleteCommand.Transaction = null;
                    deviceOPTInfoAdapter.Adapter.DeleteCommand.Transaction = null;

                }
            }
            if (logger.IsDebugEnabled)
                logger.Debug("DeviceInfoDataExportImport: End of InsertUpdateFenvevo50DataToDB");
        }


        #endregion


	}
}
