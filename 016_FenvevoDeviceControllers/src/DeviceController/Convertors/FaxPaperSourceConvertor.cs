/*
 * Translates the device's fax paper source cassette list into display strings and back. One shared
 * set of string constants is used, so a value survives a round trip. Vo2Ui maps each CASSETTE_TYPE
 * in the array to "Cassette 1" through "Cassette 8" or "None", and Ui2Vo parses those exact
 * strings back into an array. Initialize does nothing, so no state is kept between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Fenvevo.Core.Services.Soap.DeviceSettingManagement.FaxSettings;
using KmwsDeviceController = Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    /// <summary>
    /// Converts fax paper source cassettes between the device and the UI.
    /// </summary>
    internal class FaxPaperSourceConvertor : IPropertyConvertor
    {
        private static readonly ILog Log = LogManager.GetLogger("fenvevo.log");


        #region Fields

        /// <summary>
        /// Display strings shared by both directions; Ui2Vo matches them exactly and
        /// case-sensitively, so changing one changes what the UI must send back.
        /// </summary>
        private const string Cass1 = "Cassette 1";
        private const string Cass2 = "Cassette 2";
        private const string Cass3 = "Cassette 3";
        private const string Cass4 = "Cassette 4";
        private const string Cass5 = "Cassette 5";
        private const string Cass6 = "Cassette 6";
        private const string Cass7 = "Cassette 7";
        private const string Cass8 = "Cassette 8";
        private const string NONE = "None";

        #endregion

        /// <summary>
        /// Initializes the object.
        /// </summary>
        /// <param name="convertorData">Convertor information from the adapter definition file</param>
        public void Initialize(XmlNodeList convertorData, KmwsDeviceController.KmwsProperty torlelinProperty)
        {
        }

        /// <summary>
        /// Converts value from VO to UI type.
        /// </summary>
        /// <param name="value">A value from the vendor object.</param>
        /// <returns>A value in the UI requested type.</returns>
        public object Vo2Ui(object value)
        {
            // create the arraylist
            var valueEntry = new ArrayList();

            // A missing value is shown as a single "None" entry rather than an empty list.
            if (value == null)
            {
                Log.Debug("FaxPaperSource(): Returned Value == null!");
                valueEntry.Add(NONE);
                return valueEntry;
            }

            try
            {
                Log.Debug("FaxPaperSource Vo2UI.Initialize()");
                if (value != null)
                {
                    // The cast needs a CASSETTE_TYPE array; any other type throws
                    // InvalidCastException, which the catch below logs, leaving the list empty.
                    // Input order is kept, so CASSETTE_TYPE_2 then CASSETTE_TYPE_UNKNOWN gives
                    // "Cassette 2", "None".
                    foreach (CASSETTE_TYPE cass in (CASSETTE_TYPE[]) value)
                    {
                        // An enum value with no case here adds nothing, so the result can be
                        // shorter than the input.
                        switch (cass)
                        {
                            case CASSETTE_TYPE.CASSETTE_TYPE_1:
                                valueEntry.Add(Cass1);
                                break;
                            case CASSETTE_TYPE.CASSETTE_TYPE_2:
                                valueEntry.Add(Cass2);
                                break;
                            case CASSETTE_TYPE.CASSETTE_TYPE_3:
                                valueEntry.Add(Cass3);
                                break;
                            case CASSETTE_TYPE.CASSETTE_TYPE_4:
                                valueEntry.Add(Cass4);
                                break;
                            case CASSETTE_TYPE.CASSETTE_TYPE_5:
                                valueEntry.Add(Cass5);
                                break;
                            case CASSETTE_TYPE.CASSETTE_TYPE_6:
                                valueEntry.Add(Cass6);
                                break;
                            case CASSETTE_TYPE.CASSETTE_TYPE_7:
                                valueEntry.Add(Cass7);
                                break;
                            case CASSETTE_TYPE.CASSETTE_TYPE_8:
                                valueEntry.Add(Cass8);
                                break;
                            case CASSETTE_TYPE.CASSETTE_TYPE_UNKNOWN:
                                valueEntry.Add(NONE);
                                break;
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                Log.Error("FaxPaperSourceConvertor Vo2UI.Initialize(): Exception caught while converting FaxPaperSourceConvertor:", ex);
            }

            // Logs every collected entry at debug level, including a partial list left by an
            // exception.
            foreach (var list in valueEntry)
            {
                Log.Debug("FaxPaperSourceConvertor(): Get Cassette List: " + list);
            }

            return valueEntry;
        }

        /// <summary>
        /// Converts value from UI to VO type.
        /// </summary>
        /// <param name="value">Value from the UI.</param>
        /// <returns>An object with VO type.</returns>
        public object Ui2Vo(object value)
        {
            var numberEntry = new List<CASSETTE_TYPE>();

            IEnumerable entryList = value as IEnumerable;
            // A null or non-enumerable value yields a single CASSETTE_TYPE_UNKNOWN; this early
            // return hands back a List, while the normal path returns an array.
            if (entryList == null || entryList.Equals(0))
            {
                Log.Debug("FaxPaperSource(): Returned Value == null!");
                numberEntry.Add(CASSETTE_TYPE.CASSETTE_TYPE_UNKNOWN);
                return numberEntry;
            }

            try
            {
                if (value != null)
                {
                    Log.Debug("FaxPaperSource UI2Vo.Initialize()");
                    // Each element is cast to string; a non-string element throws
                    // InvalidCastException, caught below, keeping only the cassettes parsed before
                    // it.
                    foreach (string cass in entryList)
                    {
                        // Strings matching no constant are skipped, so "Cassette 3", "Tray",
                        // "None" becomes CASSETTE_TYPE_3, CASSETTE_TYPE_UNKNOWN.
                        switch (cass)
                        {
                            case Cass1:
                                numberEntry.Add(CASSETTE_TYPE.CASSETTE_TYPE_1);
                                break;
                            case Cass2:
                                numberEntry.Add(CASSETTE_TYPE.CASSETTE_TYPE_2);
                                break;
                            case Cass3:
                                numberEntry.Add(CASSETTE_TYPE.CASSETTE_TYPE_3);
                                break;
                            case Cass4:
                                numberEntry.Add(CASSETTE_TYPE.CASSETTE_TYPE_4);
                                break;
                            case Cass5:
                                numberEntry.Add(CASSETTE_TYPE.CASSETTE_TYPE_5);
                                break;
                            case Cass6:
                                numberEntry.Add(CASSETTE_TYPE.CASSETTE_TYPE_6);
                                break;
                            case Cass7:
                                numberEntry.Add(CASSETTE_TYPE.CASSETTE_TYPE_7);
                                break;
                            case Cass8:
                                numberEntry.Add(CASSETTE_TYPE.CASSETTE_TYPE_8);
                                break;
                            case NONE:
                                numberEntry.Add(CASSETTE_TYPE.CASSETTE_TYPE_UNKNOWN);
                                break;
                        }

                    }
                }
            }

            catch (Exception ex)
            {
                Log.Error("FaxPaperSourceConvertor UI2VO.Initialize(): Exception caught while converting FaxPaperSourceConvertor:", ex);
            }

            foreach (var cas in numberEntry)
            {
                Log.Debug("Cassette List contained:"+cas);
            }

            // An empty input list gives an empty array, not CASSETTE_TYPE_UNKNOWN.
            return numberEntry.ToArray();
        }
    }
}
