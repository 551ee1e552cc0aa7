/*
 * Provides a file-existence check for the settings classes that logs any exception and answers
 * false instead of letting it propagate.
 */
using System;
using System.IO;

namespace SELLELOR.Data.EnvironmentData
{
    class CommonMethods
    {
        internal static log4net.ILog logger = log4net.LogManager.GetLogger("SELLELOR.log");

        #region METHOD: CheckFileExist
        /// <summary>
        /// Any exception from the check is logged and reported as false, the same answer as a
        /// missing file.
        /// </summary>
        public static bool CheckFileExist(string sFilePath)
        {
            bool bExist = false;
            
            try
            {
                bExist = File.Exists(sFilePath);
            } //END: try
            catch (Exception ex)
            {
                logger.Error("EnvironmentData CheckFileExist(): ex.Message:" + ex.Message);
                return false;
            } //END: catch

            return bExist;
        }
        #endregion

    } //END: class
}
