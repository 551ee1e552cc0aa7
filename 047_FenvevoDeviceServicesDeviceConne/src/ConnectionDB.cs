/*
 * Loads and saves network-interface connection records for devices in a Firebird database, spread
 * over four tables: the interface row itself, its SNMP parameters, its web-service settings, and
 * one login row per device. The lookup, save and remove methods lock on the shared interface
 * adapter, open a fresh connection with a single transaction through InitConnection, run their
 * queries, and call EndConnection in a finally block. GetNICByPK opens a connection only when none
 * is already active. Reads turn each interface row into a ConnectionInfo through GetConnInfoByRow,
 * which fetches the matching rows from the other three tables and unprotects stored secrets.
 * SetData runs the reverse path: it protects secrets, updates or inserts a row in each table, and
 * commits once at the end. Exceptions raised inside their try blocks are logged and become null,
 * false or nothing for the caller.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Device.Services.DeviceConnection.DataSetTableAdapters;
using Fenvevo.Device.Services.DeviceConnection.ValueObjects;
using System.Reflection;
using Fenvevo.Core.Security.Protection;
using log4net;
using Fenvevo.Core.Services.DbController;

namespace Fenvevo.Device.Services.DeviceConnection
{
    /// <summary>
    /// The four adapters below are static and share one connection and one transaction at a time,
    /// so every method that touches them locks on connInfoAdaptor first. C# locks are re-entrant,
    /// which lets SetData call GetNICByPK while it already holds the lock.
    /// </summary>
    internal static class ConnectionDB
    {
        /// <summary>
        /// Adapter for the interface table keyed by device ID, MAC address and IP address. It also
        /// serves as the lock object for the whole class, so it must never be reassigned.
        /// </summary>
        static DEV_CONNECTIONTableAdapter connInfoAdaptor = null;
        /// <summary>
        /// Adapter for the SNMP and command-center parameters of an interface, keyed by the same
        /// device, MAC and IP triple as the interface row.
        /// </summary>
        static DEV_CONNECTION_PARAMSTableAdapter connParamsAdaptor = null;
        /// <summary>
        /// Adapter for the login row, which is keyed by device ID alone. Every interface of one
        /// device therefore reads and writes the same login data.
        /// </summary>
        static DEV_CONNECTION_LOGINTableAdapter connLoginAdaptor = null;
        /// <summary>
        /// Adapter for the web-service settings of an interface (SSL, WSDL flag, port, timeout),
        /// keyed by device, MAC and IP.
        /// </summary>
        static DEV_CONNECTION_KMWSDLTableAdapter connKmwsdlAdaptor = null;
        private static readonly ILog logger = LogManager.GetLogger("fenvevo.log.");
        /// <summary>
        /// Creates the four adapters once, when the class is first used. They have no connection
        /// until InitConnection gives them one, so none of their queries may run before that call.
        /// </summary>
        static ConnectionDB()
        {
            connInfoAdaptor = new DEV_CONNECTIONTableAdapter();
            connParamsAdaptor = new DEV_CONNECTION_PARAMSTableAdapter();
            connLoginAdaptor = new DEV_CONNECTION_LOGINTableAdapter();
            connKmwsdlAdaptor = new DEV_CONNECTION_KMWSDLTableAdapter();
        }

        internal static void InitConnection()
        {
            // A new connection is taken from the controller on every call. It must be a Firebird
            // connection; otherwise the "as" cast yields null and Open throws a
            // NullReferenceException.
            IDbController dbController = DbControllerFactory.GetDbController();
            FirebirdSql.Data.FirebirdClient.FbConnection fcn =
                                dbController.CreateConnection() as FirebirdSql.Data.FirebirdClient.FbConnection;
            fcn.Open();
            // All four adapters get the same open connection, so the lookups GetConnInfoByRow
            // makes on the other three adapters run on it too.
            connInfoAdaptor.Connection = fcn;
            connParamsAdaptor.Connection = fcn;
            connLoginAdaptor.Connection = fcn;
            connKmwsdlAdaptor.Connection = fcn;

            FirebirdSql.Data.FirebirdClient.FbTransaction transc = null;
            // One transaction covers everything the caller does until EndConnection. Committing
            // through any adapter's command commits the work of all four, because they all hold
            // this same object.
            transc = fcn.BeginTransaction();
            // Generated adapters keep their insert, update and delete commands separately from
            // their query commands. Both sets must be bound to the transaction, or a command would
            // run with a transaction that does not match its connection.
            connInfoAdaptor.Adapter.DeleteCommand.Transaction = transc;
            connInfoAdaptor.Adapter.UpdateCommand.Transaction = transc;
            connInfoAdaptor.Adapter.InsertCommand.Transaction = transc;

            connParamsAdaptor.Adapter.DeleteCommand.Transaction = transc;
            connParamsAdaptor.Adapter.UpdateCommand.Transaction = transc;
            connParamsAdaptor.Adapter.InsertCommand.Transaction = transc;

            connLoginAdaptor.Adapter.DeleteCommand.Transaction = transc;
            connLoginAdaptor.Adapter.UpdateCommand.Transaction = transc;
            connLoginAdaptor.Adapter.InsertCommand.Transaction = transc;

            connKmwsdlAdaptor.Adapter.DeleteCommand.Transaction = transc;
            connKmwsdlAdaptor.Adapter.UpdateCommand.Transaction = transc;
            connKmwsdlAdaptor.Adapter.InsertCommand.Transaction = transc;

            // CommandCollection holds the adapter's select and custom query commands, such as
            // GetByPK, GetPrimaryNIC and ClearPrimaryByDevID. Binding each one keeps reads inside
            // the same transaction as the writes.
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand fcmd in connInfoAdaptor.CommandCollection)
            {
                fcmd.Transaction = transc;
            }
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand fcmd in connParamsAdaptor.CommandCollection)
            {
                fcmd.Transaction = transc;
            }
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand fcmd in connLoginAdaptor.CommandCollection)
            {
                fcmd.Transaction = transc;
            }
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand fcmd in connKmwsdlAdaptor.CommandCollection)
            {
                fcmd.Transaction = transc;
            }
        }

        /// <summary>
        /// Closes the shared connection and detaches the transaction from every command. It never
        /// commits, so only work committed by the caller before this call is kept. After it runs,
        /// InsertCommand.Transaction is null again, which is how GetNICByPK tells whether a
        /// connection is already active.
        /// </summary>
        internal static void EndConnection()
        {
            // Closing through connInfoAdaptor closes the connection all four adapters share,
            // because InitConnection gave each of them the same one.
            connInfoAdaptor.Connection.Close();
            // Nulling the transactions is what resets the "connection active" marker that
            // GetNICByPK reads. Leaving them set would make later GetNICByPK calls skip
            // InitConnection and query a closed connection.
            connInfoAdaptor.Adapter.DeleteCommand.Transaction = null;
            connInfoAdaptor.Adapter.UpdateCommand.Transaction = null;
            connInfoAdaptor.Adapter.InsertCommand.Transaction = null;

            connParamsAdaptor.Adapter.DeleteCommand.Transaction = null;
            connParamsAdaptor.Adapter.UpdateCommand.Transaction = null;
            connParamsAdaptor.Adapter.InsertCommand.Transaction = null;

            connLoginAdaptor.Adapter.DeleteCommand.Transaction = null;
            connLoginAdaptor.Adapter.UpdateCommand.Transaction = null;
            connLoginAdaptor.Adapter.InsertCommand.Transaction = null;

            connKmwsdlAdaptor.Adapter.DeleteCommand.Transaction = null;
            connKmwsdlAdaptor.Adapter.UpdateCommand.Transaction = null;
            connKmwsdlAdaptor.Adapter.InsertCommand.Transaction = null;

            // Clears the query commands too, mirroring InitConnection, so no command keeps a
            // reference to the finished transaction.
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand fcmd in connInfoAdaptor.CommandCollection)
            {
                fcmd.Transaction = null;
            }
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand fcmd in connParamsAdaptor.CommandCollection)
            {
                fcmd.Transaction = null;
            }
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand fcmd in connLoginAdaptor.CommandCollection)
            {
                fcmd.Transaction = null;
            }
            foreach (FirebirdSql.Data.FirebirdClient.FbCommand fcmd in connKmwsdlAdaptor.CommandCollection)
            {
                fcmd.Transaction = null;
            }
        }

        /// <summary>
        /// Returns the interface matching device ID, MAC address and IP address exactly, or null
        /// when there is no such row or a query fails. It can run inside another method's open
        /// transaction, which SetData relies on.
        /// </summary>
        internal static ConnectionInfo GetNICByPK(string deviceID, string macAddress, string ipAddress)
        {
            ConnectionInfo result = null;
            lock (connInfoAdaptor)
            {
                // A non-null insert transaction means another method in this thread already holds
                // the lock and has called InitConnection. In that case this method reuses the
                // connection and leaves opening and closing to that caller. Without this check,
                // the nested call's EndConnection would close the caller's connection in the
                // middle of its work.
                bool isOutsideTransaction = connInfoAdaptor.Adapter.InsertCommand.Transaction != null;
                try
                {
                    if (!isOutsideTransaction) InitConnection();
                    DataSet.DEV_CONNECTIONDataTable connInfoTable = connInfoAdaptor.GetByPK(deviceID, macAddress, ipAddress);
                    // With the full key, at most one row is expected, and only the first row is
                    // used.
                    if (connInfoTable.Count == 0)
                        return null;
                    else
                    {
                        var connInfo = connInfoTable[0];
                        result = GetConnInfoByRow(connInfo);
                    }
                }
                catch (Exception exc)
                {
                    logger.Error(exc.Message,exc);
                    return null;
                }
                finally
                {
                    // The connection is closed only if this call opened it, so a nested call from
                    // SetData leaves SetData's transaction usable for its writes and final commit.
                    if (!isOutsideTransaction) EndConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the interface flagged as primary for a device. When no row is flagged, it falls
        /// back to the device's first interface row. It returns null when the device has no
        /// interfaces, when more than one row is flagged primary, or when a query fails.
        /// </summary>
        internal static ConnectionInfo GetPrimaryNIC(string deviceID)
        {
            ConnectionInfo result = null;
            lock (connInfoAdaptor)
            {
                try
                {
                    // Unlike GetNICByPK, this method always opens and closes its own connection,
                    // so it must not be called from inside another method's open transaction.
                    InitConnection();
                    DataSet.DEV_CONNECTIONDataTable connInfoTable = connInfoAdaptor.GetPrimaryNIC(deviceID);
                    if (connInfoTable.Count == 0)
                    {
                        //if primary NIC not found - trying to load first record from NICs table
                        connInfoTable = connInfoAdaptor.GetAllByID(deviceID);
                        if (connInfoTable.Count > 0)
                        {
                            var connInfo = connInfoTable[0];
                            // "First" is whatever row GetAllByID returns first; this method
                            // applies no ordering of its own.
                            result = GetConnInfoByRow(connInfo);
                        }
                    }
                    else
                    {
                        var connInfo = connInfoTable[0];
                        result = GetConnInfoByRow(connInfo);
                        // The exception is thrown after result is already filled, but it goes to
                        // the catch below, which logs it and returns null. Two rows flagged
                        // primary for one device therefore give null, not the first of them.
                        if (connInfoTable.Count > 1)
                        {
                            throw new ApplicationException("Primary NIC should be unique. DeviceID:"+deviceID);
                        }
                    }
                }
                catch (Exception exc)
                {
                    logger.Error(exc.Message, exc);
                    return null;
                }
                finally
                {
                    EndConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Returns one ConnectionInfo per stored interface of the device. When the device has none,
        /// it returns a one-item list built from the XML defaults. A failure gives null, not an
        /// empty list.
        /// </summary>
        internal static List<ConnectionInfo> GetAllNICs(string deviceID)
        {
            lock (connInfoAdaptor)
            {
                List<ConnectionInfo> result = new List<ConnectionInfo>();
                try
                {
                    InitConnection();
                    DataSet.DEV_CONNECTIONDataTable connInfoTable = connInfoAdaptor.GetAllByID(deviceID);
                    if (connInfoTable.Count > 0)
                    {
                        ConnectionInfo connection = null;
                        // Each row costs three more queries inside GetConnInfoByRow (login, params
                        // and web-service settings). A device with 3 interfaces therefore runs 1 +
                        // 3 × 3 = 10 queries.
                        foreach (var connInfo in connInfoTable)
                        {
                            connection = GetConnInfoByRow(connInfo);
                            result.Add(connection);
                        }
                    }
                    else
                    {
                        ConnectionInfo connection = null;
                        // The fallback comes from ReadSettingsFromXml, not the database. Only
                        // DeviceId is overwritten, so MAC and IP are whatever the XML settings
                        // hold.
                        connection = ConnectionInfo.ReadSettingsFromXml();
                        connection.DeviceId = deviceID;
                        result.Add(connection);
                    }
                }
                catch (Exception exc)
                {
                    logger.Error(exc.Message, exc);
                    return null;
                }
                finally
                {
                    EndConnection();
                }
                return result;
            }
        }

        /// <summary>
        /// Returns every stored interface of every device. An empty table gives an empty list,
        /// while a failure gives null, so callers can tell the two cases apart.
        /// </summary>
        internal static List<ConnectionInfo> GetAll()
        {
            List<ConnectionInfo> result = new List<ConnectionInfo>();
            lock (connInfoAdaptor)
            {
                try
                {
                    InitConnection();
                    DataSet.DEV_CONNECTIONDataTable connInfoTable = connInfoAdaptor.GetData();
                    if (connInfoTable.Count > 0)
                    {
                        ConnectionInfo connection = null;
                        foreach (var connInfo in connInfoTable)
                        {
                            connection = GetConnInfoByRow(connInfo);
                            result.Add(connection);
                        }
                    }
                }
                catch (Exception exc)
                {
                    logger.Error(exc.Message, exc);
                    return null;
                }
                finally
                {
                    EndConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a ConnectionInfo from an interface row and adds the login, parameter and
        /// web-service rows that belong to it. It queries three adapters directly, so it needs an
        /// active InitConnection and the caller's lock. Any table with no matching row leaves that
        /// part of ConnectionInfo at its defaults.
        /// </summary>
        private static ConnectionInfo GetConnInfoByRow(DataSet.DEV_CONNECTIONRow connInfosRow)
        {
            var connInfo = new ConnectionInfo();
            connInfo.DeviceId = connInfosRow.DEVICE_ID;
            connInfo.MacAddress = connInfosRow.MAC_ADDRESS;
            connInfo.NicFirmware = connInfosRow.NIC_FIRMWARE;
            connInfo.SysLocation = connInfosRow.SYSLOCATION;
            connInfo.HostName = connInfosRow.HOST_NAME;
            connInfo.SysLocation = connInfosRow.SYSLOCATION;
            connInfo.NicFirmware = connInfosRow.NIC_FIRMWARE;
            connInfo.ModelName = connInfosRow.MODEL_NAME;
            // The flag is stored as an integer. Only the value 1 means enabled; 0, 2 or any other
            // number gives false.
            connInfo.EnableNetwork = connInfosRow.ENABLE_NETWORD == 1;
            connInfo.IpAddress = connInfosRow.IP_ADDRESS;
            connInfo.ModelName = connInfosRow.MODEL_NAME;
            connInfo.Domain = connInfosRow.DOMAIN_NAME;
            IStringProtector protector = ProtectionService.Instance.StringProtector;
            IPasswordProtector passwordProtector = ProtectionService.Instance.PasswordProtector;
            // The login row is looked up by device ID alone, so two interfaces of the same device
            // get identical login data.
            DataSet.DEV_CONNECTION_LOGINDataTable connLoginDT = connLoginAdaptor.GetByPk(connInfo.DeviceId);
            if (connLoginDT.Count > 0)
            {
                DataSet.DEV_CONNECTION_LOGINRow connLoginRow = connLoginDT[0];
                try
                {
                    // Each protected value is decoded on its own. A value that fails with
                    // ProtectionException becomes an empty string without affecting the other
                    // fields. Any other exception goes up to the calling method's catch, which
                    // turns the whole lookup into null.
                    connInfo.Login.UserAccessLogin = protector.Unprotect(connLoginRow.USER_LIST_USERNAME);
                }
                catch (ProtectionException)
                {
                    connInfo.Login.UserAccessLogin = String.Empty;
                }
                try
                {
                    connInfo.Login.UserAccessPassword = protector.Unprotect(connLoginRow.USER_LIST_PASSWORD);
                }
                catch (ProtectionException)
                {
                    connInfo.Login.UserAccessPassword = String.Empty;
                }
                try
                {
                    connInfo.Login.UserAccessLoginForAccounting = protector.Unprotect(connLoginRow.USERNAME_FOR_ACCOUNTING);
                }
                catch (ProtectionException)
                {
                    connInfo.Login.UserAccessLoginForAccounting = String.Empty;
                }
                try
                {
                    // The accounting password and the administrator code use the password
                    // protector, while the other login strings use the string protector. This
                    // pairing must match the one SetData uses when saving, or these values will
                    // not decode.
                    connInfo.Login.UserAccessPasswordForAccounting = passwordProtector.Unprotect(connLoginRow.PASSWORD_FOR_ACCOUNTING);
                }
                catch (ProtectionException)
                {
                    connInfo.Login.UserAccessPasswordForAccounting = String.Empty;
                }
                try
                {
                    connInfo.Login.AccountingAdministratorCode = passwordProtector.Unprotect(connLoginRow.ACCOUNTING_ADMINISTRATOR_CODE);
                }
                catch (ProtectionException)
                {
                    connInfo.Login.AccountingAdministratorCode = String.Empty;
                }
                try
                {
                    // Casting an int to an enum never throws in C#, even for a number outside the
                    // enum. This fallback therefore applies only when reading the column itself
                    // fails; an out-of-range number is kept as it is.
                    connInfo.Login.AuthenticateMode = (ConnectionLoginInfo.AuthenticateModeValues)connLoginRow.AUTHENTICATE_MODE;
                }
                catch //default value
                {
                    connInfo.Login.AuthenticateMode = ConnectionLoginInfo.AuthenticateModeValues.DeviceSetting;
                }
                try
                {
                    connInfo.Login.UserInformation = (ConnectionLoginInfo.UserInformationValues)connLoginRow.USER_INFORMATION;
                }
                catch //default value
                {
                    connInfo.Login.UserInformation = ConnectionLoginInfo.UserInformationValues.SameDeviceManagement;
                }
                // Overrides the stored user-information choice. If no loaded assembly's full name
                // starts with "Device.DeviceInfo,", the value becomes Another, whatever the
                // database holds. The trailing comma makes the match exact on the assembly's
                // simple name, so a name that only shares the prefix does not count.
                try
                {
                    Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
                    Assembly asm = null;
                    foreach (Assembly a in assemblies)
                        if (a != null && a.FullName != null && a.FullName.StartsWith("Device.DeviceInfo,")) {
                            asm = a; break;
                        }
                    bool result = asm != null;
                    if (!result)
                        connInfo.Login.UserInformation = ConnectionLoginInfo.UserInformationValues.Another;
                }
                catch (Exception)
                {
                    connInfo.Login.UserInformation = ConnectionLoginInfo.UserInformationValues.Another;
                }
                
            }
            // Parameters and web-service settings are keyed by the full device, MAC and IP triple,
            // unlike the login row.
            DataSet.DEV_CONNECTION_PARAMSDataTable connParamsDT = connParamsAdaptor.GetByPK(connInfo.DeviceId, connInfo.MacAddress, connInfo.IpAddress);
            if (connParamsDT.Count > 0)
            {
                DataSet.DEV_CONNECTION_PARAMSRow connParamsRow = connParamsDT[0];
                connInfo.Settings.IsUseSnmpV3 = connParamsRow.IS_USE_SNMP_V3 == 1;
                // The read community is stored and read as plain text, while the write community
                // goes through the protector. SetData follows the same split when saving.
                connInfo.Settings.ReadCommunity = connParamsRow.READ_COMMUNITY;
                try
                {
                    connInfo.Settings.WriteCommunity = protector.Unprotect(connParamsRow.WRITE_COMMUNITY);
                }
                catch (ProtectionException)
                {
                    connInfo.Settings.WriteCommunity = String.Empty;
                }
                connInfo.Settings.SnmpRetries = connParamsRow.SNMP_RETRIES;
                connInfo.Settings.SnmpTimeout = connParamsRow.SNMP_TIMEOUT;
                connInfo.Settings.TcpIpPort = connParamsRow.TCP_IP_PORT;
                connInfo.Settings.V3Authentication = connParamsRow.V3_AUTHENTYCATION == 1;
                connInfo.Settings.V3Encryption = connParamsRow.V3_IS_ENCRIPTION == 1;
                // These integer columns are cast straight to the SNMP protocol enums with no range
                // check, so an unknown number becomes an enum value with no name.
                connInfo.Settings.V3AuthenticationMethod = (Fenvevo.Core.Adaptors.Snmp.SnmpParams.AuthProtocol)connParamsRow.V3_AUTHENTYCATION_METHOD;
                connInfo.Settings.V3EncryptionType = (Fenvevo.Core.Adaptors.Snmp.SnmpParams.PrivProtocol)connParamsRow.V3_ENCRIPTION_TYPE;
                try
                {
                    connInfo.Settings.V3Username = protector.Unprotect(connParamsRow.V3_USERNAME);
                }
                catch (ProtectionException)
                {
                    connInfo.Settings.V3Username = String.Empty;
                }
                try
                {
                    connInfo.Settings.V3Password = protector.Unprotect(connParamsRow.V3_PASSWORD);
                }
                catch (ProtectionException)
                {
                    connInfo.Settings.V3Password = String.Empty;
                }
                try
                {
                    connInfo.Settings.CommandCenterPassword = protector.Unprotect(connParamsRow.COMMAND_CENTER_PASSWORD);
                }
                catch (ProtectionException)
                {
                    connInfo.Settings.CommandCenterPassword = String.Empty;
                }
            }
            DataSet.DEV_CONNECTION_KMWSDLDataTable connWsdlDT = connKmwsdlAdaptor.GetByPK(connInfo.DeviceId, connInfo.MacAddress, connInfo.IpAddress);
            if (connWsdlDT.Count > 0)
            {
                DataSet.DEV_CONNECTION_KMWSDLRow connWsdlRow = connWsdlDT[0];
                // Like the other flags, these integer columns count as true only when they equal
                // 1.
                connInfo.Wsdl.UseSSL = connWsdlRow.USE_SSL == 1;
                connInfo.Wsdl.UseWSDL = connWsdlRow.USE_WSDL == 1;
                connInfo.Wsdl.WsdlPort = connWsdlRow.WSDL_PORT;
                connInfo.Wsdl.WsdlTimeout = connWsdlRow.WSDL_TIMEOUT;
            }
            return connInfo;
        }

        /// <summary>
        /// Full save: interface, parameters, web-service settings and the device's login row.
        /// </summary>
        internal static Boolean SetData(ConnectionInfo connInfo)
        {
            return SetData(connInfo, false);
        }

        /// <summary>
        /// Saves one interface and its related rows inside a single transaction and returns true on
        /// success. The secret fields of the object passed in are overwritten with their protected
        /// form, so the caller should not reuse that object as plain data afterwards. When
        /// interfacePropsOnly is true, the login row is not written, and an existing disabled
        /// interface is left untouched.
        /// </summary>
        internal static Boolean SetData(ConnectionInfo connInfo, Boolean interfacePropsOnly)
        {
            lock (connInfoAdaptor)
            {
                try
                {
                    InitConnection();
                    if (interfacePropsOnly)
                    {
                        bool recordExists;
                        // The existence check runs before any write. If the interface is already
                        // stored and the incoming object marks it disabled, the method returns
                        // true without writing or committing anything.
                        recordExists = connInfoAdaptor.GetByPK(connInfo.DeviceId, connInfo.MacAddress, connInfo.IpAddress).Count > 0;
                        if (recordExists && !connInfo.EnableNetwork) // if we must catch in DB we disabled interface from NetworkDevice class
                            return true; //we don't need save param from incorrect parameters, because us DB has correct data
                        if (recordExists)
                        {
                            //we must apply  all changes except Interface Enable/Disable flag
                            ConnectionInfo connInfoTmp = GetNICByPK(connInfo.DeviceId, connInfo.MacAddress, connInfo.IpAddress);
                            if (connInfoTmp != null)
                            {
                                connInfo = connInfoTmp;
                                connInfo.EnableNetwork = true;
                            }
                        }
                    }
                    // ClearPrimaryByDevID is called only for an enabled interface; a disabled
                    // interface is saved without it.
                    if (connInfo.EnableNetwork) //don't remove interface %)
                        connInfoAdaptor.ClearPrimaryByDevID(connInfo.DeviceId);
                    // All four existence checks run before any insert, so each later branch
                    // decides between update and insert from the state before this save.
                    DataSet.DEV_CONNECTIONDataTable connInfoTable = connInfoAdaptor.GetByPK(connInfo.DeviceId, connInfo.MacAddress, connInfo.IpAddress);
                    DataSet.DEV_CONNECTION_PARAMSDataTable connParamsTable = connParamsAdaptor.GetByPK(connInfo.DeviceId, connInfo.MacAddress, connInfo.IpAddress);
                    DataSet.DEV_CONNECTION_KMWSDLDataTable connKMWsdlTable = connKmwsdlAdaptor.GetByPK(connInfo.DeviceId, connInfo.MacAddress, connInfo.IpAddress);
                    DataSet.DEV_CONNECTION_LOGINDataTable connLoginTable = connLoginAdaptor.GetByPk(connInfo.DeviceId);
                    if (connInfoTable.Count > 0)
                    {
                        // Update takes the key columns last, while Insert below takes them first.
                        // The argument order of each generated method has to be kept as it is.
                        connInfoAdaptor.Update(connInfo.HostName, connInfo.SysLocation, connInfo.NicFirmware, 
                                                connInfo.EnableNetwork ? 1 : 0, connInfo.ModelName, connInfo.Domain,
                                                connInfo.DeviceId, connInfo.MacAddress, connInfo.IpAddress);
                    }
                    else
                    {
                        connInfoAdaptor.Insert(
                                                connInfo.DeviceId,
                                                connInfo.MacAddress,
                                                connInfo.HostName,
                                                connInfo.SysLocation,
                                                connInfo.NicFirmware,
                                                connInfo.IpAddress,
                                                connInfo.EnableNetwork ? 1 : 0,
                                                connInfo.ModelName,
                                                connInfo.Domain);
                    } //save params
                    try
                    {
                        // Protection happens in place on connInfo.Settings. If protecting fails,
                        // an empty string is stored instead, so a save can succeed while losing a
                        // secret.
                        connInfo.Settings.WriteCommunity = ProtectionService.Instance.StringProtector.Protect(connInfo.Settings.WriteCommunity);
                    }
                    catch (Exception)
                    {
                        connInfo.Settings.WriteCommunity = String.Empty;
                    }
                    // The length is taken after protection, so it is the length of the protected
                    // text, and 0 when protection failed and the field was set to empty.
                    logger.DebugFormat("DeviceConnection.SetData.connInf.WriteCommunity.Lenght = {0}", 
                        LogProtector.Protect(connInfo.Settings.WriteCommunity.Length));
                    logger.DebugFormat("DeviceConnection.SetData.connInf.WriteCommunity = {0}", 
                        LogProtector.Protect(connInfo.Settings.WriteCommunity));
                    try
                    {
                        connInfo.Settings.V3Username = ProtectionService.Instance.StringProtector.Protect(connInfo.Settings.V3Username);
                    }
                    catch (Exception)
                    {
                        connInfo.Settings.V3Username = String.Empty;
                    }
                    logger.DebugFormat("DeviceConnection.SetData.connInf.V3Username.Lenght = {0}", 
                        LogProtector.Protect(connInfo.Settings.V3Username.Length));
                    logger.DebugFormat("DeviceConnection.SetData.connInf.V3Username = {0}", 
                        LogProtector.Protect(connInfo.Settings.V3Username));
                    try
                    {
                        connInfo.Settings.V3Password = ProtectionService.Instance.StringProtector.Protect(connInfo.Settings.V3Password);
                    }
                    catch (Exception)
                    {
                        connInfo.Settings.V3Password = String.Empty;
                    }
                    logger.DebugFormat("DeviceConnection.SetData.connInf.V3Password.Lenght = {0}", 
                        LogProtector.Protect(connInfo.Settings.V3Password.Length));
                    logger.DebugFormat("DeviceConnection.SetData.connInf.V3Password = {0}", 
                        LogProtector.Protect(connInfo.Settings.V3Password));
                    try
                    {
                        connInfo.Settings.CommandCenterPassword = ProtectionService.Instance.StringProtector.Protect(connInfo.Settings.CommandCenterPassword);
                    }
                    catch (Exception)
                    {
                        connInfo.Settings.CommandCenterPassword = String.Empty;
                    }
                    logger.DebugFormat("DeviceConnection.SetData.connInf.CommandCenterPassword.Lenght = {0}", 
                        LogProtector.Protect(connInfo.Settings.CommandCenterPassword.Length));
                    logger.DebugFormat("DeviceConnection.SetData.connInf.CommandCenterPassword = {0}", 
                        LogProtector.Protect(connInfo.Settings.CommandCenterPassword));
                    // The parameter row is matched by device, MAC and IP. Update passes the three
                    // key values last, while Insert places IpAddress near the end, after the
                    // SNMPv3 fields, following the generated methods' signatures.
                    if (connParamsTable.Count > 0)
                    {
                        connParamsAdaptor.Update(connInfo.Settings.TcpIpPort,
                                                    connInfo.Settings.SnmpTimeout,
                                                    connInfo.Settings.SnmpRetries,
                                                    connInfo.Settings.IsUseSnmpV3 ? 1 : 0,
                                                    connInfo.Settings.ReadCommunity,
                                                    connInfo.Settings.WriteCommunity,
                                                    connInfo.Settings.V3Username,
                                                    connInfo.Settings.V3Password,
                         connInfo.Settings.V3Authentication ? 1 : 0,
                                                    (int)connInfo.Settings.V3AuthenticationMethod,
                                                    connInfo.Settings.V3Encryption ? 1 : 0,
                                                    (int)connInfo.Settings.V3EncryptionType,
                                                    connInfo.Settings.CommandCenterPassword,
                                                    connInfo.DeviceId, connInfo.MacAddress, connInfo.IpAddress);
                    }
                    else
                    {
                        connParamsAdaptor.Insert(connInfo.DeviceId,
                                                    connInfo.MacAddress,
                                                    connInfo.Settings.TcpIpPort,
                                                    connInfo.Settings.SnmpTimeout,
                                                    connInfo.Settings.SnmpRetries,
                                                    connInfo.Settings.IsUseSnmpV3 ? 1 : 0,
                                                    connInfo.Settings.ReadCommunity,
                                                    connInfo.Settings.WriteCommunity,
                                                    connInfo.Settings.V3Username,
                                                    connInfo.Settings.V3Password,
                                                    connInfo.Settings.V3Authentication ? 1 : 0,
                                                    (int)connInfo.Settings.V3AuthenticationMethod,
                                                    connInfo.Settings.V3Encryption ? 1 : 0,
                                                    (int)connInfo.Settings.V3EncryptionType,
                                                    connInfo.IpAddress,
                                                    connInfo.Settings.CommandCenterPassword
                                                    );
                    }
                    //save params
                    if (connKMWsdlTable.Count > 0)
                    {
                        // The web-service row follows the same update-or-insert rule. Insert takes
                        // the three key values first, while Update takes them last.
                        connKmwsdlAdaptor.Update(connInfo.Wsdl.UseWSDL ? 1 : 0,
                                                    connInfo.Wsdl.WsdlPort,
                                                    connInfo.Wsdl.WsdlTimeout,
                                                    connInfo.Wsdl.UseSSL ? 1 : 0,
                                                    connInfo.DeviceId, connInfo.MacAddress, connInfo.IpAddress);
                    }
                    else
                    {
                        connKmwsdlAdaptor.Insert(
                                                    connInfo.DeviceId,
                                                    connInfo.MacAddress,
                                                    connInfo.IpAddress,
                                                    connInfo.Wsdl.UseWSDL ? 1 : 0,
                                                    connInfo.Wsdl.WsdlPort,
                                                    connInfo.Wsdl.WsdlTimeout,
                                                    connInfo.Wsdl.UseSSL ? 1 : 0);
                    }
                    // Only a full save writes the login row. Because that row is keyed by device
                    // ID, a full save of any one interface replaces the login data for all
                    // interfaces of the device.
                    if (!interfacePropsOnly)
                    {
                        //save login
                        try
                        {
                            connInfo.Login.UserAccessLogin = ProtectionService.Instance.StringProtector.Protect(connInfo.Login.UserAccessLogin);
                        }
                        catch (Exception)
                        {
                            connInfo.Login.UserAccessLogin = String.Empty;
                        }
                        logger.DebugFormat("DeviceConnection.SetData.connInf.UserAccessLogin.Lenght = {0}", 
                            LogProtector.Protect(connInfo.Login.UserAccessLogin.Length));
                        logger.DebugFormat("DeviceConnection.SetData.connInf.UserAccessLogin = {0}", 
                            LogProtector.Protect(connInfo.Login.UserAccessLogin));
                        try
                        {
                            connInfo.Login.UserAccessPassword = ProtectionService.Instance.StringProtector.Protect(connInfo.Login.UserAccessPassword);
                        }
                        catch (Exception)
                        {
                            connInfo.Login.UserAccessPassword = String.Empty;
                        }
                        logger.DebugFormat("DeviceConnection.SetData.connInf.UserAccessPassword.Lenght = {0}", 
                            LogProtector.Protect(connInfo.Login.UserAccessPassword.Length));
                        logger.DebugFormat("DeviceConnection.SetData.connInf.UserAccessPassword = {0}", 
                            LogProtector.Protect(connInfo.Login.UserAccessPassword));
                        try
                        {
                            // The administrator code and the accounting password use the password
                            // protector, while the other login fields use the string protector.
                            // This matches the protectors GetConnInfoByRow uses to decode them.
                            connInfo.Login.AccountingAdministratorCode = ProtectionService.Instance.PasswordProtector.Protect(connInfo.Login.AccountingAdministratorCode);
                        }
                        catch (Exception)
                        {
                            connInfo.Login.AccountingAdministratorCode = String.Empty;
                        }
                        logger.DebugFormat("DeviceConnection.SetData.connInf.AccountingAdministratorCode.Lenght = {0}", 
                            LogProtector.Protect(connInfo.Login.AccountingAdministratorCode.Length));
                        logger.DebugFormat("DeviceConnection.SetData.connInf.AccountingAdministratorCode = {0}", 
                            LogProtector.Protect(connInfo.Login.AccountingAdministratorCode));
                        try
                        {
                            connInfo.Login.UserAccessLoginForAccounting = ProtectionService.Instance.StringProtector.Protect(connInfo.Login.UserAccessLoginForAccounting);
                        }
                        catch (Exception)
                        {
                            connInfo.Login.UserAccessLoginForAccounting = String.Empty;
                        }
                        logger.DebugFormat("DeviceConnection.SetData.connInf.UserAccessLoginForAccounting.Lenght = {0}", 
                            LogProtector.Protect(connInfo.Login.UserAccessLoginForAccounting.Length));
                        logger.DebugFormat("DeviceConnection.SetData.connInf.UserAccessLoginForAccounting = {0}", 
                            LogProtector.Protect(connInfo.Login.UserAccessLoginForAccounting));
                        try
                        {
                            connInfo.Login.UserAccessPasswordForAccounting = ProtectionService.Instance.PasswordProtector.Protect(connInfo.Login.UserAccessPasswordForAccounting);
                        }
                        catch (Exception)
                        {
                            connInfo.Login.UserAccessPasswordForAccounting = String.Empty;
                        }
                        logger.DebugFormat("DeviceConnection.SetData.connInf.UserAccessPasswordForAccounting.Lenght = {0}", 
                            LogProtector.Protect(connInfo.Login.UserAccessPasswordForAccounting.Length));
                        logger.DebugFormat("DeviceConnection.SetData.connInf.UserAccessPasswordForAccounting = {0}", 
                            LogProtector.Protect(connInfo.Login.UserAccessPasswordForAccounting));
                        // The decision between update and insert uses connLoginTable, which was
                        // read before any write in this call.
                        if (connLoginTable.Count > 0)
                        {
                            connLoginAdaptor.Update(connInfo.Login.UserAccessLogin,
                                                    connInfo.Login.UserAccessPassword,
                                                    connInfo.Login.AccountingAdministratorCode,
                                                    (int)connInfo.Login.UserInformation,
                                                    (int)connInfo.Login.AuthenticateMode,
                                                    connInfo.Login.UserAccessLoginForAccounting,
                                                    connInfo.Login.UserAccessPasswordForAccounting,
                                                    connInfo.DeviceId);
                        }
                        else
                        {
                            connLoginAdaptor.Insert(connInfo.DeviceId,
                                                    connInfo.Login.UserAccessLogin,
                                                    connInfo.Login.UserAccessPassword,
                                                    connInfo.Login.AccountingAdministratorCode,
                                                    (int)connInfo.Login.UserInformation,
                                                    (int)connInfo.Login.AuthenticateMode,
                                                    connInfo.Login.UserAccessLoginForAccounting,
                                                    connInfo.Login.UserAccessPasswordForAccounting
                                                    );
                        }
                    }
                    // Every adapter's commands share the transaction from InitConnection, so this
                    // single commit covers all the updates and inserts above. Any exception before
                    // this point skips the commit, and the method returns false.
                    connInfoAdaptor.Adapter.InsertCommand.Transaction.Commit();
                }
                catch (Exception exc)
                {
                    logger.Error("Fail to set connection. Reason:" + exc.Message, exc);
                    return false;
                }
                finally
                {
                    // Runs on every path, including the early return for a disabled interface, so
                    // the connection is always closed before the lock is released.
                    EndConnection();
                }
            }
            return true;
        }

        /// <summary>
        /// Deletes interface rows by device ID and IP address only, with no MAC. Failures are
        /// logged and not reported to the caller. Only the interface table is written here.
        /// </summary>
        internal static void RemoveNICByDeviceId(string deviceId, string ipAddress)
        {
            lock (connInfoAdaptor)
            {
                try
                {
                    InitConnection();
                    connInfoAdaptor.DeleteByID(deviceId, ipAddress);
                    // The commit goes through InsertCommand's transaction even though this is a
                    // delete; it is the same transaction object that the custom DeleteByID command
                    // was given.
                    connInfoAdaptor.Adapter.InsertCommand.Transaction.Commit();
                }
                catch (Exception e)
                {
                    logger.Error(e.Message, e);
                }
                finally
                {
                    EndConnection();
                }
            }
        }
        
        /// <summary>
        /// Deletes the device's login row, which all of its interfaces share. It locks on
        /// connInfoAdaptor like every other method, because the login adapter shares the same
        /// connection and transaction.
        /// </summary>
        internal static void RemoveLoginByDeviceId(string deviceId)
        {
            lock (connInfoAdaptor)
            {
                try
                {
                    InitConnection();
                    connLoginAdaptor.Delete(deviceId);
                    // DeleteCommand.Transaction is the same shared transaction that InitConnection
                    // bound to every command, so this commits the delete.
                    connLoginAdaptor.Adapter.DeleteCommand.Transaction.Commit();
                }
                catch (Exception e)
                {
                    logger.Error(e.Message, e);
                }
                finally
                {
                    EndConnection();
                }
            }
        }


        /// <summary>
        /// Returns the device ID stored for an IP address. It returns null when the query fails or
        /// its result cannot be cast to string.
        /// </summary>
        internal static string GetDeviceIDByIP(string ip)
        {
            lock (connInfoAdaptor)
            {
                try
                {
                    InitConnection();
                    // The return value is computed before the finally block runs, so EndConnection
                    // closes the connection only after the scalar has been read. A DBNull result
                    // cannot be cast to string; the resulting exception is caught and gives null.
                    return (string)connInfoAdaptor.GetDeviceIDByIP(ip);
                }
                catch (Exception e)
                {
                    logger.Error(e.Message, e);
                    return null;
                }
                finally
                {
                    EndConnection();
                }
            }


        }
    }
}
