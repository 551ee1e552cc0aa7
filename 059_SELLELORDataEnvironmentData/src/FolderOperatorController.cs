/*
 * Two independent folder operations that share only the logger. GetShareName asks the Win32
 * NetShareEnum API for the local machine's shares at level 2. It walks the returned SHARE_INFO_2
 * array and matches paths while ignoring case and trailing backslashes, and it always frees the
 * native buffer. DeleteRecyclebinFiles rereads the recycle-bin setting, then empties that folder
 * while keeping the folder itself. Neither method throws: failures are logged and reported as null
 * or false.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using SELLELOR.Data.EnvironmentData;
using SELLELOR.Data.EnvironmentData.ValueObject;

namespace SELLELOR.Data.FolderOperator
{
    /// <summary>
    /// Operations on the folders of the settings: the share that publishes a local folder, and
    /// emptying the recycle-bin folder.
    /// </summary>
    public class FolderOperatorController
    {
        internal static log4net.ILog logger = log4net.LogManager.GetLogger("SELLELOR.log");

        /// <summary>
        /// A value of -1 asks NetShareEnum to return every entry in one buffer, so the resume
        /// handle is never used to fetch more.
        /// </summary>
        private const int MAX_PREFERRED_LENGTH = -1;
        /// <summary>
        /// Any return value other than this one is treated as failure, and GetShareName then
        /// returns null.
        /// </summary>
        private const int NERR_Success = 0;

        /// <summary>
        /// The field order and the Unicode char set must match the native SHARE_INFO_2 layout,
        /// because PtrToStructure reads each entry by position.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SHARE_INFO_2
        {
            public string shi2_netname;
            public uint shi2_type;
            public string shi2_remark;
            public uint shi2_permissions;
            public uint shi2_max_uses;
            public uint shi2_current_uses;
            public string shi2_path;
            public string shi2_passwd;
        }

        [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
        private static extern int NetShareEnum(string servername, int level, out IntPtr bufptr, int prefmaxlen, out int entriesread, out int totalentries, ref int resume_handle);

        [DllImport("netapi32.dll")]
        private static extern int NetApiBufferFree(IntPtr buffer);

        public FolderOperatorController()
        {
        }

        /// <summary>
        /// Returns the name of the share of this machine whose path is sFolderPath, or null when
        /// the folder is not shared or the shares cannot be listed.
        /// </summary>
        public string GetShareName(string sFolderPath)
        {
            IntPtr buffer = IntPtr.Zero;
            try
            {
                int entriesRead, totalEntries, resume = 0;
                // A null server name means the local machine, and level 2 selects SHARE_INFO_2
                // entries that include the path.
                if (NetShareEnum(null, 2, out buffer, MAX_PREFERRED_LENGTH, out entriesRead, out totalEntries, ref resume) != NERR_Success)
                {
                    return null;
                }

                // Trailing backslashes are stripped on both sides, so "C:\Scan\" matches a share
                // path of "C:\Scan". No other normalisation is done. A null sFolderPath throws
                // here, and the catch block logs it and returns null.
                string sPath = sFolderPath.TrimEnd('\\');
                int size = Marshal.SizeOf(typeof(SHARE_INFO_2));
                for (int i = 0; i < entriesRead; i++)
                {
                    // Entry i lies at buffer + i * size. Doing the arithmetic through ToInt64
                    // keeps the address whole on 64-bit processes.
                    SHARE_INFO_2 info = (SHARE_INFO_2)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + i * size), typeof(SHARE_INFO_2));
                    // Entries without a path are skipped. When two shares publish the same folder,
                    // the first one listed wins.
                    if (info.shi2_path != null && string.Compare(info.shi2_path.TrimEnd('\\'), sPath, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return info.shi2_netname;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("FolderOperatorController GetShareName(): ex.Message:" + ex.Message);
            }
            finally
            {
                // The finally block also runs after the return inside the loop, so the buffer is
                // freed on every path. It stays Zero if NetShareEnum allocated nothing.
                if (buffer != IntPtr.Zero)
                {
                    NetApiBufferFree(buffer);
                }
            }
            return null;
        }

        /// <summary>
        /// Deletes every file and subfolder in the recycle-bin folder of the settings. Returns
        /// false when no folder is set or a deletion fails.
        /// </summary>
        public bool DeleteRecyclebinFiles()
        {
            try
            {
                // The setting is read anew on every call, so changes take effect without
                // recreating this object.
                RecycleBinValue recycleBinValue = new RecycleBinSettings().GetRecycleBinSettings();
                // A missing setting, an empty path and a nonexistent folder all return false, the
                // same result as a failed deletion. Only the log level (Debug versus Error) tells
                // these cases apart.
                if (recycleBinValue == null || string.IsNullOrEmpty(recycleBinValue.FolderPath) || !Directory.Exists(recycleBinValue.FolderPath))
                {
                    logger.Debug("FolderOperatorController DeleteRecyclebinFiles(): recycle bin folder is not set or not existing");
                    return false;
                }

                DirectoryInfo di = new DirectoryInfo(recycleBinValue.FolderPath);
                // Only files directly in the folder are deleted here, and subfolders go next with
                // recursive Delete(true). The first failure, such as a read-only file, stops the
                // loop, and items already deleted stay deleted.
                foreach (FileInfo file in di.GetFiles())
                {
                    file.Delete();
                }
                foreach (DirectoryInfo dir in di.GetDirectories())
                {
                    dir.Delete(true);
                }
            }
            catch (Exception ex)
            {
                logger.Error("FolderOperatorController DeleteRecyclebinFiles(): ex.Message:" + ex.Message);
                return false;
            }
            return true;
        }
    }
}
