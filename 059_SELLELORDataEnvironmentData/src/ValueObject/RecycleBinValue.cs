/*
 * Holds four recycle-bin settings as plain get/set properties over private fields; nothing checks
 * or links them, so a new instance has a null folder path, a size of zero and both flags false
 * until a caller sets them.
 */
namespace SELLELOR.Data.EnvironmentData.ValueObject
{
    /// <summary>
    /// The recycle-bin settings in Data\RecycleBinSettings.xml.
    /// </summary>
    public class RecycleBinValue
    {
        private string sFolderPath;
        private int iCapacitySize;
        private bool bKeepDeletedFile;
        private bool bCapacity;

        public RecycleBinValue()
        {
        }

        /// <summary>
        /// The path is stored exactly as given, with no check that it exists or is well formed.
        /// </summary>
        public string FolderPath
        {
            get { return sFolderPath; }
            set { sFolderPath = value; }
        }

        /// <summary>
        /// Size limit in megabytes, in force when Capacity is set.
        /// </summary>
        public int CapacitySize
        {
            get { return iCapacitySize; }
            set { iCapacitySize = value; }
        }

        public bool KeepDeletedFile
        {
            get { return bKeepDeletedFile; }
            set { bKeepDeletedFile = value; }
        }

        public bool Capacity
        {
            get { return bCapacity; }
            set { bCapacity = value; }
        }
    }
}
