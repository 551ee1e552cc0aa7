/*
 * Holds one device's 3D display data as public mutable fields, with -1 or null marking unset
 * values, and formats part of it as text for logging. ToString writes the identifier and index
 * fields, then appends AlertString, which flattens the alert tables and status codes into a single
 * bracketed string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Fenvevo.Device.Applications.QuaroRen
{
    public sealed class Device3DData
    {
        public string sDeviceId = null;
        public int nVenderId = -1;
        public int nPrinterId = -1;
        public int nOptionFlag = -1;
        public ArrayList lstSubUnitNames = null;
        public string sDocProcessor = null;
        public string sDuplexer = null;

        public int nAlertIdx = 0;
        public int nAlertStringIdx = -1;
        public List<List<string>> lstAlertTables = null;

        public string sMotionID = null;
        public string sCameraID = null;
        public string sButtonID = null;

        public string sBlnTitleID = null;
        public string sBlnBodyID = null;
        public bool bNewModule = false;

        // support the alert status code.
        public List<string> lstStatusCode = null;

        // Support to load the 3D data resource.
        public string sModelName = null;
        public int nColorSet = 0;
        public float fDistance = -1;
        public string sImgFullPath = null;

        public int hWnd3D = 0; // Handle of the 3D engine object.

        /// <summary>
        /// With tables [[a, b], [c]] and codes [x, y] this yields "Alerts Count = 2, Alerts = {[a,
        /// b, ][c, ]StatusCode = [x][y]}"; every item, including the last, is followed by ", ", and
        /// no separator comes before StatusCode.
        /// </summary>
        public string AlertString
        {
            get
            {
                StringBuilder strbuf = new StringBuilder();
                // When lstAlertTables is null, status codes are not written at all, even if
                // lstStatusCode has entries.
                if (lstAlertTables == null)
                {
                    strbuf.Append("Alerts = null");
                }
                else
                {
                    strbuf.Append("Alerts Count = ").Append(lstAlertTables.Count).Append(", Alerts = {");
                    for (int i = 0; i < lstAlertTables.Count; i++)
                    {
                        strbuf.Append("[");
                        // Each inner table must be non-null, otherwise reading its Count throws a
                        // NullReferenceException.
                        for (int j = 0; j < lstAlertTables[i].Count; j++)
                        {
                            strbuf.Append(lstAlertTables[i][j]).Append(", ");
                        }
                        strbuf.Append("]");
                    }

                    // An empty status list is reported the same way as a null one, and either
                    // branch closes the brace opened before the alerts.
                    if (lstStatusCode == null || lstStatusCode.Count <= 0)
                    {
                        strbuf.Append("StatusCode = null");
                        strbuf.Append("}");
                    }
                    else
                    {
                        strbuf.Append("StatusCode = ");
                        for (int i = 0; i < lstStatusCode.Count; i++)
                        {
                            strbuf.Append("[");
                            strbuf.Append(lstStatusCode[i]);
                            strbuf.Append("]");
                        }
                        strbuf.Append("}");
                    }
                }

                return strbuf.ToString();
            }
        }

        /// <summary>
        /// Only the identifiers and alert indices appear here; the model, color, distance, image
        /// path and UI ID fields are left out.
        /// </summary>
        public override string ToString()
        {
            StringBuilder strbuf = new StringBuilder();
            strbuf.Append("DeviceId = ").Append(sDeviceId);
            strbuf.Append(", VenderId = ").Append(nVenderId);
            strbuf.Append(", PrinterId = ").Append(nPrinterId);
            strbuf.Append(", OptionFlag = ").Append(nOptionFlag);
            strbuf.Append(", AlertIdx = ").Append(nAlertIdx);
            strbuf.Append(", AlertStringIdx = ").Append(nAlertStringIdx);
            strbuf.Append(", ").Append(AlertString);
            
            return strbuf.ToString();
        }
    }
}
