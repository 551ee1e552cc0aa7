/*
 * Keeps a list of device settings in an XML file under the application base directory and lets
 * callers add, read, update and delete entries. Every change reads the whole file into a list
 * through GetDeviceInfoListFromFile, edits that list in memory, and rewrites the entire file
 * through AddDeviceInfoDataToFile. The file therefore always holds one complete list. The writing
 * methods take a static lock shared by all instances, which serializes them within the process.
 * Passwords are protected on write and unprotected on read, and plain-text values are accepted as
 * they are.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using Fenvevo.Core.Security.Protection;

namespace SELLELOR.Data.DeviceInfoData
{
    using SELLELOR.Data.DeviceInfoData.ValueObject;

    /// <summary>
    /// The class keeping Device Infermations
    /// </summary>
    public class DeviceInfoData
    {

        #region member field
        /// <summary>
        /// Static, so every DeviceInfoData instance shares it. The four writing methods take it so
        /// that their read-modify-write cycles on the one file do not interleave inside this
        /// process.
        /// </summary>
        private static readonly object lockObject = new object();

        #region tag
        /// <summary>
        /// Element names used by both the reader and the writer. Changing one changes the file
        /// format, and files written with the old name will no longer fill the matching property.
        /// </summary>
        private const string XML_TAG_DEVICEINFO = "deviceinfo";
        private const string XML_TAG_DATA = "data";
        private const string XML_TAG_IPADDRESS = "ipaddress";
        private const string XML_TAG_HOSTNAME = "hostname";
        private const string XML_TAG_MODELNAME = "modelname";
        private const string XML_TAG_MACADDRESS = "macpaddress";
        private const string XML_TAG_SERIALNUMBER = "serialnumber";
        private const string XML_TAG_COMMUNICATION = "communication";
        private const string XML_TAG_USERNAME = "username";
        private const string XML_TAG_PASSWORD = "text";
        private const string XML_TAG_AUTHTYPE = "authtype";
        private const string XML_TAG_SUPPORTTYPE = "supporttype";


        /// <summary>
        /// Text values of the authtype element. They equal the AUTHENTICATION_TYPE member names,
        /// because the writer stores authtype.ToString() and the reader matches these strings to
        /// get the member back.
        /// </summary>
        private const string sAuthTypeOff = "Off";
        private const string sAuthTypeLocal = "Local";
        private const string sAuthTypeNetwork = "Network";

        /// <summary>
        /// Text values of the supporttype element, matched on read. They equal the SUPPORT_TYPE
        /// member names that the writer emits with ToString(), so None, HP, HPNotInstall and SE
        /// each survive a round trip unchanged.
        /// </summary>
        private const string sSupportTypeNone = "None";
        private const string sSupportTypeHyPAS = "HP";
        private const string sSupportTypeHyPASInst = "HPNotInstall";
        private const string sSupportTypeSheetExt = "SE";



        #endregion
        /// <summary>
        /// Relative to the application base directory. If the Data folder does not exist, creating
        /// the file in AddDeviceInfo throws, and the catch there returns false.
        /// </summary>
        private string sFileName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Data\DeviceInfoData.xml");

        internal static log4net.ILog logger =
                       log4net.LogManager.GetLogger("SELLELOR.log");
        #endregion

        #region constructor

        public DeviceInfoData()
        {
            logger.Debug("DeviceInfoData: starting DeviceInfoData");
        }
        #endregion


        #region public distribute_method


        /// <summary>
        /// Add device information to XML
        /// </summary>
        /// <param name="data" > The class including device information
        /// <returns> true : successfully added
        ///           false: failed to add
        /// </returns>
        public bool AddDeviceInfo(DeviceSettingsValue data)
        {
            logger.Debug("DeviceInfoData AddDeviceInfo(): starting AddDeviceInfo");
            lock (lockObject)
            {
                logger.Debug("DeviceInfoData AddDeviceInfo(): lock object");
                try
                {
                    // A missing file is created empty first, because AddDeviceInfoDataToFile
                    // refuses to write to a path that does not exist.
                    if (CheckFileExist(sFileName) == false)
                    {
                        FileStream fs = File.Create(sFileName);
                        fs.Close();
                    }

                    // An empty file has no root element, so parsing it fails and returns null,
                    // just as a damaged file does.
                    List<DeviceSettingsValue> datas = GetDeviceInfoListFromFile(sFileName);
                    if (datas == null)
                    {
                        // Length tells the two null cases apart. A zero-length file, such as one
                        // just created, starts a fresh list. A file with content that could not be
                        // read is left untouched, and the add fails rather than overwriting it
                        // with a one-entry list.
                        if (new FileInfo(sFileName).Length > 0)
                        {
                            logger.Error("DeviceInfoData AddDeviceInfo(): failed to read existing file:" + sFileName);
                            return false;
                        }
                        datas = new List<DeviceSettingsValue>();
                    }

                    //Rule:Products which have same MAC address or serial number are not existing in the file
                    foreach (DeviceSettingsValue setdata in datas)
                    {
                        // A match on either MAC address or serial number rejects the new entry.
                        // For example, a device with a new serial number but an existing MAC
                        // address is refused and returns false.
                        if ((setdata.MacAddress == data.MacAddress) ||
                            (setdata.SerialNumber == data.SerialNumber))
                        {
                            logger.Debug("DeviceInfoData AddDeviceInfo(): same device has set already:" +
                                              data.SerialNumber);
                            return false;
                        }
                    }

                    // The new device goes to the end of the list, so the file keeps entries in the
                    // order they were added.
                    datas.Add(data);

                    // The whole list, old entries plus the new one, replaces the file contents.
                    if (AddDeviceInfoDataToFile(datas, sFileName) == false)
                    {
                        logger.Debug("DeviceInfoData AddDeviceInfo(): failed AddDeviceInfoDataToFile():");
                        return false;
                    }


                }
                catch (Exception ex)
                {
                    logger.Error("DeviceInfoData AddDeviceInfo(): ex.Message:" + ex.Message);
                    return false;
                }
  
            }
            logger.Debug("DeviceInfoData AddDeviceInfo(): unlock object");
            return true;
        }

        /// <summary>
        /// Get device information from XML
        /// </summary>
        /// <returns>L List for saving device informaiton
        /// </returns>
        public List<DeviceSettingsValue> GetDeviceInfoList()
        {
            // Reads without taking lockObject. Returns null both when the file is missing and when
            // parsing fails, and an empty list when the file holds a root with no data entries.
            logger.Debug("DeviceInfoData GetDeviceInfoList(): starting GetDeviceInfoList");
            // in case of not existing file, this function is return null
            if (CheckFileExist(sFileName) == false)
            {
                logger.Debug("DeviceInfoData GetDeviceInfoList(): file is not existing:" + sFileName);
                return null;
            }

            List<DeviceSettingsValue> datas = GetDeviceInfoListFromFile(sFileName);

            return datas;

        }

        /// <summary>
        /// Update device information in XML
        /// </summary>
        /// <param name="data" > The class including device information
        /// <returns> true : successfully updated
        ///           false: failed to update
        /// </returns>
        public bool UpdateDeviceInfoData(DeviceSettingsValue data)
        {
            logger.Debug("DeviceInfoData UpdateDeviceInfoData(): starting UpdateDeviceInfoData");
            lock (lockObject)
            {
                logger.Debug("DeviceInfoData UpdateDeviceInfoData(): lock object");
                if (CheckFileExist(sFileName) == false)
                {
                    logger.Debug("DeviceInfoData UpdateDeviceInfoData(): file is not existing:" + sFileName);
                    return false;
                }

                try
                {
                    // If the read fails, datas is null and the foreach below throws, and the catch
                    // turns that into a false result.
                    List<DeviceSettingsValue> datas = GetDeviceInfoListFromFile(sFileName);

                    int iCnt = 0;
                    foreach (DeviceSettingsValue getdata in datas)
                    {
                        // Update needs both MAC address and serial number to match, unlike Add and
                        // Delete, which accept either. An entry matching on only one of them is
                        // not replaced, and the method ends with false.
                        if ((getdata.MacAddress == data.MacAddress) &&
                            (getdata.SerialNumber == data.SerialNumber))
                        {
                            // The replacement keeps the entry's position at iCnt. Because the list
                            // is changed inside the foreach, the method must return before the
                            // loop moves on, and both branches below do so.
                            datas.RemoveAt(iCnt);
                            datas.Insert(iCnt, data);

                            if (AddDeviceInfoDataToFile(datas, sFileName) == false)
                            {
                                logger.Debug("DeviceInfoData UpdateDeviceInfoData(): failed AddDeviceInfoDataToFile()" );
                                return false;
                            }
                            logger.Debug("DeviceInfoData UpdateDeviceInfoData(): updating device:" +
                                              data.SerialNumber);

                            return true;
                        }
                        iCnt++;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("DeviceInfoData UpdateDeviceInfoData(): ex.Message:" + ex.Message);
                    return false;
                }

            }
            logger.Debug("DeviceInfoData UpdateDeviceInfoData(): unlock object");
            // Reached when no entry matched both keys; nothing is written.
            return false;
        }

        /// <summary>
        /// Delete device from XML
        /// </summary>
        /// <param name="data" > The class including device informaiton
        /// <returns> true : successfully deleted
        ///           false: failed to delete
        /// </returns>
        public bool DeleteDeviceInfoData(DeviceSettingsValue data)
        {
            logger.Debug("DeviceInfoData DeleteDeviceInfoData(): starting DeleteDeviceInfoData");
            lock (lockObject)
            {
                logger.Debug("DeviceInfoData DeleteDeviceInfoData(): lock object");
                if (CheckFileExist(sFileName) == false)
                {
                    logger.Debug("DeviceInfoData GetDeviceInfoList(): file is not existing:" + sFileName);
                    return false;
                }

                try
                {
                    List<DeviceSettingsValue> datas = GetDeviceInfoListFromFile(sFileName);
                    int iCnt = 0;
                    foreach (DeviceSettingsValue deldata in datas)
                    {
                        // Removes the first entry sharing either the MAC address or the serial
                        // number. Only one entry is removed per call, and the method returns at
                        // once after changing the list inside the foreach.
                        if ((deldata.MacAddress == data.MacAddress) ||
                         (deldata.SerialNumber == data.SerialNumber))
                        {
                            datas.RemoveAt(iCnt);

                            if (AddDeviceInfoDataToFile(datas, sFileName) == false)
                            {
                                logger.Debug("DeviceInfoData DeleteDeviceInfoData(): failed AddDeviceInfoDataToFile():");
                                return false;
                            }
                            logger.Debug("DeviceInfoData DeleteDeviceInfoData(): deleting device from file:" +
                                              data.SerialNumber);

                            return true;
                        }
                        iCnt++;
                    }
                }

                catch (Exception ex)
                {
                    logger.Error("DeviceInfoData DeleteDeviceInfoData(): ex.Message:" + ex.Message);
                    return false;
                }

            }
            logger.Debug("DeviceInfoData DeleteDeviceInfoData(): unlock object");
            // When no entry matches, the file stays as it was and the method returns false.
            return false;

        }


        /// <summary>
        /// Overwrites an existing file with an empty root element. A missing file is not created,
        /// and the call returns false.
        /// </summary>
        public bool DeleteAllDeviceInfoData()
        {
            logger.Debug("DeviceInfoData DeleteAllDeviceInfoData(): starting DeleteAllDeviceInfoData");
            lock (lockObject)
            {
                logger.Debug("DeviceInfoData DeleteDeviceInfoData(): lock object");
                if (CheckFileExist(sFileName) == false)
                {
                    logger.Debug("DeviceInfoData DeleteAllDeviceInfoData(): file is not existing:" + sFileName);
                    return false;
                }

                List<DeviceSettingsValue> datas = new List<DeviceSettingsValue>();

                if (AddDeviceInfoDataToFile(datas, sFileName) == false)
                {
                    logger.Debug("DeviceInfoData DeleteAllDeviceInfoData(): failed AddDeviceInfoDataToFile()");
                    return false;
                }
               
            }

            logger.Debug("DeviceInfoData DeleteAllDeviceInfoData(): unlock object");
            return true;

        }


        #endregion

        #region private distribute_method

        /// <summary>
        /// Get device information from XML
        /// </summary>
        /// <returns>L List for saving device informaiton
        /// </returns>
        private List<DeviceSettingsValue> GetDeviceInfoListFromFile(string sFilePath)
        {
            // A missing file returns null, the same result as a parse failure, so callers cannot
            // tell the two apart from the return value.
            if (CheckFileExist(sFilePath) == false)
            {
                logger.Debug("DeviceInfoData GetDeviceInfoListFromFile(): not existing DeviceInfoData.xml");
                return null;
            }

            List<DeviceSettingsValue> dataList = new List<DeviceSettingsValue>();
            XmlTextReader reader = null;

            DeviceSettingsValue data = null;
            // One communication settings object is created before the loop and reused. Each
            // communication end tag assigns it to the current entry, so a value absent from a
            // later entry keeps the value read for an earlier one.
            DeviceSettingsValue.CommunicationSettings commu;
            commu = new DeviceSettingsValue.CommunicationSettings();
            try
            {
                reader = new XmlTextReader(sFilePath);
                // With XmlResolver set to null, the reader does not fetch external resources such
                // as DTDs referenced by the file.
                reader.XmlResolver = null;

                //
                // Parse the file node by node.
                //
                while (reader.Read())
                {

                    if (reader.NodeType == XmlNodeType.Element)
                    {

                        // Child elements assign into data, which is only created at a data start
                        // tag. A child appearing before any data element leaves data null, the
                        // assignment throws, and the catch returns null for the whole file.
                        switch (reader.LocalName)
                        {

                            case XML_TAG_DATA:
                                data = new DeviceSettingsValue();
                                break;

                            case XML_TAG_IPADDRESS:
                                // ReadString returns the element's text content, so an empty
                                // element gives an empty string.
                                data.IPAddress = reader.ReadString();
                                break;

                            case XML_TAG_HOSTNAME:
                                data.HostName = reader.ReadString();
                                break;

                            case XML_TAG_MODELNAME:
                                data.ModelName = reader.ReadString();
                                break;

                            case XML_TAG_MACADDRESS:
                                data.MacAddress = reader.ReadString();
                                break;

                            case XML_TAG_SERIALNUMBER:
                                data.SerialNumber = reader.ReadString();
                                break;


                            case XML_TAG_SUPPORTTYPE:


                                // A value matching none of the four constants leaves SupportType
                                // as it was on the new object.
                                switch (reader.ReadString())
                                {
                                    case sSupportTypeNone:
                                        data.SupportType = DeviceSettingsValue.SUPPORT_TYPE.None;
                                        break;
                                    case sSupportTypeHyPAS:
                                        data.SupportType = DeviceSettingsValue.SUPPORT_TYPE.HP;
                                        break;
                                    case sSupportTypeHyPASInst:
                                        data.SupportType = DeviceSettingsValue.SUPPORT_TYPE.HPNotInstall;
                                        break;

                                    case sSupportTypeSheetExt:
                                        data.SupportType = DeviceSettingsValue.SUPPORT_TYPE.SE;
                                        break;

                                }

                                break;

                            case XML_TAG_USERNAME:
                                commu.strUserName = reader.ReadString();
                                break;

                            case XML_TAG_PASSWORD:
                                commu.strPassword = reader.ReadString();
                                // The text is first kept as read, then replaced by its unprotected
                                // form when unprotecting succeeds.
                                try
                                {
                                    commu.strPassword = ProtectionService.Instance.PasswordProtector.Unprotect(commu.strPassword);
                                }
                                catch (ProtectionException)
                                {
                                    // a password kept as plain text reads as it is
                                }
                                break;

                            case XML_TAG_AUTHTYPE:
                                // An unrecognised value leaves authtype as it was on the shared
                                // commu object, which may still hold the value from an earlier
                                // entry.
                                switch (reader.ReadString())
                                {
                                    case sAuthTypeOff:
                                        commu.authtype = DeviceSettingsValue.AUTHENTICATION_TYPE.Off;
                                        break;
                                    case sAuthTypeLocal:
                                        commu.authtype = DeviceSettingsValue.AUTHENTICATION_TYPE.Local;
                                        break;
                                    case sAuthTypeNetwork:
                                        commu.authtype = DeviceSettingsValue.AUTHENTICATION_TYPE.Network;
                                        break;

                                }
                                break;


                        }


                    }
                    else if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        switch (reader.LocalName)
                        {
                            case XML_TAG_DATA:
                                // The entry is added only at its closing data tag, after all its
                                // children have been read. If the file ends inside an unclosed
                                // entry, the reader throws and the method returns null.
                                dataList.Add(data);
                                break;

                            case XML_TAG_COMMUNICATION:
                                // Attaches the communication settings read so far to the current
                                // entry. An entry without a communication element does not get
                                // CommunicationData set here.
                                data.CommunicationData = commu;
                                break;
                        }


                    }

                }

                return dataList;
            }

            catch (Exception e)
            {
                logger.Error("DeviceInfoData GetDeviceInfoListFromFile(): ex.Message:" + e.Message);
                return null;
            }

            finally
            {
                reader.Close();
            }
        }


        /// <summary>
        /// Add device information to XML
        /// <param name="dataList" > The list of DeviceSettingsValue class including device information
        /// <returns> true : successfully added
        ///           false: failed to add
        /// </returns>
        private bool AddDeviceInfoDataToFile(List<DeviceSettingsValue> dataList, string sFilePath)
        {
            // The file must already exist; AddDeviceInfo creates it first when needed.
            if (CheckFileExist(sFilePath) == false)
            {
                logger.Debug("DeviceInfoData AddDeviceInfoDataToFile(): not existing DeviceInfoData.xml");
                return false;

            }

            XmlTextWriter writer = null;

            try
            {
                // Opening the writer truncates the file, so the complete list must be passed in
                // every time. Passing an empty list leaves only the deviceinfo root.
                writer = new XmlTextWriter(sFilePath, Encoding.UTF8);
                writer.Formatting = System.Xml.Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement(XML_TAG_DEVICEINFO);

                foreach (DeviceSettingsValue data in dataList)
                {
                    writer.WriteStartElement(XML_TAG_DATA);
                    writer.WriteElementString(XML_TAG_IPADDRESS, data.IPAddress);
                    writer.WriteElementString(XML_TAG_HOSTNAME, data.HostName);
                    writer.WriteElementString(XML_TAG_MODELNAME, data.ModelName);
                    writer.WriteElementString(XML_TAG_MACADDRESS, data.MacAddress);
                    writer.WriteElementString(XML_TAG_SERIALNUMBER, data.SerialNumber);
                    // Enum values are written with ToString(), giving the member names that the
                    // reader's constants match.
                    writer.WriteElementString(XML_TAG_SUPPORTTYPE, data.SupportType.ToString());
                    writer.WriteStartElement(XML_TAG_COMMUNICATION);
                    writer.WriteElementString(XML_TAG_USERNAME, data.CommunicationData.strUserName);
                    // The password is always written in protected form, whatever form it was read
                    // in.
                    writer.WriteElementString(XML_TAG_PASSWORD, ProtectionService.Instance.PasswordProtector.Protect(data.CommunicationData.strPassword));
                    writer.WriteElementString(XML_TAG_AUTHTYPE, data.CommunicationData.authtype.ToString());
                    writer.WriteEndElement();
                    writer.WriteEndElement();

                }

                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            catch (Exception e)
            {
                logger.Error("DeviceInfoData AddDeviceInfoDataToFile(): ex.Message:" + e.Message);
                return false;
            }

            finally
            {
                // Close flushes and releases the file even when writing failed. After an exception
                // midway, the file may hold only part of the list.
                if (writer != null)
                {
                    writer.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Check whether the xml file exists.
        /// <param name="sFilePath" > The path of xml file
        /// <returns> true : existing
        ///           false: not existing or failed
        /// </returns>
        private bool CheckFileExist(string sFilePath)
        {
            // Any exception from the existence check counts as the file not existing.
            bool bFile = false;

            try
            {
                bFile = File.Exists(sFilePath);
            }
            catch (Exception ex)
            {
                logger.Error("DeviceInfoData CheckFileExist(): ex.Message:" + ex.Message);
                return false;
            }

            return bFile;
        }

        #endregion
    }
}
