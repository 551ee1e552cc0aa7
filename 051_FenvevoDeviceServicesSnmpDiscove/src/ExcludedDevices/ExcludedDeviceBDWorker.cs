/*
 * Reads, inserts and deletes rows of the excluded-devices table through one shared table adapter,
 * mapping each row to an ExcludedDevice. Each data method locks that adapter, refreshes its
 * connection string from the database controller, then runs a single adapter call. This keeps the
 * connection string current before every query and makes calls from different threads take turns.
 * Failures are logged and reported as a false return instead of an exception, and the lookup
 * methods also return false when no row is found.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Device.Services.ExcludedDevicesService.DataSetTableAdapters;
using Fenvevo.Device.Services.ExcludedDevicesService;
using Fenvevo.Core.Services.DbController;
using log4net;

namespace Fenvevo.Device.Services.SnmpDiscovery.ExcludedDevices
{
    /// <summary>
    /// Handle Excluded device worker class
    /// </summary>
    static class ExcludedDeviceBDWorker
    {
        /// <summary>
        /// Shared by every method and used as the lock object, so only one query or update runs on
        /// it at a time.
        /// </summary>
        private static readonly DEV_EXCLUDED_DEVICESTableAdapter adapterExcludedDevices;
        private static readonly ILog logger;

        /// <summary>
        /// Runs once before the class is first used. If creating the adapter throws, the type fails
        /// to initialize and every later call throws.
        /// </summary>
        static ExcludedDeviceBDWorker()
        {
            logger = LogManager.GetLogger("fenvevo.log.");
            adapterExcludedDevices = new DEV_EXCLUDED_DEVICESTableAdapter();
        }

        /// <summary>
        /// Inicia conexion con la base de datos
        /// <returns>Void</returns>
        /// </summary>
        internal static void InitConnection()
        {
            // Fetched on every call instead of being kept, so each query uses whatever connection
            // string the controller gives at that moment.
            IDbController dbController = DbControllerFactory.GetDbController();

            string cns = dbController.GetConnectionString();
            // The data methods already hold this same lock when they call here. Monitor locks are
            // reentrant, so the nested lock does not block.
            lock (adapterExcludedDevices)
            {
                adapterExcludedDevices.Connection.ConnectionString = cns;
            }
        }

        /// <summary>
        /// Get excluded device info from database
        /// <param name="deviceID">Device ID to find</param>
        /// <param name="excludedDevice">Fill if success is true and null otherwise</param>
        /// <returns>true if success and false otherwise</returns>
        /// </summary>
        internal static bool GetData(string deviceID, out ExcludedDevice excludedDevice)
        {
            // Assigned first because an out parameter must be set on every path, including the
            // early false return and the catch block.
            excludedDevice = null;

            try
            {
                lock (adapterExcludedDevices)
                {
                    InitConnection();
                    DataSet.DEV_EXCLUDED_DEVICESDataTable dataTable = adapterExcludedDevices.GetData(deviceID);

                    // Zero matching rows returns false with excludedDevice left null.
                    if (dataTable.Count != 0)
                    {
                        // Only the first row is mapped. If the query returns several rows for one
                        // ID, the rest are ignored.
                        DataSet.DEV_EXCLUDED_DEVICESRow row = dataTable[0];

                        excludedDevice = new ExcludedDevice();
                        excludedDevice.DeviceID = row.DEVICE_ID;
                        excludedDevice.Description = row.DESCRIPTION;
                        excludedDevice.HostName = row.HOST_NAME;
                        excludedDevice.IpAddress = row.IP_ADDRESS;
                        excludedDevice.MacAddress = row.MAC_ADDRESS;
                        excludedDevice.ModelName = row.MODEL_NAME;
                        excludedDevice.SerialNumber = row.SERIAL_NUMBER;
                    }
                    else
                        return false;
                }
            }
            catch (Exception e)
            {
                // Connection, query and mapping errors all end here, logged with the exception and
                // turned into false.
                logger.Error(e.Message, e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets all info from the database
        /// </summary>
        /// <param name="excludedDevices">Fill if success is true and null otherwise</param>
        /// <returns>true if success and false otherwise</returns>
        internal static bool GetData(out List<ExcludedDevice> excludedDevices)
        {
            excludedDevices = null;

            try
            {
                lock (adapterExcludedDevices)
                {
                    InitConnection();

                    DataSet.DEV_EXCLUDED_DEVICESDataTable dataTable = adapterExcludedDevices.GetDataAll();

                    // An empty table is reported as false with a null list, the same result a
                    // failed read gives.
                    if (dataTable.Count != 0)
                    {
                        excludedDevices = new List<ExcludedDevice>();
                        // Each row becomes one ExcludedDevice in table order. For example, three
                        // rows yield a list of three.
                        for (int i = 0; i < dataTable.Rows.Count; i++)
                        {
                            ExcludedDevice excludedDevice = new ExcludedDevice();
                            DataSet.DEV_EXCLUDED_DEVICESRow row = dataTable[i];

                            excludedDevice.DeviceID = row.DEVICE_ID;
                            excludedDevice.Description = row.DESCRIPTION;
                            excludedDevice.HostName = row.HOST_NAME;
                            excludedDevice.IpAddress = row.IP_ADDRESS;
                            excludedDevice.MacAddress = row.MAC_ADDRESS;
                            excludedDevice.ModelName = row.MODEL_NAME;
                            excludedDevice.SerialNumber = row.SERIAL_NUMBER;
                            excludedDevices.Add(excludedDevice);
                        }
                    }
                    else
                        return false;
                }
            }
            catch (Exception e)
            {
                logger.Error(e.Message, e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Inserta un nuevo registro en la BDD
        /// <param name="excludedDevice">Excluded device</param>
        /// <returns>true si tuvo exito en la operación y false en caso contrario</returns>
        /// </summary>
        internal static bool SetData(ExcludedDevice excludedDevice)
        {
            try
            {
                lock (adapterExcludedDevices)
                {
                    InitConnection();
                    // Values go in the adapter's parameter order: ID, IP, host, model, MAC,
                    // serial, description. This differs from the property order used when reading,
                    // so keep the two aligned if the table changes.
                    adapterExcludedDevices.Insert(excludedDevice.DeviceID, excludedDevice.IpAddress,
                                                            excludedDevice.HostName, excludedDevice.ModelName,
                                                            excludedDevice.MacAddress, excludedDevice.SerialNumber,
                                                            excludedDevice.Description);
                }
            }
            catch (Exception e)
            {
                // Any insert error is logged and returned as false rather than thrown to the
                // caller.
                logger.Error(e.Message, e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Elimina un registro en la BDD
        /// <param name="deviceID">ID de Excluded device</param>
        /// <returns>true si tuvo exito en la operación y false en caso contrario</returns>
        /// </summary>
        internal static bool RemoveData(string deviceID)
        {
            try
            {
                lock (adapterExcludedDevices)
                {
                    InitConnection();
                    // The number of affected rows is not checked, so an ID with no matching row
                    // still returns true.
                    adapterExcludedDevices.Delete(deviceID);
                }
            }
            catch (Exception e)
            {
                logger.Error(e.Message, e);
                return false;
            }

            return true;
        }
    }
}
