/*
 * Checks password-protected user files through UserInformation. isValidICRFile first deserializes
 * the file. When a password is given, it then serializes the data again into a copy in an "ICR"
 * subfolder beside the source. The last argument of that call comes from the shared FileInfomation
 * model code. isInvalidICRFilePassword only reports whether deserializing returned the
 * password-failure result. CopyIcrFile makes the subfolder, grants the current user full control
 * over it, and overwrites any earlier copy.
 */
using ObjectConverter;
using ObjectConverter.User;
using System;
using System.Linq;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

using System.Windows.Forms;
namespace Fenvevo.Device.Applications.TcpSendData
{
    class ICR_Handler
    {
        public const string ConstantIcr = "ICR"; //!< ICR Keyword

        public static bool isValidICRFile(string password, string U917FilePath)
        {
            UserInformation userIcr = new UserInformation();
            HeaderInfo hInfo = new HeaderInfo();

            CONVERT_RESULT FileReturnResult = userIcr.deserialize(U917FilePath, ref hInfo, password, true);

            if (FileReturnResult != CONVERT_RESULT.DCONV_OK)
            {
                return false;
            }
            // An empty or null password passes after a successful read alone, and no copy is made.
            if (string.IsNullOrEmpty(password) && FileReturnResult == CONVERT_RESULT.DCONV_OK) return true;
            SerializeOption serializeOPtion = new SerializeOption();
            serializeOPtion.kcfg_header = KCFG_HEADER_SETTING.kcfgOutput;
            // Serialize then targets the copy, so the source path is never the file written.
            string newfilePath = CopyIcrFile(U917FilePath);
            // The last argument is true only when the shared ConvInfo_ModelCode appears in
            // ModelsWithPassword, so that value must be set before this call.
            FileReturnResult = userIcr.serialize(newfilePath, hInfo, serializeOPtion, password, FileInfomation.getInstance().ModelsWithPassword.Contains(FileInfomation.getInstance().ConvInfo_ModelCode));

            if (FileReturnResult == CONVERT_RESULT.DCONV_OK)
            {
                return true;
            }
           
            return false;
        }


        /// <summary>
        /// Returns true only for DCONV_PASSWORD_NG. Any other failure also gives false, so false
        /// does not prove the file is readable.
        /// </summary>
        public static bool isInvalidICRFilePassword(string password, string U917FilePath)
        {
            UserInformation userIcr = new UserInformation();
            HeaderInfo hInfo = new HeaderInfo();

            CONVERT_RESULT FileReturnResult = userIcr.deserialize(U917FilePath, ref hInfo, password, true);

            if (FileReturnResult == CONVERT_RESULT.DCONV_PASSWORD_NG)
            {
                return true;
            }

            return false;
        }

        public static string CopyIcrFile(string path)
        {
            //CopyFile and Create a dir of ICR in the file path;
            string DestDir = Path.GetDirectoryName(path) + "\\" + ConstantIcr;
            // Succeeds when the folder already exists and returns its info. For example, a source
            // at D:\in\a.dat gives D:\in\ICR, with the copy at D:\in\ICR\a.dat.
            DirectoryInfo Icrdir = Directory.CreateDirectory(DestDir);
            if (Icrdir.Exists)
            {
                // The allow rule is inherited by files and subfolders, but NoPropagateInherit
                // limits it to direct children.
                DirectorySecurity directorySecurity = Icrdir.GetAccessControl();
                // Add the FileSystemAccessRule to the security settings.
                directorySecurity.AddAccessRule(new FileSystemAccessRule(WindowsIdentity.GetCurrent().User, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                // Set the new access settings.
                Icrdir.SetAccessControl(directorySecurity);
                // Overwrite is on, so a copy left by an earlier check with the same name is
                // replaced.
                File.Copy(path, DestDir + "\\" + Path.GetFileName(path), true);
                return DestDir + "\\" + Path.GetFileName(path);
            }
            else
            {
                return string.Empty;
            }
        }
    }

}
