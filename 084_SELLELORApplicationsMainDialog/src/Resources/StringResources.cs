using System.Globalization;
using System.Resources;

namespace SELLELOR.Applications.MainDialog.Resources
{
    /// <summary>
    /// The main window's strings (StringResources.resx beside this file), read by key through
    /// MainList.resmgr or by name here.
    /// </summary>
    internal static class StringResources
    {
        internal static ResourceManager ResourceManager
        {
            get { return SELLELOR.Applications.MainDialog.GUI.MainList.resmgr; }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>The file dialog filter of the address import: csv and text files.</summary>
        internal static string CSV_FILE_FILTER
        {
            get { return ResourceManager.GetString("CSV_FILE_FILTER", Culture); }
        }
    }
}
