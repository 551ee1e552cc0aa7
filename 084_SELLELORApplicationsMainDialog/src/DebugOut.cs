/*
 * A static debug switch: SetDbgFlag can turn it on from the registry, and DbgOut writes
 * timestamped, formatted messages to Trace only while it is on.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace SELLELOR.Applications.MainDialog
{
    public class DebugOut
    {
        #region property

        private static bool m_bEnabled = false;
        public static bool EnableDebug
        {
            get
            {
                return m_bEnabled;
            }
            set
            {
                m_bEnabled = value;
            }
        }

        #endregion

        #region method

        public static void SetDbgFlag(string sModule)
        {
            // Reads the DWORD value Debug read-only from a per-module key under HKLM\Software.
            // Only the value 1 enables output, and nothing here turns it off, so a missing key
            // leaves the current setting.
            RegistryKey key = Registry.LocalMachine;
            key = key.OpenSubKey(String.Format("Software\\Jalrovik Caldaza\\{0}", sModule), false);

            if (key != null && key.ValueCount > 0)
            {
                object objValue = key.GetValue("Debug");
                if (objValue != null)
                {
                    RegistryValueKind valueKind = key.GetValueKind("Debug");
                    if (valueKind == RegistryValueKind.DWord)
                    {
                        if ((Int32)objValue == 1)
                        {
                            DebugOut.m_bEnabled = true;
                        }
                    }
                }
                key.Close();
            }
        }

        public static void DbgOut(string sFmt, params object[] parm)
        {
            try
            {
                if (m_bEnabled == false)
                    return;

                // hh is the 12-hour clock with no AM/PM marker. Trace.Write adds no line break, so
                // messages run together unless the format ends with a newline.
                string sTodaysDate = System.DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss:ffff");
                string sMessage = String.Format(sFmt, parm);

                Trace.Write(sTodaysDate + " " + sMessage);
            }
            catch (Exception)
            {
                // If formatting fails, the raw arguments and then the format string are traced
                // without formatting.
                Trace.Write("DbgOut Exception:");
                for (Int32 i = 0; i < parm.Length; i++)
                {
                    Trace.Write(parm[i].ToString());
                }
                Trace.Write(sFmt);
            }
        }
        #endregion
    }
}
