/*
 * A static switch gates timestamped trace output. It starts off and is turned on either through
 * the property or by SetDbgFlag, which reads a value named Debug under a per-module key in the
 * local machine registry, and DbgOut writes nothing until it is on.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace SYRELIN.Core.KxLib
{
    public class DebugOut
    {
        private static bool m_bEnabled = false;

        public static bool EnableDebug
        {
            get { return m_bEnabled; }
            set { m_bEnabled = value; }
        }
        
        // Setup the debug state based upon a flag in the registry

        public static void SetDbgFlag(string sModule)
        {
            RegistryKey OurKey;

            OurKey = Registry.LocalMachine;

            // The key is opened read-only, and a missing key returns null, which leaves the flag
            // unchanged.
            OurKey = OurKey.OpenSubKey(String.Format("Software\\Jalrovik Mita\\{0}", sModule), false);

            if (OurKey != null)
            {
                if (OurKey.ValueCount > 0)
                {
                    object Value = OurKey.GetValue("Debug");
                    if (Value != null)
                    {
                        RegistryValueKind Kind = OurKey.GetValueKind("Debug");

                        // Only a DWORD equal to 1 turns output on, and nothing here ever turns it
                        // off.
                        if (Kind == RegistryValueKind.DWord)
                        {
                            if ((int)Value == 1)
                                m_bEnabled = true;
                        }
                    }
                    OurKey.Close();
                }
            }
        }

        // write a string to the debug device

        public static void DbgOut(string sFmt, params object[] parm)
        {
            try
            {
                if (!m_bEnabled)
                    return;

                // The time uses the 12-hour hour field and four fractional-second digits.
                String sTime = DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss:ffff");

                String sString = String.Format(sFmt, parm);

                Trace.Write(sTime + " " + sString);
            }
            catch (Exception ex)
            {
                ex.ToString();

                // A format string that does not match its arguments ends up here, and the raw
                // arguments and then the format are written without a timestamp.
                Trace.Write("DbgOut Exception:");

                for (int i = 0; i < parm.Length; i++)
                {
                    Trace.Write(parm[i].ToString());
                }
                Trace.Write(sFmt);
            }
        }
    }
}
