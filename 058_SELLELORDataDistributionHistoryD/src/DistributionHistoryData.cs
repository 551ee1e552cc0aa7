/*
 * Keeps a rolling history of distribution results in an XML file under the application's Data
 * folder, capped at 1500 entries. Each changing operation loads the whole file into a list of
 * DistributionHistoryDataValue through GetDistributionHistoryDataFromFile, edits the list in
 * memory, and rewrites the whole file through AddDistributionHistoryDataToFile. Add, delete and
 * delete-all run under one static lock shared by every instance in the process, so their
 * read-edit-write cycles do not interleave with each other, while the plain list read takes no
 * lock. Errors are logged and turned into a false or null return for the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using log4net;

using SELLELOR.Data.DistributionHistoryData.ValueObject;

namespace SELLELOR.Data.DistributionHistoryData
{
    public class DistributionHistoryData
    {
        //---------------------------------------------------------
        // Constants, Readonly, Static
        //---------------------------------------------------------
        private static readonly object lockObject = new object();
        /// <summary>
        /// Dates are stored to the second in this layout, and the same format is used for parsing
        /// on read and for matching entries on delete, so two entries written within the same
        /// second compare equal.
        /// </summary>
        private const string sDateTimeFormat = "yyyyMMddHHmmss";
        /// <summary>
        /// Upper bound on stored entries; AddDistributionHistory drops entries from the front of
        /// the list, the oldest ones, to stay within it.
        /// </summary>
        private const int nMaxHistroryCount= 1500;

        /// <summary>
        /// Root element name; the reader never matches it, so only the per-entry tags below it
        /// matter when loading.
        /// </summary>
        private const string XML_TAG_DISTRIBUTIONHISTORYSETTINGS = "distributionhistorysettings";
        /// <summary>
        /// Wraps one history entry: its start tag creates a new value object and its end tag
        /// appends that object to the loaded list.
        /// </summary>
        private const string XML_TAG_DATA = "data";

        /// <summary>
        /// Child element names of each entry, written in this order by
        /// AddDistributionHistoryDataToFile; the reader matches them by name, so their order on
        /// read does not matter.
        /// </summary>
        private const string XML_TAG_RESULT = "result";
        private const string XML_TAG_REASON = "reason";
        private const string XML_TAG_MONITORINGFOLDERID = "monitoringfolderid";
        private const string XML_TAG_DISTRIBUTIONDATE = "distributiondate";
        private const string XML_TAG_FILENAME = "filename";
        private const string XML_TAG_USERNAME = "username";
        private const string XML_TAG_SOURCEMFP = "sourcemfp";
        private const string XML_TAG_DISTRIBUTIONCONDITIONID = "distributionconditionid";
        private const string XML_TAG_DESTINATION = "destination";
        private const string XML_TAG_INFORMATIONFILE = "informationfile";
        private const string XML_TAG_INFORMATIONFILENAME = "informationfilename";

        /// <summary>
        /// Texts compared against the result element on read, while the writer stores the enum
        /// member name from ToString.
        /// </summary>
        private const string sSuccess = "Sucess";
        private const string sFail = "Fail";
        private const string sDelete = "Delete";
        private const string sRecycleBin = "RecycleBin";


        //---------------------------------------------------------
        // Logger
        //---------------------------------------------------------

        internal static ILog logger = LogManager.GetLogger("SELLELOR.log");
 
        //---------------------------------------------------------
        // Attri
        //---------------------------------------------------------

        private string sDistributionHistoryDataFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Data\DistributionHistoryData.xml");

        //---------------------------------------------------------
        // Constructor, Destrutor
        //---------------------------------------------------------

        public DistributionHistoryData()
        {

        }

        //---------------------------------------------------------
        // Interface
        //---------------------------------------------------------

        /// <summary>
        /// Add distritribution history
        /// </summary>
        /// <param name="data">distritribution history value</param>
        /// <returns>bool</returns>
        public bool AddDistributionHistory(DistributionHistoryDataValue data)
        {
            logger.Debug("DistributionHistoryData AddDistributionHistory(): starting AddDistributionHistory");

            List<DistributionHistoryDataValue> olddata = null;

            try
            {
                // The read, trim, append and rewrite all happen under the lock so that two
                // concurrent adds cannot each load the same old list and overwrite one another's
                // entry.
                lock (lockObject)
                {
                    logger.Debug("DistributionHistoryData AddDistributionHistory(): lock object");

                    // A missing file is created empty because both the reader and the writer
                    // refuse a missing path; if the Data folder itself is missing, File.Create
                    // throws and the catch returns false.
                    if (!CheckFileExist(sDistributionHistoryDataFile))
                    {
                        FileStream fs;
                        fs = File.Create(sDistributionHistoryDataFile);
                        fs.Close();
                    }

                    // A null here also comes from an unreadable or malformed file. In that case
                    // the stored file is left untouched and the add fails.
                    olddata = GetDistributionHistoryDataFromFile(sDistributionHistoryDataFile);

                    // A null result paired with a zero-length file, such as one just created
                    // above, is taken as an empty history instead of an error.
                    if (olddata == null)
                    {
                        if (new FileInfo(sDistributionHistoryDataFile).Length != 0)
                        {
                            logger.Debug("DistributionHistoryData AddDistributionHistory(): failed GetDistributionHistoryDataFromFile()");

                            return false;
                        }
                        olddata = new List<DistributionHistoryDataValue>();
                    }
                    else if (olddata.Count == nMaxHistroryCount)
                    {
                        olddata.RemoveAt(0);
                    }
                    else if (olddata.Count > nMaxHistroryCount)
                    {
                        olddata.RemoveRange(0, olddata.Count - (nMaxHistroryCount - 1));
                    }

                    // New entries go to the end, so list order is insertion order and index 0
                    // holds the oldest remaining entry.
                    olddata.Add(data);

                    // The whole file is rewritten from the list, not appended to.
                    if (!AddDistributionHistoryDataToFile(olddata, sDistributionHistoryDataFile))
                    {
                        logger.Debug("DistributionHistoryData AddDistributionHistory(): failed AddDistributionHistoryDataToFile()");

                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("DistributionHistoryData AddDistributionHistory(): ex.Message:" + e.Message);
                return false;
            }

            // Reached only on success, after the lock has been released.
            logger.Debug("DistributionHistoryData AddDistributionHistory(): unlock object");

            return true;
        }

        /// <summary>
        /// Get distribution history list
        /// </summary>
        /// <returns>List type of DistributionHistoryDataValue</returns>
        public List<DistributionHistoryDataValue> GetDistributionHistoryList()
        {
            logger.Debug("DistributionHistoryData GetDistributionHistoryList(): starting GetDistributionHistoryList");

            // Callers get null both here and when the file cannot be parsed, but an empty list for
            // a file whose root holds no entries.
            if (!CheckFileExist(sDistributionHistoryDataFile))
            {
                logger.Debug("DistributionHistoryData GetDistributionHistoryList(): file is not existing:" + sDistributionHistoryDataFile);

                return null;
            }

            // This read takes no lock, so it can overlap a rewrite by one of the locked methods.
            List<DistributionHistoryDataValue> list = GetDistributionHistoryDataFromFile(sDistributionHistoryDataFile);

            return list;
        }

        /// <summary>
        /// Delete distribution history
        /// </summary>
        /// <param name="data">DistributionHistoryDataValue</param>
        /// <returns>bool</returns>
        public bool DeleteDistributionHistoryData(DistributionHistoryDataValue data)
        {
            logger.Debug("DistributionHistoryData DeleteDistributionHistoryData(): starting DeleteDistributionHistoryData");

            // The lock spans the existence check, the read and the rewrite so that no add can slip
            // in between loading and saving.
            lock (lockObject)
            {
                logger.Debug("DistributionHistoryData DeleteDistributionHistoryData(): lock object");

                if (!CheckFileExist(sDistributionHistoryDataFile))
                {
                    logger.Debug("DistributionHistoryData DeleteDistributionHistoryData(): file is not existing:" + sDistributionHistoryDataFile);

                    return false;
                }

                try
                {
                    List<DistributionHistoryDataValue> olddata;
                    // If the file cannot be parsed this is null, and the foreach below throws; the
                    // catch then returns false.
                    olddata = GetDistributionHistoryDataFromFile(sDistributionHistoryDataFile);

                    int nIndex = 0;
                    foreach (DistributionHistoryDataValue historydata in olddata)
                    {
                        // Entries are matched only by DistributionDate formatted to the second,
                        // and only the first match is removed; the other fields of data play no
                        // part.
                        if (historydata.DistributionDate.ToString(sDateTimeFormat) == data.DistributionDate.ToString(sDateTimeFormat))
                        {
                            // Returning right after RemoveAt means the foreach never advances over
                            // the changed list, which would throw on its next step.
                            olddata.RemoveAt(nIndex);

                            if (!AddDistributionHistoryDataToFile(olddata, sDistributionHistoryDataFile))
                            {
                                logger.Debug("DistributionHistoryData DeleteDistributionHistoryData(): failed AddDistributionHistoryDataToFile:");
                                return false;
                            }

                            logger.Debug("DistributionHistoryData DeleteDistributionHistoryData(): deleting monitoring folder setting from file:" + data.DistributionDate.ToString());

                            return true;
                        }
                        nIndex++;
                    }
                }
                catch (Exception e)
                {
                    logger.Error("DistributionHistoryData DeleteDistributionHistoryData(): ex.Message:" + e.Message);
                    return false;
                }
            }

            // Reached when no entry matched, so "not found" is reported as false just like a
            // failure.
            logger.Debug("DistributionHistoryData DeleteDistributionHistoryData(): unlock object");

            return false;
        }

        /// <summary>
        /// Delete all distribution history
        /// </summary>
        /// <returns>bool</returns>
        public bool DeleteAllDistributionHistoryData()
        {
            logger.Debug("DistributionHistoryData DeleteAllDistributionHistoryData(): starting DeleteAllDistributionHistoryData");

            lock (lockObject)
            {
                logger.Debug("DistributionHistoryData DeleteAllDistributionHistoryData(): lock object");

                // Unlike AddDistributionHistory, this does not create a missing file.
                if (!CheckFileExist(sDistributionHistoryDataFile))
                {
                    logger.Debug("DistributionHistoryData DeleteAllDistributionHistoryData(): file is not existing:" + sDistributionHistoryDataFile);

                    return false;
                }

                // Writing an empty list leaves a file holding only the root element, which later
                // loads as an empty list rather than null.
                List<DistributionHistoryDataValue> olddata = new List<DistributionHistoryDataValue>();

                if (!AddDistributionHistoryDataToFile(olddata, sDistributionHistoryDataFile))
                {
                    logger.Debug("DistributionHistoryData DeleteDistributionHistoryData(): failed AddDistributionHistoryDataToFile:");
                    return false;
                }

            }

            logger.Debug("DistributionHistoryData DeleteAllDistributionHistoryData(): unlock object");

            return true;
        }

        //---------------------------------------------------------
        // Imlementation
        //---------------------------------------------------------

        /// <summary>
        /// Get DistributionHistoryDataValue List type from DistributionHistoryData.xml file
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <returns>List type of the DistributionHistoryDataValue</returns>
        private List<DistributionHistoryDataValue> GetDistributionHistoryDataFromFile(string sFilePath)
        {
            // A missing file gives null here, which callers can tell apart from an empty list.
            if (!CheckFileExist(sFilePath))
            {
                logger.Debug("DistributionHistoryData GetDistirubutionHistoryDataFromFile(): not existing DistributionHistoryData.xml");
                return null;
            }

            List<DistributionHistoryDataValue> list = new List<DistributionHistoryDataValue>();

            XmlTextReader reader = null;
            string sTempDateTime;

            DistributionHistoryDataValue data = null;

            try
            {
                // The file is read as a forward-only stream of nodes; data holds the entry being
                // filled between its start and end tags.
                reader = new XmlTextReader(sFilePath);
                // A file containing a DTD makes Read throw, which the catch turns into a null
                // result.
                reader.DtdProcessing = DtdProcessing.Prohibit;

                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // Element names not listed here, including the root, fall through, so
                        // extra tags in the file are ignored.
                        switch (reader.LocalName)
                        {
                            case XML_TAG_DATA:
                                data = new DistributionHistoryDataValue();
                                break;
                            case XML_TAG_RESULT:
                                // ReadString returns the element's text; the default branch makes
                                // an empty or unmatched result text load as Success instead of
                                // failing the read.
                                switch (reader.ReadString())
                                {
                                    case sSuccess:
                                        data.Result = DistributionHistoryDataValue.SendingResult.Success;
                                        break;
                                    case sFail:
                                        data.Result = DistributionHistoryDataValue.SendingResult.Fail;
                                        break;
                                    case sDelete:
                                        data.Result = DistributionHistoryDataValue.SendingResult.Delete;
                                        break;
                                    case sRecycleBin:
                                        data.Result = DistributionHistoryDataValue.SendingResult.RecycleBin;
                                        break;
                                    default:
                                        data.Result = DistributionHistoryDataValue.SendingResult.Success;
                                        break;
                                }
                                break;
                            // A field tag met before any data element leaves data null, so the
                            // assignment throws and the whole load returns null.
                            case XML_TAG_REASON:
                                data.Reason = reader.ReadString();
                                break;
                            case XML_TAG_MONITORINGFOLDERID:
                                // int.Parse, ParseExact and bool.Parse throw on malformed text,
                                // and one bad field makes the whole method return null rather than
                                // skipping that entry.
                                data.MonitoringFolderID = int.Parse(reader.ReadString());
                                break;
                            case XML_TAG_DISTRIBUTIONDATE:
                                sTempDateTime = reader.ReadString();
                                // An empty date leaves DistributionDate at its default,
                                // DateTime.MinValue, instead of throwing.
                                if (sTempDateTime.Length == 0)
                                    break;

                                data.DistributionDate = 
                                    DateTime.ParseExact(sTempDateTime, DistributionHistoryData.sDateTimeFormat, null);

                                break;
                            case XML_TAG_FILENAME:
                                data.FileName = reader.ReadString();
                                break;
                            case XML_TAG_USERNAME:
                                data.UserName = reader.ReadString();
                                break;
                            case XML_TAG_SOURCEMFP:
                                data.SourceMFP = reader.ReadString();
                                break;
                            case XML_TAG_DISTRIBUTIONCONDITIONID:
                                data.DistributionConditionID = int.Parse(reader.ReadString());
                                break;
                            case XML_TAG_DESTINATION:
                                data.Destination = reader.ReadString();
                                break;
                            case XML_TAG_INFORMATIONFILE:
                                // bool.Parse accepts the "True" or "False" text that bool.ToString
                                // writes, ignoring case.
                                data.InformationFile = bool.Parse(reader.ReadString());
                                break;
                            case XML_TAG_INFORMATIONFILENAME:
                                data.InformationFileName = reader.ReadString();
                                break;
                        }
                    }
                    else if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        switch (reader.LocalName)
                        {
                            // Entries are added only at their closing tag, so the last object
                            // created is not kept unless its end tag is read.
                            case XML_TAG_DATA:
                                list.Add(data);
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("DistributionHistoryData GetDistirubutionHistoryDataFromFile(): ex.Message:" + e.Message);
                // Any entries already collected are discarded along with the failure.
                return null;
            }
            finally
            {
                reader.Close();
            }

            return list;
        }

        /// <summary>
        /// Add DistributionHistoryDataValue List to DistributionHistoryData.xml file
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="sFilePath"></param>
        /// <returns>true =success, fail = false</returns>
        private bool AddDistributionHistoryDataToFile(List<DistributionHistoryDataValue> dataList, string sFilePath)
        {
            // The writer never creates the file itself; AddDistributionHistory creates it
            // beforehand when it is missing.
            if (!CheckFileExist(sFilePath))
            {
                logger.Debug("DistributionHistoryData AddDistributionHistoryDataToFile(): not existing DistributionHistoryData.xml");
                return false;
            }

            XmlTextWriter writer = null;

            try
            {
                // Opening the writer on the path truncates the existing file, so the stored
                // history is replaced entirely by dataList.
                writer = new XmlTextWriter(sFilePath, System.Text.Encoding.UTF8);
                writer.Formatting = Formatting.Indented;

                writer.WriteStartDocument();
                writer.WriteStartElement(XML_TAG_DISTRIBUTIONHISTORYSETTINGS);

                foreach (DistributionHistoryDataValue data in dataList)
                {
                    writer.WriteStartElement(XML_TAG_DATA);

                    // The enum member name is written, for example "Fail" or "RecycleBin".
                    writer.WriteElementString(XML_TAG_RESULT, data.Result.ToString());
                    // A null string property is written as an empty element and reads back as an
                    // empty string.
                    writer.WriteElementString(XML_TAG_REASON, data.Reason);
                    writer.WriteElementString(XML_TAG_MONITORINGFOLDERID, data.MonitoringFolderID.ToString());
                    // Same layout the reader parses with, so a date written here survives a reload
                    // to the second.
                    writer.WriteElementString(XML_TAG_DISTRIBUTIONDATE, data.DistributionDate.ToString(sDateTimeFormat));
                    writer.WriteElementString(XML_TAG_FILENAME, data.FileName);
                    writer.WriteElementString(XML_TAG_USERNAME, data.UserName);
                    writer.WriteElementString(XML_TAG_SOURCEMFP, data.SourceMFP);
                    writer.WriteElementString(XML_TAG_DISTRIBUTIONCONDITIONID, data.DistributionConditionID.ToString());
                    writer.WriteElementString(XML_TAG_DESTINATION, data.Destination);
                    writer.WriteElementString(XML_TAG_INFORMATIONFILE, data.InformationFile.ToString());
                    writer.WriteElementString(XML_TAG_INFORMATIONFILENAME, data.InformationFileName);

                    writer.WriteEndElement();
                }

                // Closing the writer in the finally block flushes the output to the file.
                writer.WriteEndElement();
            }
            catch (Exception e)
            {
                logger.Error("DistributionHistoryData AddDistributionHistoryDataToFile(): ex.Message:" + e.Message);
                return false;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Check setting file is exist or not
        /// </summary>
        /// <returns>true = exist, false = not exist</returns>
        private bool CheckFileExist(string sFilePath)
        {
            bool bRes = false;

            try
            {
                // File.Exists reports false rather than throwing for bad or inaccessible paths,
                // and any error caught here is also reported as the file not existing.
                bRes = File.Exists(sFilePath);
            }
            catch (Exception e)
            {
                logger.Error("DistributionHistoryData CheckFileExist(): ex.Message:" + e.Message);
                return false;
            }

            return bRes;
        }

    }
}
